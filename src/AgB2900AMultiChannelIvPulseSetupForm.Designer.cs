#pragma warning disable 1591
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    partial class AgB2900AMultiChannelIvPulseSetupForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pulseSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.AgB2900AMultiChannelIvPulseSetupUI();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pulseSetupUI
            // 
            this.pulseSetupUI.Location = new System.Drawing.Point(0, 0);
            this.pulseSetupUI.Name = "pulseSetupUI";
            this.pulseSetupUI.Size = new System.Drawing.Size(600, 392);
            this.pulseSetupUI.TabIndex = 1;
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.Location = new System.Drawing.Point(263, 398);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(86, 24);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "Close";
            // 
            // AgB2900AMultiChannelIvPulseSetupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(600, 433);
            this.ControlBox = false;
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pulseSetupUI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgB2900AMultiChannelIvPulseSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pulse Setup";
            this.ResumeLayout(false);

        }

        #endregion

        private Agilent.B1500.Test.Operation.PrimitiveTest.AgB2900AMultiChannelIvPulseSetupUI pulseSetupUI;
        private System.Windows.Forms.Button button_Close;
    }
}
#pragma warning restore 1591
