namespace Agilent.B1500.Test.Operation.PrimitiveTest {
  partial class MatrixOperationMoveCopyUI {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing) {
      if ( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixOperationMoveCopyUI));
      this.listPanelL = new System.Windows.Forms.Panel();
      this.matrixOperationListL = new Agilent.B1500.Test.Operation.PrimitiveTest.MatrixOperationListOperationUI();
      this.listPanelR = new System.Windows.Forms.Panel();
      this.matrixOperationListR = new Agilent.B1500.Test.Operation.PrimitiveTest.MatrixOperationListOperationUI();
      this.operationPanel = new System.Windows.Forms.Panel();
      this.moveLeftButton = new System.Windows.Forms.Button();
      this.buttonsImageList = new System.Windows.Forms.ImageList(this.components);
      this.moveRightButton = new System.Windows.Forms.Button();
      this.copyCheckBox = new System.Windows.Forms.CheckBox();
      this.listPanelL.SuspendLayout();
      this.listPanelR.SuspendLayout();
      this.operationPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // listPanelL
      // 
      this.listPanelL.Controls.Add(this.matrixOperationListL);
      this.listPanelL.Location = new System.Drawing.Point(0, 0);
      this.listPanelL.Name = "listPanelL";
      this.listPanelL.Size = new System.Drawing.Size(315, 416);
      this.listPanelL.TabIndex = 0;
      // 
      // matrixOperationListL
      // 
      this.matrixOperationListL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.matrixOperationListL.Location = new System.Drawing.Point(8, 20);
      this.matrixOperationListL.Name = "matrixOperationListL";
      this.matrixOperationListL.Size = new System.Drawing.Size(299, 376);
      this.matrixOperationListL.TabIndex = 1;
      // 
      // listPanelR
      // 
      this.listPanelR.Controls.Add(this.matrixOperationListR);
      this.listPanelR.Location = new System.Drawing.Point(426, 0);
      this.listPanelR.Name = "listPanelR";
      this.listPanelR.Size = new System.Drawing.Size(316, 416);
      this.listPanelR.TabIndex = 2;
      // 
      // matrixOperationListR
      // 
      this.matrixOperationListR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.matrixOperationListR.Location = new System.Drawing.Point(8, 20);
      this.matrixOperationListR.Name = "matrixOperationListR";
      this.matrixOperationListR.Size = new System.Drawing.Size(300, 376);
      this.matrixOperationListR.TabIndex = 5;
      // 
      // operationPanel
      // 
      this.operationPanel.Controls.Add(this.moveLeftButton);
      this.operationPanel.Controls.Add(this.moveRightButton);
      this.operationPanel.Controls.Add(this.copyCheckBox);
      this.operationPanel.Location = new System.Drawing.Point(318, 0);
      this.operationPanel.Name = "operationPanel";
      this.operationPanel.Size = new System.Drawing.Size(104, 416);
      this.operationPanel.TabIndex = 1;
      // 
      // moveLeftButton
      // 
      this.moveLeftButton.Enabled = false;
      this.moveLeftButton.ImageIndex = 1;
      this.moveLeftButton.ImageList = this.buttonsImageList;
      this.moveLeftButton.Location = new System.Drawing.Point(9, 228);
      this.moveLeftButton.Name = "moveLeftButton";
      this.moveLeftButton.Size = new System.Drawing.Size(86, 32);
      this.moveLeftButton.TabIndex = 4;
      this.moveLeftButton.Click += new System.EventHandler(this.moveLeftButton_Click);
      // 
      // buttonsImageList
      // 
      this.buttonsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonsImageList.ImageStream")));
      this.buttonsImageList.TransparentColor = System.Drawing.Color.White;
      this.buttonsImageList.Images.SetKeyName(0, "");
      this.buttonsImageList.Images.SetKeyName(1, "");
      // 
      // moveRightButton
      // 
      this.moveRightButton.Enabled = false;
      this.moveRightButton.ImageIndex = 0;
      this.moveRightButton.ImageList = this.buttonsImageList;
      this.moveRightButton.Location = new System.Drawing.Point(9, 190);
      this.moveRightButton.Name = "moveRightButton";
      this.moveRightButton.Size = new System.Drawing.Size(86, 32);
      this.moveRightButton.TabIndex = 3;
      this.moveRightButton.Click += new System.EventHandler(this.moveRightButton_Click);
      // 
      // copyCheckBox
      // 
      this.copyCheckBox.Checked = true;
      this.copyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.copyCheckBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.copyCheckBox.Location = new System.Drawing.Point(10, 156);
      this.copyCheckBox.Name = "copyCheckBox";
      this.copyCheckBox.Size = new System.Drawing.Size(86, 24);
      this.copyCheckBox.TabIndex = 2;
      this.copyCheckBox.Text = "Copy";
      // 
      // MatrixOperationMoveCopyUI
      // 
      this.Controls.Add(this.operationPanel);
      this.Controls.Add(this.listPanelR);
      this.Controls.Add(this.listPanelL);
      this.Font = new System.Drawing.Font("Tahoma", 9F);
      this.Name = "MatrixOperationMoveCopyUI";
      this.Size = new System.Drawing.Size(747, 416);
      this.listPanelL.ResumeLayout(false);
      this.listPanelR.ResumeLayout(false);
      this.operationPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel listPanelL;
    private System.Windows.Forms.Panel listPanelR;
    private System.Windows.Forms.Panel operationPanel;
    private MatrixOperationListOperationUI matrixOperationListL;
    private MatrixOperationListOperationUI matrixOperationListR;
    private System.Windows.Forms.ImageList buttonsImageList;
    private System.Windows.Forms.CheckBox copyCheckBox;
    private System.Windows.Forms.Button moveLeftButton;
    private System.Windows.Forms.Button moveRightButton;
  }
}
