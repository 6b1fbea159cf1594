/*
 * Shows a row of five buttons (range, ADC/integration, pulse, advanced, SPGU) and turns each click
 * into a public event, so the host can open the matching dialog. Each click handler calls a
 * protected delegate. The constructor seeds every delegate with a no-op, so the handlers can call
 * it with no null check. When focus enters any button, the control asks the host for the
 * button-select edit-menu state, and when focus leaves the control it asks for the initial state.
 * The host's edit-menu Select command re-raises the event of whichever button has focus, just as a
 * click would.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Button row opening the option dialogs of an IV sweep measurement.
	/// </summary>
	public class IvSweepMeasurementOptionButtonsUI : UserControl, IIvSweepMeasurementOptionButtonsUI, IEditMenu
	{
		
		/// <summary>
		/// The panel adds the buttons in the order range, ADC, pulse, advanced, SPGU, which matches
		/// TabIndex 1 to 5. With TopDown flow, a panel only 25 high and buttons 24 high, each
		/// button wraps into its own column, so they form one row. Hidden buttons take no space, so
		/// the visible ones close up and the fixed Locations given here do not hold.
		/// </summary>
		private void InitializeComponent()
		{
            this.advancedSetupButton = new System.Windows.Forms.Button();
            this.integTimeSetupButton = new System.Windows.Forms.Button();
            this.rangeSetupButton = new System.Windows.Forms.Button();
            this.spguSetupButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pulseSetupButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // advancedSetupButton
            // 
            this.advancedSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.advancedSetupButton.Location = new System.Drawing.Point(268, 0);
            this.advancedSetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.advancedSetupButton.Name = "advancedSetupButton";
            this.advancedSetupButton.Size = new System.Drawing.Size(86, 24);
            this.advancedSetupButton.TabIndex = 4;
            this.advancedSetupButton.Text = "Advanced...";
            this.advancedSetupButton.Click += new System.EventHandler(this.advancedSetupButton_Click);
            this.advancedSetupButton.Enter += new System.EventHandler(this.advancedSetupButton_Enter);
            // 
            // integTimeSetupButton
            // 
            this.integTimeSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.integTimeSetupButton.Location = new System.Drawing.Point(86, 0);
            this.integTimeSetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.integTimeSetupButton.Name = "integTimeSetupButton";
            this.integTimeSetupButton.Size = new System.Drawing.Size(96, 24);
            this.integTimeSetupButton.TabIndex = 2;
            this.integTimeSetupButton.Text = "ADC / Integ...";
            this.integTimeSetupButton.Click += new System.EventHandler(this.integTimeSetupButton_Click);
            this.integTimeSetupButton.Enter += new System.EventHandler(this.integTimeSetupButton_Enter);
            // 
            // rangeSetupButton
            // 
            this.rangeSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rangeSetupButton.Location = new System.Drawing.Point(0, 0);
            this.rangeSetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.rangeSetupButton.Name = "rangeSetupButton";
            this.rangeSetupButton.Size = new System.Drawing.Size(86, 24);
            this.rangeSetupButton.TabIndex = 1;
            this.rangeSetupButton.Text = "Range...";
            this.rangeSetupButton.Click += new System.EventHandler(this.rangeSetupButton_Click);
            this.rangeSetupButton.Enter += new System.EventHandler(this.rangeSetupButton_Enter);
            // 
            // spguSetupButton
            // 
            this.spguSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.spguSetupButton.Location = new System.Drawing.Point(354, 0);
            this.spguSetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.spguSetupButton.Name = "spguSetupButton";
            this.spguSetupButton.Size = new System.Drawing.Size(98, 24);
            this.spguSetupButton.TabIndex = 5;
            this.spguSetupButton.Text = "SPGU Pulse...";
            this.spguSetupButton.Click += new System.EventHandler(this.spguSetupButton_Click);
            this.spguSetupButton.Enter += new System.EventHandler(this.spguSetupButton_Enter);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.rangeSetupButton);
            this.flowLayoutPanel.Controls.Add(this.integTimeSetupButton);
            this.flowLayoutPanel.Controls.Add(this.pulseSetupButton);
            this.flowLayoutPanel.Controls.Add(this.advancedSetupButton);
            this.flowLayoutPanel.Controls.Add(this.spguSetupButton);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(475, 25);
            this.flowLayoutPanel.TabIndex = 4;
            // 
            // pulseSetupButton
            // 
            this.pulseSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pulseSetupButton.Location = new System.Drawing.Point(182, 0);
            this.pulseSetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.pulseSetupButton.Name = "pulseSetupButton";
            this.pulseSetupButton.Size = new System.Drawing.Size(86, 24);
            this.pulseSetupButton.TabIndex = 3;
            this.pulseSetupButton.Text = "Pulse...";
            this.pulseSetupButton.Click += new System.EventHandler(this.pulseSetupButton_Click);
            this.pulseSetupButton.Enter += new System.EventHandler(this.pulseSetupButton_Enter);
            // 
            // IvSweepMeasurementOptionButtonsUI
            // 
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "IvSweepMeasurementOptionButtonsUI";
            this.Size = new System.Drawing.Size(475, 25);
            this.Leave += new System.EventHandler(this.IvSweepMeasurementOptionButtonsUI_Leave);
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}				
		#region Events
		/// <summary>
		/// These delegates back the public events. The constructor seeds each one with Fallback,
		/// and subscribers are combined after it, so the click handlers can call them directly even
		/// when no subscriber exists.
		/// </summary>
		protected EventHandler onRange;
		protected EventHandler onADCInteg;
		protected EventHandler onAdvanced;
		protected EventHandler onPulse;
		protected EventHandler onSpguSetup;

		/// <summary>
		/// Unlike the click delegates, this one gets no no-op seed and stays null until someone
		/// subscribes, so every place that raises it checks for null first.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		#endregion
		#region Public events
		/// <summary>Event signalling a request to display the range dialog</summary>
		public event EventHandler RangeClicked 
		{
			// The event accessors write straight into the protected field, so any handler added
			// here runs after Fallback in the same delegate chain.
			add 
			{
				onRange += value;
			}
			remove 
			{
				onRange -= value;
			}
		}
		/// <summary>Event signalling a request to display the adc/integration-time dialog</summary>
		public event EventHandler AdcIntegClicked 
		{
			add 
			{
				onADCInteg += value;
			}
			remove 
			{
				onADCInteg -= value;
			}
		}	
		/// <summary>Event signalling a request to display the advanced settings dialog</summary>
		public event EventHandler AdvancedClicked 
		{
			add 
			{
				onAdvanced += value;
			}
			remove 
			{
				onAdvanced -= value;
			}
		}	
		/// <summary>Event signalling a request to display the pulse dialog</summary>
		public event EventHandler PulseSetupClicked 
		{
			add 
			{
				onPulse += value;
			}
			remove 
			{
				onPulse -= value;
			}
		}
		/// <summary>Event signalling a request to display the SPGU dialog</summary>
		public event EventHandler SpguSetupClicked 
		{
			add 
			{
				onSpguSetup += value;
			}
			remove 
			{
				onSpguSetup -= value;
			}
		}
        /// <summary>
        /// Occurs when edit menu change request.
        /// </summary>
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
		#endregion
		#region Private methods
		/// <summary>
		/// No-op target that keeps each click delegate non-null from construction onward.
		/// </summary>
		private static void Fallback(object sender, EventArgs args)
		{
		}
	    #endregion
		#region IIvSweepMeasurementOptionButtonsUI members
		/// <summary>Enable or disable the range setup button</summary>
		public bool RangeButtonEnabled 
		{
			set 
			{
				rangeSetupButton.Enabled = value;
			}
			get 
			{
				return rangeSetupButton.Enabled;
			}

		}

		/// <summary>Visibled or Hidden the range setup button</summary>
		public bool RangeButtonVisibled 
		{
			set 
			{
				// A hidden button takes no space in the flow panel, so the buttons to its right
				// shift left to fill the gap.
				rangeSetupButton.Visible = value;
			}
			get 
			{
				return rangeSetupButton.Visible;
			}

		}

		/// <summary>Enable or disable the ADC/Integration setup button</summary>
		public bool AdcIntegButtonEnabled 
		{
			set 
			{
				integTimeSetupButton.Enabled = value;
			}
			get 
			{
				return integTimeSetupButton.Enabled;
			}

		}

		/// <summary>Enable or disable the Pulse setup button</summary>
		public bool PulseButtonEnabled 
		{
			set 
			{
				pulseSetupButton.Enabled = value;
			}
			get 
			{
				return pulseSetupButton.Enabled;
			}

		}
		/// <summary>Visibled or Hidden the Pulse setup button</summary>
		public bool PulseButtonVisibled 
		{
			set 
			{
				pulseSetupButton.Visible = value;
			}
			get 
			{
				return pulseSetupButton.Visible;
			}

		}
		/// <summary>Enable or disable the SPGU setup button</summary>
		public bool SpguSetupButtonEnabled 
		{
			set 
			{
				spguSetupButton.Enabled = value;
			}
			get 
			{
				return spguSetupButton.Enabled;
			}

		}
		///<summary>Set the user configuration</summary>
		public void Configure(IPrimitiveTestSetupEditorConfiguration configuration)
		{
            Throw.ForNull(configuration);
			// Only the SPGU button depends on the configuration: it is shown when SPGU is
			// supported and hidden otherwise.
			spguSetupButton.Visible = configuration.SpguSupported;
		}
	
#region SPGU Button for SPGU-ALWG case
		/// <summary>switch to SPGU pulse button</summary>
		public void SwitchToSpguPulseButton()
		{
			// Only the caption changes; a click still raises SpguSetupClicked in both the pulse
			// and ALWG modes.
			spguSetupButton.Text = "SPGU Pulse...";
		}
		/// <summary>switch to SPGUAlwgButton</summary>
		public void SwitchToSpguAlwgButton()
		{
			spguSetupButton.Text = "SPGU ALWG...";
		}

#endregion
		#endregion
		private void rangeSetupButton_Click(object sender, System.EventArgs e)
		{
			// The sender passed on is this control, not the button, so subscribers see the
			// option-button strip as the source.
			onRange(this, e);
		}

		private void integTimeSetupButton_Click(object sender, System.EventArgs e)
		{
			onADCInteg(this, e);

		}

		private void advancedSetupButton_Click(object sender, System.EventArgs e)
		{
			onAdvanced(this, e);		
		}

		private void pulseSetupButton_Click(object sender, System.EventArgs e)
		{		
			onPulse(this, e);			
		}

		private void spguSetupButton_Click(object sender, System.EventArgs e)
		{			
			onSpguSetup(this, e);
		}

		/// <summary>User account setting Mode</summary>
		private MenuStateList.UserAccountState userAccountState;
		/// <summary>User account setting method</summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;
			// The menu is re-requested only when a listener exists and focus lies inside this
			// control, so a control without focus leaves the shared edit menu alone.
			if (editMenuChangeRequest != null && this.ContainsFocus)
				changeMenu(statelist.MenuEditButtonSelectState, this);
		}

		/// <summary>MenuStateList</summary>
		private MenuStateList statelist = new MenuStateList();

		/// <summary>
		/// Each button's Enter handler asks for the same menu state; which button got focus does
		/// not matter.
		/// </summary>
		private void rangeSetupButton_Enter(object sender, System.EventArgs e)
		{
			changeMenu(statelist.MenuEditButtonSelectState, this);
		}

		private void integTimeSetupButton_Enter(object sender, System.EventArgs e)
		{
			changeMenu(statelist.MenuEditButtonSelectState, this);
		}

		private void pulseSetupButton_Enter(object sender, System.EventArgs e)
		{
			changeMenu(statelist.MenuEditButtonSelectState, this);
		}

		private void advancedSetupButton_Enter(object sender, System.EventArgs e)
		{
			changeMenu(statelist.MenuEditButtonSelectState, this);
		}

		private void spguSetupButton_Enter(object sender, System.EventArgs e)
		{
			changeMenu(statelist.MenuEditButtonSelectState, this);
		}
        /// <summary>
        /// Resets the edit menu when the control loses focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void IvSweepMeasurementOptionButtonsUI_Leave(object sender, System.EventArgs e)
		{
			// Leaving the control as a whole, not a single button, puts the edit menu back to its
			// initial state.
			changeMenu(statelist.MenuEditInitState, this);
		}
        /// <summary>
        /// Changes the menu.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="menu">The menu.</param>
		private void changeMenu(int[] list, IEditMenu menu)
		{
			// The null check is needed because this event, unlike the click delegates, has no
			// Fallback seed.
			if (editMenuChangeRequest != null)
				editMenuChangeRequest(list, menu);
		}
        #region Nothing-doing method
        /// <summary>
        /// Cut, Copy and Paste have no meaning for a row of buttons, so they do nothing.
        /// </summary>
        void IEditMenu.Cut()        {        }
        void IEditMenu.Copy()        {        }
        void IEditMenu.Paste()        {        }
        /// <summary>
        /// Does nothing for this control.
        /// </summary>
        public void Rename()        {        }
        /// <summary>
        /// Does nothing for this control.
        /// </summary>
        public void Delete()        {        }
        /// <summary>
        /// Does nothing for this control.
        /// </summary>
        public void DeleteAll()        {        }
        /// <summary>Select method; implements IEditMenu interface</summary>
        void IEditMenu.Select()
		{
			// Each check tests one button. Since at most one control holds focus, at most one
			// event fires; if none of the buttons has focus, Select does nothing.
			EventArgs args = new EventArgs();
			if (rangeSetupButton.Focused) this.onRange(this, args);
			if (integTimeSetupButton.Focused) onADCInteg(this, args);
			if (pulseSetupButton.Focused) onPulse(this, args);
			if (advancedSetupButton.Focused) onAdvanced(this, args);
			if (spguSetupButton.Focused) onSpguSetup(this, args);
		}
        void IEditMenu.SelectAll()        {        }
        /// <summary>
        /// Does nothing for this control.
        /// </summary>
        public void UnSelectAll()        {        }
        /// <summary>
        /// Does nothing for this control.
        /// </summary>
        public void Extended()        {        }
        /// <summary>
        /// Does nothing for this control.
        /// </summary>
        public void RemarkFlag()        {        }
        #endregion
		#region Members added by the UI ctor
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button rangeSetupButton;
        private System.Windows.Forms.Button integTimeSetupButton;
        private System.Windows.Forms.Button advancedSetupButton;
        private System.Windows.Forms.Button pulseSetupButton;
        private System.Windows.Forms.Button spguSetupButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="IvSweepMeasurementOptionButtonsUI"/> class.
        /// </summary>
		public IvSweepMeasurementOptionButtonsUI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Seeding each delegate here lets the click handlers and Select call them without null
			// checks.
			onRange= new EventHandler(Fallback);
			onADCInteg = new EventHandler(Fallback);
			onAdvanced = new EventHandler(Fallback);
			onPulse = new EventHandler(Fallback);
			onSpguSetup = new EventHandler(Fallback);

			// The pulse button starts hidden and appears only when PulseButtonVisibled is set to
			// true.
			this.pulseSetupButton.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are disposed only on an explicit Dispose call, not on the finalizer
			// path.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
		/// <summary>
		/// This maps the interface's Enabled to the control's own Enabled, which enables or
		/// disables all child buttons at once, separate from the per-button properties.
		/// </summary>
		bool IIvSweepMeasurementOptionButtonsUI.Enabled 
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
	}
}
