/*
 * Fixed-size modal dialog holding one CmuRangeSetupEditPane and a Close button. The pane is
 * exposed through its interface so a controller can bind to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Summary description for CmuRangeSetupForm.
	/// </summary>
	public class CmuRangeSetupForm : AutoForm {
		private System.Windows.Forms.Button button_Close;
		private System.ComponentModel.IContainer components = null;
		private CmuRangeSetupEditPane cmuRangeSetupEditPane;

		public CmuRangeSetupForm() {
			InitializeComponent();
		}

		/// <summary>
		/// Hides instead of closing, so the same form and its bound pane can be shown again. Close
		/// is also the accept and cancel button with a Cancel result, so Enter or Esc end
		/// ShowDialog too.
		/// </summary>
		private void button_Close_Click(object sender, System.EventArgs e) {
			Hide();
		}

		public ICmuRangeSetupEditPane CmuRangeSetupEditPane {
			get {
				return cmuRangeSetupEditPane;
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.cmuRangeSetupEditPane = new CmuRangeSetupEditPane();
			this.button_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmuRangeSetupEditPane
			// 
			this.cmuRangeSetupEditPane.Add_Enabled = false;
			this.cmuRangeSetupEditPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cmuRangeSetupEditPane.Delete_Enabled = false;
			this.cmuRangeSetupEditPane.Down_Enabled = false;
			this.cmuRangeSetupEditPane.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.cmuRangeSetupEditPane.Location = new System.Drawing.Point(0, 0);
			this.cmuRangeSetupEditPane.Name = "cmuRangeSetupEditPane";
			this.cmuRangeSetupEditPane.Size = new System.Drawing.Size(394, 96);
			this.cmuRangeSetupEditPane.TabIndex = 0;
			this.cmuRangeSetupEditPane.Title = "Measurement Range";
			this.cmuRangeSetupEditPane.Up_Enabled = false;
			// 
			// button_Close
			// 
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
			this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Close.Location = new System.Drawing.Point(154, 112);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(86, 24);
			this.button_Close.TabIndex = 1;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// CmuRangeSetupForm
			// 
			this.AcceptButton = this.button_Close;
			this.CancelButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(394, 152);
			this.ControlBox = false;
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.cmuRangeSetupEditPane);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CmuRangeSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CMU Range Setup";
			this.ResumeLayout(false);
		}
	}
}
