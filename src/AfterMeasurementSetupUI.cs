/*
 * Lays out an after-measurement pane with a caption, two labels and two descriptor combo boxes,
 * one for bias hold and one for output value. The pane stores no setting values itself. Instead it
 * exposes each combo box's coordinator so that an editor can attach proxies to it, and it forwards
 * Enabled through its interface.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	#region class AfterMeasurementSetupUI
    public class AfterMeasurementSetupUI : TitledParamEditPane, IAfterMeasurementSetupUI
    {
		#region members

		private System.Windows.Forms.Label   biasHoldLabel;
		private System.Windows.Forms.Label   outputValueLabel;
		private ComboBoxDescriptorField biasHoldComboBox;
		private ComboBoxDescriptorField outputValueComboBox;

        #endregion

        /// <summary>
        /// Disposed in Dispose only when non-null; nothing in this class assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region constructor
        public AfterMeasurementSetupUI()
        {
            InitializeComponent();
        }
        #endregion

        #region interface IAfterMeasurementSetupUI

        /// <summary>
        /// Returns the bias-hold combo box's own coordinator, so a proxy set on it drives that
        /// control.
        /// </summary>
        public IDescriptorFieldCoordinator BiasHoldCoordinator
        {
            get { return this.biasHoldComboBox.Coordinator; }
        }

        public IDescriptorFieldCoordinator OutputValueCoordinator
        {
            get { return this.outputValueComboBox.Coordinator; }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.biasHoldLabel = new System.Windows.Forms.Label();
			this.outputValueLabel = new System.Windows.Forms.Label();
			this.biasHoldComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.outputValueComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(195, 194, 185);
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(599, 22);
			this.label_Caption.Text = "After Measurement Settings";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.basepanel.Controls.Add(this.outputValueComboBox);
			this.basepanel.Controls.Add(this.biasHoldComboBox);
			this.basepanel.Controls.Add(this.outputValueLabel);
			this.basepanel.Controls.Add(this.biasHoldLabel);
			this.basepanel.Size = new System.Drawing.Size(599, 104);
			// 
			// biasHoldLabel
			// 
			this.biasHoldLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.biasHoldLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.biasHoldLabel.Location = new System.Drawing.Point(65, 23);
			this.biasHoldLabel.Name = "biasHoldLabel";
			this.biasHoldLabel.Size = new System.Drawing.Size(229, 22);
			this.biasHoldLabel.TabIndex = 4;
			this.biasHoldLabel.Text = "Bias Hold after Measurement :";
			this.biasHoldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// outputValueLabel
			// 
			this.outputValueLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.outputValueLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.outputValueLabel.Location = new System.Drawing.Point(39, 55);
			this.outputValueLabel.Name = "outputValueLabel";
			this.outputValueLabel.Size = new System.Drawing.Size(255, 22);
			this.outputValueLabel.TabIndex = 5;
			this.outputValueLabel.Text = "Output Value after Measurement :";
			this.outputValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// biasHoldComboBox
			// 
			this.biasHoldComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.biasHoldComboBox.Font = new System.Drawing.Font("Tahoma", 9F);
			this.biasHoldComboBox.Items = new object[0];
			this.biasHoldComboBox.Location = new System.Drawing.Point(300, 23);
			this.biasHoldComboBox.Name = "biasHoldComboBox";
			this.biasHoldComboBox.SelectedIndex = -1;
			this.biasHoldComboBox.SelectionLength = 0;
			this.biasHoldComboBox.SelectionOnly = false;
			this.biasHoldComboBox.SelectionStart = 0;
			this.biasHoldComboBox.Size = new System.Drawing.Size(88, 22);
			this.biasHoldComboBox.TabIndex = 6;
			// 
			// outputValueComboBox
			// 
			this.outputValueComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.outputValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F);
			this.outputValueComboBox.Items = new object[0];
			this.outputValueComboBox.Location = new System.Drawing.Point(300, 55);
			this.outputValueComboBox.Name = "outputValueComboBox";
			this.outputValueComboBox.SelectedIndex = -1;
			this.outputValueComboBox.SelectionLength = 0;
			this.outputValueComboBox.SelectionOnly = false;
			this.outputValueComboBox.SelectionStart = 0;
			this.outputValueComboBox.Size = new System.Drawing.Size(88, 22);
			this.outputValueComboBox.TabIndex = 7;
			// 
			// AfterMeasurementSetupUI
			// 
			this.Name = "AfterMeasurementSetupUI";
			this.Size = new System.Drawing.Size(599, 128);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

		#region IAfterMeasurementSetupUI メンバ

		/// <summary>
		/// This explicit implementation maps the interface's Enabled onto the control's inherited
		/// Enabled property.
		/// </summary>
		bool IAfterMeasurementSetupUI.Enabled
		{
			get
			{
				return this.Enabled;
			}
			set
			{
				this.Enabled = value;
			}
		}

		#endregion
    }
	#endregion
}
