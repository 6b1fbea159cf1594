namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// パルス平均化回数を設定する UI のユーザ コントロール クラスです。
    /// </summary>
    public partial class PulseAveragingCountSetupUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region デザイナ生成コード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Count = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_Count = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb( ( (int) ( (byte) ( 195 ) ) ), ( (int) ( (byte) ( 194 ) ) ), ( (int) ( (byte) ( 185 ) ) ) );
            this.label_Caption.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
            this.label_Caption.Size = new System.Drawing.Size( 530, 22 );
            this.label_Caption.Text = "Pulse Averaging Count";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb( ( (int) ( (byte) ( 240 ) ) ), ( (int) ( (byte) ( 239 ) ) ), ( (int) ( (byte) ( 236 ) ) ) );
            this.basepanel.Controls.Add( this.textBox_Count );
            this.basepanel.Controls.Add( this.label_Count );
            this.basepanel.Size = new System.Drawing.Size( 530, 42 );
            // 
            // textBox_Count
            // 
            this.textBox_Count.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Count.Font = new System.Drawing.Font( "Tahoma", 9F );
            this.textBox_Count.Location = new System.Drawing.Point( 200, 8 );
            this.textBox_Count.Name = "textBox_Count";
            this.textBox_Count.ReadOnly = false;
            this.textBox_Count.Size = new System.Drawing.Size( 128, 24 );
            this.textBox_Count.TabIndex = 14;
            this.textBox_Count.ToggledNumericKeyPadButton = false;
            // 
            // label_Count
            // 
            this.label_Count.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
            this.label_Count.Location = new System.Drawing.Point( 119, 8 );
            this.label_Count.Name = "label_Count";
            this.label_Count.Size = new System.Drawing.Size( 75, 24 );
            this.label_Count.TabIndex = 15;
            this.label_Count.Text = "Count :";
            this.label_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PulseAveragingCountSetupUI
            // 
            this.Name = "PulseAveragingCountSetupUI";
            this.Size = new System.Drawing.Size( 530, 64 );
            this.basepanel.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion

        /// <summary>
        /// 平均化回数のラベルです。
        /// </summary>
        private System.Windows.Forms.Label label_Count;
        /// <summary>
        /// 平均化回数のテキストフィールドです。
        /// </summary>
        private GuiModels.TextBoxNumericField textBox_Count;
    }
}
