/*
 * Builds a titled pane that shows the editor collection under Unit, Type and Name headings, with a
 * hint label while the list is empty. It listens to the collection's ControlAdded and
 * ControlRemoved events to swap the hint label in and out and to align the headings with the first
 * editor's fields. When focus moves onto or off the Add, Delete, Up and Down buttons, it raises
 * EditMenuChangeRequest with a menu state chosen by the stored account state, passing itself as
 * the IEditMenu. Of that interface, only Select does work: it runs the action of whichever button
 * has focus. Edit-menu requests from the editors are relayed out unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileMeasurementDataUI : TitledParamCollectionEditPane, IVersatileMeasurementDataParamCollectionEditPane, IParamsEditCoordinatorUI, IEditMenu
    {
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Supplies the two state lists sent with EditMenuChangeRequest: MenuEditInitState and
        /// MenuEditButtonSelectState.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();

        private IContainer components = null;
        private Label label_Unit;
        private Label label_Type;
        private Label label_Name;
        private VersatileMeasurementDataParamEditorCollection editors;
        private Label label_NoEntry;

        public VersatileMeasurementDataUI()
        {
            InitializeComponent();
            // These handlers are attached after InitializeComponent, because editors is created
            // there.
            this.editors.ControlAdded += editors_ControlAdded;
            this.editors.ControlRemoved += editors_ControlRemoved;
            this.editors.EditMenuChangeRequest += editors_EditMenuChangeRequest;
        }

        public IVersatileMeasurementDataParamEditorCollection Editors
        {
            get { return editors; }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                editMenuChangeRequest += value;
            }
            remove
            {
                editMenuChangeRequest -= value;
            }
        }

        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Stores the state and raises at most one menu request, only while a button has focus. It
        /// then passes the state to the collection. This pane subscribes to the collection's
        /// request event, so the collection forwards the state to its children.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userAccountState)
        {
            this.userAccountState = userAccountState;
            if (editMenuChangeRequest != null)
            {
                // The operator account asks for the initial menu state, and any other account level
                // asks for the button-selected state. This matches the button Enter handlers, and it
                // only applies while a button has focus.
                if (userAccountState == MenuStateList.UserAccountState.Operator) 
                {
                    if (button_Add.Focused == true || button_Delete.Focused == true || button_Up.Focused == true || button_Down.Focused == true)
                    {
                        editMenuChangeRequest(stateList.MenuEditInitState, this);
                    }
                }
                else
                {
                    if (button_Add.Focused == true || button_Delete.Focused == true || button_Up.Focused == true || button_Down.Focused == true)
                    {
                        editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                    }
                }
            }
            editors.SetEditMenu(this.userAccountState);
        }

        /// <summary>
        /// Each heading's left edge is the collection's Left plus the offset of the matching field
        /// in the first editor. With no editors, the headings stay where they are. For example,
        /// editors.Left of 16 and a UnitComboBoxLeft of 40 put the Unit heading at 56.
        /// </summary>
        private void AdjustLocationOfLabels()
        {
            if (editors.Count > 0)
            {
                int basePointX = editors.Left;
                this.label_Unit.Left = basePointX + editors[0].FieldLocations.UnitComboBoxLeft;
                this.label_Type.Left = basePointX + editors[0].FieldLocations.TypeLeft;
                this.label_Name.Left = basePointX + editors[0].FieldLocations.NameLeft;
            }
        }

        private void editors_ControlAdded(object sender, ControlEventArgs e)
        {
            // Acts only when the first editor arrives (Count becomes 1); later additions leave the
            // layout alone.
            if ((e.Control is IVersatileMeasurementDataParamEditor) && (editors.Count == 1))
            {
                basepanel.Controls.Remove(this.label_NoEntry);
                AdjustLocationOfLabels();

            }
        }

        private void editors_ControlRemoved(object sender, ControlEventArgs e)
        {
            // When the last editor goes, the hint label is added back at child index 0 so it draws
            // in front, and focus moves to Add, which runs Add's Enter handler.
            if (editors.Count == 0)
            {
                basepanel.Controls.Add(label_NoEntry);
                basepanel.Controls.SetChildIndex(label_NoEntry, 0);
                button_Add.Focus();
            }
            // Any removal re-enables Add and disables Delete.
            Add_Enabled = true;
            Delete_Enabled = false;
        }

        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void editors_Resize(object sender, EventArgs e)
        {
            AdjustLocationOfLabels();
        }

        /// <summary>
        /// Entering a button sends the initial state for an Operator account and the
        /// button-selected state for any other account. The Delete, Up and Down handlers repeat
        /// this rule.
        /// </summary>
        private void button_Add_Enter(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator) editMenuChangeRequest(stateList.MenuEditInitState, this);
                else editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Delete_Enter(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator) editMenuChangeRequest(stateList.MenuEditInitState, this);
                else editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Up_Enter(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator) editMenuChangeRequest(stateList.MenuEditInitState, this);
                else editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Down_Enter(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator) editMenuChangeRequest(stateList.MenuEditInitState, this);
                else editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        /// <summary>
        /// Leaving any of the four buttons restores the initial menu state, whatever the account.
        /// </summary>
        private void button_Add_Leave(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }
        private void button_Delete_Leave(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }
        private void button_Up_Leave(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }
        private void button_Down_Leave(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        #region IEditMenu Members

        /// <summary>
        /// Edit-menu commands other than Select have no effect in this pane.
        /// </summary>
        public void Cut()
        {
        }

        public void Copy()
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
        /// Implemented explicitly so it does not clash with Control.Select. It performs the focused
        /// button's action: Delete receives empty event args, and Up or Down receives a sort
        /// direction.
        /// </summary>
        void IEditMenu.Select()
        {
            if (button_Add.Focused)
            {
                this.OnAddItem();
            }
            if (button_Delete.Focused)
            {
                this.OnDeleteItem(new ParamEditEventArgs());
            }
            if (button_Up.Focused)
            {
                ParamEditSortEventArgs e = new ParamEditSortEventArgs();
                e.Direction = ParamEditSortEventArgs.SortDirection.Up;
                this.OnSortItem(e);
            }
            if (button_Down.Focused)
            {
                ParamEditSortEventArgs e = new ParamEditSortEventArgs();
                e.Direction = ParamEditSortEventArgs.SortDirection.Down;
                this.OnSortItem(e);
            }
        }

        public void SelectAll()
        {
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
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the caption, hides the Up and Down buttons and hooks each button's Enter and
        /// Leave handlers. It also orders basepanel's children with repeated SetChildIndex calls to
        /// 0, so the hint label, set last, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.editors = new VersatileMeasurementDataParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(195, 194, 185);
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(665, 22);
            this.label_Caption.Text = "Additional Data Variables";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Add.Location = new System.Drawing.Point(521, 3);
            this.button_Add.Enter += new System.EventHandler(this.button_Add_Enter);
            this.button_Add.Leave += new System.EventHandler(this.button_Add_Leave);
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Delete.Location = new System.Drawing.Point(593, 3);
            this.button_Delete.Enter += new System.EventHandler(this.button_Delete_Enter);
            this.button_Delete.Leave += new System.EventHandler(this.button_Delete_Leave);
            // 
            // button_Up
            // 
            this.button_Up.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Up.Location = new System.Drawing.Point(377, 3);
            this.button_Up.Visible = false;
            this.button_Up.Enter += new System.EventHandler(this.button_Up_Enter);
            this.button_Up.Leave += new System.EventHandler(this.button_Up_Leave);
            // 
            // button_Down
            // 
            this.button_Down.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Down.Location = new System.Drawing.Point(449, 3);
            this.button_Down.Visible = false;
            this.button_Down.Enter += new System.EventHandler(this.button_Down_Enter);
            this.button_Down.Leave += new System.EventHandler(this.button_Down_Leave);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_Name);
            this.basepanel.Controls.Add(this.label_Type);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Size = new System.Drawing.Size(665, 146);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Type, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Name, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(49, 31);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(50, 16);
            this.label_Unit.TabIndex = 24;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Type
            // 
            this.label_Type.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Type.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Type.Location = new System.Drawing.Point(177, 31);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(58, 16);
            this.label_Type.TabIndex = 25;
            this.label_Type.Text = "Type :";
            this.label_Type.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Name
            // 
            this.label_Name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Name.Location = new System.Drawing.Point(352, 31);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(66, 16);
            this.label_Name.TabIndex = 26;
            this.label_Name.Text = "Name :";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(88, 80);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(424, 24);
            this.label_NoEntry.TabIndex = 28;
            this.label_NoEntry.Text = "To add a measurement parameter, press the [Add] button in this area.";
            // 
            // editors
            // 
            this.editors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 50);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(627, 83);
            this.editors.TabIndex = 27;
            this.editors.Resize += new System.EventHandler(this.editors_Resize);
            // 
            // VersatileMeasurementDataUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "VersatileMeasurementDataUI";
            this.Size = new System.Drawing.Size(665, 168);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
