/*
 * Hosts a pulsed-bias setup control in a fixed dialog with a single Close button and exposes that
 * control through its setup interface. Close is both the accept and the cancel button and returns
 * DialogResult.OK, so Enter, Escape and a click all close the dialog the same way.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using Agilent.B1500.GuiModels;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SingleChannelIvPulseSetupForm : AutoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.Button button_Close;
        
        private IvSweepPulsedBiasSetupUI pulseSetupUI;
        
        public SingleChannelIvPulseSetupForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Returns the hosted control typed as the single-channel pulse interface, so callers can
        /// edit the pulse settings without reaching the form's other controls.
        /// </summary>
        public ISingleChannelIvPulseSetupUI PulseSetupUI
        {
            get
            {
                return this.pulseSetupUI;
            }
        }
        
        /// <summary>
        /// Lock and Unlock toggle only the hosted setup control, so the Close button stays usable.
        /// Unlock always enables the control, whatever its state was before.
        /// </summary>
        public void Lock()
        {
            this.pulseSetupUI.Enabled = false;
        }
        
        public void Unlock()
        {
            this.pulseSetupUI.Enabled = true;
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Close = new System.Windows.Forms.Button();
            this.pulseSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepPulsedBiasSetupUI();
            this.SuspendLayout();
            //
            //button_Close
            //
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.Location = new System.Drawing.Point(74, 152);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(86, 24);
            this.button_Close.TabIndex = 10;
            this.button_Close.Text = "Close";
            //
            //pulseSetupUI
            //
            this.pulseSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pulseSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pulseSetupUI.Location = new System.Drawing.Point(0, 0);
            this.pulseSetupUI.Name = "pulseSetupUI";
            this.pulseSetupUI.Size = new System.Drawing.Size(232, 146);
            this.pulseSetupUI.TabIndex = 1;
            //
            //SingleChannelIvPulseSetupForm
            //
            this.AcceptButton = this.button_Close;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(234, 182);
            this.ControlBox = false;
            this.Controls.Add(this.pulseSetupUI);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SingleChannelIvPulseSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pulse Setup";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
