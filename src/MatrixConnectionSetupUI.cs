/*
 * Shows a titled pane of matrix connection parameter editors, with column header labels aligned to
 * the first editor's fields and a placeholder label while the list is empty. The constructor
 * subscribes to the editor collection's add, remove, resize and edit-menu events; adding the first
 * editor removes the placeholder, and removing the last one restores it and resets the
 * Add/Delete/Up/Down button states. Edit-menu state requests go out through EditMenuChangeRequest,
 * chosen from the account state stored by SetEditMenu and from which of the four buttons has
 * focus. IEditMenu.Select turns a menu selection into the add, delete or sort action of the
 * focused button.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public partial class MatrixConnectionSetupUI : Agilent.B1500.GuiModels.Composition.TitledParamCollectionEditPane, IMatrixConnectionParamCollectionEditPane
	{
		#region Fields
        /// <summary>
        /// Account state from the last SetEditMenu call; the button Enter handlers read it, so
        /// before that call it holds the enum's default value.
        /// </summary>
        private Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Supplies the MenuEditInitState and MenuEditButtonSelectState lists that are sent through
        /// EditMenuChangeRequest.
        /// </summary>
        private Agilent.B1500.GuiModels.MenuStateList stateList = new Agilent.B1500.GuiModels.MenuStateList();
		#endregion

		#region Define EditMenu Events
        /// <summary>
        /// Backing delegate; every raise checks it for null first, because with no subscribers it
        /// is null.
        /// </summary>
        private event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;
        public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }
		#endregion         

		#region Constructor
		public MatrixConnectionSetupUI()
		{
			InitializeComponent();

            // These subscriptions come after InitializeComponent because that is where the editors
            // collection is created; they keep the placeholder label and button states in step
            // with the editor count.
            this.editors.ControlAdded +=
                new ControlEventHandler(this.editors_ControlAdded);
            this.editors.ControlRemoved +=
                new ControlEventHandler(this.editors_ControlRemoved);

            // Editor-level menu requests are passed upward unchanged by
            // editors_EditMenuChangeRequest.
            this.editors.EditMenuChangeRequest +=
                new Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler(this.editors_EditMenuChangeRequest);

		}
        #endregion       

		#region Proporty
        public IMatrixConnectionParamEditorCollection Editors
        {
            get { return editors; }
        }
		#endregion  
      
		#region Private Method's

        /// <summary>
        /// With no editors, centres the placeholder in the editors area: Left 8, Width 635 and
        /// label Width 408 give 8 + 317 - 204 = 121. Otherwise each header's Left is set to
        /// editors.Left plus the column offset from the first editor's FieldLocations; header Tops
        /// stay as the designer set them.
        /// </summary>
        private void AdjustLocationOfLabels()
        {
            if (this.editors.Count == 0)
            {
                this.label_NoEntry.Left = this.editors.Left + this.editors.Width / 2 - label_NoEntry.Width / 2;
                this.label_NoEntry.Top = this.editors.Top + this.editors.Height / 2 - label_NoEntry.Height / 2;
                return;
            }

            int editorsLeft = this.editors.Left;
            // Index 0 exists here because the empty case returned above.
            this.label_Operation.Left = editorsLeft + this.editors[0].FieldLocations.OperationLeft;
            this.label_Input.Left = editorsLeft + this.editors[0].FieldLocations.InputLeft;
            this.label_Outputs.Left = editorsLeft + this.editors[0].FieldLocations.Output1Left;
            this.label_Rule.Left = editorsLeft + this.editors[0].FieldLocations.RuleLeft;
        }
		#endregion

        #region IMatrixConnectionParamCollectionEditPane メンバ

        #region IEditMenu メンバ

        /// <summary>
        /// Stores the state first so later Enter handlers use it. A menu request is raised only
        /// while one of the four buttons has focus: operators get the init state, other accounts
        /// the button-select state. The state is passed on to the editors even when nobody listens
        /// to the event.
        /// </summary>
        public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;

            if (editMenuChangeRequest != null)
            {
                if (this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
                {
                    if (this.button_Add.Focused || this.button_Delete.Focused || this.button_Up.Focused || this.button_Down.Focused)
                        editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else
                {
                    if (this.button_Add.Focused || this.button_Delete.Focused || this.button_Up.Focused || this.button_Down.Focused)
                        editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                }
            }

            editors.SetEditMenu(this.userAccountState);
        }

        #endregion

        #endregion      

        #region Events Handler for Controls

        /// <summary>
        /// The Count == 1 test means only the first added editor removes the placeholder and places
        /// the headers; later editors skip this, and non-editor children are ignored.
        /// </summary>
        private void editors_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is MatrixConnectionParamEditor && editors.Count == 1)
            {
                this.basepanel.Controls.Remove(this.label_NoEntry);
                this.AdjustLocationOfLabels();
            }
        }

        /// <summary>
        /// Runs for every removed child. When none remain, the placeholder is re-added at child
        /// index 0 so it sits in front of the editors area, and focus moves to Add. Whatever the
        /// remaining count, only Add is left enabled.
        /// </summary>
        private void editors_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (editors.Count == 0)
            {
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
                this.button_Add.Focus();
            }

            base.Add_Enabled = true;
            base.Delete_Enabled = false;
            base.Up_Enabled = false;
            base.Down_Enabled = false;
        }

        private void editors_EditMenuChangeRequest(int[] list, Agilent.B1500.GuiModels.IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// The editors area is anchored on all sides, so a pane resize also moves the centred
        /// placeholder; recomputing here keeps it centred and the headers aligned.
        /// </summary>
        private void editors_Resize(object sender, EventArgs e)
        {
            AdjustLocationOfLabels();
        }

        #endregion // END Events Handler for Controls     

        #region Events Handler for partiCollectionEditPane control

        /// <summary>
        /// The four Enter handlers make the same choice as SetEditMenu: operators get the init
        /// state, other accounts the button-select state.
        /// </summary>
        private void button_Add_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Delete_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Up_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Down_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        /// <summary>
        /// The four Leave handlers always send the init state, whatever the account state.
        /// </summary>
        private void button_Add_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void button_Delete_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void button_Up_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void button_Down_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        #endregion // END Events Handler for partiCollectionEditPane control

        #region IEditMenu メンバ

        /// <summary>
        /// Cut, Copy, Paste, Rename, Delete and DeleteAll have no action on this pane.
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

        #endregion

        #region IEditMenu メンバ

        /// <summary>
        /// Checks each button's focus in turn; at most one control holds focus, so at most one
        /// action runs, and none runs if no button is focused. Delete passes empty
        /// ParamEditEventArgs, while Up and Down each build sort arguments that carry the
        /// direction.
        /// </summary>
        void IEditMenu.Select()
        {
            if (button_Add.Focused == true)
            {
                this.OnAddItem();
            }
            if (button_Delete.Focused == true)
            {
                this.OnDeleteItem(new Agilent.B1500.GuiModels.Composition.ParamEditEventArgs());
            }
            if (button_Up.Focused == true)
            {
                Agilent.B1500.GuiModels.Composition.ParamEditSortEventArgs sortEventArgs = new Agilent.B1500.GuiModels.Composition.ParamEditSortEventArgs();
                sortEventArgs.Direction = Agilent.B1500.GuiModels.Composition.ParamEditSortEventArgs.SortDirection.Up;
                this.OnSortItem(sortEventArgs);
            }
            if (button_Down.Focused == true)
            {
                Agilent.B1500.GuiModels.Composition.ParamEditSortEventArgs sortEventArgs = new Agilent.B1500.GuiModels.Composition.ParamEditSortEventArgs();
                sortEventArgs.Direction = Agilent.B1500.GuiModels.Composition.ParamEditSortEventArgs.SortDirection.Down;
                this.OnSortItem(sortEventArgs);
            }
        }

        /// <summary>
        /// SelectAll, UnSelectAll, Extended and RemarkFlag have no action on this pane.
        /// </summary>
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
	}
}
