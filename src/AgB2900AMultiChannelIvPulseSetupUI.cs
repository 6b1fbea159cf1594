using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// <para>Multi-channel pulsed IV editor UI control for AgB2900A that combines
    /// <see cref="MultiChannelIvPulseSharedParamSetupUI"/>,
    /// <see cref="AgB2900AIntegrationTimeSetupUI"/>and
    /// <see cref="MultiChannelIvPulseParamSetupUI"/>.</para>
    /// </summary>
    public class AgB2900AMultiChannelIvPulseSetupUI : UserControl, IAgB2900AMultiChannelIvPulseSetupUI {
        /// <summary>
        /// The three editors are stacked vertically at y = 0, 96 and 216, heights 96, 120 and 171,
        /// so the last ends at 387 inside the 388-pixel control.
        /// </summary>
        private IContainer components;
        private MultiChannelIvPulseSharedParamSetupUI pulseSharedParamSetupUI;
        private AgB2900AIntegrationTimeSetupUI integrationTimeSetupUI;
        private MultiChannelIvPulseParamSetupUI pulseParamSetupUI;

        /// <summary>
        /// <para>Create an instance.</para>
        /// </summary>
        /// <para>Only constructor in this script is default constructor.</para>
        public AgB2900AMultiChannelIvPulseSetupUI() {
            // The child editors exist only after this call, so the three accessor properties
            // return null if read before it.
            InitializeComponent();
        }

        /// <summary>
        /// <para>Returns editor for pulsed IV, which consists of sweep mode, sweep in or sweep
        /// out, sweep count, hold time and measurement interval.</para>
        /// </summary>
        public MultiChannelIvPulseSharedParamSetupUI PulseSharedParamSetupUI {
            get { return pulseSharedParamSetupUI; }
        }
        /// <summary>
        /// <para>Returns editor for integration time.</para>
        /// </summary>
        public AgB2900AIntegrationTimeSetupUI IntegrationTimeSetupUI {
            get { return integrationTimeSetupUI; }
        }
        /// <summary>
        /// <para>Returns editor for pulse paramerter.</para>
        /// </summary>
        public MultiChannelIvPulseParamSetupUI PulseParamSetupUI {
            get { return pulseParamSetupUI; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only designer-created components are disposed here; the child editors are released
            // by base.Dispose through the Controls collection.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.pulseSharedParamSetupUI = new MultiChannelIvPulseSharedParamSetupUI();
            this.integrationTimeSetupUI = new AgB2900AIntegrationTimeSetupUI();
            this.pulseParamSetupUI = new MultiChannelIvPulseParamSetupUI();
            this.SuspendLayout();
            // 
            // pulseSharedParamSetupUI
            // 
            this.pulseSharedParamSetupUI.BorderStyle = BorderStyle.Fixed3D;
            this.pulseSharedParamSetupUI.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.pulseSharedParamSetupUI.Location = new Point(0, 0);
            this.pulseSharedParamSetupUI.Name = "pulseSharedParamSetupUI";
            this.pulseSharedParamSetupUI.Size = new Size(600, 96);
            this.pulseSharedParamSetupUI.TabIndex = 0;
            // 
            // integrationTimeSetupUI
            // 
            this.integrationTimeSetupUI.BorderStyle = BorderStyle.Fixed3D;
            this.integrationTimeSetupUI.Font = new Font("MS UI Gothic", 8.25F);
            this.integrationTimeSetupUI.Location = new Point(0, 96);
            this.integrationTimeSetupUI.Name = "integrationTimeSetupUI";
            this.integrationTimeSetupUI.Size = new Size(600, 120);
            this.integrationTimeSetupUI.TabIndex = 1;
            // 
            // pulseParamSetupUI
            // 
            this.pulseParamSetupUI.BorderStyle = BorderStyle.Fixed3D;
            this.pulseParamSetupUI.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.pulseParamSetupUI.Location = new Point(0, 216);
            this.pulseParamSetupUI.Name = "pulseParamSetupUI";
            this.pulseParamSetupUI.Size = new Size(600, 171);
            this.pulseParamSetupUI.TabIndex = 2;
            // 
            // AgB2900AMultiChannelIvPulseSetupUI
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.pulseParamSetupUI);
            this.Controls.Add(this.integrationTimeSetupUI);
            this.Controls.Add(this.pulseSharedParamSetupUI);
            this.Name = "AgB2900AMultiChannelIvPulseSetupUI";
            this.Size = new Size(600, 388);
            this.ResumeLayout(false);

        }
    }
}
