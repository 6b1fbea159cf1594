// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Composition panes (titled panes and list panes with Add/Delete/Up/Down).
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GuiModels.Composition
{
    // A setup pane.
    public class ParamEditPane : UserControl
    {
    }

    // A pane with a caption strip on top and basepanel filling the rest. Both controls exist and are
    // parented when the constructor returns, because subclass Designer code sets their properties
    // and adds its fields to basepanel.
    public class TitledParamEditPane : ParamEditPane
    {
        protected Panel basepanel;
        protected Label label_Caption;

        public TitledParamEditPane()
        {
            PaneLayout.CreateCaptionAndPanel(this, out label_Caption, out basepanel);
        }
    }

    // A pane whose rows can be added, deleted and moved; the *_Enabled flags say which of these
    // operations are currently possible.
    public class ParamCollectionEditPane : ParamEditPane
    {
        public virtual bool Add_Enabled { get; set; } = true;
        public virtual bool Delete_Enabled { get; set; } = true;
        public virtual bool Up_Enabled { get; set; } = true;
        public virtual bool Down_Enabled { get; set; } = true;
    }

    // A titled list pane: caption, basepanel, and Add / Delete / Up / Down buttons at the top of
    // basepanel. The buttons raise AddItem, DeleteItem and SortItem (Direction Up or Down);
    // the *_Enabled flags enable the buttons. The subclass puts its ParamEditorCollection on basepanel.
    public class TitledParamCollectionEditPane : ParamCollectionEditPane, IParamsEditCoordinatorUI
    {
        protected Panel basepanel;
        protected Label label_Caption;
        protected Button button_Add;
        protected Button button_Delete;
        protected Button button_Up;
        protected Button button_Down;

        public event ParamEditEventHandler AddItem;
        public event ParamEditEventHandler DeleteItem;
        public event ParamEditSortEventHandler SortItem;

        public TitledParamCollectionEditPane()
        {
            SuspendLayout();
            PaneLayout.CreateCaptionAndPanel(this, out label_Caption, out basepanel);
            basepanel.SuspendLayout();
            button_Add = CreateButton("button_Add", "Add", 0);
            button_Delete = CreateButton("button_Delete", "Delete", 1);
            button_Up = CreateButton("button_Up", "Up", 2);
            button_Down = CreateButton("button_Down", "Down", 3);
            button_Add.Click += delegate { OnAddItem(); };
            button_Delete.Click += delegate { OnDeleteItem(new ParamEditEventArgs()); };
            button_Up.Click += delegate { OnSortItem(new ParamEditSortEventArgs() { Direction = ParamEditSortEventArgs.SortDirection.Up }); };
            button_Down.Click += delegate { OnSortItem(new ParamEditSortEventArgs() { Direction = ParamEditSortEventArgs.SortDirection.Down }); };
            basepanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        // The button row sits at the top right of basepanel (subclass Designer code moves it).
        private Button CreateButton(string name, string text, int position)
        {
            const int width = 68, height = 24, step = 72;
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(width, height);
            button.Location = new Point(Math.Max(position * step, basepanel.Width - (4 - position) * step), 3);
            button.TabIndex = position;
            button.UseVisualStyleBackColor = true;
            basepanel.Controls.Add(button);
            return button;
        }

        // The first row collection placed on basepanel (subclasses also expose it with a specific type).
        public IParamEditorCollectionUI Editors
        {
            get { return FindEditors(basepanel); }
        }

        private static IParamEditorCollectionUI FindEditors(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is IParamEditorCollectionUI)
                    return (IParamEditorCollectionUI)c;
            }
            foreach (Control c in parent.Controls)
            {
                IParamEditorCollectionUI found = FindEditors(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        public override bool Add_Enabled
        {
            get { return base.Add_Enabled; }
            set { base.Add_Enabled = value; button_Add.Enabled = value; }
        }

        public override bool Delete_Enabled
        {
            get { return base.Delete_Enabled; }
            set { base.Delete_Enabled = value; button_Delete.Enabled = value; }
        }

        public override bool Up_Enabled
        {
            get { return base.Up_Enabled; }
            set { base.Up_Enabled = value; button_Up.Enabled = value; }
        }

        public override bool Down_Enabled
        {
            get { return base.Down_Enabled; }
            set { base.Down_Enabled = value; button_Down.Enabled = value; }
        }

        protected void OnAddItem()
        {
            ParamEditEventHandler handler = AddItem;
            if (handler != null)
                handler(this, new ParamEditEventArgs());
        }

        protected void OnDeleteItem(ParamEditEventArgs e)
        {
            ParamEditEventHandler handler = DeleteItem;
            if (handler != null)
                handler(this, e);
        }

        protected void OnSortItem(ParamEditSortEventArgs e)
        {
            ParamEditSortEventHandler handler = SortItem;
            if (handler != null)
                handler(this, e);
        }

        #region IEditMenu: only Select acts (it presses the focused button); the text verbs have nothing to act on.
        public virtual void Cut() { }
        public virtual void Copy() { }
        public virtual void Paste() { }
        public virtual void Delete() { }
        public virtual void DeleteAll() { }
        public virtual void Rename() { }

        public new virtual void Select()
        {
            if (button_Add.Focused && button_Add.Enabled)
                OnAddItem();
            else if (button_Delete.Focused && button_Delete.Enabled)
                OnDeleteItem(new ParamEditEventArgs());
            else if (button_Up.Focused && button_Up.Enabled)
                OnSortItem(new ParamEditSortEventArgs() { Direction = ParamEditSortEventArgs.SortDirection.Up });
            else if (button_Down.Focused && button_Down.Enabled)
                OnSortItem(new ParamEditSortEventArgs() { Direction = ParamEditSortEventArgs.SortDirection.Down });
        }

        public virtual void SelectAll() { }
        public virtual void UnSelectAll() { }
        public virtual void Extended() { }
        public virtual void RemarkFlag() { }
        #endregion
    }

    // The caption strip and base panel shared by the titled panes.
    internal static class PaneLayout
    {
        public const int CaptionHeight = 22;

        // Caption docked on top, basepanel filling the rest (subclasses may undock either).
        public static void CreateCaptionAndPanel(Control pane, out Label caption, out Panel panel)
        {
            pane.SuspendLayout();
            panel = new Panel();
            panel.Name = "basepanel";
            panel.Location = new Point(0, CaptionHeight);
            panel.Size = new Size(pane.Width, Math.Max(0, pane.Height - CaptionHeight));
            panel.Dock = DockStyle.Fill;
            panel.TabIndex = 1;

            caption = new Label();
            caption.Name = "label_Caption";
            caption.Location = new Point(0, 0);
            caption.Size = new Size(pane.Width, CaptionHeight);
            caption.Dock = DockStyle.Top;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.Padding = new Padding(4, 0, 0, 0);
            caption.BackColor = SystemColors.ControlDark;
            caption.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            caption.TabIndex = 0;

            // Docking runs from the last control to the first: the caption takes the top strip
            // before the panel fills what is left.
            pane.Controls.Add(panel);
            pane.Controls.Add(caption);
            pane.ResumeLayout(false);
        }
    }
}
