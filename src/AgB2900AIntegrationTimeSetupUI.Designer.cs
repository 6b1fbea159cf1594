#pragma warning disable 1591
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    partial class AgB2900AIntegrationTimeSetupUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.integModeLabel = new System.Windows.Forms.Label();
            this.integFactorLabel = new System.Windows.Forms.Label();
            this.highSpeedAdcLabel = new System.Windows.Forms.Label();
            this.hsModeComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.hsFactorTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.autoZeroComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.hrFactorTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.hrModeComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.highResolAdcLabel = new System.Windows.Forms.Label();
            this.autoZeroLabel = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(487, 22);
            this.label_Caption.Text = "Integration Time";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(236)))));
            this.basepanel.Controls.Add(this.autoZeroLabel);
            this.basepanel.Controls.Add(this.highResolAdcLabel);
            this.basepanel.Controls.Add(this.autoZeroComboBox);
            this.basepanel.Controls.Add(this.hrFactorTextBox);
            this.basepanel.Controls.Add(this.hrModeComboBox);
            this.basepanel.Controls.Add(this.hsFactorTextBox);
            this.basepanel.Controls.Add(this.hsModeComboBox);
            this.basepanel.Controls.Add(this.highSpeedAdcLabel);
            this.basepanel.Controls.Add(this.integFactorLabel);
            this.basepanel.Controls.Add(this.integModeLabel);
            this.basepanel.Size = new System.Drawing.Size(487, 98);
            // 
            // integModeLabel
            // 
            this.integModeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.integModeLabel.Location = new System.Drawing.Point(200, 10);
            this.integModeLabel.Name = "integModeLabel";
            this.integModeLabel.Size = new System.Drawing.Size(80, 23);
            this.integModeLabel.TabIndex = 0;
            this.integModeLabel.Text = "Mode :";
            this.integModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // integFactorLabel
            // 
            this.integFactorLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.integFactorLabel.Location = new System.Drawing.Point(288, 10);
            this.integFactorLabel.Name = "integFactorLabel";
            this.integFactorLabel.Size = new System.Drawing.Size(80, 23);
            this.integFactorLabel.TabIndex = 1;
            this.integFactorLabel.Text = "Factor :";
            this.integFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // highSpeedAdcLabel
            // 
            this.highSpeedAdcLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.highSpeedAdcLabel.Location = new System.Drawing.Point(51, 65);
            this.highSpeedAdcLabel.Name = "highSpeedAdcLabel";
            this.highSpeedAdcLabel.Size = new System.Drawing.Size(143, 23);
            this.highSpeedAdcLabel.TabIndex = 2;
            this.highSpeedAdcLabel.Text = "High Speed ADC :";
            this.highSpeedAdcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsModeComboBox
            // 
            this.hsModeComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.hsModeComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hsModeComboBox.Items = new object[0];
            this.hsModeComboBox.Location = new System.Drawing.Point(200, 66);
            this.hsModeComboBox.Name = "hsModeComboBox";
            this.hsModeComboBox.SelectedIndex = -1;
            this.hsModeComboBox.SelectionLength = 0;
            this.hsModeComboBox.SelectionOnly = false;
            this.hsModeComboBox.SelectionStart = 0;
            this.hsModeComboBox.Size = new System.Drawing.Size(88, 22);
            this.hsModeComboBox.TabIndex = 3;
            // 
            // hsFactorTextBox
            // 
            this.hsFactorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hsFactorTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hsFactorTextBox.Location = new System.Drawing.Point(288, 66);
            this.hsFactorTextBox.Name = "hsFactorTextBox";
            this.hsFactorTextBox.PasswordChar = '\0';
            this.hsFactorTextBox.ReadOnly = false;
            this.hsFactorTextBox.Size = new System.Drawing.Size(96, 22);
            this.hsFactorTextBox.TabIndex = 4;
            this.hsFactorTextBox.ToggledNumericKeyPadButton = false;
            // 
            // autoZeroComboBox
            // 
            this.autoZeroComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.autoZeroComboBox.Enabled = false;
            this.autoZeroComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoZeroComboBox.Items = new object[0];
            this.autoZeroComboBox.Location = new System.Drawing.Point(384, 34);
            this.autoZeroComboBox.Name = "autoZeroComboBox";
            this.autoZeroComboBox.SelectedIndex = -1;
            this.autoZeroComboBox.SelectionLength = 0;
            this.autoZeroComboBox.SelectionOnly = false;
            this.autoZeroComboBox.SelectionStart = 0;
            this.autoZeroComboBox.Size = new System.Drawing.Size(80, 22);
            this.autoZeroComboBox.TabIndex = 9;
            // 
            // hrFactorTextBox
            // 
            this.hrFactorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hrFactorTextBox.Enabled = false;
            this.hrFactorTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hrFactorTextBox.Location = new System.Drawing.Point(288, 34);
            this.hrFactorTextBox.Name = "hrFactorTextBox";
            this.hrFactorTextBox.PasswordChar = '\0';
            this.hrFactorTextBox.ReadOnly = false;
            this.hrFactorTextBox.Size = new System.Drawing.Size(96, 22);
            this.hrFactorTextBox.TabIndex = 8;
            this.hrFactorTextBox.ToggledNumericKeyPadButton = false;
            // 
            // hrModeComboBox
            // 
            this.hrModeComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.hrModeComboBox.Enabled = false;
            this.hrModeComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hrModeComboBox.Items = new object[0];
            this.hrModeComboBox.Location = new System.Drawing.Point(200, 34);
            this.hrModeComboBox.Name = "hrModeComboBox";
            this.hrModeComboBox.SelectedIndex = -1;
            this.hrModeComboBox.SelectionLength = 0;
            this.hrModeComboBox.SelectionOnly = false;
            this.hrModeComboBox.SelectionStart = 0;
            this.hrModeComboBox.Size = new System.Drawing.Size(88, 22);
            this.hrModeComboBox.TabIndex = 7;
            // 
            // highResolAdcLabel
            // 
            this.highResolAdcLabel.Enabled = false;
            this.highResolAdcLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.highResolAdcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.highResolAdcLabel.Location = new System.Drawing.Point(27, 33);
            this.highResolAdcLabel.Name = "highResolAdcLabel";
            this.highResolAdcLabel.Size = new System.Drawing.Size(167, 23);
            this.highResolAdcLabel.TabIndex = 10;
            this.highResolAdcLabel.Text = "High Resolution ADC :";
            this.highResolAdcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autoZeroLabel
            // 
            this.autoZeroLabel.Enabled = false;
            this.autoZeroLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.autoZeroLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.autoZeroLabel.Location = new System.Drawing.Point(384, 10);
            this.autoZeroLabel.Name = "autoZeroLabel";
            this.autoZeroLabel.Size = new System.Drawing.Size(90, 23);
            this.autoZeroLabel.TabIndex = 11;
            this.autoZeroLabel.Text = "Auto Zero :";
            this.autoZeroLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AgB2900AIntegrationTimeSetupUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.Name = "AgB2900AIntegrationTimeSetupUI";
            this.Size = new System.Drawing.Size(487, 120);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label integModeLabel;
        private System.Windows.Forms.Label integFactorLabel;
        private System.Windows.Forms.Label highSpeedAdcLabel;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField hsModeComboBox;
        private Agilent.B1500.GuiModels.TextBoxNumericField hsFactorTextBox;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField autoZeroComboBox;
        private Agilent.B1500.GuiModels.TextBoxNumericField hrFactorTextBox;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField hrModeComboBox;
        private System.Windows.Forms.Label highResolAdcLabel;
        private System.Windows.Forms.Label autoZeroLabel;
    }
}
