/*
 * A titled pane with one label and one descriptor combo box for bias hold after measurement. It
 * exposes the combo's coordinator so an editor can install a proxy, itemizer and messenger. It
 * maps the interface's Enabled onto the control's own Enabled.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Agilent.B1500.GuiModels;
	using Agilent.B1500.GuiModels.Composition;


	public class AfterMeasurementBiasHoldSetupUI : TitledParamEditPane, IAfterMeasurementBiasHoldSetupUI
	{
		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label biasHoldLabel;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_BiasHold;

		#region Constructor
		public AfterMeasurementBiasHoldSetupUI()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		/// <summary>
		/// An editor sets Proxy, Itemizer and Messenger on this object.
		/// </summary>
		public IDescriptorFieldCoordinator BiasHoldCoordinator
		{
			get { return comboBox_BiasHold.Coordinator; }
		}

		#endregion

		#region Designer support
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// The combo starts empty with SelectedIndex -1, so its items come only from the
		/// coordinator's proxy.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox_BiasHold = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.biasHoldLabel = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(599, 22);
			this.label_Caption.Text = "After Measurement Setting";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.comboBox_BiasHold);
			this.basepanel.Controls.Add(this.biasHoldLabel);
			this.basepanel.Size = new System.Drawing.Size(599, 56);
			// 
			// comboBox_BiasHold
			// 
			this.comboBox_BiasHold.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_BiasHold.Font = new System.Drawing.Font("Tahoma", 9F);
			this.comboBox_BiasHold.Items = new object[0];
			this.comboBox_BiasHold.Location = new System.Drawing.Point(300, 15);
			this.comboBox_BiasHold.Name = "comboBox_BiasHold";
			this.comboBox_BiasHold.SelectedIndex = -1;
			this.comboBox_BiasHold.SelectionLength = 0;
			this.comboBox_BiasHold.SelectionOnly = false;
			this.comboBox_BiasHold.SelectionStart = 0;
			this.comboBox_BiasHold.Size = new System.Drawing.Size(120, 22);
			this.comboBox_BiasHold.TabIndex = 0;
			// 
			// biasHoldLabel
			// 
			this.biasHoldLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.biasHoldLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.biasHoldLabel.Location = new System.Drawing.Point(65, 15);
			this.biasHoldLabel.Name = "biasHoldLabel";
			this.biasHoldLabel.Size = new System.Drawing.Size(229, 22);
			this.biasHoldLabel.TabIndex = 9;
			this.biasHoldLabel.Text = "Bias Hold after Measurement :";
			this.biasHoldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AfterMeasurementBiasHoldSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "AfterMeasurementBiasHoldSetupUI";
			this.Size = new System.Drawing.Size(599, 80);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region IAfterMeasurementBiasHoldSetupUI members

		/// <summary>
		/// Forwards to Control.Enabled, so disabling the pane also disables the combo and label
		/// inside it.
		/// </summary>
		bool Agilent.B1500.Test.Operation.PrimitiveTest.IAfterMeasurementBiasHoldSetupUI.Enabled
		{
			get	{ return base.Enabled; }
			set	{ base.Enabled = value; }
		}
		
		#endregion

	}
}
