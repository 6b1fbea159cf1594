namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    partial class BlankSetupEditorUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_blank = new System.Windows.Forms.Panel();
            this.label_blank = new System.Windows.Forms.Label();
            this.panel_blank.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_blank
            // 
            this.panel_blank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_blank.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_blank.Controls.Add(this.label_blank);
            this.panel_blank.Location = new System.Drawing.Point(0, 24);
            this.panel_blank.Name = "panel_blank";
            this.panel_blank.Size = new System.Drawing.Size(677, 542);
            this.panel_blank.TabIndex = 1;
            // 
            // label_blank
            // 
            this.label_blank.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label_blank.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_blank.Location = new System.Drawing.Point(64, 200);
            this.label_blank.Name = "label_blank";
            this.label_blank.Size = new System.Drawing.Size(384, 23);
            this.label_blank.TabIndex = 0;
            this.label_blank.Text = "The details of this setup are not available.";
            // 
            // BlankSetupEditorUI
            // 
            this.Controls.Add(this.panel_blank);
            this.Name = "BlankSetupEditorUI";
            this.Controls.SetChildIndex(this.panel_blank, 0);
            this.panel_blank.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_blank;
        private System.Windows.Forms.Label label_blank;
    }
}
