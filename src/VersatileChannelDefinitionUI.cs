/*
 * Builds a titled edit pane with a scrollable collection of channel parameter editors under a row
 * of Add SMU, Add CMU, Add SPGU, Delete, Up and Down buttons. Clicking a button, or choosing
 * Select from the edit menu, raises AddSmuItem or AddSpguItem or calls the base OnAddItem,
 * OnDeleteItem or OnSortItem, so the real adding, deleting and reordering is done by whoever
 * handles those. When focus enters or leaves a button, or SetEditMenu runs, the pane raises
 * EditMenuChangeRequest with a menu state picked from the stored user account state. Requests
 * coming from the editor collection are passed on unchanged. Adding the first editor hides the
 * empty-list hint and lines the column headings up with that editor's fields, and removing the
 * last one brings the hint back and moves focus to an add button.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using Agilent.B1500.Controller.Model;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.GuiModels.InputDialog;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class VersatileChannelDefinitionUI : TitledParamCollectionEditPane, IVersatileChannelParamCollectionEditPane, IParamsEditCoordinatorUI, IEditMenu
    {
        public event ParamEditEventHandler AddSmuItem;
        public event ParamEditEventHandler AddSpguItem;
        /// <summary>
        /// Backing delegate for the public EditMenuChangeRequest event. It stays null until someone
        /// subscribes, which is why every raise below checks it first.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private IContainer components = null;
        private Button button_AddSmu;
        private Label label_IName;
        private Label label_VName;
        private Label label_Unit;
        private VersatileChannelParamEditorCollection editors;
        private Label label_NoEntry;
        private Button button_AddSpgu;
        /// <summary>
        /// Written only by SetEditMenu and read by every Enter handler, so menu choices made before
        /// the first SetEditMenu call use the enum's default value.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Supplies the int[] menu states sent with EditMenuChangeRequest: MenuEditInitState and
        /// MenuEditButtonSelectState.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();

        public VersatileChannelDefinitionUI()
        {
            this.InitializeComponent();
            // These subscriptions must come after InitializeComponent, because editors is created
            // there and is null before it.
            this.editors.ControlAdded += new ControlEventHandler(this.editors_ControlAdded);
            this.editors.ControlRemoved += new ControlEventHandler(this.editors_ControlRemoved);
            this.editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.editors_EditMenuChangeRequest);
        }

        /// <summary>
        /// Exposes the collection only through its interface; the concrete type stays private to
        /// this pane.
        /// </summary>
        public IVersatileChannelParamEditorCollection Editors
        {
            get
            {
                return this.editors;
            }
        }

        public bool AddSmu_Enabled
        {
            get
            {
                return this.button_AddSmu.Enabled;
            }
            set
            {
                this.button_AddSmu.Enabled = value;
            }
        }

        public bool AddSpgu_Enabled
        {
            get
            {
                return this.button_AddSpgu.Enabled;
            }
            set
            {
                this.button_AddSpgu.Enabled = value;
            }
        }

        /// <summary>
        /// Explicit accessors route subscribers to the private field, so this class can test it for
        /// null and raise it directly.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Field positions are relative to an editor, while the headings sit in basepanel, so the
        /// collection's Left is added to each one. For example, with editors.Left at 16 and a
        /// UnitComboBoxLeft of 30, label_Unit moves to 46. With no editors the method does nothing
        /// and the headings keep their designer positions.
        /// </summary>
        private void AdjustLocationOfLabels()
        {
            if (this.editors.Count != 0)
            {
                int left = this.editors.Left;
                this.label_Unit.Left = left + this.editors[0].FieldLocations.UnitComboBoxLeft;
                this.label_VName.Left = left + this.editors[0].FieldLocations.VNameLeft;
                this.label_IName.Left = left + this.editors[0].FieldLocations.INameLeft;
            }
        }

        private void button_Add_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                // This is the same rule as SetEditMenu: for the operator account a
                // focused button gives the init menu, and otherwise it gives the button-select
                // menu. The same check is repeated for each button.
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
                }
                else
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// Leaving a button always goes back to the init menu, whatever the account state is.
        /// </summary>
        private void button_Add_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        /// <summary>
        /// Raises the event with a fresh, empty ParamEditEventArgs. With no subscriber the click
        /// does nothing.
        /// </summary>
        private void button_AddSmu_Click(object sender, EventArgs e)
        {
            if (this.AddSmuItem != null)
            {
                this.AddSmuItem(this, new ParamEditEventArgs());
            }
        }

        /// <summary>
        /// Same rule as button_Add_Enter: the operator account gets the init menu, and every other
        /// account gets the button-select menu.
        /// </summary>
        private void button_AddSmu_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
                }
                else
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        private void button_AddSmu_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        private void button_AddSpgu_Click(object sender, EventArgs e)
        {
            if (this.AddSpguItem != null)
            {
                this.AddSpguItem(this, new ParamEditEventArgs());
            }
        }

        private void button_AddSpgu_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
                }
                else
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        private void button_AddSpgu_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        private void button_Delete_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
                }
                else
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        private void button_Delete_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        private void button_Down_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
                }
                else
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        private void button_Down_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        private void button_Up_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
                }
                else
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        private void button_Up_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        /// <summary>
        /// This and the other empty IEditMenu commands below have no effect on this pane. Deleting
        /// and reordering only go through the buttons or Select.
        /// </summary>
        public void Copy()
        {
        }

        public void Cut()
        {
        }

        public void Paste()
        {
        }

        public void Rename()
        {
        }

        public void Delete()
        {
        }

        public void DeleteAll()
        {
        }

        /// <summary>
        /// ControlAdded fires for every child added. Testing for an editor and a count of 1 means
        /// only the first editor removes the hint and realigns the headings; later additions leave
        /// both as they are.
        /// </summary>
        private void editors_ControlAdded(object sender, ControlEventArgs e)
        {
            if ((e.Control is IVersatileChannelParamEditor) && (this.editors.Count == 1))
            {
                this.basepanel.Controls.Remove(this.label_NoEntry);
                this.AdjustLocationOfLabels();
            }
        }

        /// <summary>
        /// When the count reaches zero, the hint is added back and moved to child index 0, the
        /// front of the z-order, so it is drawn on top. Focus then goes to the first enabled button
        /// in the order Add, Add SMU, and otherwise Add SPGU.
        /// </summary>
        private void editors_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (this.editors.Count == 0)
            {
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
                if (this.button_Add.Enabled)
                {
                    this.button_Add.Focus();
                }
                else if (this.button_AddSmu.Enabled)
                {
                    this.button_AddSmu.Focus();
                }
                else
                {
                    this.button_AddSpgu.Focus();
                }
            }
            // After any removal, not just the last one, all three add buttons are enabled and
            // Delete, Up and Down are disabled.
            this.Add_Enabled = this.AddSmu_Enabled = this.AddSpgu_Enabled = true;
            this.Delete_Enabled = false;
            this.Up_Enabled = false;
            this.Down_Enabled = false;
        }

        /// <summary>
        /// Passes the request on with the sender's own IEditMenu rather than this pane, so the menu
        /// acts on the editor that asked for it.
        /// </summary>
        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// editors is anchored on all four sides and changes size with the pane, so the headings
        /// are realigned to the first editor's fields after each resize.
        /// </summary>
        private void editors_Resize(object sender, EventArgs e)
        {
            this.AdjustLocationOfLabels();
        }

        /// <summary>
        /// Acts on whichever button has focus. The checks are separate ifs, but only one control
        /// can hold focus at a time, so normally just one branch runs. Up and Down each build a
        /// sort argument that carries only the direction.
        /// </summary>
        void IEditMenu.Select()
        {
            if (this.button_Add.Focused)
            {
                this.OnAddItem();
            }
            if (this.button_AddSmu.Focused && (this.AddSmuItem != null))
            {
                this.AddSmuItem(this, new ParamEditEventArgs());
            }
            if (this.button_AddSpgu.Focused && (this.AddSpguItem != null))
            {
                this.AddSpguItem(this, new ParamEditEventArgs());
            }
            if (this.button_Delete.Focused)
            {
                this.OnDeleteItem(new ParamEditEventArgs());
            }
            if (this.button_Up.Focused)
            {
                ParamEditSortEventArgs e = new ParamEditSortEventArgs();
                e.Direction = ParamEditSortEventArgs.SortDirection.Up;
                this.OnSortItem(e);
            }
            if (this.button_Down.Focused)
            {
                ParamEditSortEventArgs args2 = new ParamEditSortEventArgs();
                args2.Direction = ParamEditSortEventArgs.SortDirection.Down;
                this.OnSortItem(args2);
            }
        }

        public void SelectAll()
        {
        }

        /// <summary>
        /// Stores the state first so that later Enter handlers use it. A menu change is requested
        /// only when one of the six buttons has focus; otherwise the current menu is left alone.
        /// The state is always passed on to the editors, even when no one is subscribed.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if ((((this.button_AddSmu.Focused || this.button_AddSpgu.Focused) || (this.button_Add.Focused || this.button_Delete.Focused)) || this.button_Up.Focused) || this.button_Down.Focused)
                    {
                        this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
                    }
                }
                else if ((((this.button_AddSmu.Focused || this.button_AddSpgu.Focused) || (this.button_Add.Focused || this.button_Delete.Focused)) || this.button_Up.Focused) || this.button_Down.Focused)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
            this.editors.SetEditMenu(this.userAccountState);
        }

        public void UnSelectAll()
        {
        }

        public void Extended()
        {
        }

        public void RemarkFlag()
        {
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and not from the
        /// finalizer, then lets the base class release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates this class's controls and also configures controls that are not declared here
        /// (caption, Add, Delete, Up, Down, basepanel), relabelling Add as the CMU adder. Each
        /// SetChildIndex(…, 0) call moves that control to the front, so the last one set,
        /// button_AddSpgu, ends up frontmost and label_NoEntry sits in front of editors. Layout is
        /// suspended during all of this and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_AddSmu = new Button();
            this.label_IName = new Label();
            this.label_VName = new Label();
            this.label_Unit = new Label();
            this.editors = new VersatileChannelParamEditorCollection();
            this.label_NoEntry = new Label();
            this.button_AddSpgu = new Button();
            this.basepanel.SuspendLayout();
            base.SuspendLayout();
            this.label_Caption.BackColor = Color.FromArgb(0xc3, 0xc2, 0xb9);
            this.label_Caption.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.label_Caption.Size = new Size(0x299, 0x16);
            this.label_Caption.Text = "Channel Definition";
            this.button_Add.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Add.Location = new Point(0xb8, 3);
            this.button_Add.Size = new Size(0x56, 0x18);
            this.button_Add.Text = "Add CMU";
            this.button_Add.Enter += new EventHandler(this.button_Add_Enter);
            this.button_Add.Leave += new EventHandler(this.button_Add_Leave);
            this.button_Delete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Delete.Location = new Point(0x1c1, 3);
            this.button_Delete.TabIndex = 4;
            this.button_Delete.Enter += new EventHandler(this.button_Delete_Enter);
            this.button_Delete.Leave += new EventHandler(this.button_Delete_Leave);
            this.button_Up.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Up.Location = new Point(0x209, 3);
            this.button_Up.TabIndex = 5;
            this.button_Up.Enter += new EventHandler(this.button_Up_Enter);
            this.button_Up.Leave += new EventHandler(this.button_Up_Leave);
            this.button_Down.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Down.Location = new Point(0x251, 3);
            this.button_Down.TabIndex = 6;
            this.button_Down.Enter += new EventHandler(this.button_Down_Enter);
            this.button_Down.Leave += new EventHandler(this.button_Down_Leave);
            this.basepanel.Controls.Add(this.button_AddSpgu);
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_IName);
            this.basepanel.Controls.Add(this.label_VName);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Controls.Add(this.button_AddSmu);
            this.basepanel.Size = new Size(0x299, 0xf6);
            this.basepanel.Controls.SetChildIndex(this.button_AddSmu, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_IName, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            this.basepanel.Controls.SetChildIndex(this.button_AddSpgu, 0);
            this.button_AddSmu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_AddSmu.BackColor = SystemColors.Control;
            this.button_AddSmu.Font = new Font("Tahoma", 9f);
            this.button_AddSmu.ImeMode = ImeMode.NoControl;
            this.button_AddSmu.Location = new Point(0x110, 3);
            this.button_AddSmu.Name = "button_AddSmu";
            this.button_AddSmu.Size = new Size(0x56, 0x18);
            this.button_AddSmu.TabIndex = 2;
            this.button_AddSmu.Text = "Add SMU";
            this.button_AddSmu.UseVisualStyleBackColor = false;
            this.button_AddSmu.Click += new EventHandler(this.button_AddSmu_Click);
            this.button_AddSmu.Enter += new EventHandler(this.button_AddSmu_Enter);
            this.button_AddSmu.Leave += new EventHandler(this.button_AddSmu_Leave);
            this.label_IName.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.label_IName.ImeMode = ImeMode.NoControl;
            this.label_IName.Location = new Point(0x160, 0x1f);
            this.label_IName.Name = "label_IName";
            this.label_IName.Size = new Size(0x4a, 0x10);
            this.label_IName.TabIndex = 7;
            this.label_IName.Text = "I Name :";
            this.label_IName.TextAlign = ContentAlignment.BottomLeft;
            this.label_VName.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.label_VName.ImeMode = ImeMode.NoControl;
            this.label_VName.Location = new Point(0xb1, 0x1f);
            this.label_VName.Name = "label_VName";
            this.label_VName.Size = new Size(0x52, 0x10);
            this.label_VName.TabIndex = 6;
            this.label_VName.Text = "V Name :";
            this.label_VName.TextAlign = ContentAlignment.BottomLeft;
            this.label_Unit.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.label_Unit.ImeMode = ImeMode.NoControl;
            this.label_Unit.Location = new Point(0x31, 0x1f);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new Size(50, 0x10);
            this.label_Unit.TabIndex = 5;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = ContentAlignment.BottomLeft;
            this.editors.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.editors.AutoScroll = true;
            this.editors.Location = new Point(0x10, 50);
            this.editors.Name = "editors";
            this.editors.Size = new Size(0x273, 0xb7);
            this.editors.TabIndex = 8;
            this.editors.Resize += new EventHandler(this.editors_Resize);
            this.label_NoEntry.Font = new Font("Tahoma", 9.75f);
            this.label_NoEntry.ImeMode = ImeMode.NoControl;
            this.label_NoEntry.Location = new Point(0x86, 120);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new Size(0x188, 0x20);
            this.label_NoEntry.TabIndex = 9;
            this.label_NoEntry.Text = "To add a channel parameter, press the [Add SMU], [Add CMU] or [Add SPGU] button in this area.";
            this.label_NoEntry.TextAlign = ContentAlignment.MiddleLeft;
            this.button_AddSpgu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_AddSpgu.BackColor = SystemColors.Control;
            this.button_AddSpgu.Font = new Font("Tahoma", 9f);
            this.button_AddSpgu.ImeMode = ImeMode.NoControl;
            this.button_AddSpgu.Location = new Point(0x168, 3);
            this.button_AddSpgu.Name = "button_AddSpgu";
            this.button_AddSpgu.Size = new Size(0x56, 0x18);
            this.button_AddSpgu.TabIndex = 3;
            this.button_AddSpgu.Text = "Add SPGU";
            this.button_AddSpgu.UseVisualStyleBackColor = false;
            this.button_AddSpgu.Click += new EventHandler(this.button_AddSpgu_Click);
            this.button_AddSpgu.Enter += new EventHandler(this.button_AddSpgu_Enter);
            this.button_AddSpgu.Leave += new EventHandler(this.button_AddSpgu_Leave);
            base.Name = "VersatileChannelDefinitionUI";
            base.Size = new Size(0x299, 0x10c);
            this.basepanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
