/*
 * WinForms pane holding a labelled numeric entry field for the pulse period; it exposes that
 * field's coordinator and the pane's enabled state through ISpguPulsePeriodSetupUI, so an editor
 * can bind the field without reaching the controls.
 */
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguPulsePeriodSetupUI : TitledParamEditPane, ISpguPulsePeriodSetupUI {

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_Period;
		private Agilent.B1500.GuiModels.TextBoxNumericField textBoxNumericField_Period;


		public INumericTextFieldCoordinator PeriodCoordinator {
			get {
				return textBoxNumericField_Period.Coordinator;
			}
		}


		public SpguPulsePeriodSetupUI() {
			InitializeComponent();

			// Label styling runs after InitializeComponent because the label control only exists
			// from that point.
			FieldLabelTraits trt = new FieldLabelTraits();
			trt.ApplyTo(label_Period);
		}


		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			this.label_Period = new System.Windows.Forms.Label();
			this.textBoxNumericField_Period = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(416, 22);
			this.label_Caption.Text = "Global Settings";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.basepanel.Controls.Add(this.textBoxNumericField_Period);
			this.basepanel.Controls.Add(this.label_Period);
			this.basepanel.Size = new System.Drawing.Size(416, 40);
			// 
			// label_Period
			// 
			this.label_Period.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Period.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Period.Location = new System.Drawing.Point(22, 8);
			this.label_Period.Name = "label_Period";
			this.label_Period.Size = new System.Drawing.Size(72, 24);
			this.label_Period.TabIndex = 0;
			this.label_Period.Text = "Period :";
			this.label_Period.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNumericField_Period
			// 
			this.textBoxNumericField_Period.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxNumericField_Period.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBoxNumericField_Period.Location = new System.Drawing.Point(100, 8);
			this.textBoxNumericField_Period.Name = "textBoxNumericField_Period";
			this.textBoxNumericField_Period.ReadOnly = false;
			this.textBoxNumericField_Period.Size = new System.Drawing.Size(120, 24);
			this.textBoxNumericField_Period.TabIndex = 1;
			this.textBoxNumericField_Period.ToggledNumericKeyPadButton = false;
			// 
			// SpguPulsePeriodSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "SpguPulsePeriodSetupUI";
			this.Size = new System.Drawing.Size(416, 64);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region ISpguPulsePeriodSetupUI メンバ

		/// <summary>
		/// The explicit interface member simply forwards to the control's own Enabled, so disabling
		/// through the interface greys the whole pane.
		/// </summary>
		bool ISpguPulsePeriodSetupUI.Enabled {
			get {
				return base.Enabled;
			}
			set {
				base.Enabled = value;
			}
		}

		#endregion
	}
}
