/*
 * Placeholder control shown when no setup editor exists for the selected test: a bordered panel
 * holding a prompt label and a picture, laid out from resources.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class PrimitiveTestSetupDefaultUI : UserControl
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label selectPromptLabel;
		private System.Windows.Forms.PictureBox fingerPicture;
		private System.Windows.Forms.Panel basePanel;

		public PrimitiveTestSetupDefaultUI()
		{
			InitializeComponent();
			// Copies the resource image and makes its white pixels transparent, so the parent's
			// background shows through.
			Bitmap transBitmap = new Bitmap(this.fingerPicture.Image);
			transBitmap.MakeTransparent(Color.White);
			this.fingerPicture.Image = transBitmap;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrimitiveTestSetupDefaultUI));
			this.selectPromptLabel = new System.Windows.Forms.Label();
			this.fingerPicture = new System.Windows.Forms.PictureBox();
			this.basePanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fingerPicture)).BeginInit();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// selectPromptLabel
			// 
			resources.ApplyResources(this.selectPromptLabel, "selectPromptLabel");
			this.selectPromptLabel.Name = "selectPromptLabel";
			// 
			// fingerPicture
			// 
			resources.ApplyResources(this.fingerPicture, "fingerPicture");
			this.fingerPicture.Name = "fingerPicture";
			this.fingerPicture.TabStop = false;
			// 
			// basePanel
			// 
			this.basePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.basePanel.Controls.Add(this.selectPromptLabel);
			this.basePanel.Controls.Add(this.fingerPicture);
			resources.ApplyResources(this.basePanel, "basePanel");
			this.basePanel.Name = "basePanel";
			// 
			// PrimitiveTestSetupDefaultUI
			// 
			this.Controls.Add(this.basePanel);
			resources.ApplyResources(this, "$this");
			this.Name = "PrimitiveTestSetupDefaultUI";
			((System.ComponentModel.ISupportInitialize)(this.fingerPicture)).EndInit();
			this.basePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
