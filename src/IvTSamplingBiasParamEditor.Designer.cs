namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    partial class IvTSamplingBiasParamEditor
    {
        /// <summary>
        /// ３Ｄパネルをもつコンテナ				
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private System.Windows.Forms.Panel panel;

        /// <summary>
        /// Unitユニット名称表示用テキスト制御クラス
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private Agilent.B1500.GuiModels.TextBoxDescriptorField unitTextBox;

        /// <summary>
        /// VName表示用テキスト制御クラス
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private Agilent.B1500.GuiModels.TextBoxStringField vNameTextBox;

        /// <summary>
        /// IName表示用テキスト制御クラス
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private Agilent.B1500.GuiModels.TextBoxStringField iNameTextBox;

        /// <summary>
        /// Mode表示用テキスト制御クラス
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public Agilent.B1500.GuiModels.TextBoxDescriptorField modeTextBox;

        /// <summary>
        /// Base設定表示用テキスト制御クラス
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private Agilent.B1500.GuiModels.TextBoxNumericField baseTextBox;

        /// <summary>
        /// Source設定表示用テキスト制御クラス
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private Agilent.B1500.GuiModels.TextBoxNumericField sourceTextBox;

        /// <summary>
        /// Compliance設定表示用テキスト制御クラス
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private Agilent.B1500.GuiModels.TextBoxNumericField complianceTextBox;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.panel = new System.Windows.Forms.Panel();
            this.complianceTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.sourceTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.baseTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.modeTextBox = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.iNameTextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.vNameTextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.unitTextBox = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.complianceTextBox);
            this.panel.Controls.Add(this.sourceTextBox);
            this.panel.Controls.Add(this.baseTextBox);
            this.panel.Controls.Add(this.modeTextBox);
            this.panel.Controls.Add(this.iNameTextBox);
            this.panel.Controls.Add(this.vNameTextBox);
            this.panel.Controls.Add(this.unitTextBox);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(626, 26);
            this.panel.TabIndex = 0;
            // 
            // complianceTextBox
            // 
            this.complianceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.complianceTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.complianceTextBox.Location = new System.Drawing.Point(536, 1);
            this.complianceTextBox.Name = "complianceTextBox";
            this.complianceTextBox.ReadOnly = false;
            this.complianceTextBox.Size = new System.Drawing.Size(90, 22);
            this.complianceTextBox.TabIndex = 7;
            this.complianceTextBox.ToggledNumericKeyPadButton = false;
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sourceTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.sourceTextBox.Location = new System.Drawing.Point(446, 1);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.ReadOnly = false;
            this.sourceTextBox.Size = new System.Drawing.Size(90, 22);
            this.sourceTextBox.TabIndex = 6;
            this.sourceTextBox.ToggledNumericKeyPadButton = false;
            // 
            // baseTextBox
            // 
            this.baseTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.baseTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.baseTextBox.Location = new System.Drawing.Point(356, 1);
            this.baseTextBox.Name = "baseTextBox";
            this.baseTextBox.ReadOnly = false;
            this.baseTextBox.Size = new System.Drawing.Size(90, 22);
            this.baseTextBox.TabIndex = 5;
            this.baseTextBox.ToggledNumericKeyPadButton = false;
            // 
            // modeTextBox
            // 
            this.modeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.modeTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.modeTextBox.Location = new System.Drawing.Point(304, 1);
            this.modeTextBox.Name = "modeTextBox";
            this.modeTextBox.ReadOnly = true;
            this.modeTextBox.Size = new System.Drawing.Size(52, 22);
            this.modeTextBox.TabIndex = 4;
            this.modeTextBox.TabStop = false;
            // 
            // iNameTextBox
            // 
            this.iNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.iNameTextBox.Location = new System.Drawing.Point(213, 1);
            this.iNameTextBox.Name = "iNameTextBox";
            this.iNameTextBox.ReadOnly = true;
            this.iNameTextBox.Size = new System.Drawing.Size(91, 22);
            this.iNameTextBox.TabIndex = 3;
            this.iNameTextBox.TabStop = false;
            // 
            // vNameTextBox
            // 
            this.vNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.vNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.vNameTextBox.Location = new System.Drawing.Point(122, 1);
            this.vNameTextBox.Name = "vNameTextBox";
            this.vNameTextBox.ReadOnly = true;
            this.vNameTextBox.Size = new System.Drawing.Size(91, 22);
            this.vNameTextBox.TabIndex = 2;
            this.vNameTextBox.TabStop = false;
            // 
            // unitTextBox
            // 
            this.unitTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.unitTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.unitTextBox.Location = new System.Drawing.Point(2, 1);
            this.unitTextBox.Name = "unitTextBox";
            this.unitTextBox.ReadOnly = true;
            this.unitTextBox.Size = new System.Drawing.Size(120, 22);
            this.unitTextBox.TabIndex = 1;
            this.unitTextBox.TabStop = false;
            // 
            // IvTSamplingBiasParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "IvTSamplingBiasParamEditor";
            this.Size = new System.Drawing.Size(626, 26);
            this.Enter += new System.EventHandler(this.IvTSamplingBiasParamEditor_Enter);
            this.Leave += new System.EventHandler(this.IvTSamplingBiasParamEditor_Leave);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region IBiasParamEditorManipulator Member

        bool IBiasParamEditorManipulator.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        #endregion
    }
}
