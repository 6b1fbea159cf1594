/*
 * Stacks four pulse-setup panels in one 600-pixel-wide control and hands each out through a
 * read-only property, so callers work with the panels directly rather than through this control.
 * The panels sit top to bottom at y = 0, 96, 216 and 280 with heights 96, 120, 64 and 171, so the
 * last one ends at 451, just inside the 452-pixel control height; resizing one panel means moving
 * every panel below it. Their tab indexes 0 to 3 follow the same top-to-bottom order.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
  /// <summary>
  /// Summary description for MultiChannelIvPulseSetupUI.
  /// </summary>
  public class MultiChannelIvPulseSetupUI : System.Windows.Forms.UserControl, IMultiChannelIvPulseSetupUI {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PulseAveragingCountSetupUI pulseAveragingCountSetupUI;
    private IntegrationTimeSetupUI integrationTimeSetupUI;
    private MultiChannelIvPulseSharedParamSetupUI pulseSharedParamSetupUI;
    private MultiChannelIvPulseParamSetupUI pulseParamSetupUI;

    public MultiChannelIvPulseSetupUI() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    public MultiChannelIvPulseSharedParamSetupUI PulseSharedParamSetupUI {
      get {
        return pulseSharedParamSetupUI;
      }
    }

    public IntegrationTimeSetupUI IntegrationTimeSetupUI {
      get {
        return integrationTimeSetupUI;
      }
    }

    public PulseAveragingCountSetupUI PulseAveragingCountSetupUI {
      get {
        return pulseAveragingCountSetupUI;
      }
    }

    public MultiChannelIvPulseParamSetupUI PulseParamSetupUI {
      get {
        return pulseParamSetupUI;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      // InitializeComponent never assigns components, so the null check is what keeps Dispose from
      // throwing here.
      if( disposing && (components != null) ) {
        components.Dispose();
      }

      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.integrationTimeSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IntegrationTimeSetupUI();
      this.pulseAveragingCountSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.PulseAveragingCountSetupUI();
      this.pulseSharedParamSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MultiChannelIvPulseSharedParamSetupUI();
      this.pulseParamSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MultiChannelIvPulseParamSetupUI();
      this.SuspendLayout();
      // 
      // integrationTimeSetupUI
      // 
      this.integrationTimeSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.integrationTimeSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
      this.integrationTimeSetupUI.Location = new System.Drawing.Point(0, 96);
      this.integrationTimeSetupUI.Name = "integrationTimeSetupUI";
      this.integrationTimeSetupUI.Size = new System.Drawing.Size(600, 120);
      this.integrationTimeSetupUI.TabIndex = 1;
      // 
      // pulseAveragingCountSetupUI
      // 
      this.pulseAveragingCountSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pulseAveragingCountSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.pulseAveragingCountSetupUI.Location = new System.Drawing.Point(0, 216);
      this.pulseAveragingCountSetupUI.Name = "pulseAveragingCountSetupUI";
      this.pulseAveragingCountSetupUI.Size = new System.Drawing.Size(600, 64);
      this.pulseAveragingCountSetupUI.TabIndex = 2;
      // 
      // pulseSharedParamSetupUI
      // 
      this.pulseSharedParamSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pulseSharedParamSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.pulseSharedParamSetupUI.Location = new System.Drawing.Point(0, 0);
      this.pulseSharedParamSetupUI.Name = "pulseSharedParamSetupUI";
      this.pulseSharedParamSetupUI.Size = new System.Drawing.Size(600, 96);
      this.pulseSharedParamSetupUI.TabIndex = 0;
      // 
      // pulseParamSetupUI
      // 
      this.pulseParamSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pulseParamSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.pulseParamSetupUI.Location = new System.Drawing.Point(0, 280);
      this.pulseParamSetupUI.Name = "pulseParamSetupUI";
      this.pulseParamSetupUI.Size = new System.Drawing.Size(600, 171);
      this.pulseParamSetupUI.TabIndex = 3;
      // 
      // MultiChannelIvPulseSetupUI
      // 
      this.Controls.Add(this.integrationTimeSetupUI);
      this.Controls.Add(this.pulseAveragingCountSetupUI);
      this.Controls.Add(this.pulseSharedParamSetupUI);
      this.Controls.Add(this.pulseParamSetupUI);
      this.Name = "MultiChannelIvPulseSetupUI";
      this.Size = new System.Drawing.Size(600, 452);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
