/*
 * A fixed dialog that hosts one SpguOutputImpedanceSetupUI filling the area above a bottom strip
 * with a single Close button. That button is both the accept and cancel button and returns
 * DialogResult.Cancel, so Enter, Escape and a click all close the dialog the same way. The hosted
 * UI is exposed through OutputImpedanceSetupUI so the caller can wire it up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SPGUのパラメータ設定フォーム
    /// </summary>
    public class SpguOutputImpedanceSetupForm : AutoForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_Close;
        private SpguOutputImpedanceSetupUI spguOutputImpedanceSetupUI;

        public SpguOutputImpedanceSetupForm()
        {
            InitializeComponent();

            // Shared button styling is applied after the designer setup so it takes precedence
            // over the designer values.
            ButtonTraits btnTraits = new ButtonTraits();
            btnTraits.ApplyTo(button_Close);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public SpguOutputImpedanceSetupUI OutputImpedanceSetupUI
        {
            get { return spguOutputImpedanceSetupUI; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Close = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.spguOutputImpedanceSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguOutputImpedanceSetupUI();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_Close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 172);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 36);
            this.panel1.TabIndex = 0;
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.Location = new System.Drawing.Point(166, 6);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(86, 24);
            this.button_Close.TabIndex = 101;
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.spguOutputImpedanceSetupUI);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(418, 172);
            this.panel2.TabIndex = 1;
            // 
            // spguOutputImpedanceSetupUI
            // 
            this.spguOutputImpedanceSetupUI.Add_Enabled = true;
            this.spguOutputImpedanceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spguOutputImpedanceSetupUI.Delete_Enabled = true;
            this.spguOutputImpedanceSetupUI.Down_Enabled = true;
            this.spguOutputImpedanceSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.spguOutputImpedanceSetupUI.Location = new System.Drawing.Point(0, 0);
            this.spguOutputImpedanceSetupUI.Name = "spguOutputImpedanceSetupUI";
            this.spguOutputImpedanceSetupUI.Size = new System.Drawing.Size(416, 173);
            this.spguOutputImpedanceSetupUI.TabIndex = 0;
            this.spguOutputImpedanceSetupUI.Up_Enabled = true;
            // 
            // SpguOutputImpedanceSetupForm
            // 
            this.AcceptButton = this.button_Close;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(418, 208);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpguOutputImpedanceSetupForm";
            this.ShowInTaskbar = false;
            this.Text = "PGU Output Impedance Setup";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
