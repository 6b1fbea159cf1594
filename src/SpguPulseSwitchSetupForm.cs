/*
 * Hosts the pulse switch parameter pane in a fixed dialog with one Close button; that button is
 * both the accept and the cancel button, so Enter, Escape or a click all close the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguPulseSwitchSetupForm : AutoForm
    {
		private SpguPulseSwitchSetupUI spguPulseSwitchSetupUI;
		private Button button_Close;
        private System.ComponentModel.IContainer components = null;
		
		public SpguPulseSwitchSetupForm()
		{
			InitializeComponent();

			ButtonTraits buttonTraits = new ButtonTraits();
			buttonTraits.ApplyTo(button_Close);
		}

		private void button_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Returns the pane as its edit-pane interface, so a controller can bind to it without
		/// depending on the concrete control.
		/// </summary>
		public ISpguPulseSwitchParamCollectionEditPane PulseSwitchSetupUI
		{
			get {return spguPulseSwitchSetupUI;}
		}

		private void InitializeComponent()
		{
			this.spguPulseSwitchSetupUI = new SpguPulseSwitchSetupUI();
			this.button_Close = new Button();
			this.SuspendLayout();
			// 
			// spguPulseSwitchSetupUI
			// 
			((GuiModels.Composition.ParamCollectionEditPane)(this.spguPulseSwitchSetupUI)).Add_Enabled = false;
			((GuiModels.Composition.ParamEditPane)(this.spguPulseSwitchSetupUI)).BorderStyle = BorderStyle.Fixed3D;
			((GuiModels.Composition.ParamCollectionEditPane)(this.spguPulseSwitchSetupUI)).Delete_Enabled = false;
			((GuiModels.Composition.ParamCollectionEditPane)(this.spguPulseSwitchSetupUI)).Down_Enabled = false;
			this.spguPulseSwitchSetupUI.Font = new Font("MS UI Gothic", 9F);
			this.spguPulseSwitchSetupUI.Location = new Point(0, 0);
			this.spguPulseSwitchSetupUI.Name = "spguPulseSwitchSetupUI";
			this.spguPulseSwitchSetupUI.Size = new Size(776, 200);
			this.spguPulseSwitchSetupUI.TabIndex = 1;
			((GuiModels.Composition.ParamCollectionEditPane)(this.spguPulseSwitchSetupUI)).Up_Enabled = false;
			// 
			// button_Close
			// 
			this.button_Close.DialogResult = DialogResult.Cancel;
			this.button_Close.Font = new Font("Tahoma", 9F);
			this.button_Close.ImeMode = ImeMode.NoControl;
			this.button_Close.Location = new Point(351, 206);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new Size(86, 24);
			this.button_Close.TabIndex = 101;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// SpguPulseSwitchSetupForm
			// 
			this.AcceptButton = this.button_Close;
			this.CancelButton = this.button_Close;
			this.ClientSize = new Size(778, 237);
			this.ControlBox = false;
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.spguPulseSwitchSetupUI);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpguPulseSwitchSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Pulse Switch Setup";
			this.ResumeLayout(false);
		}
	}
}
