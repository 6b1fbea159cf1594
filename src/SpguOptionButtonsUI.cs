/*
 * A fixed panel of three stacked setup buttons (load, pulse switch, output impedance) that passes
 * on each click as its own event, raised with the panel as sender. Each event is backed by a
 * protected delegate field that the constructor seeds with an empty handler, so a click with no
 * subscribers still invokes something instead of a null delegate. The output impedance button
 * starts hidden and appears only when OutputImpedanceVisible is set. The other two buttons are
 * switched by their own enable flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SPGUオプション設定ボタンUI
    /// </summary>
    public class SpguOptionButtonsUI : UserControl, ISpguOptionButtonsUI
    {
        /// <summary>
        /// Backing delegates for the three events, combined and split by the custom add/remove
        /// accessors below.
        /// </summary>
        protected EventHandler onPulseSwitch;
        protected EventHandler onLoad;
        protected EventHandler onOutputImpedance;

        private System.ComponentModel.Container components;
        private System.Windows.Forms.Button loadSetupButton;
        private System.Windows.Forms.Button pulseSwitchSetupButton;
        private System.Windows.Forms.Button outputImpedanceSetupButton;

        public SpguOptionButtonsUI()
        {
            InitializeComponent();

            // Seeding each field with Fallback keeps it non-null after every outside subscriber is
            // removed, because Fallback is private and no outside caller can remove it.
            this.onPulseSwitch = Fallback;
            this.onLoad = Fallback;
            this.onOutputImpedance = Fallback;
        }

        /// <summary>Load設定有効無効</summary>
        public bool LoadEnabled
        {
            get { return loadSetupButton.Enabled; }
            set { loadSetupButton.Enabled = value; }
        }

        /// <summary>パルススイッチ設定有効無効</summary>
        public bool PulseSwitchEnabled
        {
            get { return pulseSwitchSetupButton.Enabled; }
            set { pulseSwitchSetupButton.Enabled = value; }
        }

        /// <summary>出力インピーダンス設定表示非表示</summary>
        public bool OutputImpedanceVisible
        {
            get { return outputImpedanceSetupButton.Visible; }
            set { outputImpedanceSetupButton.Visible = value; }
        }

        /// <summary>
        /// The interface's Enabled maps to the whole control's Enabled, disabling all three buttons
        /// at once regardless of the per-button flags.
        /// </summary>
        bool ISpguOptionButtonsUI.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        public event EventHandler PulseSwitchClicked
        {
            add { this.onPulseSwitch += value; }
            remove { this.onPulseSwitch -= value; }
        }

        public event EventHandler LoadClicked
        {
            add { this.onLoad += value; }
            remove { this.onLoad -= value; }
        }

        public event EventHandler OutputImpedanceClicked
        {
            add { this.onOutputImpedance += value; }
            remove { this.onOutputImpedance -= value; }
        }

        private void pulseSwitchSetupButton_Click(object sender, EventArgs e)
        {
            // The sender is this panel rather than the inner button, so subscribers get the same
            // sender whichever button was clicked.
            this.onPulseSwitch(this, e);
        }

        private void loadSetupButton_Click(object sender, EventArgs e)
        {
            this.onLoad(this, e);
        }

        private void button_OutputImpedance_Click(object sender, EventArgs e)
        {
            this.onOutputImpedance(this, e);
        }

        /// <summary>
        /// Empty placeholder handler that lets the click handlers invoke the fields without a null
        /// check.
        /// </summary>
        private static void Fallback(object sender, EventArgs args)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pulseSwitchSetupButton = new System.Windows.Forms.Button();
            this.loadSetupButton = new System.Windows.Forms.Button();
            this.outputImpedanceSetupButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // pulseSwitchSetupButton
            // 
            this.pulseSwitchSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                                                                       System.Drawing.GraphicsUnit.Point, ((System.Byte) (128)));
            this.pulseSwitchSetupButton.Location = new System.Drawing.Point(0, 30);
            this.pulseSwitchSetupButton.Name = "pulseSwitchSetupButton";
            this.pulseSwitchSetupButton.Size = new System.Drawing.Size(129, 24);
            this.pulseSwitchSetupButton.TabIndex = 2;
            this.pulseSwitchSetupButton.Text = "Pulse Switch...";
            this.pulseSwitchSetupButton.Click += new System.EventHandler(this.pulseSwitchSetupButton_Click);
            // 
            // loadSetupButton
            // 
            this.loadSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                                                                System.Drawing.GraphicsUnit.Point, ((System.Byte) (128)));
            this.loadSetupButton.Location = new System.Drawing.Point(0, 0);
            this.loadSetupButton.Name = "loadSetupButton";
            this.loadSetupButton.Size = new System.Drawing.Size(129, 24);
            this.loadSetupButton.TabIndex = 1;
            this.loadSetupButton.Text = "Load Z...";
            this.loadSetupButton.Click += new System.EventHandler(this.loadSetupButton_Click);
            // 
            // outputImpedanceSetupButton
            // 
            this.outputImpedanceSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                                                                           System.Drawing.GraphicsUnit.Point, ((System.Byte) (128)));
            this.outputImpedanceSetupButton.Location = new System.Drawing.Point(0, 60);
            this.outputImpedanceSetupButton.Name = "outputImpedanceSetupButton";
            this.outputImpedanceSetupButton.Size = new System.Drawing.Size(129, 24);
            this.outputImpedanceSetupButton.TabIndex = 3;
            this.outputImpedanceSetupButton.Text = "Output Z...";
            this.outputImpedanceSetupButton.Visible = false;
            this.outputImpedanceSetupButton.Click += new System.EventHandler(this.button_OutputImpedance_Click);
            // 
            // SpguOptionButtonsUI
            // 
            this.Controls.Add(this.outputImpedanceSetupButton);
            this.Controls.Add(this.loadSetupButton);
            this.Controls.Add(this.pulseSwitchSetupButton);
            this.Name = "SpguOptionButtonsUI";
            this.Size = new System.Drawing.Size(129, 85);
            this.ResumeLayout(false);
        }
    }
}
