namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// 測定設定エディタの GUI を覆うユーザ コントロールのクラスです。
    /// </summary>
    public partial class PrimitiveTestSetupUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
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
            this.panel = new System.Windows.Forms.Panel();
            this.testSelectorPaneUI = new TestSelectorPaneUI();
            this.testSetupPanel = new System.Windows.Forms.Panel();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.testSetupPanel);
            this.panel.Controls.Add(this.testSelectorPaneUI);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(790, 566);
            this.panel.TabIndex = 0;
            // 
            // testSelectorPaneUI
            // 
            this.testSelectorPaneUI.BackColor = System.Drawing.Color.FloralWhite;
            this.testSelectorPaneUI.Dock = System.Windows.Forms.DockStyle.Left;
            this.testSelectorPaneUI.Location = new System.Drawing.Point(0, 0);
            this.testSelectorPaneUI.Name = "testSelectorPaneUI";
            this.testSelectorPaneUI.Size = new System.Drawing.Size(113, 566);
            this.testSelectorPaneUI.TabIndex = 0;
            this.testSelectorPaneUI.Enter += new System.EventHandler(this.testSelectorPaneUI_Enter);
            this.testSelectorPaneUI.Leave += new System.EventHandler(this.testSelectorPaneUI_Leave);
            // 
            // testSetupPanel
            // 
            this.testSetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testSetupPanel.Location = new System.Drawing.Point(113, 0);
            this.testSetupPanel.Name = "testSetupPanel";
            this.testSetupPanel.Size = new System.Drawing.Size(677, 566);
            this.testSetupPanel.TabIndex = 1;
            // 
            // PrimitiveTestSetupUI
            // 
            this.Controls.Add(this.panel);
            this.Name = "PrimitiveTestSetupUI";
            this.Size = new System.Drawing.Size(790, 566);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel;
        /// <summary>
        /// テストセレクタの GUI です。
        /// </summary>
        private TestSelectorPaneUI testSelectorPaneUI;
        /// <summary>
        /// テスト設定エディタの GUI を格納するパネルです。
        /// </summary>
        private System.Windows.Forms.Panel testSetupPanel;
    }
}
