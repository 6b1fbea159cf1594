/*
 * Edits the advanced settings of a CV sweep through a modal form. The first class keeps the
 * sweep's primary output, monitor, port and selector relay setups as auto-references, and builds
 * the form and its five sub-editors only on the first Refresh. The itemizer, messenger and keypad
 * it holds are handed to those sub-editors when they are built, and pushed to them again whenever
 * a setter is called later. ShowForm, LockCurrentSetup and UnlockCurrentSetup do nothing until
 * Refresh has run. The second class is a titled pane with a mode combo box and a factor text box:
 * it asks for edit menu changes when either control gains focus and lays them out in proportion to
 * its width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for CvSweepAdvancedSetupFormEditor.
	/// </summary>
	public class CvSweepAdvancedSetupFormEditor : MultiAutoRefHolder, IItemizing, IMessaging
	{
		#region public members
		/// <summary>
		/// Throws ArgumentNullException when abs is null. The four setups are read from abs here.
		/// Default itemizer, messenger and keypad objects are created so that sub-editors get
		/// collaborators even if the setters are never called.
		/// </summary>
		public CvSweepAdvancedSetupFormEditor(ICvSweepScriptFunction abs)
			: base(abs)
		{
			if (abs == null)
			{
				throw new ArgumentNullException();
			}

			this.abs = abs;

			AddAutoRef(postOutputSetup = abs.Sweep.Primary);
			AddAutoRef(monitorSetup = abs.Monitor);
			AddAutoRef(portSetup = abs.Port);
			AddAutoRef(selectorRelaySetup = abs.SelectorRelay);

			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			keypad = new NumericKeyPad();

			// While false, the form and the sub-editors do not exist yet. Refresh builds them and
			// sets the flag.
			refreshed = false;
		}
		#endregion

		#region public methods
		/// <summary>
		/// Shows the form modally once Refresh has created it. Before that, the call does nothing.
		/// </summary>
		public void ShowForm()
		{
			if (form != null)
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// The first call creates the form and binds one editor to each of its five panes, using
		/// the itemizer and messenger held at that moment. Every call, including the first, then
		/// refreshes all five editors.
		/// </summary>
		public void Refresh()
		{
			if (refreshed == false)
			{
				form = new CvSweepAdvancedSetupForm();

				cmuLevelSetupEditor = new CmuLevelSetupEditor(monitorSetup, form.CmuLevelSetupEditPane);
				cmuLevelSetupEditor.SetItemizer(itemizer);
				cmuLevelSetupEditor.SetMessenger(messenger);

				channelSettingsController = new ChannelSettingParamCollectionEditController(portSetup, form.ChannelSettingsUI);
				channelSettingsController.SetItemizer(itemizer);
				channelSettingsController.SetMessenger(messenger);

				// abs.Wait is read here at build time, unlike the other setups, which were
				// captured in the constructor.
				waitTimeControlSetupEditor = new WaitTimeControlSetupEditor(abs.Wait, form.WaitTimeControlSetupUI);
				waitTimeControlSetupEditor.SetItemizer(itemizer);
				waitTimeControlSetupEditor.SetMessenger(messenger);
				// Only the wait time editor receives the keypad.
				waitTimeControlSetupEditor.SetKeypad(keypad);

				afterMeasurementSetupEditor = new AfterMeasurementSetupEditor(postOutputSetup, form.AfterMeasurementSetupUI);
				afterMeasurementSetupEditor.SetItemizer(itemizer);
				afterMeasurementSetupEditor.SetMessenger(messenger);

				selectorRelaySetupEditor = new SelectorSemiconductorRelaySetupEditor(selectorRelaySetup, form.SelectorRelaySetupUI);
				selectorRelaySetupEditor.SetItemizer(itemizer);
				selectorRelaySetupEditor.SetMessenger(messenger);
			
				refreshed = true;
			}

			// The editors are not null here because the block above has run on this call or on an
			// earlier one.
			cmuLevelSetupEditor.Refresh();
			channelSettingsController.Refresh();
			waitTimeControlSetupEditor.Refresh();
			afterMeasurementSetupEditor.Refresh();
			selectorRelaySetupEditor.Refresh();
		}

		/// <summary>
		/// Before Refresh, the value is only stored and is used when the editors are built. After
		/// Refresh, it is also forwarded to all five editors at once.
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;

			if(refreshed == true)
			{
				cmuLevelSetupEditor.SetItemizer(this.itemizer);
				channelSettingsController.SetItemizer(this.itemizer);
				waitTimeControlSetupEditor.SetItemizer(this.itemizer);
				afterMeasurementSetupEditor.SetItemizer(this.itemizer);
				selectorRelaySetupEditor.SetItemizer(this.itemizer);
			}
		}

		/// <summary>
		/// Follows the same rule as SetItemizer: store the value, and forward it only once the
		/// editors exist.
		/// </summary>
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;

			if(refreshed == true)
			{
				cmuLevelSetupEditor.SetMessenger(this.messenger);
				channelSettingsController.SetMessenger(this.messenger);
				waitTimeControlSetupEditor.SetMessenger(this.messenger);
				afterMeasurementSetupEditor.SetMessenger(this.messenger);
				selectorRelaySetupEditor.SetMessenger(this.messenger);
			}
		}

		/// <summary>
		/// Only the wait time editor uses a keypad, so it is the only one updated.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;

			if (refreshed == true)
			{
				waitTimeControlSetupEditor.SetKeypad(keypad);
			}
		}

        /// <summary>
        /// Disables all five panes. Before Refresh there is no form, so the call has no effect.
        /// </summary>
        public void LockCurrentSetup()
        {
            if (form != null)
            {
            	form.CmuLevelSetupEditPane.Enabled = false;
				form.ChannelSettingsUI.Enabled = false;
				form.WaitTimeControlSetupUI.Enabled = false;
				form.AfterMeasurementSetupUI.Enabled = false;
				form.SelectorRelaySetupUI.Enabled = false;
            }
        }

        public void UnlockCurrentSetup()
        {
            if (form != null)
            {
				form.CmuLevelSetupEditPane.Enabled = true;
				form.ChannelSettingsUI.Enabled = true;
				form.WaitTimeControlSetupUI.Enabled = true;
				form.AfterMeasurementSetupUI.Enabled = true;
				// The selector relay pane is re-enabled only when selectorRelaySetup.Enabled is
				// true, so unlocking leaves that pane disabled while the relay setup itself is
				// disabled.
				form.SelectorRelaySetupUI.Enabled = selectorRelaySetup.Enabled;
            }
        }
		#endregion

		#region members & fields
		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICvSweepScriptFunction abs;
		private IPostOutputScript postOutputSetup;
		private ICvSweepMonitorScript monitorSetup;
		private IMultiChannelPortScript portSetup;
		private ISelectorSemiconductorRelayScript selectorRelaySetup;

		private CvSweepAdvancedSetupForm form;

		private CmuLevelSetupEditor cmuLevelSetupEditor;
		private ChannelSettingParamCollectionEditController channelSettingsController;
		private WaitTimeControlSetupEditor waitTimeControlSetupEditor;
		private AfterMeasurementSetupEditor afterMeasurementSetupEditor;
		private SelectorSemiconductorRelaySetupEditor selectorRelaySetupEditor;

		private IItemizer itemizer;
		private IMessenger messenger;
		private NumericKeyPad keypad;

		private bool refreshed;
		#endregion
	}

	/// <summary>
	/// Summary description for CvSweepIntegTimeSetupUI.
	/// </summary>
	public class CvSweepIntegTimeSetupUI : TitledParamEditPane, ICvSweepIntegTimeSetupUI
	{
		#region public members & fields
		/// <summary>
		/// InitializeComponent also wires the Enter, Leave and resize handlers below.
		/// </summary>
		public CvSweepIntegTimeSetupUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Exposes the coordinator objects of the two controls so that other code can bind them to
		/// setup values.
		/// </summary>
		public IDescriptorFieldCoordinator ModeCoordinator
		{
			get
			{
				return modeComboBox.Coordinator;
			}
		}

		
		public INumericTextFieldCoordinator FactorCoordinator
		{
			get
			{
				return factorTextBox.Coordinator;
			}
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

		/// <summary>
		/// Stores the account state for the later Enter handlers. An operator always gets the
		/// operator state, reported against the mode combo box whatever has focus. Other users get
		/// a request only for whichever control is focused, so nothing is sent when neither control
		/// has focus.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;

			if (EditMenuChangeRequest != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					EditMenuChangeRequest(
						stateList.MenuEditVariousBoxSelectOperatorState,
						modeComboBox);
				}
				else
				{
					if (modeComboBox.Focused)
						EditMenuChangeRequest(
							stateList.MenuEditVariousBoxSelectState,
							modeComboBox);
					if (factorTextBox.Focused)
						EditMenuChangeRequest(
							stateList.MenuEditVariousBoxSelectState,
							factorTextBox);
				}
			}
		}
		#endregion
		
		#region components & layout
		private void basepanel_Resize(object sender, System.EventArgs e)
		{
			// The usable width runs from the mode label's left edge. Each control's width is that
			// width times its basis divided by totalWidthBasis (410), using integer division, and
			// the margins stay fixed at 6. For a width of 440 and Left 10, the usable width is
			// 430, the label gets 430*58/410 = 60 and the combo box gets 430*120/410 = 125.
			int width = this.Width - modeLabel.Left;

			modeLabel.Width = width * modeLabelWidthBasis / totalWidthBasis;

			modeComboBox.Left = modeLabel.Right + LabelTextBoxMarginBasis;
			modeComboBox.Width = width * modeComboBoxWidthBasis / totalWidthBasis;

			// Two margins come before the factor label, which matches the two consecutive margin
			// terms in totalWidthBasis.
			factorLabel.Left = modeComboBox.Right + LabelTextBoxMarginBasis + LabelTextBoxMarginBasis;
			factorLabel.Width = width * factorLabelllWidthBasis / totalWidthBasis;

			factorTextBox.Left = factorLabel.Right + LabelTextBoxMarginBasis;
			factorTextBox.Width = width * factorTextBoxWidthBasis / totalWidthBasis;
		}
		#endregion

		#region private GUI events handler
		/// <summary>
		/// Sends the operator or normal edit menu state, depending on the account state stored by
		/// SetEditMenu. If SetEditMenu has not been called yet, the field holds the enum's default
		/// value.
		/// </summary>
		private void modeComboBox_Enter(object sender, System.EventArgs e)
		{
			if (EditMenuChangeRequest != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					EditMenuChangeRequest(
						stateList.MenuEditVariousBoxSelectOperatorState,
						modeComboBox);
				}
				else
				{
					EditMenuChangeRequest(
						stateList.MenuEditVariousBoxSelectState,
						modeComboBox);
				}
			}
		}

		private void factorTextBox_Enter(object sender, System.EventArgs e)
		{
			if (EditMenuChangeRequest != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					EditMenuChangeRequest(
						stateList.MenuEditVariousBoxSelectOperatorState,
						factorTextBox);
				}
				else
				{
					EditMenuChangeRequest(
						stateList.MenuEditVariousBoxSelectState,
						factorTextBox);
				}
			}
		}

		/// <summary>
		/// Restores the initial edit menu state for whichever control still has focus as the pane
		/// loses focus. If neither control is focused, no request is sent.
		/// </summary>
		private void CvSweepIntegTimeSetupUI_Leave(object sender, System.EventArgs e)
		{
			if (modeComboBox.Focused)
			{
				if (EditMenuChangeRequest != null)
				{
					// Restore edit menu of main form.
					EditMenuChangeRequest(
						stateList.MenuEditInitState,
						modeComboBox);
				}
			}
			if (factorTextBox.Focused)
			{
				if (EditMenuChangeRequest != null)
				{
					// Restore edit menu of main form.
					EditMenuChangeRequest(
						stateList.MenuEditInitState,
						factorTextBox);
				}
			}
		}
		#endregion

		#region private members & fields
		// UI layout setting value
		private static readonly int modeLabelWidthBasis = 58;
		private static readonly int modeComboBoxWidthBasis = 120;
		private static readonly int factorLabelllWidthBasis = 63;
		private static readonly int factorTextBoxWidthBasis = 120;
		private static readonly int LabelTextBoxMarginBasis = 6;
		private static readonly int marginWidthBasis = 25;
		/// <summary>
		/// The sum is 58+6+120+6+6+63+6+120+25 = 410. It covers both labels, both inputs, four
		/// fixed margins and a trailing margin of 25.
		/// </summary>
		private static readonly int totalWidthBasis =
			modeLabelWidthBasis
			+ LabelTextBoxMarginBasis
			+ modeComboBoxWidthBasis
			+ LabelTextBoxMarginBasis
			+ LabelTextBoxMarginBasis
			+ factorLabelllWidthBasis
			+ LabelTextBoxMarginBasis
			+ factorTextBoxWidthBasis
			+ marginWidthBasis;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;
		private Agilent.B1500.GuiModels.MenuStateList stateList = new Agilent.B1500.GuiModels.MenuStateList();	// Menu state definition.

		#region GUI components

		#region GUI components
		// Integ time setup.
		private System.Windows.Forms.Label modeLabel;
		private System.Windows.Forms.Label factorLabel;

		// Integ time setup srarch/execution buffer.
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField modeComboBox;
		private Agilent.B1500.GuiModels.TextBoxNumericField factorTextBox;
		#endregion	
		#endregion

		#endregion

		#region component setup program
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit dispose, then lets the base
			// class release its own resources.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.modeLabel = new System.Windows.Forms.Label();
			this.factorLabel = new System.Windows.Forms.Label();
			this.modeComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.factorTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(440, 22);
			this.label_Caption.Text = "Integration Time";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.factorTextBox);
			this.basepanel.Controls.Add(this.modeComboBox);
			this.basepanel.Controls.Add(this.factorLabel);
			this.basepanel.Controls.Add(this.modeLabel);
			this.basepanel.Size = new System.Drawing.Size(440, 36);
			this.basepanel.Resize += new System.EventHandler(this.basepanel_Resize);
			// 
			// modeLabel
			// 
			this.modeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.modeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.modeLabel.Location = new System.Drawing.Point(10, 5);
			this.modeLabel.Name = "modeLabel";
			this.modeLabel.Size = new System.Drawing.Size(58, 23);
			this.modeLabel.TabIndex = 1;
			this.modeLabel.Text = "Mode :";
			this.modeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// factorLabel
			// 
			this.factorLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.factorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.factorLabel.Location = new System.Drawing.Point(206, 5);
			this.factorLabel.Name = "factorLabel";
			this.factorLabel.Size = new System.Drawing.Size(63, 23);
			this.factorLabel.TabIndex = 2;
			this.factorLabel.Text = "Factor :";
			this.factorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// modeComboBox
			// 
			this.modeComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.modeComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.modeComboBox.Items = new object[0];
			this.modeComboBox.Location = new System.Drawing.Point(74, 5);
			this.modeComboBox.Name = "modeComboBox";
			this.modeComboBox.SelectedIndex = -1;
			this.modeComboBox.SelectionLength = 0;
			this.modeComboBox.SelectionOnly = false;
			this.modeComboBox.SelectionStart = 0;
			this.modeComboBox.Size = new System.Drawing.Size(120, 22);
			this.modeComboBox.TabIndex = 5;
			this.modeComboBox.Enter += new System.EventHandler(modeComboBox_Enter);
			// 
			// factorTextBox
			// 
			this.factorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.factorTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.factorTextBox.Location = new System.Drawing.Point(275, 5);
			this.factorTextBox.Name = "factorTextBox";
			this.factorTextBox.ReadOnly = false;
			this.factorTextBox.Size = new System.Drawing.Size(120, 22);
			this.factorTextBox.TabIndex = 6;
			this.factorTextBox.ToggledNumericKeyPadButton = false;
			this.factorTextBox.Enter += new System.EventHandler(factorTextBox_Enter);
			// 
			// CvSweepIntegTimeSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.Name = "CvSweepIntegTimeSetupUI";
			this.Size = new System.Drawing.Size(440, 60);
			this.Leave += new System.EventHandler(this.CvSweepIntegTimeSetupUI_Leave);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#endregion

		#region ICvSweepIntegTimeSetupUI Interface
		/// <summary>
		/// Maps the interface's Enabled onto the control's own Enabled property, so disabling
		/// through the interface also disables the child controls.
		/// </summary>
		bool ICvSweepIntegTimeSetupUI.Enabled
		{
			get
			{
				return this.Enabled;
			}
			set
			{
				this.Enabled = value;
			}
		}
		#endregion
	}
}
