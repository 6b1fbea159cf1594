/*
 * Shows the sampling parameters (linear/log mode, interval, number of samples, total sampling
 * time, output sequence, hold time and base hold time) and exposes each field's coordinator so
 * outside code can reach their values. Its other job is to tell a listener which edit-menu state
 * fits the field that has focus. Focus events from every child control, the pane's own Enter and
 * Leave, and SetEditMenu calls all funnel into changeMenu, which raises EditMenuChangeRequest with
 * an array from stateList and the target field. The user account state stored by SetEditMenu
 * decides whether operator or normal arrays are sent, and a field losing focus gets the init
 * state. The constructor must build the controls before it hooks their focus events.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Summary description for IvTSamplingVar1SetupUI.
    /// </summary>
    public class IvTSamplingVar1SetupUI : TitledParamEditPane, IIvtSamplingVar1SetupUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first, because setFocusCallbacks walks the Controls tree,
        /// and that tree is empty until the designer code has added the fields to basepanel.
        /// </summary>
        public IvTSamplingVar1SetupUI()
        {
            InitializeComponent();
            this.setFocusCallbacks(this);
        }


        /// <summary>
        /// Each coordinator property passes through the coordinator owned by one field control, so
        /// callers can reach the field's value without touching the control itself.
        /// </summary>
        public IDescriptorFieldCoordinator LinearLogCoordinator
        {
            get { return var1LinearLog.Coordinator; }
        }

        public INumericTextFieldCoordinator IntervalCoordinator
        {
            get { return var1Interval.Coordinator; }
        }

        public INumericTextFieldCoordinator NoOfSamplesCoordinator
        {
            get { return var1NoOfSamples.Coordinator; }
        }

        /// <summary>
        /// var1SampleTime is read-only and out of the tab order in the designer code, yet its
        /// coordinator is exposed just like the editable fields.
        /// </summary>
        public INumericTextFieldCoordinator SampleTimeCoordinator
        {
            get { return var1SampleTime.Coordinator; }
        }

        public IDescriptorFieldCoordinator OutputSequenceCoordinator
        {
            get { return var1OutputSequence.Coordinator; }
        }
        public INumericTextFieldCoordinator HoldTimeCoordinator
        {
            get
            {
                return var1HoldTime.Coordinator;
            }
        }

        public INumericTextFieldCoordinator BaseHoldTimeCoordinator
        {
            get
            {
                return var1BaseHoldTime.Coordinator;
            }
        }

        /// <summary>
        /// Handlers are kept in editMenuChangeRequestHandler so that changeMenu can raise the event and SetEditMenu can test
        /// whether anyone listens.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequestHandler += value;
            }
            remove
            {
                this.editMenuChangeRequestHandler -= value;
            }
        }

        /// <summary>
        /// Supplies the int[] state arrays sent to listeners; this one instance serves every menu
        /// request this pane raises.
        /// </summary>
        MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Read by SetEditMenu, gotFocus and the pane Enter handler to choose operator or normal
        /// state arrays. It holds the enum's default value until SetEditMenu first runs.
        /// </summary>
        MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Stores the user state even when nobody listens, so later focus events use it; a request
        /// is raised only if a handler is attached. For Operator, the request always targets
        /// var1LinearLog whatever has focus, and the method then returns. Otherwise, each focused
        /// field is checked in turn, and var1SampleTime gets MenuEditReadOnlyBoxNoSelectAllState
        /// instead of the normal state.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            userAccountState = userState;
            if (editMenuChangeRequestHandler != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1LinearLog);
                    return;
                }
                

                if (var1LinearLog.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);

                if (var1Interval.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1Interval);

                if (var1NoOfSamples.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1NoOfSamples);

                if (var1SampleTime.Focused)
                    this.changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1SampleTime);

                if (var1OutputSequence.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1OutputSequence);

                if (var1HoldTime.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1HoldTime);

                if (var1BaseHoldTime.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1BaseHoldTime);
            }
        }

        /// <summary>
        /// Recurses depth-first through every descendant, including labels and basepanel, and
        /// attaches gotFocus and lostFocus to each one. Those handlers ignore any sender that is
        /// neither a ComboBoxDescriptorField nor a TextBoxNumericField. Calling this a second time
        /// would attach each handler twice and raise every request twice.
        /// </summary>
        private void setFocusCallbacks(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl.Controls != null)
                    this.setFocusCallbacks(ctrl);

                ctrl.Enter += new EventHandler(this.gotFocus);
                ctrl.Leave += new EventHandler(this.lostFocus);
            }
        }


        /// <summary>
        /// Finds the field by comparing Name strings rather than references, so it depends on the
        /// designer names being distinct. Operator users get the operator state for every field.
        /// Other users get the normal state, except var1SampleTime, which gets the read-only state.
        /// </summary>
        private void gotFocus(object sender, System.EventArgs e)
        {
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField senderComboBox = (ComboBoxDescriptorField)sender;

                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (var1LinearLog.Name.Equals(senderComboBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1LinearLog);

                    if (var1OutputSequence.Name.Equals(senderComboBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1OutputSequence);
                }
                else
                {
                    if (var1LinearLog.Name.Equals(senderComboBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);

                    if (var1OutputSequence.Name.Equals(senderComboBox.Name))
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1OutputSequence);
                }
            }


            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField senderTextBox = (TextBoxNumericField)sender;
                // In the operator branch var1SampleTime is treated like the editable fields and
                // gets the operator state, not the read-only one.
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (var1Interval.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Interval);

                    if (var1NoOfSamples.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NoOfSamples);

                    if (var1SampleTime.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1SampleTime);

                    if (var1HoldTime.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1HoldTime);

                    if (var1BaseHoldTime.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1BaseHoldTime);
                }
                else
                {

                    if (var1Interval.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1Interval);

                    if (var1NoOfSamples.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1NoOfSamples);

                    // This is the same read-only state that SetEditMenu and the pane Enter handler
                    // choose for this field.
                    if (var1SampleTime.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1SampleTime);

                    if (var1HoldTime.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1HoldTime);

                    if (var1BaseHoldTime.Name.Equals(senderTextBox.Name))
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1BaseHoldTime);
                }
            }
        }

        /// <summary>
        /// Sends MenuEditInitState for whichever of the seven fields is losing focus, whatever the
        /// user state. Senders of other types, such as labels, fall through both type checks and
        /// raise nothing.
        /// </summary>
        private void lostFocus(object sender, System.EventArgs e)
        {
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField senderComboBox = (ComboBoxDescriptorField)sender;

                if (var1LinearLog.Name.Equals(senderComboBox.Name))
                    this.changeMenu(stateList.MenuEditInitState, var1LinearLog);

                if (var1OutputSequence.Name.Equals(senderComboBox.Name))
                    this.changeMenu(stateList.MenuEditInitState, var1OutputSequence);
            }


            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField senderTextBox = (TextBoxNumericField)sender;

                if (var1Interval.Name.Equals(senderTextBox.Name))
                    this.changeMenu(stateList.MenuEditInitState, var1Interval);

                if (var1NoOfSamples.Name.Equals(senderTextBox.Name))
                    this.changeMenu(stateList.MenuEditInitState, var1NoOfSamples);

                if (var1SampleTime.Name.Equals(senderTextBox.Name))
                    this.changeMenu(stateList.MenuEditInitState, var1SampleTime);

                if (var1HoldTime.Name.Equals(senderTextBox.Name))
                    this.changeMenu(stateList.MenuEditInitState, var1HoldTime);

                if (var1BaseHoldTime.Name.Equals(senderTextBox.Name))
                    this.changeMenu(stateList.MenuEditInitState, var1BaseHoldTime);
            }
        }

        /// <summary>
        /// Runs when focus enters the pane as a whole and makes the same choice as gotFocus. It
        /// finds the field through Focused rather than the sender, because the sender here is the
        /// pane itself. Unlike SetEditMenu, the operator branch checks every field here instead of
        /// always targeting var1LinearLog.
        /// </summary>
        private void IvTSamplingVar1SetupUI_Enter(object sender, System.EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (var1LinearLog.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1LinearLog);

                if (var1Interval.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1Interval);

                if (var1NoOfSamples.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1NoOfSamples);

                if (var1SampleTime.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1SampleTime);

                if (var1OutputSequence.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1OutputSequence);

                if (var1HoldTime.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1HoldTime);

                if (var1BaseHoldTime.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var1BaseHoldTime);
            }
            else
            {
                if (var1LinearLog.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1LinearLog);

                if (var1Interval.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1Interval);

                if (var1NoOfSamples.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1NoOfSamples);

                if (var1SampleTime.Focused)
                    this.changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var1SampleTime);

                if (var1OutputSequence.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1OutputSequence);

                if (var1HoldTime.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1HoldTime);

                if (var1BaseHoldTime.Focused)
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, var1BaseHoldTime);
            }
        }

        /// <summary>
        /// When focus leaves the pane, sends MenuEditInitState for whichever field still reports
        /// Focused; if no field does, no request is raised.
        /// </summary>
        private void IvTSamplingVar1SetupUI_Leave(object sender, System.EventArgs e)
        {
            if (var1LinearLog.Focused)
                this.changeMenu(stateList.MenuEditInitState, var1LinearLog);

            if (var1Interval.Focused)
                this.changeMenu(stateList.MenuEditInitState, var1Interval);

            if (var1NoOfSamples.Focused)
                this.changeMenu(stateList.MenuEditInitState, var1NoOfSamples);

            if (var1SampleTime.Focused)
                this.changeMenu(stateList.MenuEditInitState, var1SampleTime);

            if (var1OutputSequence.Focused)
                this.changeMenu(stateList.MenuEditInitState, var1OutputSequence);

            if (var1HoldTime.Focused)
                this.changeMenu(stateList.MenuEditInitState, var1HoldTime);

            if (var1BaseHoldTime.Focused)
                this.changeMenu(stateList.MenuEditInitState, var1BaseHoldTime);
        }

        /// <summary>
        /// Backing delegate for EditMenuChangeRequest; it is null while no handler is attached, and
        /// both changeMenu and SetEditMenu test for that.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;

        /// <summary>
        /// Every menu request passes through here: list is one of stateList's arrays, and menu is
        /// the field it applies to. With no listener the call does nothing, so focus changes before
        /// anyone subscribes are silently dropped.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequestHandler != null)
                editMenuChangeRequestHandler(list, menu);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released explicitly; everything else is left to
            // base.Dispose, which runs on both the disposing and finalizer paths.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.intervalLabel = new System.Windows.Forms.Label();
            this.samplingTimeLabel = new System.Windows.Forms.Label();
            this.noOfSamplesLabel = new System.Windows.Forms.Label();
            this.holdTimeLabel = new System.Windows.Forms.Label();
            this.var1Interval = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1NoOfSamples = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1SampleTime = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1HoldTime = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1LinearLog = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.linearLogLabel = new System.Windows.Forms.Label();
            this.outputSeqLabel = new System.Windows.Forms.Label();
            this.baseHoldTimeLabel = new System.Windows.Forms.Label();
            this.var1OutputSequence = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.var1BaseHoldTime = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(350, 22);
            this.label_Caption.Text = "Sampling Parameter";
            // 
            // basepanel
            // 
            this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
            this.basepanel.Controls.Add(this.var1BaseHoldTime);
            this.basepanel.Controls.Add(this.var1OutputSequence);
            this.basepanel.Controls.Add(this.baseHoldTimeLabel);
            this.basepanel.Controls.Add(this.outputSeqLabel);
            this.basepanel.Controls.Add(this.linearLogLabel);
            this.basepanel.Controls.Add(this.var1LinearLog);
            this.basepanel.Controls.Add(this.var1HoldTime);
            this.basepanel.Controls.Add(this.var1SampleTime);
            this.basepanel.Controls.Add(this.var1NoOfSamples);
            this.basepanel.Controls.Add(this.var1Interval);
            this.basepanel.Controls.Add(this.samplingTimeLabel);
            this.basepanel.Controls.Add(this.noOfSamplesLabel);
            this.basepanel.Controls.Add(this.holdTimeLabel);
            this.basepanel.Controls.Add(this.intervalLabel);
            this.basepanel.Size = new System.Drawing.Size(350, 234);
            // 
            // intervalLabel
            // 
            this.intervalLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.intervalLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.intervalLabel.Location = new System.Drawing.Point(17, 32);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(157, 22);
            this.intervalLabel.TabIndex = 2;
            this.intervalLabel.Text = "Interval :";
            this.intervalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // samplingTimeLabel
            // 
            this.samplingTimeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.samplingTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.samplingTimeLabel.Location = new System.Drawing.Point(17, 88);
            this.samplingTimeLabel.Name = "samplingTimeLabel";
            this.samplingTimeLabel.Size = new System.Drawing.Size(157, 22);
            this.samplingTimeLabel.TabIndex = 6;
            this.samplingTimeLabel.Text = "Total Sampling Time :";
            this.samplingTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // noOfSamplesLabel
            // 
            this.noOfSamplesLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.noOfSamplesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.noOfSamplesLabel.Location = new System.Drawing.Point(17, 60);
            this.noOfSamplesLabel.Name = "noOfSamplesLabel";
            this.noOfSamplesLabel.Size = new System.Drawing.Size(157, 22);
            this.noOfSamplesLabel.TabIndex = 4;
            this.noOfSamplesLabel.Text = "No. of Samples :";
            this.noOfSamplesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // holdTimeLabel
            // 
            this.holdTimeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.holdTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.holdTimeLabel.Location = new System.Drawing.Point(17, 144);
            this.holdTimeLabel.Name = "holdTimeLabel";
            this.holdTimeLabel.Size = new System.Drawing.Size(157, 22);
            this.holdTimeLabel.TabIndex = 10;
            this.holdTimeLabel.Text = "Hold Time :";
            this.holdTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // var1Interval
            // 
            this.var1Interval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.var1Interval.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1Interval.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.var1Interval.Location = new System.Drawing.Point(180, 32);
            this.var1Interval.Name = "var1Interval";
            this.var1Interval.ReadOnly = false;
            this.var1Interval.Size = new System.Drawing.Size(120, 22);
            this.var1Interval.TabIndex = 3;
            this.var1Interval.ToggledNumericKeyPadButton = false;
            // 
            // var1NoOfSamples
            // 
            this.var1NoOfSamples.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.var1NoOfSamples.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1NoOfSamples.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.var1NoOfSamples.Location = new System.Drawing.Point(180, 60);
            this.var1NoOfSamples.Name = "var1NoOfSamples";
            this.var1NoOfSamples.ReadOnly = false;
            this.var1NoOfSamples.Size = new System.Drawing.Size(120, 22);
            this.var1NoOfSamples.TabIndex = 5;
            this.var1NoOfSamples.ToggledNumericKeyPadButton = false;
            // 
            // var1SampleTime
            // 
            this.var1SampleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.var1SampleTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1SampleTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.var1SampleTime.Location = new System.Drawing.Point(180, 88);
            this.var1SampleTime.Name = "var1SampleTime";
            this.var1SampleTime.ReadOnly = true;
            this.var1SampleTime.Size = new System.Drawing.Size(120, 22);
            this.var1SampleTime.TabIndex = 7;
            this.var1SampleTime.TabStop = false;
            this.var1SampleTime.ToggledNumericKeyPadButton = false;
            // 
            // var1HoldTime
            // 
            this.var1HoldTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.var1HoldTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1HoldTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.var1HoldTime.Location = new System.Drawing.Point(180, 144);
            this.var1HoldTime.Name = "var1HoldTime";
            this.var1HoldTime.ReadOnly = false;
            this.var1HoldTime.Size = new System.Drawing.Size(120, 22);
            this.var1HoldTime.TabIndex = 11;
            this.var1HoldTime.ToggledNumericKeyPadButton = false;
            // 
            // var1LinearLog
            // 
            this.var1LinearLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.var1LinearLog.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.var1LinearLog.Font = new System.Drawing.Font("Tahoma", 9F);
            this.var1LinearLog.Items = new object[0];
            this.var1LinearLog.Location = new System.Drawing.Point(180, 4);
            this.var1LinearLog.Name = "var1LinearLog";
            this.var1LinearLog.SelectedIndex = -1;
            this.var1LinearLog.SelectionLength = 0;
            this.var1LinearLog.SelectionOnly = false;
            this.var1LinearLog.SelectionStart = 0;
            this.var1LinearLog.Size = new System.Drawing.Size(120, 22);
            this.var1LinearLog.TabIndex = 1;
            // 
            // linearLogLabel
            // 
            this.linearLogLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.linearLogLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linearLogLabel.Location = new System.Drawing.Point(17, 4);
            this.linearLogLabel.Name = "linearLogLabel";
            this.linearLogLabel.Size = new System.Drawing.Size(157, 22);
            this.linearLogLabel.TabIndex = 0;
            this.linearLogLabel.Text = "Linear/Log :";
            this.linearLogLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // outputSeqLabel
            // 
            this.outputSeqLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.outputSeqLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.outputSeqLabel.Location = new System.Drawing.Point(17, 116);
            this.outputSeqLabel.Name = "outputSeqLabel";
            this.outputSeqLabel.Size = new System.Drawing.Size(157, 22);
            this.outputSeqLabel.TabIndex = 8;
            this.outputSeqLabel.Text = "Output Sequence :";
            this.outputSeqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseHoldTimeLabel
            // 
            this.baseHoldTimeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.baseHoldTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.baseHoldTimeLabel.Location = new System.Drawing.Point(17, 172);
            this.baseHoldTimeLabel.Name = "baseHoldTimeLabel";
            this.baseHoldTimeLabel.Size = new System.Drawing.Size(157, 22);
            this.baseHoldTimeLabel.TabIndex = 12;
            this.baseHoldTimeLabel.Text = "Base Hold Time :";
            this.baseHoldTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // var1OutputSequence
            // 
            this.var1OutputSequence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.var1OutputSequence.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.var1OutputSequence.Font = new System.Drawing.Font("Tahoma", 9F);
            this.var1OutputSequence.Items = new object[0];
            this.var1OutputSequence.Location = new System.Drawing.Point(180, 116);
            this.var1OutputSequence.Name = "var1OutputSequence";
            this.var1OutputSequence.SelectedIndex = -1;
            this.var1OutputSequence.SelectionLength = 0;
            this.var1OutputSequence.SelectionOnly = false;
            this.var1OutputSequence.SelectionStart = 0;
            this.var1OutputSequence.Size = new System.Drawing.Size(120, 22);
            this.var1OutputSequence.TabIndex = 9;
            // 
            // var1BaseHoldTime
            // 
            this.var1BaseHoldTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.var1BaseHoldTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1BaseHoldTime.Font = new System.Drawing.Font("Tahoma", 9F);
            this.var1BaseHoldTime.Location = new System.Drawing.Point(180, 172);
            this.var1BaseHoldTime.Name = "var1BaseHoldTime";
            this.var1BaseHoldTime.ReadOnly = false;
            this.var1BaseHoldTime.Size = new System.Drawing.Size(120, 24);
            this.var1BaseHoldTime.TabIndex = 13;
            this.var1BaseHoldTime.ToggledNumericKeyPadButton = false;
            // 
            // IvTSamplingVar1SetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.Name = "IvTSamplingVar1SetupUI";
            this.Size = new System.Drawing.Size(350, 256);
            this.Leave += new System.EventHandler(this.IvTSamplingVar1SetupUI_Leave);
            this.Enter += new System.EventHandler(this.IvTSamplingVar1SetupUI_Enter);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Fields created and placed by InitializeComponent. Each label sits at x 17 and its field
        /// at x 180 on the same row. The rows are 28 pixels apart, running from y 4 (Linear/Log) to
        /// y 172 (Base Hold Time).
        /// </summary>
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.Label noOfSamplesLabel;
        private System.Windows.Forms.Label holdTimeLabel;
        private System.Windows.Forms.Label samplingTimeLabel;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1Interval;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1NoOfSamples;
        /// <summary>
        /// ReadOnly with TabStop false in the designer code, so tabbing skips it and it can gain
        /// focus only by a click or from code.
        /// </summary>
        private Agilent.B1500.GuiModels.TextBoxNumericField var1SampleTime;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1HoldTime;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField var1LinearLog;
        private System.Windows.Forms.Label linearLogLabel;
        private System.Windows.Forms.Label outputSeqLabel;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField var1OutputSequence;
        private System.Windows.Forms.Label baseHoldTimeLabel;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1BaseHoldTime;
        #region IIvtSamplingVar1SetupUI member
        /// <summary>
        /// Explicit interface member that forwards to Control.Enabled, so enabling through the
        /// interface enables or disables the whole pane and all its child fields.
        /// </summary>
        bool IIvtSamplingVar1SetupUI.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }
        #endregion

    }
}
