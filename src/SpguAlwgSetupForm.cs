/*
 * Fixed-size dialog that hosts one ALWG setup panel above a Close button and hands out that panel
 * as ISpguAlwgSetupUI, so an editor can drive it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguAlwgSetupForm : AutoForm
	{
		private System.ComponentModel.IContainer components = null;

		private SpguAlwgSetupUI spguAlwgSetupUI;
		private System.Windows.Forms.Button close_button;

		public SpguAlwgSetupForm ()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Applied after InitializeComponent, since close_button exists only from then on.
			ButtonTraits traits = new ButtonTraits();
			traits.ApplyTo( close_button );
			
		}

		/// <summary>
		/// Enter and Escape also reach this button, because InitializeComponent makes it both
		/// AcceptButton and CancelButton.
		/// </summary>
		private void close_button_Click(object sender, System.EventArgs e)
		{
			Close();
			
		}

		/// <summary>
		/// Passed to SpguAlwgSetupEditor, which fills the panel; the form itself keeps no setup
		/// state.
		/// </summary>
		public ISpguAlwgSetupUI EditorUI
		{
			get { return spguAlwgSetupUI; }
		}

		
		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.spguAlwgSetupUI = new SpguAlwgSetupUI();
			this.close_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// spguAlwgSetupUI
			// 
			this.spguAlwgSetupUI.Location = new System.Drawing.Point(0, 0);
			this.spguAlwgSetupUI.Name = "spguAlwgSetupUI";
			this.spguAlwgSetupUI.Size = new System.Drawing.Size(530, 168);
			this.spguAlwgSetupUI.TabIndex = 1;
			// 
			// close_button
			// 
			this.close_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.close_button.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.close_button.Location = new System.Drawing.Point(224, 174);
			this.close_button.Name = "close_button";
			this.close_button.Size = new System.Drawing.Size(86, 24);
			this.close_button.TabIndex = 101;
			this.close_button.Text = "Close";
			this.close_button.Click += new System.EventHandler(this.close_button_Click);
			// 
			// SpguAlwgSetupForm
			// 
			this.AcceptButton = this.close_button;
			this.CancelButton = this.close_button;
			this.ClientSize = new System.Drawing.Size(534, 202);
			this.ControlBox = false;
			this.Controls.Add(this.close_button);
			this.Controls.Add(this.spguAlwgSetupUI);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpguAlwgSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SPGU ALWG Setup";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
