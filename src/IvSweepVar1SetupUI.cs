/*
 * Builds a titled pane of labelled fields for one primary sweep variable and keeps a host Edit
 * menu in step with whichever field has focus. Outside code reaches the field values only through
 * the coordinator properties and listens to EditMenuChangeRequest. The constructor wires Enter and
 * Leave handlers onto every descendant control, and the designer code wires them onto the pane
 * itself. On each focus change those handlers call changeMenu, which forwards an int array of menu
 * states plus the affected field to the subscribers. The array depends on the field and on the
 * role that SetEditMenu last stored in userAccountState, which the Enter-side handlers read and
 * the Leave-side handlers ignore.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Lays out its fields inside the inherited basepanel under the inherited label_Caption, and
	/// adds the focus-to-menu logic on top of the base pane.
	/// </summary>
	public class IvSweepVar1SetupUI : TitledParamEditPane, Agilent.B1500.Test.Operation.PrimitiveTest.IIvSweepVar1SetupUI
	{
		#region IIvSweepVar1SetupUI Members

        /// <summary>
        /// Each coordinator property hands out the coordinator object of the matching field, so
        /// callers bind values without touching the controls. The fields exist only after
        /// InitializeComponent has run in the constructor.
        /// </summary>
        public IDescriptorFieldCoordinator UnitCoordinator
        {
            get
            {
                return var1Unit.Coordinator;
            }
        }

        /// <summary>
        /// Name field coordinator. The field itself is ReadOnly with TabStop off, so it is normally
        /// display-only.
        /// </summary>
        public IStringTextFieldCoordinator NameCoordinator
        {
            get
            {
                return var1Name.Coordinator;
            }
        }

        public IDescriptorFieldCoordinator DirectionCoordinator
        {
            get {
                return var1Direction.Coordinator;
            }
        }

        public IDescriptorFieldCoordinator LinearLogCoordinator
        {
            get {
                return var1LinearLog.Coordinator;
            }
        }

        /// <summary>
        /// Start, Stop, Step, No. of Steps, Compliance and Pwr Comp are all TextBoxNumericField
        /// controls, each exposed through its own numeric coordinator.
        /// </summary>
        public INumericTextFieldCoordinator StartCoordinator
        {
            get {
                return var1Start.Coordinator;
            }
        }

        public INumericTextFieldCoordinator StopCoordinator
        {
            get {
                return var1Stop.Coordinator;
            }
        }

        public INumericTextFieldCoordinator StepCoordinator
        {
            get {
                return var1Step.Coordinator;
            }
        }

        /// <summary>
        /// No. of Steps is ReadOnly with TabStop off in InitializeComponent, so its coordinator
        /// serves mostly for display.
        /// </summary>
        public INumericTextFieldCoordinator NoOfStepCoordinator
        {
            get {
                return var1NoOfStep.Coordinator;
            }
        }

        public INumericTextFieldCoordinator ComplianceCoordinator
        {
            get {
                return var1Compliance.Coordinator;
            }
        }

        public INumericTextFieldCoordinator PwrCompCoordinator
        {
            get {
                return var1PwrComp.Coordinator;
            }
        }

        /// <summary>
        /// Write-only switch that enables or disables the Pwr Comp label and field together, so the
        /// caption never looks active while its field is greyed out, or the reverse.
        /// </summary>
        public bool PwrCompEnabled
        {
            set
            {
                var1PwrCompLabel.Enabled = value;
                var1PwrComp.Enabled = value;
            }
        }

        /// <summary>
        /// Custom accessors keep subscribers in the private delegate field below. changeMenu and
        /// SetEditMenu test that field directly, which a field-like event would not let the class
        /// do in this form.
        /// </summary>
        public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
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

        #endregion

        #region Focus Management and EditMenu state control

        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. It is null while nobody is subscribed, and
        /// every raise path checks for that first.
        /// </summary>
        private Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Role last passed to SetEditMenu. Until the first call it holds the enum's default value,
        /// and the Enter-side handlers pick non-operator or operator states by comparing it with
        /// Operator.
        /// </summary>
        private Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Source of the int[] menu state arrays. One instance per pane, created at construction.
        /// </summary>
        private Agilent.B1500.GuiModels.MenuStateList stateList = new Agilent.B1500.GuiModels.MenuStateList();

        /// <summary>
        /// Always records the role, even when nothing is sent. It re-sends a state only if someone
        /// listens and focus is on this pane or one of its children, so a role change is reflected
        /// at once without waiting for the next focus move. For non-operator roles nothing is sent
        /// when focus sits on a control that is not one of the ten fields.
        /// </summary>
        public void SetEditMenu ( Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState ) {
            //get USER Account information.
                userAccountState = userState;
                // ContainsFocus is true when this control or any child control has focus, so a
                // focused field inside basepanel counts.
                if ((editMenuChangeRequest != null) && (this.ContainsFocus)) {
                    // For the operator account the operator state is sent tagged with var1Unit whichever field
                    // holds focus. Other roles get a state chosen per focused field.
                    if ( userAccountState == MenuStateList.UserAccountState.Operator )
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Unit);
                    }
                    else
                    {
                        // Each branch tests a separate field; at most one control has focus, so
                        // normally a single request goes out.
                        if (var1Unit.Focused)
                            changeMenu(stateList.MenuEditReadOnlyBoxState, var1Unit);
                        if (var1Name.Focused)
                            changeMenu(stateList.MenuEditReadOnlyBoxState, var1Name);
                        if (var1Direction.Focused)
                            changeMenu(stateList.MenuEditVariousBoxSelectState, var1Direction);
                        if (var1LinearLog.Focused)
                            changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);
                        if (var1Start.Focused)
                            changeMenu(stateList.MenuEditVariousBoxSelectState, var1Start);
                        if (var1Stop.Focused)
                            changeMenu(stateList.MenuEditVariousBoxSelectState, var1Stop);
                        if (var1Step.Focused)
                            changeMenu(stateList.MenuEditVariousBoxSelectState, var1Step);
                        if (var1NoOfStep.Focused)
                            changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1NoOfStep);
                        if (var1Compliance.Focused)
                            changeMenu(stateList.MenuEditVariousBoxSelectState, var1Compliance);
                        if (var1PwrComp.Focused)
                            changeMenu(stateList.MenuEditVariousBoxSelectState, var1PwrComp);
                    }
                }
        }

        /// <summary>
        /// Depth-first walk of the control tree starting at parent. Each control's children are
        /// wired before the control itself, and every control, labels and basepanel included, gets
        /// Enter and Leave handlers. Senders that are not one of the fields simply match nothing in
        /// gotFocus or lostFocus. The walk adds handlers with +=, so running it twice on the same
        /// tree would raise each request twice.
        /// </summary>
        private void setFocusCallbacks(Control parent)
        {
            foreach (Control obj in parent.Controls)
            {
                if (obj.Controls != null)
                {
                    setFocusCallbacks(obj);
                }

                obj.Enter += new System.EventHandler(gotFocus);
                obj.Leave += new System.EventHandler(lostFocus);
            }
        }
        /// <summary>
        /// Runs for every descendant that gains focus. For the operator account every field gets the operator
        /// state. Otherwise Unit and Name, which are ReadOnly, get the read-only state, No. of
        /// Steps gets read-only without select-all, and the remaining fields get the editable
        /// selection state. The role used is whatever SetEditMenu last stored; before the first
        /// call it is the enum's default value.
        /// </summary>
        private void gotFocus(object sender, System.EventArgs e)
        {
            // Fields are told apart first by type and then by comparing the sender's Name with the
            // field's Name set in InitializeComponent. Renaming a control there changes which
            // branch fires.
            if (sender is Agilent.B1500.GuiModels.TextBoxDescriptorField)
            {
                Agilent.B1500.GuiModels.TextBoxDescriptorField field = (Agilent.B1500.GuiModels.TextBoxDescriptorField)sender;
                if (var1Unit.Name.Equals(field.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Unit);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, var1Unit);
                    }
                }
            }
            if (sender is Agilent.B1500.GuiModels.TextBoxStringField)
            {
                Agilent.B1500.GuiModels.TextBoxStringField field = (Agilent.B1500.GuiModels.TextBoxStringField)sender;
                if (var1Name.Name.Equals(field.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Name);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, var1Name);
                    }
                }
            }
            // The two combo boxes get the same state per role: operator state for the operator,
            // otherwise the editable selection state.
            if (sender is Agilent.B1500.GuiModels.ComboBoxDescriptorField)
            {
                Agilent.B1500.GuiModels.ComboBoxDescriptorField field = (Agilent.B1500.GuiModels.ComboBoxDescriptorField)sender;
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (var1Direction.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Direction);
                    }
                    if (var1LinearLog.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1LinearLog);
                    }
                }
                else
                {
                    if (var1Direction.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Direction);
                    }
                    if (var1LinearLog.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);
                    }
                }
            }
            // For non-operator roles, No. of Steps gets the read-only state without select-all.
            // The other five numeric fields get the editable selection state.
            if (sender is Agilent.B1500.GuiModels.TextBoxNumericField)
            {
                Agilent.B1500.GuiModels.TextBoxNumericField field = (Agilent.B1500.GuiModels.TextBoxNumericField)sender;
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (var1Start.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Start);
                    }
                    if (var1Stop.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Stop);
                    }
                    if (var1Step.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Step);
                    }
                    if (var1NoOfStep.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NoOfStep);
                    }
                    if (var1Compliance.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Compliance);
                    }
                    if (var1PwrComp.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1PwrComp);
                    }
                }
                else
                {
                    if (var1Start.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Start);
                    }
                    if (var1Stop.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Stop);
                    }
                    if (var1Step.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Step);
                    }
                    if (var1NoOfStep.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1NoOfStep);
                    }
                    if (var1Compliance.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1Compliance);
                    }
                    if (var1PwrComp.Name.Equals(field.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, var1PwrComp);
                    }
                }
            }
        }
        /// <summary>
        /// Runs when any wired descendant loses focus, mirroring gotFocus by type and Name. For the
        /// text and numeric fields it sends the init state, and it does not look at the role.
        /// </summary>
        private void lostFocus(object sender, System.EventArgs e)
        {
            if (sender is Agilent.B1500.GuiModels.TextBoxDescriptorField)
            {
                Agilent.B1500.GuiModels.TextBoxDescriptorField field = (Agilent.B1500.GuiModels.TextBoxDescriptorField)sender;
                if (var1Unit.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Unit);
                }
            }
            if (sender is Agilent.B1500.GuiModels.TextBoxStringField)
            {
                Agilent.B1500.GuiModels.TextBoxStringField field = (Agilent.B1500.GuiModels.TextBoxStringField)sender;
                if (var1Name.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Name);
                }
            }
            if (sender is Agilent.B1500.GuiModels.ComboBoxDescriptorField)
            {
                Agilent.B1500.GuiModels.ComboBoxDescriptorField field = (Agilent.B1500.GuiModels.ComboBoxDescriptorField)sender;
                if (var1Direction.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Direction);
                }
                if (var1LinearLog.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);
                }
            }
            if (sender is Agilent.B1500.GuiModels.TextBoxNumericField)
            {
                Agilent.B1500.GuiModels.TextBoxNumericField field = (Agilent.B1500.GuiModels.TextBoxNumericField)sender;
                if (var1Start.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Start);
                }
                if (var1Stop.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Stop);
                }
                if (var1Step.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Step);
                }
                if (var1NoOfStep.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1NoOfStep);
                }
                if (var1Compliance.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1Compliance);
                }
                if (var1PwrComp.Name.Equals(field.Name))
                {
                    changeMenu(stateList.MenuEditInitState, var1PwrComp);
                }
            }
        }

        /// <summary>
        /// Handler for the pane's own Enter event, wired in InitializeComponent. It picks the state
        /// for whichever field reports Focused. Unlike SetEditMenu, the operator branch tags the
        /// request with the focused field itself rather than always with var1Unit. If no field
        /// reports focus yet, nothing is sent.
        /// </summary>
        void IvSweepVar1SetupUI_Enter(object sender , System.EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (var1Unit.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Unit);
                if (var1Name.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Name);
                if (var1Direction.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Direction);
                if (var1LinearLog.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1LinearLog);
                if (var1Start.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Start);
                if (var1Stop.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Stop);
                if (var1Step.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Step);
                if (var1NoOfStep.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NoOfStep);
                if (var1Compliance.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Compliance);
                if (var1PwrComp.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1PwrComp);
            }
            else
            {
                if (var1Unit.Focused)
                    changeMenu(stateList.MenuEditReadOnlyBoxState, var1Unit);
                if (var1Name.Focused)
                    changeMenu(stateList.MenuEditReadOnlyBoxState, var1Name);
                if (var1Direction.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Direction);
                if (var1LinearLog.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);
                if (var1Start.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Start);
                if (var1Stop.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Stop);
                if (var1Step.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Step);
                if (var1NoOfStep.Focused)
                    changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1NoOfStep);
                if (var1Compliance.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1Compliance);
                if (var1PwrComp.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, var1PwrComp);
            }
        }

        /// <summary>
        /// Handler for the pane's own Leave event. It sends the init state for whichever field
        /// still reports Focused when the event runs; if none does, no request is made.
        /// </summary>
        void IvSweepVar1SetupUI_Leave(object sender , System.EventArgs e)
        {
            if (var1Unit.Focused)
                changeMenu(stateList.MenuEditInitState, var1Unit);
            if (var1Name.Focused)
                changeMenu(stateList.MenuEditInitState, var1Name);
            if (var1Direction.Focused)
                changeMenu(stateList.MenuEditInitState, var1Direction);
            if (var1LinearLog.Focused)
                changeMenu(stateList.MenuEditInitState, var1LinearLog);
            if (var1Direction.Focused)
                changeMenu(stateList.MenuEditInitState, var1Direction);
            if (var1LinearLog.Focused)
                changeMenu(stateList.MenuEditInitState, var1LinearLog);
            if (var1Start.Focused)
                changeMenu(stateList.MenuEditInitState, var1Start);
            if (var1Stop.Focused)
                changeMenu(stateList.MenuEditInitState, var1Stop);
            if (var1Step.Focused)
                changeMenu(stateList.MenuEditInitState, var1Step);
            if (var1NoOfStep.Focused)
                changeMenu(stateList.MenuEditInitState, var1NoOfStep);
            if (var1Compliance.Focused)
                changeMenu(stateList.MenuEditInitState, var1Compliance);
            if (var1PwrComp.Focused)
                changeMenu(stateList.MenuEditInitState, var1PwrComp);
        }
        /// <summary>
        /// Single point through which every menu request leaves the pane. It does nothing without
        /// subscribers. The field is passed as IEditMenu, so each field type used here must
        /// implement that interface.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest( list , menu );
            }
        }

        #endregion

		#region Constructor
		/// <summary>
		/// The order matters: InitializeComponent must create the fields and add them to basepanel
		/// before setFocusCallbacks walks the tree. Otherwise the walk would find no fields, and
		/// focus changes would never reach changeMenu.
		/// </summary>
		public IvSweepVar1SetupUI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            setFocusCallbacks(this);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the components container only on an explicit dispose (disposing true), then
		/// lets the base pane dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Container for designer-managed components; Dispose checks it for null before use.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label var1UnitLabel;

		private System.Windows.Forms.Label var1PwrCompLabel;
		private System.Windows.Forms.Label var1ComplianceLabel;
		private System.Windows.Forms.Label var1NoOfStepLabel;
		private System.Windows.Forms.Label var1StepLabel;
		private System.Windows.Forms.Label var1StopLabel;
		private System.Windows.Forms.Label var1StartLabel;
		private System.Windows.Forms.Label var1LinLogLabel;
		private System.Windows.Forms.Label var1DirectionLabel;

        /// <summary>
        /// Numeric fields in tab order Start (5) through Pwr Comp (10); the focus handlers identify
        /// each one by its Name string.
        /// </summary>
        private TextBoxNumericField var1Start;
        private TextBoxNumericField var1Stop;
        private TextBoxNumericField var1Step;
        private TextBoxNumericField var1NoOfStep;
        private TextBoxNumericField var1Compliance;
        private TextBoxNumericField var1PwrComp;

        /// <summary>
        /// The two combo boxes start with empty Items and SelectedIndex -1, so their choices must
        /// come from elsewhere, presumably through the coordinators.
        /// </summary>
        private ComboBoxDescriptorField var1LinearLog;
        private ComboBoxDescriptorField var1Direction;
        private TextBoxStringField var1Name;
        private System.Windows.Forms.Label var1NameLabel;
        /// <summary>
        /// Unit field is ReadOnly with TabStop off, so tabbing skips it and the focus handlers give
        /// it the read-only state for non-operator roles.
        /// </summary>
        private TextBoxDescriptorField var1Unit;

		#region InitializeComponent
		/// <summary>
		/// Creates every label and field and adds them all to basepanel. It places them in rows 28
		/// pixels apart, from y 4 to y 256, with labels at x 8 and fields at x 120, and sizes the
		/// pane to 270 by 310. Unit, Name and No. of Steps are made ReadOnly with TabStop off. Last
		/// it hooks the pane-level Enter and Leave handlers before resuming layout.
		/// </summary>
		private void InitializeComponent()
		{
			var1PwrComp = new TextBoxNumericField();
			var1Compliance = new TextBoxNumericField();
			var1NoOfStep = new TextBoxNumericField();
			var1Step = new TextBoxNumericField();
			var1Stop = new TextBoxNumericField();
			var1Start = new TextBoxNumericField();
			var1LinearLog = new ComboBoxDescriptorField();
			var1Direction = new ComboBoxDescriptorField();
			var1Name = new TextBoxStringField();
			var1NameLabel = new System.Windows.Forms.Label();
			var1PwrCompLabel = new System.Windows.Forms.Label();
			var1ComplianceLabel = new System.Windows.Forms.Label();
			var1NoOfStepLabel = new System.Windows.Forms.Label();
			var1StepLabel = new System.Windows.Forms.Label();
			var1StopLabel = new System.Windows.Forms.Label();
			var1StartLabel = new System.Windows.Forms.Label();
			var1LinLogLabel = new System.Windows.Forms.Label();
			var1DirectionLabel = new System.Windows.Forms.Label();
			var1UnitLabel = new System.Windows.Forms.Label();
			var1Unit = new TextBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(270, 23);
			this.label_Caption.Text = "VAR1 (Primary)";
			// 
			// basepanel.
			// 
			this.basepanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.var1Unit);
			this.basepanel.Controls.Add(this.var1PwrComp);
			this.basepanel.Controls.Add(this.var1Compliance);
			this.basepanel.Controls.Add(this.var1NoOfStep);
			this.basepanel.Controls.Add(this.var1Step);
			this.basepanel.Controls.Add(this.var1Stop);
			this.basepanel.Controls.Add(this.var1Start);
			this.basepanel.Controls.Add(this.var1LinearLog);
			this.basepanel.Controls.Add(this.var1Direction);
			this.basepanel.Controls.Add(this.var1Name);
			this.basepanel.Controls.Add(this.var1NameLabel);
			this.basepanel.Controls.Add(this.var1PwrCompLabel);
			this.basepanel.Controls.Add(this.var1ComplianceLabel);
			this.basepanel.Controls.Add(this.var1NoOfStepLabel);
			this.basepanel.Controls.Add(this.var1StepLabel);
			this.basepanel.Controls.Add(this.var1StopLabel);
			this.basepanel.Controls.Add(this.var1StartLabel);
			this.basepanel.Controls.Add(this.var1LinLogLabel);
			this.basepanel.Controls.Add(this.var1DirectionLabel);
			this.basepanel.Controls.Add(this.var1UnitLabel);
			this.basepanel.Location = new System.Drawing.Point(0, 23);
			this.basepanel.Size = new System.Drawing.Size(270, 288);
			// 
			// var1PwrComp
			// 
			this.var1PwrComp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1PwrComp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1PwrComp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1PwrComp.Location = new System.Drawing.Point(120, 256);
			this.var1PwrComp.Name = "var1PwrComp";
			this.var1PwrComp.ReadOnly = false;
			this.var1PwrComp.Size = new System.Drawing.Size(120, 22);
			this.var1PwrComp.TabIndex = 10;
			this.var1PwrComp.ToggledNumericKeyPadButton = false;
			// 
			// var1Compliance
			// 
			this.var1Compliance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1Compliance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1Compliance.Location = new System.Drawing.Point(120, 228);
			this.var1Compliance.Name = "var1Compliance";
			this.var1Compliance.ReadOnly = false;
			this.var1Compliance.Size = new System.Drawing.Size(120, 22);
			this.var1Compliance.TabIndex = 9;
			this.var1Compliance.ToggledNumericKeyPadButton = false;
			// 
			// var1NoOfStep
			// 
			this.var1NoOfStep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1NoOfStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1NoOfStep.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1NoOfStep.Location = new System.Drawing.Point(120, 200);
			this.var1NoOfStep.Name = "var1NoOfStep";
			this.var1NoOfStep.ReadOnly = true;
			this.var1NoOfStep.Size = new System.Drawing.Size(120, 22);
			this.var1NoOfStep.TabIndex = 8;
			this.var1NoOfStep.TabStop = false;
			this.var1NoOfStep.ToggledNumericKeyPadButton = false;
			// 
			// var1Step
			// 
			this.var1Step.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1Step.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1Step.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1Step.Location = new System.Drawing.Point(120, 172);
			this.var1Step.Name = "var1Step";
			this.var1Step.ReadOnly = false;
			this.var1Step.Size = new System.Drawing.Size(120, 22);
			this.var1Step.TabIndex = 7;
			this.var1Step.ToggledNumericKeyPadButton = false;
			// 
			// var1Stop
			// 
			this.var1Stop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1Stop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1Stop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1Stop.Location = new System.Drawing.Point(120, 144);
			this.var1Stop.Name = "var1Stop";
			this.var1Stop.ReadOnly = false;
			this.var1Stop.Size = new System.Drawing.Size(120, 22);
			this.var1Stop.TabIndex = 6;
			this.var1Stop.ToggledNumericKeyPadButton = false;
			// 
			// var1Start
			// 
			this.var1Start.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1Start.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1Start.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1Start.Location = new System.Drawing.Point(120, 116);
			this.var1Start.Name = "var1Start";
			this.var1Start.ReadOnly = false;
			this.var1Start.Size = new System.Drawing.Size(120, 22);
			this.var1Start.TabIndex = 5;
			this.var1Start.ToggledNumericKeyPadButton = false;
			// 
			// var1LinearLog
			// 
			this.var1LinearLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1LinearLog.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.var1LinearLog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1LinearLog.Items = new object[] {
														};
			this.var1LinearLog.Location = new System.Drawing.Point(120, 88);
			this.var1LinearLog.Name = "var1LinearLog";
			this.var1LinearLog.SelectedIndex = -1;
			this.var1LinearLog.SelectionLength = 0;
			this.var1LinearLog.SelectionOnly = false;
			this.var1LinearLog.SelectionStart = 0;
			this.var1LinearLog.Size = new System.Drawing.Size(120, 22);
			this.var1LinearLog.TabIndex = 4;
			// 
			// var1Direction
			// 
			this.var1Direction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1Direction.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.var1Direction.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1Direction.Items = new object[] {
														};
			this.var1Direction.Location = new System.Drawing.Point(120, 60);
			this.var1Direction.Name = "var1Direction";
			this.var1Direction.SelectedIndex = -1;
			this.var1Direction.SelectionLength = 0;
			this.var1Direction.SelectionOnly = false;
			this.var1Direction.SelectionStart = 0;
			this.var1Direction.Size = new System.Drawing.Size(120, 22);
			this.var1Direction.TabIndex = 3;
			// 
			// var1Name
			// 
			this.var1Name.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1Name.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1Name.Location = new System.Drawing.Point(120, 32);
			this.var1Name.Name = "var1Name";
			this.var1Name.ReadOnly = true;
			this.var1Name.Size = new System.Drawing.Size(120, 22);
			this.var1Name.TabIndex = 2;
			this.var1Name.TabStop = false;
			// 
			// var1NameLabel
			// 
			this.var1NameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1NameLabel.Location = new System.Drawing.Point(8, 32);
			this.var1NameLabel.Name = "var1NameLabel";
			this.var1NameLabel.Size = new System.Drawing.Size(106, 23);
			this.var1NameLabel.TabIndex = 1;
			this.var1NameLabel.Text = "Name :";
			this.var1NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1PwrCompLabel
			// 
			this.var1PwrCompLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1PwrCompLabel.Location = new System.Drawing.Point(8, 256);
			this.var1PwrCompLabel.Name = "var1PwrCompLabel";
			this.var1PwrCompLabel.Size = new System.Drawing.Size(106, 23);
			this.var1PwrCompLabel.TabIndex = 9;
			this.var1PwrCompLabel.Text = "Pwr Comp :";
			this.var1PwrCompLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1ComplianceLabel
			// 
			this.var1ComplianceLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1ComplianceLabel.Location = new System.Drawing.Point(8, 228);
			this.var1ComplianceLabel.Name = "var1ComplianceLabel";
			this.var1ComplianceLabel.Size = new System.Drawing.Size(106, 23);
			this.var1ComplianceLabel.TabIndex = 8;
			this.var1ComplianceLabel.Text = "Compliance :";
			this.var1ComplianceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1NoOfStepLabel
			// 
			this.var1NoOfStepLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1NoOfStepLabel.Location = new System.Drawing.Point(9, 200);
			this.var1NoOfStepLabel.Name = "var1NoOfStepLabel";
			this.var1NoOfStepLabel.Size = new System.Drawing.Size(106, 23);
			this.var1NoOfStepLabel.TabIndex = 7;
			this.var1NoOfStepLabel.Text = "No. of Steps :";
			this.var1NoOfStepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1StepLabel
			// 
			this.var1StepLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1StepLabel.Location = new System.Drawing.Point(8, 172);
			this.var1StepLabel.Name = "var1StepLabel";
			this.var1StepLabel.Size = new System.Drawing.Size(106, 23);
			this.var1StepLabel.TabIndex = 6;
			this.var1StepLabel.Text = "Step :";
			this.var1StepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1StopLabel
			// 
			this.var1StopLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1StopLabel.Location = new System.Drawing.Point(8, 144);
			this.var1StopLabel.Name = "var1StopLabel";
			this.var1StopLabel.Size = new System.Drawing.Size(106, 23);
			this.var1StopLabel.TabIndex = 5;
			this.var1StopLabel.Text = "Stop :";
			this.var1StopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1StartLabel
			// 
			this.var1StartLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1StartLabel.Location = new System.Drawing.Point(9, 116);
			this.var1StartLabel.Name = "var1StartLabel";
			this.var1StartLabel.Size = new System.Drawing.Size(106, 23);
			this.var1StartLabel.TabIndex = 4;
			this.var1StartLabel.Text = "Start :";
			this.var1StartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1LinLogLabel
			// 
			this.var1LinLogLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1LinLogLabel.Location = new System.Drawing.Point(8, 88);
			this.var1LinLogLabel.Name = "var1LinLogLabel";
			this.var1LinLogLabel.Size = new System.Drawing.Size(106, 23);
			this.var1LinLogLabel.TabIndex = 3;
			this.var1LinLogLabel.Text = "Linear/Log :";
			this.var1LinLogLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1DirectionLabel
			// 
			this.var1DirectionLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1DirectionLabel.Location = new System.Drawing.Point(8, 60);
			this.var1DirectionLabel.Name = "var1DirectionLabel";
			this.var1DirectionLabel.Size = new System.Drawing.Size(106, 23);
			this.var1DirectionLabel.TabIndex = 2;
			this.var1DirectionLabel.Text = "Direction :";
			this.var1DirectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1UnitLabel
			// 
			this.var1UnitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1UnitLabel.Location = new System.Drawing.Point(8, 4);
			this.var1UnitLabel.Name = "var1UnitLabel";
			this.var1UnitLabel.Size = new System.Drawing.Size(106, 22);
			this.var1UnitLabel.TabIndex = 0;
			this.var1UnitLabel.Text = "Unit :";
			this.var1UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1Unit
			// 
			this.var1Unit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.var1Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1Unit.Location = new System.Drawing.Point(120, 4);
			this.var1Unit.Name = "var1Unit";
			this.var1Unit.ReadOnly = true;
			this.var1Unit.Size = new System.Drawing.Size(120, 22);
			this.var1Unit.TabIndex = 1;
			this.var1Unit.TabStop = false;
			// 
			// IvSweepVar1SetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.Name = "IvSweepVar1SetupUI";
			this.Size = new System.Drawing.Size(270, 310);
			this.Enter += new System.EventHandler(this.IvSweepVar1SetupUI_Enter);
			this.Leave += new System.EventHandler(this.IvSweepVar1SetupUI_Leave);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        #region IIvSweepVar1SetupUI.Enabled
        /// <summary>
        /// Explicit interface member that forwards to the control's own Enabled. In Windows Forms,
        /// disabling a container also disables all of its child fields.
        /// </summary>
        bool IIvSweepVar1SetupUI.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
        #endregion

    }
}
