/*
 * Shows a fixed dialog with a CMU range pane stacked above an SMU range pane and one Close button.
 * Each pane is exposed through an interface so that a controller can drive it, and Lock and Unlock
 * disable or re-enable both panes together.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
   using System.Windows.Forms;

   public class CvSweepRangeSetupForm : GuiModels.AutoForm
   {
      private System.ComponentModel.IContainer components = null;

      private CmuRangeSetupEditPane cmuRangeSetupEditPane;
      private MeasurementRangeSetupUI measurementRangeSetupUI;
      private Button button_Close;

      public CvSweepRangeSetupForm() : base()
      {
         InitializeComponent();
      }

      public ISmuRangeParamCollectionEditPane SmuRangeSetupUI
      {
         get { return this.measurementRangeSetupUI; }
      }

      public ICmuRangeSetupEditPane CmuRangeSetupUI
      {
         get { return this.cmuRangeSetupEditPane; }
      }

      /// <summary>
      /// Only the two panes are disabled, so the Close button stays usable and a locked dialog can
      /// still be dismissed.
      /// </summary>
      public void Lock()
      {
         this.measurementRangeSetupUI.Enabled = false;
         this.cmuRangeSetupEditPane.Enabled = false;
      }

      public void Unlock()
      {
         this.measurementRangeSetupUI.Enabled = true;
         this.cmuRangeSetupEditPane.Enabled = true;
      }

      protected override void Dispose(bool disposing)
      {
         if(disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
         this.cmuRangeSetupEditPane = new CmuRangeSetupEditPane();
         this.measurementRangeSetupUI = new MeasurementRangeSetupUI();
         this.button_Close = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // cmuRangeSetupEditPane
         // 
         this.cmuRangeSetupEditPane.Add_Enabled = true;
         this.cmuRangeSetupEditPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.cmuRangeSetupEditPane.Delete_Enabled = true;
         this.cmuRangeSetupEditPane.Down_Enabled = true;
         this.cmuRangeSetupEditPane.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
         this.cmuRangeSetupEditPane.Location = new System.Drawing.Point(0, 0);
         this.cmuRangeSetupEditPane.Name = "cmuRangeSetupEditPane";
         this.cmuRangeSetupEditPane.Size = new System.Drawing.Size(664, 120);
         this.cmuRangeSetupEditPane.TabIndex = 0;
         this.cmuRangeSetupEditPane.Title = "CMU Measurement Range";
         this.cmuRangeSetupEditPane.Up_Enabled = true;
         // 
         // measurementRangeSetupUI
         // 
         this.measurementRangeSetupUI.Add_Enabled = false;
         this.measurementRangeSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.measurementRangeSetupUI.Delete_Enabled = false;
         this.measurementRangeSetupUI.Down_Enabled = true;
         this.measurementRangeSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.measurementRangeSetupUI.Location = new System.Drawing.Point(0, 117);
         this.measurementRangeSetupUI.Name = "measurementRangeSetupUI";
         this.measurementRangeSetupUI.Size = new System.Drawing.Size(664, 288);
         this.measurementRangeSetupUI.TabIndex = 1;
         this.measurementRangeSetupUI.Title = "SMU Measurement Range";
         this.measurementRangeSetupUI.Up_Enabled = true;
         // 
         // button_Close
         // 
         this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
         this.button_Close.Location = new System.Drawing.Point(289, 414);
         this.button_Close.Name = "button_Close";
         this.button_Close.Size = new System.Drawing.Size(86, 24);
         this.button_Close.TabIndex = 101;
         this.button_Close.Text = "Close";
         this.button_Close.UseVisualStyleBackColor = true;
         // 
         // CvSweepRangeSetupForm
         // 
         this.AcceptButton = this.button_Close;
         this.CancelButton = this.button_Close;
         this.ClientSize = new System.Drawing.Size(664, 448);
         this.ControlBox = false;
         this.Controls.Add(this.button_Close);
         this.Controls.Add(this.measurementRangeSetupUI);
         this.Controls.Add(this.cmuRangeSetupEditPane);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "CvSweepRangeSetupForm";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Range Setup";
         this.ResumeLayout(false);

      }
      #endregion
   }
}
