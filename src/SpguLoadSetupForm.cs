/*
 * A fixed-size modal dialog holding one SpguLoadSetupUI pane and a Close button. The pane is
 * exposed through LoadSetupUI so a controller can fill it. Close is both the accept and the cancel
 * button, so Enter and Esc each dismiss the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
		public class SpguLoadSetupForm : Agilent.B1500.GuiModels.AutoForm
		{
		    private System.ComponentModel.IContainer components;
            private SpguLoadSetupUI spguLoadSetupUI;
            private System.Windows.Forms.Button button_Close;

            public SpguLoadSetupForm()
            {
                InitializeComponent();

                ButtonTraits buttonTraits = new ButtonTraits();
                // The traits are applied after InitializeComponent so they act on the button it
                // created.
                buttonTraits.ApplyTo(this.button_Close);
            }

            private void button_Close_Click(object sender, EventArgs e)
            {
				this.Close();
            }

            public ISpguLoadParamCollectionEditPane LoadSetupUI
            {
                get
                {
                    // The pane is returned as its interface, so callers reach editors and Enabled
                    // without depending on the concrete control.
                    return this.spguLoadSetupUI;
                }
            }

            #region コンポーネント デザイナで生成されたコード

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.spguLoadSetupUI = new SpguLoadSetupUI();
                this.button_Close = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // spguLoadSetupUI
                // 	
                this.spguLoadSetupUI.Add_Enabled = true;
                this.spguLoadSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.spguLoadSetupUI.Delete_Enabled = true;
                this.spguLoadSetupUI.Down_Enabled = true;
                this.spguLoadSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
                this.spguLoadSetupUI.Location = new System.Drawing.Point(0, 0);
                this.spguLoadSetupUI.Name = "spguLoadSetupUI";
                this.spguLoadSetupUI.Size = new System.Drawing.Size(400, 200);
                this.spguLoadSetupUI.TabIndex = 0;
                this.spguLoadSetupUI.Up_Enabled = true;
                // 
                // button_Close
                // 
                this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
                this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.button_Close.Location = new System.Drawing.Point(158, 206);
                this.button_Close.Name = "button_Close";
                this.button_Close.Size = new System.Drawing.Size(86, 24);
                this.button_Close.TabIndex = 101;
                this.button_Close.Text = "Close";
                this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
                // 
                // SpguLoadSetupForm
                // 
                this.AcceptButton = this.button_Close;
                this.CancelButton = this.button_Close;
                this.ClientSize = new System.Drawing.Size(402, 234);
                this.ControlBox = false;
                this.Controls.Add(this.button_Close);
                this.Controls.Add(this.spguLoadSetupUI);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "SpguLoadSetupForm";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "Load Z Setup";
                this.ResumeLayout(false);
            }

            #endregion
        }
}
