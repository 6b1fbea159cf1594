#pragma warning disable 1591

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    partial class MatrixSetupEditorUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は True を指定し、その他の場合は False を指定します。</param>
        /// ** MdwmCommentPartBegin **
        //  Any changes to the code in this method will be overwritten by the
        //  MdWin forward/back annotation feature.
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// * MdwmCommentPartEnd *

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        /// ** MdwmCommentPartBegin **
        //  Any changes to the code in this method will be overwritten by the
        //  MdWin forward/back annotation feature.
        //
        private void InitializeComponent()
        {
            controlPanel = new System.Windows.Forms.Panel();
            matrixControlSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MatrixControlSetupUI();
            this.controlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlPanel
            // 
            controlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            controlPanel.Controls.Add(this.matrixControlSetupUI);
            controlPanel.Location = new System.Drawing.Point(0, 24);
            controlPanel.Name = "controlPanel";
            controlPanel.Size = new System.Drawing.Size(696, 533);
            controlPanel.TabIndex = 1;
            // 
            // matrixControlSetupUI
            // 
            this.matrixControlSetupUI.AutoScroll = true;
            this.matrixControlSetupUI.AutoScrollMinSize = new System.Drawing.Size(637, 0);
            this.matrixControlSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.matrixControlSetupUI.Location = new System.Drawing.Point(0, 0);
            this.matrixControlSetupUI.Name = "matrixControlSetupUI";
            this.matrixControlSetupUI.Size = new System.Drawing.Size(696, 533);
            this.matrixControlSetupUI.TabIndex = 0;
            // 
            // MatrixSetupEditorUI
            // 
            this.AutoScroll = false;
            this.Controls.Add(controlPanel);
            this.Name = "MatrixSetupEditorUI";
            this.Size = new System.Drawing.Size(696, 560);
            this.Controls.SetChildIndex(controlPanel, 0);
            this.controlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /* MdwmCommentPartEnd */
        #endregion

        private System.Windows.Forms.Panel controlPanel;
        private MatrixControlSetupUI matrixControlSetupUI;

    }
}

#pragma warning restore 1591
