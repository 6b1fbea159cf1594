using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Advanced setup form.
    /// </summary>
    public class AgE5270BAdvancedSetupForm : AutoForm
    {
        #region Fields

        private System.ComponentModel.IContainer components;

        #endregion


        #region Methods

        public AgE5270BAdvancedSetupForm()
        {
            InitializeComponent();
        }

        #endregion


        #region Properties

        public IChannelSettingParamCollectionEditPane ChannelSettingsUI {
            get { return channelSettingsUI; }
        }


        /// <summary>
        /// Get wait time control setup UI object
        /// </summary>
        public IWaitTimeControlSetupUI WaitTimeControlSetupUI
        {
            get { return waitTimeControlSetupUI; }
        }


        /// <summary>
        /// Get semiconductor relay setup UI object
        /// </summary>
        public ISelectorSemiconductorRelaySetupUI SelectorRelaySetupUI
        {
            get { return selectorSemiconductorRelaySetupUI; }
        }


        /// <summary>
        /// Get after measurement setup UI object
        /// </summary>
        public IAfterMeasurementSetupUI AfterMeasurementSetupUI
        {
            get { return afterMeasurementSetupUI; }
        }
        #endregion


        #region Event Handlers

        /// <summary>
        /// Handle Click event of Close button.
        /// Hide the form.
        /// </summary>
        private void button_Close_Click_1(object sender, System.EventArgs e)
        {
            Hide();
        }

        #endregion

        #region Freezed region


        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">I</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Initialize components.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Close = new System.Windows.Forms.Button();
            this.channelSettingsUI = new AgE5270BChannelSettingsUI();
            this.waitTimeControlSetupUI = new WaitTimeControlSetupUI();
            this.afterMeasurementSetupUI = new AfterMeasurementSetupUI();
            this.selectorSemiconductorRelaySetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SelectorSemiconductorRelaySetupUI();
            this.SuspendLayout();
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.Location = new System.Drawing.Point(257, 602);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(86, 24);
            this.button_Close.TabIndex = 101;
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click_1);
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
            this.channelSettingsUI.Size = new System.Drawing.Size(599, 271);
            this.channelSettingsUI.TabIndex = 0;
            this.channelSettingsUI.Up_Enabled = true;
            // 
            // waitTimeControlSetupUI
            // 
            this.waitTimeControlSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.waitTimeControlSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.waitTimeControlSetupUI.Location = new System.Drawing.Point(0, 271);
            this.waitTimeControlSetupUI.Name = "waitTimeControlSetupUI";
            this.waitTimeControlSetupUI.Size = new System.Drawing.Size(599, 131);
            this.waitTimeControlSetupUI.TabIndex = 1;
            // 
            // afterMeasurementSetupUI
            // 
            this.afterMeasurementSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.afterMeasurementSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.afterMeasurementSetupUI.Location = new System.Drawing.Point(0, 400);
            this.afterMeasurementSetupUI.Name = "afterMeasurementSetupUI";
            this.afterMeasurementSetupUI.Size = new System.Drawing.Size(599, 112);
            this.afterMeasurementSetupUI.TabIndex = 2;
            // 
            // selectorSemiconductorRelaySetupUI
            // 
            this.selectorSemiconductorRelaySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.selectorSemiconductorRelaySetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.selectorSemiconductorRelaySetupUI.Location = new System.Drawing.Point(0, 512);
            this.selectorSemiconductorRelaySetupUI.Name = "selectorSemiconductorRelaySetupUI";
            this.selectorSemiconductorRelaySetupUI.Size = new System.Drawing.Size(600, 80);
            this.selectorSemiconductorRelaySetupUI.TabIndex = 3;
            // 
            // AdvancedSetupForm
            // 
            this.AcceptButton = this.button_Close;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(600, 636);
            this.ControlBox = false;
            this.Controls.Add(this.selectorSemiconductorRelaySetupUI);
            this.Controls.Add(this.afterMeasurementSetupUI);
            this.Controls.Add(this.waitTimeControlSetupUI);
            this.Controls.Add(this.channelSettingsUI);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Setup";
            this.ResumeLayout(false);

        }
        #endregion


        #endregion


        #region Variables

        private Button button_Close;
        private AgE5270BChannelSettingsUI channelSettingsUI;
        private WaitTimeControlSetupUI waitTimeControlSetupUI;
        private AfterMeasurementSetupUI afterMeasurementSetupUI;
        private SelectorSemiconductorRelaySetupUI selectorSemiconductorRelaySetupUI;

        #endregion

    }
}
