/*
 * Builds a fixed-size "Advanced Setup" dialog that stacks three panes vertically: channel
 * settings, wait time and after-measurement. It exposes those panes, plus a selector relay pane,
 * through interface-typed properties, so callers can configure them without knowing the concrete
 * types. The Close button only hides the dialog, so the same instance and its panes can be shown
 * again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition ;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AgB2900AAdvancedSetupForm : AutoForm
    {
        public AgB2900AAdvancedSetupForm()
        {
            this.InitializeComponent();
        }
        public IChannelSettingParamCollectionEditPane ChannelSettingsUI {
            get { return this.channelSettingsUI; }
        }
        public IWaitTimeControlSetupUI WaitTimeControlSetupUI {
            get { return this.waitTimeControlSetupUI; }
        }
        public IAfterMeasurementSetupUI AfterMeasurementSetupUI {
            get { return this.afterMeasurementSetupUI; }
        }
        public ISelectorSemiconductorRelaySetupUI SelectorRelaySetupUI {
            get { return this.selectorSemiconductorRelaySetupUI; }
        }

        /// <summary>
        /// Hide leaves the form undisposed for reuse. Enter and Esc both lead here, because the
        /// button is both AcceptButton and CancelButton.
        /// </summary>
        private void button_Close_Click_1(object sender, EventArgs e)
        {
            this.Hide();
        }

	protected override void Dispose(bool disposing)
	{
	    if (disposing && (components != null))
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
            this.channelSettingsUI = new B1500.Test.Operation.PrimitiveTest.AgB2900AChannelSettingsUI();
            this.waitTimeControlSetupUI = new B1500.Test.Operation.PrimitiveTest.WaitTimeControlSetupUI();
            this.afterMeasurementSetupUI = new B1500.Test.Operation.PrimitiveTest.AfterMeasurementSetupUI();
            this.selectorSemiconductorRelaySetupUI = new B1500.Test.Operation.PrimitiveTest.SelectorSemiconductorRelaySetupUI();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // channelSettingsUI
            //
            this.channelSettingsUI.Add_Enabled = true;
            this.channelSettingsUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.channelSettingsUI.Delete_Enabled = true;
            this.channelSettingsUI.Down_Enabled = true;
            this.channelSettingsUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.channelSettingsUI.Location = new System.Drawing.Point(0, 0);
            this.channelSettingsUI.Name = "channelSettingsUI";
            this.channelSettingsUI.Size = new System.Drawing.Size(784, 271);
            this.channelSettingsUI.TabIndex = 0;
            this.channelSettingsUI.Up_Enabled = true;
            //
            // waitTimeControlSetupUI
            //
            this.waitTimeControlSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.waitTimeControlSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.waitTimeControlSetupUI.Location = new System.Drawing.Point(0, 271);
            this.waitTimeControlSetupUI.Name = "waitTimeControlSetupUI";
            this.waitTimeControlSetupUI.Size = new System.Drawing.Size(784, 131);
            this.waitTimeControlSetupUI.TabIndex = 1;
            //
            // afterMeasurementSetupUI
            //
            this.afterMeasurementSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.afterMeasurementSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.afterMeasurementSetupUI.Location = new System.Drawing.Point(0, 400);
            this.afterMeasurementSetupUI.Name = "afterMeasurementSetupUI";
            this.afterMeasurementSetupUI.Size = new System.Drawing.Size(784, 112);
            this.afterMeasurementSetupUI.TabIndex = 2;
            //
            // selectorSemiconductorRelaySetupUI
            //
            this.selectorSemiconductorRelaySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.selectorSemiconductorRelaySetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.selectorSemiconductorRelaySetupUI.Location = new System.Drawing.Point(0, 0);
            this.selectorSemiconductorRelaySetupUI.Name = "selectorSemiconductorRelaySetupUI";
            this.selectorSemiconductorRelaySetupUI.Size = new System.Drawing.Size(487, 80);
            this.selectorSemiconductorRelaySetupUI.TabIndex = 0;
            //
            // button_Close
            //
            this.button_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_Close.Location = new System.Drawing.Point(350, 522);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(86, 24);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click_1);
            //
            // AgB2900AAdvancedSetupForm
            //
            this.AcceptButton = this.button_Close;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(785, 559);
            this.ControlBox = false;
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.afterMeasurementSetupUI);
            this.Controls.Add(this.waitTimeControlSetupUI);
            this.Controls.Add(this.channelSettingsUI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgB2900AAdvancedSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Setup";
            this.ResumeLayout(false);
	}
	private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_Close;
        private AgB2900AChannelSettingsUI channelSettingsUI;
        private WaitTimeControlSetupUI waitTimeControlSetupUI;
        private AfterMeasurementSetupUI afterMeasurementSetupUI;
        private SelectorSemiconductorRelaySetupUI selectorSemiconductorRelaySetupUI;
    }
}
