// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Applications display-page list panes (X-Y graph, list display, output values).
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IListDisplayParamsEditCoordinatorUI : IParamsEditCoordinatorUI { }
    public interface IOutputParamsEditCoordinatorUI : IParamsEditCoordinatorUI { }
    public interface IXYGraphParamsEditCoordinatorUI : IParamsEditCoordinatorUI
    {
        DockStyle Dock { get; set; }
    }

    // The row of one display item: a radio button (the selection) and the item's text.
    internal class DisplayItemEditor : ParamEditor
    {
        private readonly RadioButton radioButton;
        private readonly Label label;

        public DisplayItemEditor(DisplayItemProxy proxy)
        {
            SuspendLayout();
            radioButton = new RadioButton();
            radioButton.Name = "radioButton_Selected";
            radioButton.AutoCheck = false;
            radioButton.Location = new Point(4, 2);
            radioButton.Size = new Size(16, 20);
            radioButton.Click += delegate { OnItemClicked(new ParamEditEventArgs(this)); };
            radioButton.Enter += delegate { OnItemClicked(new ParamEditEventArgs(this)); };

            label = new Label();
            label.Name = "label_Item";
            label.Location = new Point(24, 2);
            label.Size = new Size(120, 20);
            label.AutoEllipsis = true;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label.Click += delegate { radioButton.Focus(); OnItemClicked(new ParamEditEventArgs(this)); };

            Controls.Add(radioButton);
            Controls.Add(label);
            Size = new Size(150, 24);
            ResumeLayout(false);
            Proxy = proxy;
        }

        public DisplayItemProxy Proxy
        {
            get { return (DisplayItemProxy)Tag; }
            set
            {
                Tag = value;
                label.Text = value == null ? string.Empty : value.Text;
            }
        }

        public override bool Selected
        {
            get { return radioButton.Checked; }
            set { radioButton.Checked = value; }
        }
    }

    // The model side of a row: one item of the display setup, shown by its text.
    internal class DisplayItemProxy : ParamProxy
    {
        private readonly object item;

        public DisplayItemProxy(object item) : base(item)
        {
            this.item = item;
        }

        public string Text
        {
            get { return item == null ? string.Empty : item.ToString(); }
        }
    }

    // The rows of a display pane.
    internal class DisplayItemEditorCollection : ParamEditorCollection
    {
        public override int AddEditor(ParamProxy proxy)
        {
            if (proxy == null)
                throw new ArgumentNullException("proxy");
            DisplayItemProxy itemProxy = proxy as DisplayItemProxy;
            if (itemProxy == null)
                throw new ArgumentException("The proxy is not a display item proxy.", "proxy");
            DisplayItemEditor editor = new DisplayItemEditor(itemProxy);
            editor.Width = Width - marginOfScrollBar;
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(editor);
            return editor.Index;
        }

        protected override void OnResize(EventArgs e)
        {
            foreach (Control editor in Controls)
                editor.Width = Width - marginOfScrollBar;
            base.OnResize(e);
        }
    }

    // A display-page pane: caption, Add / Delete / Up / Down and the rows of one display setup part.
    // Entering a button reports the button edit-menu state (the initial state for a restricted
    // account); leaving it reports the initial state.
    public abstract class ApplicationsParamCollectionEditPane : TitledParamCollectionEditPane
    {
        private readonly MenuStateList stateList = new MenuStateList();
        private MenuStateList.UserAccountState userAccountState;
        private readonly DisplayItemEditorCollection editors;

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        protected ApplicationsParamCollectionEditPane(string caption)
        {
            SuspendLayout();
            basepanel.SuspendLayout();
            label_Caption.Text = caption;
            editors = new DisplayItemEditorCollection();
            editors.Name = "editors";
            editors.Location = new Point(4, 30);
            editors.Size = new Size(Math.Max(0, basepanel.Width - 8), Math.Max(0, basepanel.Height - 34));
            editors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            editors.TabIndex = 4;
            basepanel.Controls.Add(editors);
            foreach (Button button in new Button[] { button_Add, button_Delete, button_Up, button_Down })
            {
                button.Enter += Button_Enter;
                button.Leave += Control_Leave;
            }
            basepanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        // Rows sit under the top strip of basepanel; a subclass may need more room above them.
        protected Control RowArea
        {
            get { return editors; }
        }

        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            userAccountState = userState;
            if (button_Add.Focused || button_Delete.Focused || button_Up.Focused || button_Down.Focused)
                Button_Enter(this, EventArgs.Empty);
        }

        // Every restricted account name is an alias of Operator.
        protected bool RestrictedAccount
        {
            get { return userAccountState == MenuStateList.UserAccountState.Operator; }
        }

        protected void OnEditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            EditMenuChangeRequestEventHandler handler = EditMenuChangeRequest;
            if (handler != null)
                handler(list, menu);
        }

        private void Button_Enter(object sender, EventArgs e)
        {
            OnEditMenuChangeRequest(RestrictedAccount ? stateList.MenuEditInitState : stateList.MenuEditButtonSelectState, this);
        }

        protected void Control_Leave(object sender, EventArgs e)
        {
            OnEditMenuChangeRequest(stateList.MenuEditInitState, this);
        }

        // Select from the edit menu presses the focused button, except for a restricted account.
        public override void Select()
        {
            if (!RestrictedAccount)
                base.Select();
        }
    }

    public class ListDisplayParamCollectionEditPane : ApplicationsParamCollectionEditPane, IListDisplayParamsEditCoordinatorUI
    {
        public ListDisplayParamCollectionEditPane() : base("List Display") { }
    }

    public class OutputParamCollectionEditPane : ApplicationsParamCollectionEditPane, IOutputParamsEditCoordinatorUI
    {
        public OutputParamCollectionEditPane() : base("Display Parameters") { }
    }

    // The X-Y graph pane also has an "Auto Scaling" check box; ParamEnabled enables the rows.
    public class XYGraphParamCollectionEditPane : ApplicationsParamCollectionEditPane, IXYGraphParamsEditCoordinatorUI
    {
        private readonly CheckBox autoScaling;
        private bool paramEnabled = true;

        public XYGraphParamCollectionEditPane() : base("X-Y Graph")
        {
            SuspendLayout();
            autoScaling = new CheckBox();
            autoScaling.Name = "checkBox_AutoScaling";
            autoScaling.Text = "Auto Scaling";
            // Below the button row; the rows move down to make room.
            autoScaling.Location = new Point(4, RowArea.Top);
            RowArea.SetBounds(RowArea.Left, RowArea.Top + 26, RowArea.Width, Math.Max(0, RowArea.Height - 26));
            autoScaling.Size = new Size(110, 22);
            autoScaling.TabIndex = 5;
            autoScaling.Leave += Control_Leave;
            basepanel.Controls.Add(autoScaling);
            ResumeLayout(false);
        }

        public bool AutoScaling
        {
            get { return autoScaling.Checked; }
            set { autoScaling.Checked = value; }
        }

        public bool ParamEnabled
        {
            get { return paramEnabled; }
            set
            {
                paramEnabled = value;
                RowArea.Enabled = value;
            }
        }
    }
}
