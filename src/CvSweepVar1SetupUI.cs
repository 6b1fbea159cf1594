/*
 * Implements a C-V sweep VAR1 setup pane that gives callers, through ICvSweepVar1SetupUI, the
 * coordinator behind each field control, and keeps an edit menu in step with which field has
 * focus. The constructor builds the controls, then walks the control tree to hook every control's
 * Enter and Leave to gotFocus and lostFocus. Those handlers, the pane's own Enter and Leave
 * handlers and SetEditMenu each pick an int[] menu state from stateList by field and by the stored
 * user account level. They pass that state with the field to changeMenu, which raises
 * EditMenuChangeRequest only when a handler is subscribed, so nothing is sent before a subscriber
 * attaches.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public partial class CvSweepVar1SetupUI : TitledParamEditPane, ICvSweepVar1SetupUI
    {
        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. It is kept as a field so changeMenu and
        /// SetEditMenu can test for subscribers and invoke it directly.
        /// </summary>
        private EditMenuChangeRequestEventHandler eventEditMenuChangeRequest;
        /// <summary>
        /// Source of every int[] menu state this pane sends; each pane creates and holds its own
        /// instance.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Account level that chooses between the operator and non-operator menu states. Until
        /// SetEditMenu is called it holds the enum's default value, so the focus handlers take
        /// whichever branch that value selects.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        #region ICvSweepVar1SetupUI メンバ

        public CvSweepVar1SetupUI()
        {
            // Must run before setFocusCallbacks, because the walk only reaches controls that are
            // already in the tree; a control added later gets no focus hooks.
            InitializeComponent();

            // Starts the walk at the pane itself, so basepanel and every field inside it get the
            // gotFocus and lostFocus handlers. Labels and the panel are hooked too, but they match
            // none of the three field type tests in those handlers and send nothing.
            setFocusCallbacks(this);
        }

        /// <summary>
        /// Returns the coordinator of var1VName, the box the designer sets read-only and without a
        /// tab stop.
        /// </summary>
        public IStringTextFieldCoordinator VNameACoordinator
        {
            get { return var1VName.Coordinator; }
        }

        /// <summary>
        /// Each coordinator property returns the Coordinator of one designer-created field. The
        /// getters add no logic of their own, so they reflect whatever the field's Coordinator
        /// returns.
        /// </summary>
        public IDescriptorFieldCoordinator ModelCoordinator
        {
            get { return var1Model.Coordinator; }
        }

        public IStringLabelFieldCoordinator NameALabelCoordinator
        {
            get { return nameALabel.Coordinator; }
        }

        public IStringTextFieldCoordinator NameACoordinator
        {
            get { return var1NameA.Coordinator; }
        }

        public IStringLabelFieldCoordinator NameBLabelCoordinator
        {
            get { return nameBLabel.Coordinator; }
        }

        public IStringTextFieldCoordinator NameBCoordinator
        {
            get { return var1NameB.Coordinator; }
        }

        public IDescriptorFieldCoordinator DirectionCoordinator
        {
            get { return var1Direction.Coordinator; }
        }

        public IDescriptorFieldCoordinator LinearLogCoordinator
        {
            get { return var1LinearLog.Coordinator; }
        }

        public INumericTextFieldCoordinator StartCoordinator
        {
            get { return var1Start.Coordinator; }
        }

        public INumericTextFieldCoordinator StopCoordinator
        {
            get { return var1Stop.Coordinator; }
        }

        public INumericTextFieldCoordinator StepCoordinator
        {
            get { return var1Step.Coordinator; }
        }

        public INumericTextFieldCoordinator ComplianceCoordinator
        {
            get { return var1Compliance.Coordinator; }
        }

        /// <summary>
        /// var1NoOfStep is read-only in the designer, so the user cannot type into the value behind
        /// this coordinator.
        /// </summary>
        public INumericTextFieldCoordinator NoOfStepCoordinator
        {
            get { return var1NoOfStep.Coordinator; }
        }

        /// <summary>
        /// Explicit implementation that forwards to Control.Enabled on the pane; in Windows Forms,
        /// disabling a parent also disables input to its child fields.
        /// </summary>
        bool ICvSweepVar1SetupUI.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        /// <summary>
        /// Menuの設定情報が変化した
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            // Subscribers are combined into eventEditMenuChangeRequest. As with any multicast
            // delegate, adding the same handler twice makes it run twice per change.
            add { eventEditMenuChangeRequest += value; }
            remove { eventEditMenuChangeRequest -= value; }
        }

        /// <summary>
        /// Menuの設定
        /// </summary>
        /// <param name="userState">userstate</param>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // Stored before the subscriber check, so later focus changes use the new level even if
            // no handler is attached yet.
            userAccountState = userState;

            // With no subscriber nothing is sent here, but the level stored above is still used by
            // the focus handlers.
            if (eventEditMenuChangeRequest != null)
            {
                // For an operator, the read-only box state is sent against var1VName whichever
                // field has focus; no other field is refreshed in this branch.
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    changeMenu(stateList.MenuEditReadOnlyBoxState, var1VName);
                }
                else
                {
                    // Otherwise the state is refreshed only for the field that currently reports
                    // Focused; if none does, nothing is sent. Example: with var1Step focused, the
                    // handler receives MenuEditVariousBoxSelectState and var1Step.
                    if (var1VName.Focused == true)
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, var1VName);
                    }
                    if (var1Model.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Model);
                    }
                    if (var1NameA.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1NameA);
                    }
                    if (var1NameB.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1NameB);
                    }
                    if (var1Direction.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Direction);
                    }
                    if (var1LinearLog.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);
                    }
                    if (var1Start.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Start);
                    }
                    if (var1Stop.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Stop);
                    }
                    if (var1Step.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Step);
                    }
                    if (var1Compliance.Focused == true)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Compliance);
                    }
                    if (var1NoOfStep.Focused == true)
                    {
                        // The read-only step count box gets its own no-select-all state, separate
                        // from the one used for var1VName.
                        changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1NoOfStep);
                    }
                }
            }
        }

        #endregion

        
        //EditMenuの設定
        private void setFocusCallbacks(Control parent)
        {
            // Recurses depth-first, so fields nested in basepanel are hooked as well as the pane's
            // direct children. Each call adds one handler pair per control, so running it a second
            // time would make every focus change send twice.
            foreach (Control c in parent.Controls)
            {
                if (c.Controls != null)
                {
                    setFocusCallbacks(c);
                }
                c.Enter += new EventHandler(gotFocus);
                c.Leave += new EventHandler(lostFocus);
            }
        }

        /// <summary>
        /// Chooses the menu state for the field gaining focus: first by the sender's field type,
        /// then by account level, then by matching the sender's Name against each known field. The
        /// match is on Name strings, so the designer names must stay distinct.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {
            if (sender is TextBoxStringField)
            {
                TextBoxStringField txtField = (TextBoxStringField)sender;
                //ユーザのレベルがOPERATORのとき
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    // For an operator, every text field gets the operator select state, including
                    // the read-only var1VName.
                    if (var1VName.Name.Equals(txtField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1VName);
                    }
                    if (var1NameA.Name.Equals(txtField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NameA);
                    }
                    if (var1NameB.Name.Equals(txtField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NameB);
                    }
                }
                else //ユーザのレベルがOPERATOR以外のとき
                {
                    // For other levels, the read-only var1VName gets the read-only box state, and
                    // the editable name boxes get the text box state.
                    if (var1VName.Name.Equals(txtField.Name))
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, var1VName);
                    }
                    if (var1NameA.Name.Equals(txtField.Name))
                    {
                        changeMenu(stateList.MenuEditTextBoxSelectState, var1NameA);
                    }
                    if (var1NameB.Name.Equals(txtField.Name))
                    {
                        changeMenu(stateList.MenuEditTextBoxSelectState, var1NameB);
                    }
                }
            }
            // The three combo boxes share one state per level: the operator select state for an
            // operator, and the plain select state otherwise.
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField conField = (ComboBoxDescriptorField)sender;
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (var1Model.Name.Equals(conField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Model);
                    }
                    if (var1Direction.Name.Equals(conField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Direction);
                    }
                    if (var1LinearLog.Name.Equals(conField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1LinearLog);
                    }
                }
                else//ユーザのレベルがOPERATOR以外のとき
                {
                    if (var1Model.Name.Equals(conField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Model);
                    }
                    if (var1Direction.Name.Equals(conField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Direction);
                    }
                    if (var1LinearLog.Name.Equals(conField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);
                    }
                }
                
            }
            // Numeric fields follow the same pattern. For non-operators only var1NoOfStep,
            // read-only in the designer, differs by getting the no-select-all read-only state.
            // Example: a non-operator entering var1Compliance sends MenuEditVariousBoxSelectState
            // with var1Compliance.
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField numField = (TextBoxNumericField)sender;
                //ユーザのレベルがOPERATORのとき
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (var1NameA.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NameA);
                    }
                    if (var1Start.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Start);
                    }
                    if (var1Stop.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Stop);
                    }
                    if (var1Step.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Step);
                    }
                    if (var1Compliance.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Compliance);
                    }
                    if (var1NoOfStep.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NoOfStep);
                    }
                }
                else //ユーザのレベルがOPERATOR以外のとき
                {
                    if (var1NameA.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1NameA);
                    }
                    if (var1Start.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Start);
                    }
                    if (var1Stop.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Stop);
                    }
                    if (var1Step.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Step);
                    }
                    if (var1Compliance.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Compliance);
                    }
                    if (var1NoOfStep.Name.Equals(numField.Name))
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1NoOfStep);
                    }
                }
                
            }
        }

        /// <summary>
        /// Resets the menu to MenuEditInitState for the field losing focus. It uses the same type
        /// and Name dispatch as gotFocus, but the account level plays no part.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {
            if (sender is TextBoxStringField)
            {
                TextBoxStringField txtField = (TextBoxStringField)sender;
                if (var1VName.Name.Equals(txtField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1VName);
                }
                if (var1NameA.Name.Equals(txtField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1NameA);
                }
                if (var1NameB.Name.Equals(txtField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1NameB);
                }
            }

            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField conField = (ComboBoxDescriptorField)sender;
                if (var1Model.Name.Equals(conField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Model);
                }
                if (var1Direction.Name.Equals(conField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Direction);
                }
                if (var1LinearLog.Name.Equals(conField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1LinearLog);
                }

            }

            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField numField = (TextBoxNumericField)sender;
                if (var1NameA.Name.Equals(numField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1NameA);
                }
                if (var1Start.Name.Equals(numField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Start);
                }
                if (var1Stop.Name.Equals(numField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Stop);
                }
                if (var1Step.Name.Equals(numField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Step);
                }
                if (var1Compliance.Name.Equals(numField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Compliance);
                }
                if (var1NoOfStep.Name.Equals(numField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1NoOfStep);
                }
            }
        }

        /// <summary>
        /// Single exit for all menu updates: list is one of stateList's state arrays and menu is
        /// the field that state applies to. The call is skipped when no handler is attached, which
        /// avoids invoking a null delegate.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (eventEditMenuChangeRequest != null)
            {
                eventEditMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Runs when focus enters the pane as a whole. It re-sends the state for whichever field
        /// reports Focused, using the same mapping as gotFocus but reading Focused instead of the
        /// sender; if no field is focused, nothing is sent.
        /// </summary>
        private void CvSweepVar1SetupUI_Enter(object sender, EventArgs e)
        {
            //ユーザのレベルがOPERATORのとき
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (var1VName.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1VName);
                }
                if (var1Model.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Model);
                }
                if (var1NameA.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NameA);
                }
                if (var1NameB.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NameB);
                }
                if (var1Direction.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Direction);
                }
                if (var1LinearLog.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1LinearLog);
                }
                if (var1Start.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Start);
                }
                if (var1Stop.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Stop);
                }
                if (var1Step.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Step);
                }
                if (var1Compliance.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Compliance);
                }
                if (var1NoOfStep.Focused == true)
                {
                    // An operator gets the operator select state even on the read-only step count
                    // box.
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NoOfStep);
                }
            }
            else //ユーザのレベルがOPERATOR以外のとき
            {
                // Non-operators get the read-only box state for var1VName, the no-select-all state
                // for var1NoOfStep and the plain select state for every other field.
                if (var1VName.Focused == true)
                {
                    changeMenu(stateList.MenuEditReadOnlyBoxState, var1VName);
                }
                if (var1Model.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Model);
                }
                if (var1NameA.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1NameA);
                }
                if (var1NameB.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1NameB);
                }
                if (var1Direction.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Direction);
                }
                if (var1LinearLog.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);
                }
                if (var1Start.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Start);
                }
                if (var1Stop.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Stop);
                }
                if (var1Step.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Step);
                }
                if (var1Compliance.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Compliance);
                }
                if (var1NoOfStep.Focused == true)
                {
                    changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1NoOfStep);
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the pane and sends MenuEditInitState for whichever field still
        /// reports Focused. The account level plays no part, and if no field is focused nothing is
        /// sent.
        /// </summary>
        private void CvSweepVar1SetupUI_Leave(object sender, EventArgs e)
        {
            if (var1VName.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1VName);
            }
            if (var1Model.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1Model);
            }
            if (var1NameA.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1NameA);
            }
            if (var1NameB.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1NameB);
            }
            if (var1Direction.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1Direction);
            }
            if (var1LinearLog.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1LinearLog);
            }
            if (var1Start.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1Start);
            }
            if (var1Stop.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1Stop);
            }
            if (var1Step.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1Step);
            }
            if (var1Compliance.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1Compliance);
            }
            if (var1NoOfStep.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, var1NoOfStep);
            }
        }
    }
}
