/*
 * A label field that keeps its string in the inner label's Tag instead of its Text and leaves
 * drawing to PaintLabel subscribers. ClickLabel reports clicks with this control as sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class MatrixOperationLabel : Agilent.B1500.GuiModels.LabelStringField {
		public event PaintEventHandler PaintLabel;
		public event EventHandler ClickLabel;

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		#endregion
		
		public MatrixOperationLabel() {
			InitializeComponent();
			coordinator = new Agilent.B1500.GuiModels.StringLabelFieldCoordinator(this);
			
			label.Paint += new PaintEventHandler(label_Paint);
			label.Click += new EventHandler(label_Click);
		}

		public Font Font { get { return label.Font; } set { label.Font = value; } }
		
		public override string Text { get { return (string) label.Tag; } }
		/// <summary>
		/// Refresh after storing repaints the inner label, so PaintLabel handlers draw the new
		/// value.
		/// </summary>
		protected override void SetText(string text) {
			label.Tag = text;
			Refresh();
		}

		/// <summary>
		/// Paint passes the inner label as sender, whereas Click passes this control.
		/// </summary>
		private void label_Paint(object sender, PaintEventArgs e) { if ( PaintLabel != null ) PaintLabel(sender, e); }
		private void label_Click(object sender, EventArgs e) { if ( ClickLabel != null ) ClickLabel(this, e); }
		
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// MatrixOperationLabel
			// 
			this.Name = "MatrixOperationLabel";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
