/*
 * Builds the setup pane for the primary sweep variable of a multi-channel IV sweep. It holds
 * Direction, Linear/Log and step-count fields above a scrolling collection of per-channel range
 * editors. Header labels over that collection are lined up with the columns of its first editor
 * whenever a range editor is added or the collection resizes, and a no-entry label comes back once
 * the collection is empty. Edit-menu requests from the three fields and from the collection all go
 * out through one delegate. The operator or full menu state is chosen from the account level last
 * passed to SetEditMenu, so that call should come before focus events matter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for MultiChannelIvSweepVar1SetupUI.
	/// </summary>
	public class MultiChannelIvSweepVar1SetupUI
        : TitledParamCollectionEditPane , IMultiChannelIvSweepVar1SetupUI, IMultiChannelIvSweepRangeCollectionSetupUI, IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Holds every subscriber added through EditMenuChangeRequest; each handler below checks it
        /// for null before invoking it.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;
        /// <summary>
        /// Supplies the menu state arrays sent to subscribers, either the operator variant or the
        /// full variant.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Account level saved by SetEditMenu; the Enter handlers compare it with Operator. Until
        /// SetEditMenu is called, it holds the enum's default value.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Power compliance flag that AdjustLocationOfLabels pushes into the first editor. A value
        /// set while the collection is empty therefore reaches the editor once one is added.
        /// </summary>
        private bool bPowerCompEnable = true;
		#region Event delegates
        /// <summary>
        /// The private event wraps the field editMenuChangeRequestHandler, and the public event forwards to it. Every
        /// subscriber therefore ends up in editMenuChangeRequestHandler, which is the delegate the handlers invoke.
        /// </summary>
        event EditMenuChangeRequestEventHandler editMenuChangeRequest 
        {
            add    { editMenuChangeRequestHandler += value; }
            remove { editMenuChangeRequestHandler -= value; }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add    { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }
        #endregion
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Start;
		private System.Windows.Forms.Label label_Stop;
		private System.Windows.Forms.Label label_Compliance;
		private System.Windows.Forms.Label label_PwrComp;
		private System.Windows.Forms.Label label_NoEntry;
		private System.Windows.Forms.Label label_Direction;
		private System.Windows.Forms.Label label_LinearLog;
		private System.Windows.Forms.Label label_NoOfStep;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField textBox_Direction;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField textBox_LinearLog;
		private Agilent.B1500.GuiModels.TextBoxNumericField textBox_NoOfStep;
		/// <summary>
		/// Per-channel range editors; their ControlAdded, ControlRemoved and Resize events drive
		/// the no-entry label and the header alignment.
		/// </summary>
		private Agilent.B1500.Test.Operation.PrimitiveTest.MultiChannelIvSweepRangeParamEditorCollection editors;

		public MultiChannelIvSweepVar1SetupUI()
		{
			// Must run first because it creates editors; subscribing to its events before this
			// would dereference null.
			InitializeComponent();
            // Add event handlers.
            this.editors.ControlAdded   += new ControlEventHandler(this.editors_ControlAdded);
            // The removal handler brings back the no-entry label once the count reaches zero.
            this.editors.ControlRemoved += new ControlEventHandler(this.editors_ControlRemoved);

            // Add event handlers.
            this.editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.editors_EditMenuChangeRequest);
		}

		#region IMultiChannelIvSweepVar1SetupUI members

        /// <summary>
        /// Explicit interface members map straight to the base control, so callers using the
        /// interface enable or show the whole pane.
        /// </summary>
        bool IMultiChannelIvSweepVar1SetupUI.Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        bool IMultiChannelIvSweepVar1SetupUI.Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

		/// <summary>
		/// Get a presenter for Direction Descriptor field.
		/// </summary>
		public IDescriptorFieldCoordinator DirectionCoordinator
		{
			get { return this.textBox_Direction.Coordinator; }
		}

		/// <summary>
		/// Get a presenter for Linear/Log Descriptor field.
		/// </summary>
		public IDescriptorFieldCoordinator LinearLogCoordinator
		{
			get { return this.textBox_LinearLog.Coordinator; }
		}

		/// <summary>
		/// Get a presenter for No of Step.
		/// </summary>
		public INumericTextFieldCoordinator NoOfStepCoordinator
		{
			get { return this.textBox_NoOfStep.Coordinator; }
		}

		/// <summary>
		/// Setting read-only also clears TabStop, so tabbing skips a field the user cannot edit;
		/// the getter reports ReadOnly alone.
		/// </summary>
		public bool NoOfStepFieldReadOnly
		{
			set
			{ 
				this.textBox_NoOfStep.ReadOnly = value;
				this.textBox_NoOfStep.TabStop = !value;
			}
			get { return this.textBox_NoOfStep.ReadOnly; }
		}

        /// <summary>
        /// Returns this pane itself, since it also implements the range collection interface.
        /// </summary>
        public IMultiChannelIvSweepRangeCollectionSetupUI RangeCollectionSetupUI
        {
            get { return this; }
        }

        public IMultiChannelIvSweepRangeParamEditorCollection Editors
        {
            get { return this.editors; }
        }
        /// <summary>
        /// Write-only. The header label changes at once, but the first editor picks up the flag
        /// only on the next AdjustLocationOfLabels, which runs when an editor is added or the
        /// collection resizes.
        /// </summary>
        public bool PwrCompEnabled
        {
            set
            {
                this.bPowerCompEnable = value;
                this.label_PwrComp.Enabled  = this.bPowerCompEnable;
            }
        }
		#endregion
		#region ISetupUI members
		
		/// <summary>
		/// With subscribers present, the Operator level always sends the operator state tagged with
		/// the Direction field, whatever has focus. Any other level sends the full state for
		/// whichever of the three fields has focus, or sends nothing when none of them does.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
            userAccountState = userState;
			if(null != editMenuChangeRequestHandler)
			{
                if( this.userAccountState == MenuStateList.UserAccountState.Operator )
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Direction);
                }
                else
                {
                    
				    if(this.textBox_Direction.Focused)
                    {
				        editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_Direction); 
                    }
				    if(this.textBox_LinearLog.Focused)
                    {
					    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_LinearLog);
                    }
                    if(this.textBox_NoOfStep.Focused)
                    {
					    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_NoOfStep);
                    }
                }
			}
            // The editors are updated even when editMenuChangeRequestHandler is null, so they keep the same account level as
            // this pane.
            this.editors.SetEditMenu(userAccountState);
		}
		#endregion

        #region Event Handlers for '***coordinator***' controls.

        // For MultiChannelIvSweepRangeParamEditorCollection
        private void editors_ControlAdded(object sender, ControlEventArgs args)
        {
            // Only range editors hide the no-entry label and trigger realignment; other controls
            // added to the collection do not.
            if(args.Control is MultiChannelIvSweepRangeParamEditor)
            {
                // Once the label is gone, the headers are realigned to the column positions of the
                // editor now at index 0.
                this.basepanel.Controls.Remove(this.label_NoEntry);
                AdjustLocationOfLabels();
            }
        }

        private void editors_ControlRemoved(object sender, ControlEventArgs args)
        {
            // The count is read after the removal, so this runs when the last editor leaves. Index
            // 0 puts the label at the front of the z-order, so it is drawn over the empty
            // collection area.
            if(this.editors.Count == 0 )
            {
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            }
        }

        /// <summary>
        /// Relays the collection's requests unchanged, so subscribers of this pane also receive
        /// requests from the per-channel editors.
        /// </summary>
        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
			if (editMenuChangeRequestHandler != null)
			{
				editMenuChangeRequestHandler(list, menu);
			}
        }

        // For itself.
        private void editors_Resize(object sender, System.EventArgs e)
        {
            // The collection is anchored on all four sides, so a resize of the pane can move the
            // editor columns that the headers follow.
            AdjustLocationOfLabels();
        }

        #endregion

		#region private methods.

        /// <summary>
        /// Each header's Left is the collection's X plus that column's X inside the first editor.
        /// For example, with editors at X 30 and the unit column at 5, label_Unit.Left becomes 35.
        /// With no editors, the headers keep their last position and the power compliance flag is
        /// not passed on.
        /// </summary>
        private void AdjustLocationOfLabels()
        {
            MultiChannelIvSweepRangeParamEditor editor;
            if(this.editors.Count != 0)
            {
                //All channels use the same power compliance setting as that of the SMU1,
                //therefore, get the value from the first SMU.
                editor = this.editors[0];
                editor.PwrCompEnabled = this.bPowerCompEnable;
                this.label_Unit.Left    = this.editors.Location.X + editor.UnitLocation.X;
                this.label_Name.Left    = this.editors.Location.X + editor.NameLocation.X;
                this.label_Start.Left   = this.editors.Location.X + editor.StartLocation.X;
                this.label_Stop.Left    = this.editors.Location.X + editor.StopLocation.X;
                this.label_Compliance.Left  = this.editors.Location.X + editor.ComplianceLocation.X;
                this.label_PwrComp.Left = this.editors.Location.X + editor.PowerComplianceLocation.X;
            }
        }
		#endregion

		#region Event Handlers for For Editing by Menu.

		/// <summary>
		/// Event Handler for GOTFOCUS of 'Direction' field
		/// </summary>
		private void textBox_Direction_Enter(object sender, System.EventArgs e)
		{
			// The return after the operator request stops the full state from also being sent. The
			// same pattern repeats in the other Enter handlers.
			if (editMenuChangeRequestHandler != null)
			{
                if( userAccountState == MenuStateList.UserAccountState.Operator )
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Direction);
                    return;
                }
				editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_Direction);
			}
		}

		/// <summary>
		/// Event Handler for LOSTFOCUS of 'Direction' field
		/// </summary>
		private void textBox_Direction_Leave(object sender, System.EventArgs e)
		{
			// Leaving always requests the full state, even at the Operator level.
			if (editMenuChangeRequestHandler != null)
			{
                //when focus is removed set select to various box select
				editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_Direction);
			}
		}

		/// <summary>
		/// Event Handler for GOTFOCUS of 'Linear Log' field
		/// </summary>
		private void textBox_LinearLog_Enter(object sender, System.EventArgs e)
		{
			if (editMenuChangeRequestHandler != null)
			{
                if( userAccountState == MenuStateList.UserAccountState.Operator )
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_LinearLog);
                    return;
                }
				editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_LinearLog);
			}
		}

		/// <summary>
		/// Event Handler for LOSTFOCUS of 'LinearLog'
		/// </summary>
		private void textBox_LinearLog_Leave(object sender, System.EventArgs e)
		{
			if (editMenuChangeRequestHandler != null)
			{
                //when focus is removed set select to various box select
				editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_LinearLog);
			}
		}

		/// <summary>
		/// Event Handler for GOTFOCUS of 'No. Of Step'
		/// </summary>
		private void textBox_NoOfStep_Enter(object sender, System.EventArgs e)
		{
			// Same Enter logic as Direction and Linear/Log. InitializeComponent wires only Enter
			// for this field, so nothing is sent when it loses focus.
			if (editMenuChangeRequestHandler != null)
			{
                if( userAccountState == MenuStateList.UserAccountState.Operator )
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_NoOfStep);
                    return;
                }
				editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.textBox_NoOfStep);
			}
		}

		#endregion
        #region Component Designer generated code

		/// <summary>
		/// Releases the designer container only when disposing is true, then lets the base pane
		/// release its own controls.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.editors = new MultiChannelIvSweepRangeParamEditorCollection();
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Start = new System.Windows.Forms.Label();
            this.label_Stop = new System.Windows.Forms.Label();
            this.label_Compliance = new System.Windows.Forms.Label();
            this.label_PwrComp = new System.Windows.Forms.Label();
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.textBox_NoOfStep = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_LinearLog = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.textBox_Direction = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.label_LinearLog = new System.Windows.Forms.Label();
            this.label_Direction = new System.Windows.Forms.Label();
            this.label_NoOfStep = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Dock = System.Windows.Forms.DockStyle.None;
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(650, 22);
            this.label_Caption.Text = "VAR1 (Primary)";
            // 
            // button_Add
            // 
            this.button_Add.TabIndex = 14;
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.TabIndex = 15;
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.TabIndex = 16;
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.TabIndex = 17;
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.basepanel.Controls.Add(this.label_NoOfStep);
            this.basepanel.Controls.Add(this.textBox_NoOfStep);
            this.basepanel.Controls.Add(this.textBox_LinearLog);
            this.basepanel.Controls.Add(this.textBox_Direction);
            this.basepanel.Controls.Add(this.label_LinearLog);
            this.basepanel.Controls.Add(this.label_Direction);
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_PwrComp);
            this.basepanel.Controls.Add(this.label_Compliance);
            this.basepanel.Controls.Add(this.label_Stop);
            this.basepanel.Controls.Add(this.label_Start);
            this.basepanel.Controls.Add(this.label_Name);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Dock = System.Windows.Forms.DockStyle.None;
            this.basepanel.Size = new System.Drawing.Size(650, 202);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Name, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Start, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Stop, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Compliance, 0);
            this.basepanel.Controls.SetChildIndex(this.label_PwrComp, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Direction, 0);
            this.basepanel.Controls.SetChildIndex(this.label_LinearLog, 0);
            this.basepanel.Controls.SetChildIndex(this.textBox_Direction, 0);
            this.basepanel.Controls.SetChildIndex(this.textBox_LinearLog, 0);
            this.basepanel.Controls.SetChildIndex(this.textBox_NoOfStep, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoOfStep, 0);
            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(30, 59);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(613, 125);
            this.editors.TabIndex = 12;
            this.editors.Resize += new System.EventHandler(this.editors_Resize);
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(30, 40);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(50, 16);
            this.label_Unit.TabIndex = 6;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Name
            // 
            this.label_Name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Name.Location = new System.Drawing.Point(124, 40);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(66, 16);
            this.label_Name.TabIndex = 7;
            this.label_Name.Text = "Name :";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Start
            // 
            this.label_Start.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Start.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Start.Location = new System.Drawing.Point(216, 40);
            this.label_Start.Name = "label_Start";
            this.label_Start.Size = new System.Drawing.Size(58, 16);
            this.label_Start.TabIndex = 8;
            this.label_Start.Text = "Start :";
            this.label_Start.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Stop
            // 
            this.label_Stop.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Stop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Stop.Location = new System.Drawing.Point(309, 40);
            this.label_Stop.Name = "label_Stop";
            this.label_Stop.Size = new System.Drawing.Size(50, 16);
            this.label_Stop.TabIndex = 9;
            this.label_Stop.Text = "Stop :";
            this.label_Stop.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Compliance
            // 
            this.label_Compliance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Compliance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Compliance.Location = new System.Drawing.Point(402, 40);
            this.label_Compliance.Name = "label_Compliance";
            this.label_Compliance.Size = new System.Drawing.Size(98, 16);
            this.label_Compliance.TabIndex = 10;
            this.label_Compliance.Text = "Compliance :";
            this.label_Compliance.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_PwrComp
            // 
            this.label_PwrComp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PwrComp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PwrComp.Location = new System.Drawing.Point(496, 40);
            this.label_PwrComp.Name = "label_PwrComp";
            this.label_PwrComp.Size = new System.Drawing.Size(96, 16);
            this.label_PwrComp.TabIndex = 11;
            this.label_PwrComp.Text = "Pwr Comp :";
            this.label_PwrComp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(191, 112);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(264, 24);
            this.label_NoEntry.TabIndex = 13;
            this.label_NoEntry.Text = "There is no item to display in this area.";
            // 
            // textBox_NoOfStep
            // 
            this.textBox_NoOfStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_NoOfStep.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_NoOfStep.Location = new System.Drawing.Point(534, 9);
            this.textBox_NoOfStep.Name = "textBox_NoOfStep";
            this.textBox_NoOfStep.PasswordChar = '\0';
            this.textBox_NoOfStep.ReadOnly = false;
            this.textBox_NoOfStep.Size = new System.Drawing.Size(92, 24);
            this.textBox_NoOfStep.TabIndex = 5;
            this.textBox_NoOfStep.ToggledNumericKeyPadButton = false;
            this.textBox_NoOfStep.Enter += new System.EventHandler(this.textBox_NoOfStep_Enter);
            // 
            // textBox_LinearLog
            // 
            this.textBox_LinearLog.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.textBox_LinearLog.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_LinearLog.Items = new object[0];
            this.textBox_LinearLog.Location = new System.Drawing.Point(311, 9);
            this.textBox_LinearLog.Name = "textBox_LinearLog";
            this.textBox_LinearLog.SelectedIndex = -1;
            this.textBox_LinearLog.SelectionLength = 0;
            this.textBox_LinearLog.SelectionOnly = false;
            this.textBox_LinearLog.SelectionStart = 0;
            this.textBox_LinearLog.Size = new System.Drawing.Size(92, 24);
            this.textBox_LinearLog.TabIndex = 4;
            this.textBox_LinearLog.Enter += new System.EventHandler(this.textBox_LinearLog_Enter);
            this.textBox_LinearLog.Leave += new System.EventHandler(this.textBox_LinearLog_Leave);
            // 
            // textBox_Direction
            // 
            this.textBox_Direction.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.textBox_Direction.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Direction.Items = new object[0];
            this.textBox_Direction.Location = new System.Drawing.Point(108, 9);
            this.textBox_Direction.Name = "textBox_Direction";
            this.textBox_Direction.SelectedIndex = -1;
            this.textBox_Direction.SelectionLength = 0;
            this.textBox_Direction.SelectionOnly = false;
            this.textBox_Direction.SelectionStart = 0;
            this.textBox_Direction.Size = new System.Drawing.Size(92, 24);
            this.textBox_Direction.TabIndex = 3;
            this.textBox_Direction.Enter += new System.EventHandler(this.textBox_Direction_Enter);
            this.textBox_Direction.Leave += new System.EventHandler(this.textBox_Direction_Leave);
            // 
            // label_LinearLog
            // 
            this.label_LinearLog.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_LinearLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_LinearLog.Location = new System.Drawing.Point(206, 9);
            this.label_LinearLog.Name = "label_LinearLog";
            this.label_LinearLog.Size = new System.Drawing.Size(99, 24);
            this.label_LinearLog.TabIndex = 1;
            this.label_LinearLog.Text = "Linear/Log :";
            this.label_LinearLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Direction
            // 
            this.label_Direction.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Direction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Direction.Location = new System.Drawing.Point(3, 9);
            this.label_Direction.Name = "label_Direction";
            this.label_Direction.Size = new System.Drawing.Size(92, 24);
            this.label_Direction.TabIndex = 0;
            this.label_Direction.Text = "Direction :";
            this.label_Direction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_NoOfStep
            // 
            this.label_NoOfStep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_NoOfStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoOfStep.Location = new System.Drawing.Point(409, 9);
            this.label_NoOfStep.Name = "label_NoOfStep";
            this.label_NoOfStep.Size = new System.Drawing.Size(119, 24);
            this.label_NoOfStep.TabIndex = 2;
            this.label_NoOfStep.Text = "No. of Steps :";
            this.label_NoOfStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MultiChannelIvSweepVar1SetupUI
            // 
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.Name = "MultiChannelIvSweepVar1SetupUI";
            this.Size = new System.Drawing.Size(650, 224);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	    #endregion
		#endregion
	}
}
