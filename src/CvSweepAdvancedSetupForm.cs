/*
 * Fixed-size modal dialog stacking the advanced CV sweep panes vertically: CMU level, channel
 * settings, wait time control, after-measurement and selector relay, with a Close button below.
 * Each pane is exposed only through its interface so callers can bind it. Close hides the form so
 * it can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Summary description for CvSweepAdvancedSetupForm.
	/// </summary>
	public class CvSweepAdvancedSetupForm : AutoForm {
		private System.Windows.Forms.Button button_Close;
		private System.ComponentModel.Container components = null;

		private AfterMeasurementSetupUI afterMeasurementSetupUI;
		private CmuLevelSetupEditPane cmuLevelSetupEditPane;
		private SelectorSemiconductorRelaySetupUI selectorSemiconductorRelaySetupUI;
		private WaitTimeControlSetupUI waitTimeControlSetupUI;
		private ChannelSettingsUI channelSettingsUI;

		public CvSweepAdvancedSetupForm() {
			InitializeComponent();
		}

		public ICmuLevelSetupEditPane CmuLevelSetupEditPane {
			get {
				return cmuLevelSetupEditPane;
			}
		}

		public IChannelSettingParamCollectionEditPane ChannelSettingsUI {
			get {
				return channelSettingsUI;
			}
		}

		public IWaitTimeControlSetupUI WaitTimeControlSetupUI {
			get {
				return waitTimeControlSetupUI;
			}
		}

		public IAfterMeasurementSetupUI AfterMeasurementSetupUI {
			get {
				return afterMeasurementSetupUI;
			}
		}

		public ISelectorSemiconductorRelaySetupUI SelectorRelaySetupUI {
			get {
				return selectorSemiconductorRelaySetupUI;
			}
		}

		/// <summary>
		/// Hides rather than disposes, keeping the panes and their bindings for the next show.
		/// </summary>
		private void button_Close_Click(object sender, System.EventArgs e) {
			Hide();
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each pane starts where the one above ends: 0+136=136, 136+192=328, 328+128=456,
		/// 456+120=576 and 576+80=656. The Close button sits just below at 665, anchored
		/// bottom-left.
		/// </summary>
		private void InitializeComponent() {
			this.afterMeasurementSetupUI = new AfterMeasurementSetupUI();
			this.button_Close = new System.Windows.Forms.Button();
			this.cmuLevelSetupEditPane = new CmuLevelSetupEditPane();
			this.selectorSemiconductorRelaySetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SelectorSemiconductorRelaySetupUI();
			this.waitTimeControlSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.WaitTimeControlSetupUI();
			this.channelSettingsUI = new Agilent.B1500.Test.Operation.PrimitiveTest.ChannelSettingsUI();
			this.SuspendLayout();
			// 
			// afterMeasurementSetupUI
			// 
			this.afterMeasurementSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.afterMeasurementSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.afterMeasurementSetupUI.Location = new System.Drawing.Point(0, 456);
			this.afterMeasurementSetupUI.Name = "afterMeasurementSetupUI";
			this.afterMeasurementSetupUI.Size = new System.Drawing.Size(599, 120);
			this.afterMeasurementSetupUI.TabIndex = 3;
			// 
			// button_Close
			// 
			this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_Close.Location = new System.Drawing.Point(257, 665);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(86, 24);
			this.button_Close.TabIndex = 101;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// cmuLevelSetupEditPane
			// 
			this.cmuLevelSetupEditPane.Add_Enabled = true;
			this.cmuLevelSetupEditPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cmuLevelSetupEditPane.Delete_Enabled = true;
			this.cmuLevelSetupEditPane.Down_Enabled = true;
			this.cmuLevelSetupEditPane.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.cmuLevelSetupEditPane.Location = new System.Drawing.Point(0, 0);
			this.cmuLevelSetupEditPane.Name = "cmuLevelSetupEditPane";
			this.cmuLevelSetupEditPane.Size = new System.Drawing.Size(600, 136);
			this.cmuLevelSetupEditPane.TabIndex = 0;
			this.cmuLevelSetupEditPane.Up_Enabled = true;
			// 
			// selectorSemiconductorRelaySetupUI
			// 
			this.selectorSemiconductorRelaySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.selectorSemiconductorRelaySetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.selectorSemiconductorRelaySetupUI.Location = new System.Drawing.Point(0, 576);
			this.selectorSemiconductorRelaySetupUI.Name = "selectorSemiconductorRelaySetupUI";
			this.selectorSemiconductorRelaySetupUI.Size = new System.Drawing.Size(600, 80);
			this.selectorSemiconductorRelaySetupUI.TabIndex = 4;
			// 
			// waitTimeControlSetupUI
			// 
			this.waitTimeControlSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.waitTimeControlSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.waitTimeControlSetupUI.Location = new System.Drawing.Point(0, 328);
			this.waitTimeControlSetupUI.Name = "waitTimeControlSetupUI";
			this.waitTimeControlSetupUI.Size = new System.Drawing.Size(599, 128);
			this.waitTimeControlSetupUI.TabIndex = 2;
			// 
			// channelSettingsUI
			// 
			this.channelSettingsUI.Add_Enabled = true;
			this.channelSettingsUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.channelSettingsUI.Delete_Enabled = true;
			this.channelSettingsUI.Down_Enabled = true;
			this.channelSettingsUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.channelSettingsUI.Location = new System.Drawing.Point(0, 136);
			this.channelSettingsUI.Name = "channelSettingsUI";
			this.channelSettingsUI.Size = new System.Drawing.Size(599, 192);
			this.channelSettingsUI.TabIndex = 1;
			this.channelSettingsUI.Up_Enabled = true;
			// 
			// CvSweepAdvancedSetupForm
			// 
			this.AcceptButton = this.button_Close;
			this.CancelButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(600, 702);
			this.ControlBox = false;
			this.Controls.Add(this.channelSettingsUI);
			this.Controls.Add(this.waitTimeControlSetupUI);
			this.Controls.Add(this.selectorSemiconductorRelaySetupUI);
			this.Controls.Add(this.cmuLevelSetupEditPane);
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.afterMeasurementSetupUI);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CvSweepAdvancedSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Advanced Setup";
			this.ResumeLayout(false);
		}
	}
}
