/*
 * Modal dialog that stacks the A/D converter editor pane, the integration time pane, an optional
 * pulse averaging count pane and a Close button top-down in a flow panel. Controllers bind to the
 * panes through the exposed properties. Pulsed shows or hides the pulse pane by adding it to or
 * removing it from the flow panel, and resizes the dialog by that pane's height. Lock and Unlock
 * enable or disable the three panes together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	//--------------------------------------------------------------------------------
	/// <summary>
	/// Summary description for AdcIntegrationTimeSetupForm.
	/// </summary>
	public class AdcIntegrationTimeSetupForm : AutoForm
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button button_Close;
		private IntegrationTimeSetupUI			integrationTimeSetupUI;
		private ADConverterSetupUI				adConverterSetupUI;
		private PulseAveragingCountSetupUI		pulseAveragingCountSetupUI;
		private System.Windows.Forms.FlowLayoutPanel layoutPanel;

	//--------------------------------------------------------------------------------
		public AdcIntegrationTimeSetupForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	//--------------------------------------------------------------------------------
		public IADConverterParamCollectionEditPane ADConverterSetupUI
		{
			// The A/D and integration time panes are exposed as interfaces, so a controller can
			// fill them without knowing the concrete control types.
			get { return this.adConverterSetupUI; }
		}
	//--------------------------------------------------------------------------------
		public IIntegrationTimeSetupUI IntegTimeSetupUI
		{
			get { return this.integrationTimeSetupUI; }
		}
	//--------------------------------------------------------------------------------
		public PulseAveragingCountSetupUI PulseAveragingCountUI
		{
			get { return this.pulseAveragingCountSetupUI; }
		}
	//--------------------------------------------------------------------------------
		public bool Pulsed
		{
			// No separate flag is kept: the value is simply whether the pulse pane is currently in
			// the flow panel.
			get { return GetPulsed(); }
			set { SetPulsed(value); }
		}
	//--------------------------------------------------------------------------------
		public void Lock()
		{
			// The Close button is left enabled, so a locked dialog can still be dismissed. Close
			// is both AcceptButton and CancelButton with DialogResult OK, so Enter and Escape also
			// close it.
			this.adConverterSetupUI.Enabled				= false;
			this.integrationTimeSetupUI.Enabled			= false;
			this.pulseAveragingCountSetupUI.Enabled		= false;
		}
	//--------------------------------------------------------------------------------
		public void Unlock()
		{
			this.adConverterSetupUI.Enabled				= true;
			this.integrationTimeSetupUI.Enabled			= true;
			this.pulseAveragingCountSetupUI.Enabled		= true;
		}
	//--------------------------------------------------------------------------------
		private bool GetPulsed()
		{
			return this.layoutPanel.Contains(this.pulseAveragingCountSetupUI);
		}
	//--------------------------------------------------------------------------------
		private void SetPulsed(bool value)
		{
			if(value)
			{
				// Acting only on a real change keeps repeated calls from growing the dialog twice.
				if(!this.layoutPanel.Contains(this.pulseAveragingCountSetupUI))
				{
					this.SuspendLayout();

					try
					{
						// Close is taken out and added back after the pulse pane so it stays last
						// in the top-down flow.
						this.layoutPanel.Controls.Remove(this.button_Close);

						this.layoutPanel.Controls.Add(this.pulseAveragingCountSetupUI);
						this.layoutPanel.Controls.Add(this.button_Close);

						// The dialog grows by the pane's height (64 in the designer), so the panes
						// above keep their size.
						this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + this.pulseAveragingCountSetupUI.Height);
					}
					finally
					{
						// ResumeLayout runs in finally so layout is not left suspended if a step
						// throws.
						this.ResumeLayout();
					}
				}
			}
			else
			{
				if(this.layoutPanel.Contains(this.pulseAveragingCountSetupUI))
				{
					this.SuspendLayout();

					try
					{
						this.layoutPanel.Controls.Remove(this.pulseAveragingCountSetupUI);

						// Example: the designer builds the form with the pulse pane present at a
						// client size of 563x463, so hiding the pane gives 563x399.
						this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - this.pulseAveragingCountSetupUI.Height);
					}
					finally
					{
						this.ResumeLayout();
					}
				}
			}
		}
	//--------------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose, not on the
			// finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_Close = new System.Windows.Forms.Button();
			this.adConverterSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.ADConverterSetupUI();
			this.integrationTimeSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IntegrationTimeSetupUI();
			this.pulseAveragingCountSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.PulseAveragingCountSetupUI();
			this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.layoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Close
			// 
			this.button_Close.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_Close.Location = new System.Drawing.Point(238, 423);
			this.button_Close.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(86, 24);
			this.button_Close.TabIndex = 101;
			this.button_Close.Text = "Close";
			// 
			// adConverterSetupUI
			// 
			this.adConverterSetupUI.Add_Enabled = true;
			this.adConverterSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.adConverterSetupUI.Delete_Enabled = true;
			this.adConverterSetupUI.Down_Enabled = true;
			this.adConverterSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.adConverterSetupUI.Location = new System.Drawing.Point(0, 0);
			this.adConverterSetupUI.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.adConverterSetupUI.Name = "adConverterSetupUI";
			this.adConverterSetupUI.Size = new System.Drawing.Size(563, 224);
			this.adConverterSetupUI.TabIndex = 0;
			this.adConverterSetupUI.Up_Enabled = true;
			// 
			// integrationTimeSetupUI
			// 
			this.integrationTimeSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.integrationTimeSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.integrationTimeSetupUI.Location = new System.Drawing.Point(0, 224);
			this.integrationTimeSetupUI.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.integrationTimeSetupUI.Name = "integrationTimeSetupUI";
			this.integrationTimeSetupUI.Size = new System.Drawing.Size(563, 120);
			this.integrationTimeSetupUI.TabIndex = 1;
			// 
			// pulseAveragingCountSetupUI
			// 
			this.pulseAveragingCountSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pulseAveragingCountSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.pulseAveragingCountSetupUI.Location = new System.Drawing.Point(0, 344);
			this.pulseAveragingCountSetupUI.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pulseAveragingCountSetupUI.Name = "pulseAveragingCountSetupUI";
			this.pulseAveragingCountSetupUI.Size = new System.Drawing.Size(563, 64);
			this.pulseAveragingCountSetupUI.TabIndex = 2;
			// 
			// layoutPanel
			// 
			this.layoutPanel.Controls.Add(this.adConverterSetupUI);
			this.layoutPanel.Controls.Add(this.integrationTimeSetupUI);
			this.layoutPanel.Controls.Add(this.pulseAveragingCountSetupUI);
			this.layoutPanel.Controls.Add(this.button_Close);
			this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.layoutPanel.Location = new System.Drawing.Point(0, 0);
			this.layoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.Size = new System.Drawing.Size(563, 463);
			this.layoutPanel.TabIndex = 6;
			// 
			// AdcIntegrationTimeSetupForm
			// 
			this.AcceptButton = this.button_Close;
			this.CancelButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(563, 463);
			this.ControlBox = false;
			this.Controls.Add(this.layoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdcIntegrationTimeSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "A/D Converter & Integration Time Setup";
			this.layoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	//--------------------------------------------------------------------------------
	}
	//--------------------------------------------------------------------------------
}
