/*
 * Fixed dialog that stacks an after-measurement bias hold pane above a selector semiconductor
 * relay pane, with a Close button below. Both panes are exposed through their interfaces for an
 * editor to drive.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguControlAdvancedSetupForm : AutoForm
	{
		private System.ComponentModel.IContainer components = null;

		private AfterMeasurementBiasHoldSetupUI afterMeasurementBiasHoldSetupUI;
		private SelectorSemiconductorRelaySetupUI selectorSemiconductorRelaySetupUI;
		private System.Windows.Forms.Button button_Close;

		public SpguControlAdvancedSetupForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each pane is created in InitializeComponent and handed out unchanged; the form keeps no
		/// setup state.
		/// </summary>
		public IAfterMeasurementBiasHoldSetupUI AfterMeasurementSetupUI
		{
			get{ return afterMeasurementBiasHoldSetupUI; }
		}
		public ISelectorSemiconductorRelaySetupUI SelectorRelaySetupUI
		{
			get { return selectorSemiconductorRelaySetupUI; }
		}
		
		/// <summary>
		/// Also reached by Enter and Escape, since the button is both AcceptButton and CancelButton
		/// and returns DialogResult.Cancel.
		/// </summary>
		private void button_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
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
			this.afterMeasurementBiasHoldSetupUI = new AfterMeasurementBiasHoldSetupUI();
			this.selectorSemiconductorRelaySetupUI = new SelectorSemiconductorRelaySetupUI();
			this.button_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// afterMeasurementBiasHoldSetupUI
			// 
			this.afterMeasurementBiasHoldSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.afterMeasurementBiasHoldSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.afterMeasurementBiasHoldSetupUI.Location = new System.Drawing.Point(0, 0);
			this.afterMeasurementBiasHoldSetupUI.Name = "afterMeasurementBiasHoldSetupUI";
			this.afterMeasurementBiasHoldSetupUI.Size = new System.Drawing.Size(600, 80);
			this.afterMeasurementBiasHoldSetupUI.TabIndex = 1;
			// 
			// selectorSemiconductorRelaySetupUI
			// 
			this.selectorSemiconductorRelaySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.selectorSemiconductorRelaySetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.selectorSemiconductorRelaySetupUI.Location = new System.Drawing.Point(0, 80);
			this.selectorSemiconductorRelaySetupUI.Name = "selectorSemiconductorRelaySetupUI";
			this.selectorSemiconductorRelaySetupUI.Size = new System.Drawing.Size(600, 80);
			this.selectorSemiconductorRelaySetupUI.TabIndex = 2;
			// 
			// button_Close
			// 
			this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_Close.Location = new System.Drawing.Point(256, 166);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(86, 24);
			this.button_Close.TabIndex = 101;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// SpguControlAdvancedSetupForm
			// 
			this.AcceptButton = this.button_Close;
			this.CancelButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(598, 195);
			this.ControlBox = false;
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.selectorSemiconductorRelaySetupUI);
			this.Controls.Add(this.afterMeasurementBiasHoldSetupUI);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpguControlAdvancedSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Advanced Setup";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
