/*
 * A modal dialog that hosts the pulse setup control above a bottom strip holding a single Close
 * button. The hosted control fills the rest of the window and is exposed through EditorUI, so an
 * editor can bind to it before the dialog is shown. Close is both the accept and the cancel
 * button, so Enter and Escape also dismiss the dialog with a Cancel result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Pulse Setup View
    /// </summary>
    public class SpguPulseSetupForm : AutoForm
    {
        private System.Windows.Forms.Button close_button;
        private System.Windows.Forms.Panel close_panel;
        private System.Windows.Forms.Panel setup_panel;
        private SpguPulseSetupUI spguSetupUI;

        private System.ComponentModel.IContainer components = null;

        public SpguPulseSetupForm()
        {
            // The traits are applied after InitializeComponent because close_button exists only
            // once the designer code has run.
            InitializeComponent();
            (new ButtonTraits()).ApplyTo(close_button);
        }

        private void SpguPulseSetupForm_Load(object sender, System.EventArgs e)
        {
        }

        private void close_button_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult already ends a modal ShowDialog; Close also ends the form
            // when it was shown modelessly.
            Close();
        }

        #region IAlwgPulseSetupForm Members

        /// <summary>
        /// Returns the designer-created control, which is available from construction on, before
        /// Load or ShowDialog.
        /// </summary>
        public ISpguPulseSetupUI EditorUI
        {
            get { return spguSetupUI; }
        }

        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.close_panel = new System.Windows.Forms.Panel();
            this.close_button = new System.Windows.Forms.Button();
            this.setup_panel = new System.Windows.Forms.Panel();
            this.spguSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguPulseSetupUI();
            this.close_panel.SuspendLayout();
            this.setup_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // close_panel
            // 
            this.close_panel.Controls.Add(this.close_button);
            this.close_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.close_panel.Location = new System.Drawing.Point(0, 564);
            this.close_panel.Name = "close_panel";
            this.close_panel.Size = new System.Drawing.Size(904, 48);
            this.close_panel.TabIndex = 2;
            // 
            // close_button
            // 
            this.close_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close_button.Font = new System.Drawing.Font("Tahoma", 9F);
            this.close_button.Location = new System.Drawing.Point(399, 12);
            this.close_button.Name = "close_button";
            this.close_button.Size = new System.Drawing.Size(86, 24);
            this.close_button.TabIndex = 101;
            this.close_button.Text = "Close";
            this.close_button.Click += new System.EventHandler(this.close_button_Click);
            // 
            // setup_panel
            // 
            this.setup_panel.Controls.Add(this.spguSetupUI);
            this.setup_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setup_panel.Location = new System.Drawing.Point(0, 0);
            this.setup_panel.Name = "setup_panel";
            this.setup_panel.Size = new System.Drawing.Size(904, 564);
            this.setup_panel.TabIndex = 1;
            // 
            // spguSetupUI
            // 
            this.spguSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spguSetupUI.Location = new System.Drawing.Point(0, 0);
            this.spguSetupUI.Name = "spguSetupUI";
            this.spguSetupUI.Size = new System.Drawing.Size(904, 564);
            this.spguSetupUI.TabIndex = 1;
            // 
            // SpguPulseSetupForm
            // 
            this.AcceptButton = this.close_button;
            this.CancelButton = this.close_button;
            this.ClientSize = new System.Drawing.Size(904, 612);
            this.ControlBox = false;
            this.Controls.Add(this.setup_panel);
            this.Controls.Add(this.close_panel);
            this.MaximumSize = new System.Drawing.Size(920, 20000);
            this.MinimizeBox = false;
            this.Name = "SpguPulseSetupForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SPGU Pulse Setup";
            this.Load += new System.EventHandler(this.SpguPulseSetupForm_Load);
            this.close_panel.ResumeLayout(false);
            this.setup_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
