using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

#region Namespace Specification
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
#endregion

  /// <summary>
  /// Summary description for MultiChannelIvPulseSetupForm.
  /// </summary>
  public class MultiChannelIvPulseSetupForm : Agilent.B1500.GuiModels.AutoForm {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Serves as both AcceptButton and CancelButton with DialogResult OK, so Enter, Esc and a click
    /// all close the dialog with OK. With the control box off, it is the only way out.
    /// </summary>
    private System.Windows.Forms.Button button_Close;
    private MultiChannelIvPulseSetupUI pulseSetupUI;

    public MultiChannelIvPulseSetupForm() {
      // Required designer code.
      InitializeComponent();
    }

    public IMultiChannelIvPulseSetupUI PulseSetupUI {
      get {
        return pulseSetupUI;
      }
    }

    /// <summary>
    /// Locks itself from the user input.
    /// The user can not operate any controls on this GUI.
    /// </summary>
    public void Lock() {
      // Only the setup panel is disabled. The Close button stays usable, so a locked dialog can
      // still be dismissed.
      pulseSetupUI.Enabled = false;
    }

    /// <summary>
    /// Unlocks itself against the user input.
    /// The user can operate controls on this GUI.
    /// </summary>
    public void Unlock() {
      pulseSetupUI.Enabled = true;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Flom Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.button_Close = new System.Windows.Forms.Button();
      this.pulseSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MultiChannelIvPulseSetupUI();
      this.SuspendLayout();
      //
      // button_Close
      //
      this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.button_Close.Location = new System.Drawing.Point(263, 462);
      this.button_Close.Name = "button_Close";
      this.button_Close.Size = new System.Drawing.Size(86, 24);
      this.button_Close.TabIndex = 2;
      this.button_Close.Text = "Close";
      //
      // pulseSetupUI
      //
      this.pulseSetupUI.Location = new System.Drawing.Point(0, 0);
      this.pulseSetupUI.Name = "pulseSetupUI";
      this.pulseSetupUI.Size = new System.Drawing.Size(600, 456);
      this.pulseSetupUI.TabIndex = 1;
      //
      // MultiChannelIvPulseSetupForm
      //
      this.AcceptButton = this.button_Close;
      this.CancelButton = this.button_Close;
      this.ClientSize = new System.Drawing.Size(600, 497);
      this.ControlBox = false;
      this.Controls.Add(this.pulseSetupUI);
      this.Controls.Add(this.button_Close);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MultiChannelIvPulseSetupForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Pulse Setup";
      this.ResumeLayout(false);
    }
    #endregion
  }
}
