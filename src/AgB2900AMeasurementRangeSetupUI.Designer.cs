#pragma warning disable 1591
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    partial class AgB2900AMeasurementRangeSetupUI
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
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.ruleLabel = new System.Windows.Forms.Label();
            this.rateLabel = new System.Windows.Forms.Label();
            this.modeLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.AgB2900ASmuRangeParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(664, 22);
            this.label_Caption.Text = "Measurement Range";
            // 
            // button_Add
            // 
            this.button_Add.Enabled = false;
            this.button_Add.Location = new System.Drawing.Point(376, 3);
            this.button_Add.TabStop = true;
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Enabled = false;
            this.button_Delete.Location = new System.Drawing.Point(448, 3);
            this.button_Delete.TabStop = true;
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(520, 3);
            this.button_Up.TabStop = true;
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(592, 3);
            this.button_Down.TabStop = true;
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.ruleLabel);
            this.basepanel.Controls.Add(this.rateLabel);
            this.basepanel.Controls.Add(this.modeLabel);
            this.basepanel.Controls.Add(this.nameLabel);
            this.basepanel.Controls.Add(this.rangeLabel);
            this.basepanel.Controls.Add(this.unitLabel);
            this.basepanel.Size = new System.Drawing.Size(664, 266);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.unitLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.rangeLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.nameLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.modeLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.rateLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.ruleLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(194, 128);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(272, 24);
            this.label_NoEntry.TabIndex = 21;
            this.label_NoEntry.Text = "There are no items to display in this area.";
            // 
            // ruleLabel
            // 
            this.ruleLabel.AutoSize = true;
            this.ruleLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.ruleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ruleLabel.Location = new System.Drawing.Point(386, 31);
            this.ruleLabel.Name = "ruleLabel";
            this.ruleLabel.Size = new System.Drawing.Size(152, 17);
            this.ruleLabel.TabIndex = 82;
            this.ruleLabel.Text = "Range Change Rule :";
            this.ruleLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // rateLabel
            // 
            this.rateLabel.AutoSize = true;
            this.rateLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.rateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rateLabel.Location = new System.Drawing.Point(554, 31);
            this.rateLabel.Name = "rateLabel";
            this.rateLabel.Size = new System.Drawing.Size(49, 17);
            this.rateLabel.TabIndex = 81;
            this.rateLabel.Text = "Rate :";
            this.rateLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.modeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.modeLabel.Location = new System.Drawing.Point(234, 31);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Size = new System.Drawing.Size(55, 17);
            this.modeLabel.TabIndex = 80;
            this.modeLabel.Text = "Mode :";
            this.modeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nameLabel.Location = new System.Drawing.Point(154, 31);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(57, 17);
            this.nameLabel.TabIndex = 79;
            this.nameLabel.Text = "Name :";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // rangeLabel
            // 
            this.rangeLabel.AutoSize = true;
            this.rangeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.rangeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rangeLabel.Location = new System.Drawing.Point(314, 31);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(61, 17);
            this.rangeLabel.TabIndex = 78;
            this.rangeLabel.Text = "Range :";
            this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.unitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unitLabel.Location = new System.Drawing.Point(32, 31);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(45, 17);
            this.unitLabel.TabIndex = 77;
            this.unitLabel.Text = "Unit :";
            this.unitLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(8, 51);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(648, 213);
            this.editors.TabIndex = 83;
            // 
            // AgB2900AMeasurementRangeSetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "AgB2900AMeasurementRangeSetupUI";
            this.Size = new System.Drawing.Size(664, 288);
            this.basepanel.ResumeLayout(false);
            this.basepanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_NoEntry;
        private System.Windows.Forms.Label ruleLabel;
        private System.Windows.Forms.Label rateLabel;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label rangeLabel;
        private System.Windows.Forms.Label unitLabel;
        private Agilent.B1500.Test.Operation.PrimitiveTest.AgB2900ASmuRangeParamEditorCollection editors;
    }
}
#pragma warning restore 1591
