namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    partial class AgB2900ASmuRangeParamEditor {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.panel = new System.Windows.Forms.Panel();
            this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.textBox_Rate = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.comboBox_Rule = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Range = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Mode = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.textBox_Unit);
            this.panel.Controls.Add(this.textBox_Rate);
            this.panel.Controls.Add(this.comboBox_Rule);
            this.panel.Controls.Add(this.comboBox_Range);
            this.panel.Controls.Add(this.comboBox_Mode);
            this.panel.Controls.Add(this.textBox_Name);
            this.panel.Controls.Add(this.radioButton_Selected);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(632, 26);
            this.panel.TabIndex = 0;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Unit.Location = new System.Drawing.Point(27, 1);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(120, 22);
            this.textBox_Unit.TabIndex = 2;
            this.textBox_Unit.TabStop = false;
            // 
            // textBox_Rate
            // 
            this.textBox_Rate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Rate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Rate.Location = new System.Drawing.Point(548, 1);
            this.textBox_Rate.Name = "textBox_Rate";
            this.textBox_Rate.ReadOnly = false;
            this.textBox_Rate.Size = new System.Drawing.Size(80, 22);
            this.textBox_Rate.TabIndex = 7;
            this.textBox_Rate.ToggledNumericKeyPadButton = false;
            // 
            // comboBox_Rule
            // 
            this.comboBox_Rule.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Rule.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Rule.Items = new object[0];
            this.comboBox_Rule.Location = new System.Drawing.Point(380, 1);
            this.comboBox_Rule.Name = "comboBox_Rule";
            this.comboBox_Rule.SelectedIndex = -1;
            this.comboBox_Rule.SelectionLength = 0;
            this.comboBox_Rule.SelectionOnly = false;
            this.comboBox_Rule.SelectionStart = 0;
            this.comboBox_Rule.Size = new System.Drawing.Size(168, 22);
            this.comboBox_Rule.TabIndex = 6;
            // 
            // comboBox_Range
            // 
            this.comboBox_Range.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Range.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Range.Items = new object[0];
            this.comboBox_Range.Location = new System.Drawing.Point(308, 1);
            this.comboBox_Range.Name = "comboBox_Range";
            this.comboBox_Range.SelectedIndex = -1;
            this.comboBox_Range.SelectionLength = 0;
            this.comboBox_Range.SelectionOnly = false;
            this.comboBox_Range.SelectionStart = 0;
            this.comboBox_Range.Size = new System.Drawing.Size(72, 22);
            this.comboBox_Range.TabIndex = 5;
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Mode.Items = new object[0];
            this.comboBox_Mode.Location = new System.Drawing.Point(228, 1);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.SelectedIndex = -1;
            this.comboBox_Mode.SelectionLength = 0;
            this.comboBox_Mode.SelectionOnly = false;
            this.comboBox_Mode.SelectionStart = 0;
            this.comboBox_Mode.Size = new System.Drawing.Size(80, 22);
            this.comboBox_Mode.TabIndex = 4;
            // 
            // textBox_Name
            // 
            this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Name.Location = new System.Drawing.Point(148, 1);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(80, 22);
            this.textBox_Name.TabIndex = 3;
            this.textBox_Name.TabStop = false;
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(3, 0);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(21, 23);
            this.radioButton_Selected.TabIndex = 1;
            this.radioButton_Selected.TabStop = true;
            // 
            // AgB2900ASmuRangeParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "AgB2900ASmuRangeParamEditor";
            this.Size = new System.Drawing.Size(632, 26);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private Agilent.B1500.GuiModels.TextBoxStringField textBox_Name;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Mode;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Range;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Rule;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_Rate;
        private Agilent.B1500.GuiModels.TextBoxDescriptorField textBox_Unit;
    }
}
