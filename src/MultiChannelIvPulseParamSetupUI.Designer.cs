using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
  /// <summary>
  /// UI for Multi channel iv pulse
  /// </summary>
  public class MultiChannelIvPulseParamSetupUI : TitledParamEditPane {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Collection for iv pulse voltage setups param editors
    /// </summary>
    MultiChannelIvPulseParamEditorCollection paramEditorCollection;
    /// <summary>
    /// Label for unit
    /// </summary>
    private System.Windows.Forms.Label label_Unit;
    /// <summary>
    /// Label for base
    /// </summary>
    private System.Windows.Forms.Label label_Base;
    /// <summary>
    /// Label for width
    /// </summary>
    private System.Windows.Forms.Label label_Width;
    /// <summary>
    /// Label for delay
    /// </summary>
    private System.Windows.Forms.Label label_Delay;
    /// <summary>
    /// Label for name
    /// </summary>
    private System.Windows.Forms.Label label_Name;

    /// <summary>
    /// Constructor
    /// </summary>
    public MultiChannelIvPulseParamSetupUI() {
      InitializeComponent();
    }

    /// <summary>
    /// Collection of iv pulse param editors
    /// </summary>
    public MultiChannelIvPulseParamEditorCollection ParamEditorCollection {
      get {
        return paramEditorCollection;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード
    /// <summary>
    ///デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    ///コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.label_Unit = new System.Windows.Forms.Label();
      this.label_Delay = new System.Windows.Forms.Label();
      this.label_Width = new System.Windows.Forms.Label();
      this.label_Base = new System.Windows.Forms.Label();
      this.paramEditorCollection = new MultiChannelIvPulseParamEditorCollection();
      this.label_Name = new System.Windows.Forms.Label();
      this.basepanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // label_Caption
      // 
      this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
      this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.label_Caption.Text = "Pulse Channels";
      // 
      // basepanel
      // 
      this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(236)))));
      this.basepanel.Controls.Add(paramEditorCollection);
      this.basepanel.Controls.Add(label_Base);
      this.basepanel.Controls.Add(label_Width);
      this.basepanel.Controls.Add(label_Delay);
      this.basepanel.Controls.Add(label_Unit);
      this.basepanel.Controls.Add(label_Name);
      // 
      // label_Unit
      // 
      label_Unit.AutoSize = true;
      label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      label_Unit.Name = "label_Unit";
      label_Unit.Size = new System.Drawing.Size(45, 17);
      label_Unit.TabIndex = 1;
      label_Unit.Text = "Unit :";
      label_Unit.Location = new System.Drawing.Point(8, 8);

      label_Delay.AutoSize = true;
      label_Delay.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      label_Delay.Name = "label_Delay";
      label_Delay.Size = new System.Drawing.Size(131, 17);
      label_Delay.TabIndex = 2;
      label_Delay.Text = "Pulse Delay Time :";
      label_Delay.Location = new System.Drawing.Point(220, 8);

      label_Width.AutoSize = true;
      label_Width.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      label_Width.Name = "label_Width";
      label_Width.Size = new System.Drawing.Size(58, 17);
      label_Width.TabIndex = 3;
      label_Width.Text = "Width :";
      label_Width.Location = new System.Drawing.Point(350, 8);

      label_Base.AutoSize = true;
      label_Base.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      label_Base.Name = "label_Base";
      label_Base.Size = new System.Drawing.Size(50, 17);
      label_Base.TabIndex = 4;
      label_Base.Text = "Base :";
      label_Base.Location = new System.Drawing.Point(458, 8);

      paramEditorCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                | System.Windows.Forms.AnchorStyles.Left)
                                                                                | System.Windows.Forms.AnchorStyles.Right)));
      paramEditorCollection.AutoScroll = true;
      paramEditorCollection.Location = new System.Drawing.Point(8, 24);
      paramEditorCollection.Name = "paramEditorCollection";
      paramEditorCollection.Size = new System.Drawing.Size(624, 144);
      paramEditorCollection.TabIndex = 0;

      label_Name.AutoSize = true;
      label_Name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      label_Name.Name = "label_Name";
      label_Name.Size = new System.Drawing.Size(57, 17);
      label_Name.TabIndex = 5;
      label_Name.Text = "Name :";
      label_Name.Location = new System.Drawing.Point(114, 8);

      this.Name = "MultiChannelIvPulseParamSetupUI";
      basepanel.ResumeLayout(false);
      basepanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
