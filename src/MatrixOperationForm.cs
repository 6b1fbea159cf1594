/*
 * Hosts the matrix operation UI docked to fill an 812x700 window and turns closing into hiding.
 * The Closing handler cancels every close and sets Visible to false, so the same instance can be
 * shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class MatrixOperationForm : Agilent.B1500.GuiModels.AutoForm {
		private System.ComponentModel.IContainer components;

		#region Views, Editors
		
		private MatrixOperationUI matrixOperationUI;
		public MatrixOperationForm() {
			InitializeComponent();

			// Through CancelButton, Escape clicks closeButton; both paths end in Close, which the
			// Closing handler turns into a hide.
			CancelButton = matrixOperationUI.closeButton;
			matrixOperationUI.closeButton.Click += new EventHandler(closeCallback);
		}

		#endregion
		
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			e.Cancel = true;
			Visible = false;
		}

		private void closeCallback(object sender, EventArgs e) {
			Close();
		}

		#region Properties

		public MatrixOperationUI OperationUI { get { return matrixOperationUI; } }

		#endregion

		public void SetOperability(bool operable) {
			if ( operable ) matrixOperationUI.ControlUI.Enabled = true;
			else matrixOperationUI.ControlUI.Enabled = false;
		}
		
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixOperationForm));
			this.matrixOperationUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MatrixOperationUI();
			this.SuspendLayout();
			// 
			// matrixOperationUI
			// 
			this.matrixOperationUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.matrixOperationUI.Location = new System.Drawing.Point(0, 0);
			this.matrixOperationUI.Name = "matrixOperationUI";
			this.matrixOperationUI.Size = new System.Drawing.Size(812, 700);
			this.matrixOperationUI.TabIndex = 0;
			// 
			// MatrixOperationForm
			// 
			this.ClientSize = new System.Drawing.Size(812, 700);
			this.Controls.Add(this.matrixOperationUI);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MatrixOperationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Switching Matrix Operation Panel";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
