/*
 * Shows two numeric entry fields, period and measurement delay time, inside the inherited base
 * panel of a titled pane captioned "Common". It exposes only each field's coordinator, so outside
 * code reaches the values through those coordinators rather than through the text boxes. Labels
 * are right-aligned so they end at x = 214, and both fields start at x = 220, one row at y = 8 and
 * one at y = 40.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
  /// <summary>
  /// Summary description for MultiChannelIvPulseSharedParamSetupUI.
  /// </summary>
  public class MultiChannelIvPulseSharedParamSetupUI : Agilent.B1500.GuiModels.Composition.TitledParamEditPane {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label_MeasurementDelay;
    private System.Windows.Forms.Label label_Period;
    private Agilent.B1500.GuiModels.TextBoxNumericField textBox_Period;
    private Agilent.B1500.GuiModels.TextBoxNumericField textBox_MeasurementDelay;

    public MultiChannelIvPulseSharedParamSetupUI() {
      // Required designer code.
      InitializeComponent();
    }

    /// <summary>
    /// Read from the text box on every call; the field exists from construction on because the
    /// constructor runs InitializeComponent.
    /// </summary>
    public INumericTextFieldCoordinator PeriodCoordinator {
      get {
        return textBox_Period.Coordinator;
      }
    }

    public INumericTextFieldCoordinator MeasurementDelayCoordinator {
      get {
        return textBox_MeasurementDelay.Coordinator;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      // The designer code never fills components, so the null check is what keeps Dispose from
      // throwing.
      if( disposing && components != null ) {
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
      this.label_Period = new System.Windows.Forms.Label();
      this.label_MeasurementDelay = new System.Windows.Forms.Label();
      this.textBox_MeasurementDelay = new Agilent.B1500.GuiModels.TextBoxNumericField();
      this.textBox_Period = new Agilent.B1500.GuiModels.TextBoxNumericField();
      this.basepanel.SuspendLayout();
      this.SuspendLayout();
      //
      // label_Caption
      //
      this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
      this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.label_Caption.Size = new System.Drawing.Size(496, 22);
      this.label_Caption.Text = "Common";
      //
      // basepanel
      //
      this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(239)), ((System.Byte)(236)));
      this.basepanel.Controls.Add(this.textBox_Period);
      this.basepanel.Controls.Add(this.textBox_MeasurementDelay);
      this.basepanel.Controls.Add(this.label_MeasurementDelay);
      this.basepanel.Controls.Add(this.label_Period);
      this.basepanel.Size = new System.Drawing.Size(496, 74);
      this.basepanel.TabIndex = 0;
      //
      // label_Period
      //
      this.label_Period.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.label_Period.Location = new System.Drawing.Point(101, 8);
      this.label_Period.Name = "label_Period";
      this.label_Period.Size = new System.Drawing.Size(113, 24);
      this.label_Period.TabIndex = 0;
      this.label_Period.Text = "Period :";
      this.label_Period.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // label_MeasurementDelay
      //
      this.label_MeasurementDelay.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.label_MeasurementDelay.Location = new System.Drawing.Point(19, 40);
      this.label_MeasurementDelay.Name = "label_MeasurementDelay";
      this.label_MeasurementDelay.Size = new System.Drawing.Size(195, 24);
      this.label_MeasurementDelay.TabIndex = 0;
      this.label_MeasurementDelay.Text = "Measurement Delay Time :";
      this.label_MeasurementDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // textBox_MeasurementDelay
      //
      this.textBox_MeasurementDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.textBox_MeasurementDelay.Font = new System.Drawing.Font("Tahoma", 9F);
      this.textBox_MeasurementDelay.Location = new System.Drawing.Point(220, 40);
      this.textBox_MeasurementDelay.Name = "textBox_MeasurementDelay";
      this.textBox_MeasurementDelay.ReadOnly = false;
      this.textBox_MeasurementDelay.Size = new System.Drawing.Size(128, 24);
      this.textBox_MeasurementDelay.TabIndex = 2;
      this.textBox_MeasurementDelay.ToggledNumericKeyPadButton = false;
      //
      // textBox_Period
      //
      this.textBox_Period.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.textBox_Period.Font = new System.Drawing.Font("Tahoma", 9F);
      this.textBox_Period.Location = new System.Drawing.Point(220, 8);
      this.textBox_Period.Name = "textBox_Period";
      this.textBox_Period.ReadOnly = false;
      this.textBox_Period.Size = new System.Drawing.Size(128, 24);
      this.textBox_Period.TabIndex = 1;
      this.textBox_Period.ToggledNumericKeyPadButton = false;
      //
      // MultiChannelIvPulseSharedParamSetupUI
      //
      this.Name = "MultiChannelIvPulseSharedParamSetupUI";
      this.Size = new System.Drawing.Size(496, 96);
      this.basepanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
