namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    partial class CvSweepVar1SetupUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.var1VNameLabel = new System.Windows.Forms.Label();
            this.var1ModelLabel = new System.Windows.Forms.Label();
            this.var1DirectionLabel = new System.Windows.Forms.Label();
            this.var1StartLabel = new System.Windows.Forms.Label();
            this.var1StopLabel = new System.Windows.Forms.Label();
            this.var1StepLabel = new System.Windows.Forms.Label();
            this.var1NoOfStepLabel = new System.Windows.Forms.Label();
            this.var1Model = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.var1Direction = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.var1NoOfStep = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1Step = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1Stop = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1Start = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1NameA = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.var1NameB = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.nameALabel = new Agilent.B1500.GuiModels.LabelStringField();
            this.nameBLabel = new Agilent.B1500.GuiModels.LabelStringField();
            this.var1VName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.var1Compliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.var1ComplianceLabel = new System.Windows.Forms.Label();
            this.var1LinearLog = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.var1LinearLogLabel = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            //
            // label_Caption
            //
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(239, 22);
            this.label_Caption.Text = "C-V (VAR1)";
            //
            // basepanel
            //
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(236)))));
            this.basepanel.Controls.Add(this.var1LinearLog);
            this.basepanel.Controls.Add(this.var1LinearLogLabel);
            this.basepanel.Controls.Add(this.var1Compliance);
            this.basepanel.Controls.Add(this.var1ComplianceLabel);
            this.basepanel.Controls.Add(this.var1VName);
            this.basepanel.Controls.Add(this.nameBLabel);
            this.basepanel.Controls.Add(this.nameALabel);
            this.basepanel.Controls.Add(this.var1NameB);
            this.basepanel.Controls.Add(this.var1NameA);
            this.basepanel.Controls.Add(this.var1NoOfStep);
            this.basepanel.Controls.Add(this.var1Step);
            this.basepanel.Controls.Add(this.var1Stop);
            this.basepanel.Controls.Add(this.var1Start);
            this.basepanel.Controls.Add(this.var1Direction);
            this.basepanel.Controls.Add(this.var1Model);
            this.basepanel.Controls.Add(this.var1NoOfStepLabel);
            this.basepanel.Controls.Add(this.var1StepLabel);
            this.basepanel.Controls.Add(this.var1StopLabel);
            this.basepanel.Controls.Add(this.var1StartLabel);
            this.basepanel.Controls.Add(this.var1DirectionLabel);
            this.basepanel.Controls.Add(this.var1ModelLabel);
            this.basepanel.Controls.Add(this.var1VNameLabel);
            this.basepanel.Size = new System.Drawing.Size(239, 302);
            //
            // var1VNameLabel
            //
            this.var1VNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1VNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1VNameLabel.Location = new System.Drawing.Point(1, 4);
            this.var1VNameLabel.Name = "var1VNameLabel";
            this.var1VNameLabel.Size = new System.Drawing.Size(102, 22);
            this.var1VNameLabel.TabIndex = 0;
            this.var1VNameLabel.Text = "V Name :";
            this.var1VNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1ModelLabel
            //
            this.var1ModelLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1ModelLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1ModelLabel.Location = new System.Drawing.Point(0, 31);
            this.var1ModelLabel.Name = "var1ModelLabel";
            this.var1ModelLabel.Size = new System.Drawing.Size(102, 22);
            this.var1ModelLabel.TabIndex = 1;
            this.var1ModelLabel.Text = "Model :";
            this.var1ModelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1DirectionLabel
            //
            this.var1DirectionLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1DirectionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1DirectionLabel.Location = new System.Drawing.Point(0, 112);
            this.var1DirectionLabel.Name = "var1DirectionLabel";
            this.var1DirectionLabel.Size = new System.Drawing.Size(102, 22);
            this.var1DirectionLabel.TabIndex = 4;
            this.var1DirectionLabel.Text = "Direction :";
            this.var1DirectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1StartLabel
            //
            this.var1StartLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1StartLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1StartLabel.Location = new System.Drawing.Point(1, 166);
            this.var1StartLabel.Name = "var1StartLabel";
            this.var1StartLabel.Size = new System.Drawing.Size(102, 22);
            this.var1StartLabel.TabIndex = 5;
            this.var1StartLabel.Text = "Start :";
            this.var1StartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1StopLabel
            //
            this.var1StopLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1StopLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1StopLabel.Location = new System.Drawing.Point(0, 193);
            this.var1StopLabel.Name = "var1StopLabel";
            this.var1StopLabel.Size = new System.Drawing.Size(102, 22);
            this.var1StopLabel.TabIndex = 6;
            this.var1StopLabel.Text = "Stop :";
            this.var1StopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1StepLabel
            //
            this.var1StepLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1StepLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1StepLabel.Location = new System.Drawing.Point(0, 220);
            this.var1StepLabel.Name = "var1StepLabel";
            this.var1StepLabel.Size = new System.Drawing.Size(102, 22);
            this.var1StepLabel.TabIndex = 7;
            this.var1StepLabel.Text = "Step :";
            this.var1StepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1NoOfStepLabel
            //
            this.var1NoOfStepLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1NoOfStepLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1NoOfStepLabel.Location = new System.Drawing.Point(1, 274);
            this.var1NoOfStepLabel.Name = "var1NoOfStepLabel";
            this.var1NoOfStepLabel.Size = new System.Drawing.Size(102, 22);
            this.var1NoOfStepLabel.TabIndex = 8;
            this.var1NoOfStepLabel.Text = "No. of Steps :";
            this.var1NoOfStepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1Model
            //
            this.var1Model.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1Model.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.var1Model.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1Model.Items = new object[0];
            this.var1Model.Location = new System.Drawing.Point(108, 31);
            this.var1Model.Name = "var1Model";
            this.var1Model.SelectedIndex = -1;
            this.var1Model.SelectionLength = 0;
            this.var1Model.SelectionOnly = false;
            this.var1Model.SelectionStart = 0;
            this.var1Model.Size = new System.Drawing.Size(120, 22);
            this.var1Model.TabIndex = 2;
            //
            // var1Direction
            //
            this.var1Direction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1Direction.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.var1Direction.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1Direction.Items = new object[0];
            this.var1Direction.Location = new System.Drawing.Point(108, 112);
            this.var1Direction.Name = "var1Direction";
            this.var1Direction.SelectedIndex = -1;
            this.var1Direction.SelectionLength = 0;
            this.var1Direction.SelectionOnly = false;
            this.var1Direction.SelectionStart = 0;
            this.var1Direction.Size = new System.Drawing.Size(120, 22);
            this.var1Direction.TabIndex = 5;
            //
            // var1NoOfStep
            //
            this.var1NoOfStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1NoOfStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1NoOfStep.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1NoOfStep.Location = new System.Drawing.Point(108, 274);
            this.var1NoOfStep.Name = "var1NoOfStep";
            this.var1NoOfStep.ReadOnly = true;
            this.var1NoOfStep.Size = new System.Drawing.Size(120, 22);
            this.var1NoOfStep.TabIndex = 11;
            this.var1NoOfStep.TabStop = false;
            this.var1NoOfStep.ToggledNumericKeyPadButton = false;
            //
            // var1Step
            //
            this.var1Step.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1Step.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1Step.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1Step.Location = new System.Drawing.Point(108, 220);
            this.var1Step.Name = "var1Step";
            this.var1Step.ReadOnly = false;
            this.var1Step.Size = new System.Drawing.Size(120, 22);
            this.var1Step.TabIndex = 9;
            this.var1Step.ToggledNumericKeyPadButton = false;
            //
            // var1Stop
            //
            this.var1Stop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1Stop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1Stop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1Stop.Location = new System.Drawing.Point(108, 193);
            this.var1Stop.Name = "var1Stop";
            this.var1Stop.ReadOnly = false;
            this.var1Stop.Size = new System.Drawing.Size(120, 22);
            this.var1Stop.TabIndex = 8;
            this.var1Stop.ToggledNumericKeyPadButton = false;
            //
            // var1Start
            //
            this.var1Start.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1Start.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1Start.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1Start.Location = new System.Drawing.Point(108, 166);
            this.var1Start.Name = "var1Start";
            this.var1Start.ReadOnly = false;
            this.var1Start.Size = new System.Drawing.Size(120, 22);
            this.var1Start.TabIndex = 7;
            this.var1Start.ToggledNumericKeyPadButton = false;
            //
            // var1NameA
            //
            this.var1NameA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1NameA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1NameA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1NameA.Location = new System.Drawing.Point(108, 58);
            this.var1NameA.Name = "var1NameA";
            this.var1NameA.ReadOnly = false;
            this.var1NameA.Size = new System.Drawing.Size(120, 22);
            this.var1NameA.TabIndex = 3;
            //
            // var1NameB
            //
            this.var1NameB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1NameB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1NameB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1NameB.Location = new System.Drawing.Point(108, 85);
            this.var1NameB.Name = "var1NameB";
            this.var1NameB.ReadOnly = false;
            this.var1NameB.Size = new System.Drawing.Size(120, 22);
            this.var1NameB.TabIndex = 4;
            //
            // nameALabel
            //
            this.nameALabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.nameALabel.Location = new System.Drawing.Point(-1, 58);
            this.nameALabel.Name = "nameALabel";
            this.nameALabel.Size = new System.Drawing.Size(102, 22);
            this.nameALabel.TabIndex = 2;
            this.nameALabel.TabStop = false;
            this.nameALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // nameBLabel
            //
            this.nameBLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.nameBLabel.Location = new System.Drawing.Point(-1, 85);
            this.nameBLabel.Name = "nameBLabel";
            this.nameBLabel.Size = new System.Drawing.Size(102, 22);
            this.nameBLabel.TabIndex = 3;
            this.nameBLabel.TabStop = false;
            this.nameBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1VName
            //
            this.var1VName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1VName.Location = new System.Drawing.Point(108, 4);
            this.var1VName.Name = "var1VName";
            this.var1VName.ReadOnly = true;
            this.var1VName.Size = new System.Drawing.Size(120, 22);
            this.var1VName.TabIndex = 1;
            this.var1VName.TabStop = false;
            //
            // var1Compliance
            //
            this.var1Compliance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.var1Compliance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1Compliance.Location = new System.Drawing.Point(108, 247);
            this.var1Compliance.Name = "var1Compliance";
            this.var1Compliance.ReadOnly = false;
            this.var1Compliance.Size = new System.Drawing.Size(120, 22);
            this.var1Compliance.TabIndex = 10;
            this.var1Compliance.ToggledNumericKeyPadButton = false;
            //
            // var1ComplianceLabel
            //
            this.var1ComplianceLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1ComplianceLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1ComplianceLabel.Location = new System.Drawing.Point(0, 247);
            this.var1ComplianceLabel.Name = "var1ComplianceLabel";
            this.var1ComplianceLabel.Size = new System.Drawing.Size(102, 22);
            this.var1ComplianceLabel.TabIndex = 17;
            this.var1ComplianceLabel.Text = "Compliance :";
            this.var1ComplianceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // var1LinearLog
            //
            this.var1LinearLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.var1LinearLog.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.var1LinearLog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.var1LinearLog.Items = new object[0];
            this.var1LinearLog.Location = new System.Drawing.Point(108, 139);
            this.var1LinearLog.Name = "var1LinearLog";
            this.var1LinearLog.SelectedIndex = -1;
            this.var1LinearLog.SelectionLength = 0;
            this.var1LinearLog.SelectionOnly = false;
            this.var1LinearLog.SelectionStart = 0;
            this.var1LinearLog.Size = new System.Drawing.Size(120, 22);
            this.var1LinearLog.TabIndex = 6;
            //
            // var1LinearLogLabel
            //
            this.var1LinearLogLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.var1LinearLogLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.var1LinearLogLabel.Location = new System.Drawing.Point(0, 139);
            this.var1LinearLogLabel.Name = "var1LinearLogLabel";
            this.var1LinearLogLabel.Size = new System.Drawing.Size(102, 22);
            this.var1LinearLogLabel.TabIndex = 19;
            this.var1LinearLogLabel.Text = "Linear/Log :";
            this.var1LinearLogLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // CvSweepVar1SetupUI
            //
            this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.Name = "CvSweepVar1SetupUI";
            this.Size = new System.Drawing.Size(239, 326);
            this.Enter += new System.EventHandler(this.CvSweepVar1SetupUI_Enter);
            this.Leave += new System.EventHandler(this.CvSweepVar1SetupUI_Leave);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label var1VNameLabel;
        private System.Windows.Forms.Label var1DirectionLabel;
        private System.Windows.Forms.Label var1StartLabel;
        private System.Windows.Forms.Label var1StopLabel;
        private System.Windows.Forms.Label var1StepLabel;
        private System.Windows.Forms.Label var1NoOfStepLabel;
        private Agilent.B1500.GuiModels.TextBoxStringField var1VName;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField var1Direction;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1NoOfStep;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1Step;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1Stop;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1Start;
        private Agilent.B1500.GuiModels.TextBoxStringField var1NameA;
        private Agilent.B1500.GuiModels.TextBoxStringField var1NameB;
        private Agilent.B1500.GuiModels.LabelStringField nameALabel;
        private Agilent.B1500.GuiModels.LabelStringField nameBLabel;
        private System.Windows.Forms.Label var1ModelLabel;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField var1Model;
        private Agilent.B1500.GuiModels.TextBoxNumericField var1Compliance;
        private System.Windows.Forms.Label var1ComplianceLabel;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField var1LinearLog;
        private System.Windows.Forms.Label var1LinearLogLabel;
    }
}
