using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public partial class IvListSweepMeasurementSetupUI
    {
        private System.ComponentModel.Container components= null;
        private Panel panel;
        private IvListSweepVar1SetupUI ivListSweepVar1SetupUI;
        private IvListSweepVar2SetupUI ivListSweepVar2SetupUI;
        private IvListSweepTimingSetupUI ivListSweepTimingSetupUI;
        private IvSweepConditionSetupUI ivSweepConditionSetupUI;
        private IvSweepBiasSequenceSetupUI ivSweepBiasSequenceSetupUI;
        private IvSweepMeasurementOptionButtonsUI ivSweepMeasurementOptionButtonsUI;

        /// <summary>Releases the resources used by the control.</summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel = new Panel();
            this.ivListSweepVar2SetupUI = new IvListSweepVar2SetupUI();
            this.ivListSweepVar1SetupUI = new IvListSweepVar1SetupUI();
            this.ivSweepMeasurementOptionButtonsUI = new IvSweepMeasurementOptionButtonsUI();
            this.ivSweepBiasSequenceSetupUI = new IvSweepBiasSequenceSetupUI();
            this.ivSweepConditionSetupUI = new IvSweepConditionSetupUI();
            this.ivListSweepTimingSetupUI = new IvListSweepTimingSetupUI();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.ivListSweepVar2SetupUI);
            this.panel.Controls.Add(this.ivListSweepVar1SetupUI);
            this.panel.Controls.Add(this.ivSweepMeasurementOptionButtonsUI);
            this.panel.Controls.Add(this.ivSweepBiasSequenceSetupUI);
            this.panel.Controls.Add(this.ivSweepConditionSetupUI);
            this.panel.Controls.Add(this.ivListSweepTimingSetupUI);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(655, 511);
            this.panel.TabIndex = 0;
            // 
            // ivListSweepVar2SetupUI
            // 
            this.ivListSweepVar2SetupUI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ivListSweepVar2SetupUI.BorderStyle = BorderStyle.Fixed3D;
            this.ivListSweepVar2SetupUI.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.ivListSweepVar2SetupUI.Location = new Point(430, 0);
            this.ivListSweepVar2SetupUI.Name = "ivListSweepVar2SetupUI";
            this.ivListSweepVar2SetupUI.Size = new Size(218, 183);
            this.ivListSweepVar2SetupUI.TabIndex = 2;
            // 
            // ivListSweepVar1SetupUI
            // 
            this.ivListSweepVar1SetupUI.Add_Enabled = true;
            this.ivListSweepVar1SetupUI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ivListSweepVar1SetupUI.BorderStyle = BorderStyle.Fixed3D;
            this.ivListSweepVar1SetupUI.Delete_Enabled = true;
            this.ivListSweepVar1SetupUI.Down_Enabled = true;
            this.ivListSweepVar1SetupUI.Font = new Font("MS UI Gothic", 9F);
            this.ivListSweepVar1SetupUI.Location = new Point(0, 0);
            this.ivListSweepVar1SetupUI.Name = "ivListSweepVar1SetupUI";
            this.ivListSweepVar1SetupUI.Size = new Size(430, 265);
            this.ivListSweepVar1SetupUI.TabIndex = 1;
            this.ivListSweepVar1SetupUI.Up_Enabled = true;
            // 
            // ivSweepMeasurementOptionButtonsUI
            // 
            this.ivSweepMeasurementOptionButtonsUI.AdcIntegButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.BackColor = SystemColors.Control;
            this.ivSweepMeasurementOptionButtonsUI.Location = new Point(3, 331);
            this.ivSweepMeasurementOptionButtonsUI.Name = "ivSweepMeasurementOptionButtonsUI";
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonVisibled = false;
            this.ivSweepMeasurementOptionButtonsUI.RangeButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.Size = new Size(370, 23);
            this.ivSweepMeasurementOptionButtonsUI.SpguSetupButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.TabIndex = 5;
            // 
            // ivSweepBiasSequenceSetupUI
            // 
            this.ivSweepBiasSequenceSetupUI.Add_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ivSweepBiasSequenceSetupUI.BorderStyle = BorderStyle.Fixed3D;
            this.ivSweepBiasSequenceSetupUI.Delete_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Down_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.ivSweepBiasSequenceSetupUI.Location = new Point(0, 360);
            this.ivSweepBiasSequenceSetupUI.Name = "ivSweepBiasSequenceSetupUI";
            this.ivSweepBiasSequenceSetupUI.Size = new Size(650, 144);
            this.ivSweepBiasSequenceSetupUI.TabIndex = 7;
            this.ivSweepBiasSequenceSetupUI.Up_Enabled = true;
            // 
            // ivSweepConditionSetupUI
            // 
            this.ivSweepConditionSetupUI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ivSweepConditionSetupUI.Location = new Point(378, 331);
            this.ivSweepConditionSetupUI.Name = "ivSweepConditionSetupUI";
            this.ivSweepConditionSetupUI.Size = new Size(280, 23);
            this.ivSweepConditionSetupUI.TabIndex = 6;
            // 
            // ivListSweepTimingSetupUI
            // 
            this.ivListSweepTimingSetupUI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ivListSweepTimingSetupUI.BorderStyle = BorderStyle.Fixed3D;
            this.ivListSweepTimingSetupUI.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.ivListSweepTimingSetupUI.Location = new Point(0, 265);
            this.ivListSweepTimingSetupUI.Name = "ivListSweepTimingSetupUI";
            this.ivListSweepTimingSetupUI.Size = new Size(430, 60);
            this.ivListSweepTimingSetupUI.TabIndex = 3;
            // 
            // IvListSweepMeasurementSetupUI
            // 
            this.Controls.Add(this.panel);
            this.Name = "IvListSweepMeasurementSetupUI";
            this.Size = new Size(655, 511);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
