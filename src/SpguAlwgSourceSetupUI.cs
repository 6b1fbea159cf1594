/*
 * Titled pane holding a label and one ALWG data text field; only the field's coordinator is
 * exposed, through AlwgDataCoordinator.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// SpguAlwgSourceSetupUI 
	/// </summary>
	public class SpguAlwgSourceSetupUI : TitledParamEditPane, ISpguAlwgSourceSetupUI
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label alwg_Label;
		private TextBoxAlwgDataField textBoxAlwgDataField;
		
		public SpguAlwgSourceSetupUI()
		{
			// This call is required by thze Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// SpguAlwgSourceSetupEditor sets Proxy, Itemizer and Messenger on this coordinator, not on
		/// the text field itself.
		/// </summary>
		public IAlwgDataFieldCoordinator AlwgDataCoordinator
		{
			get { return textBoxAlwgDataField.Coordinator; }
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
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
			AlwgDataProxy alwgDataProxy = new AlwgDataProxy();
			this.textBoxAlwgDataField = new TextBoxAlwgDataField();
			this.alwg_Label = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(320, 22);
			this.label_Caption.Text = "ALWG Setting";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.alwg_Label);
			this.basepanel.Controls.Add(this.textBoxAlwgDataField);
			this.basepanel.Size = new System.Drawing.Size(320, 58);
			// 
			// textBoxAlwgDataField
			// 
			this.textBoxAlwgDataField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxAlwgDataField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBoxAlwgDataField.Location = new System.Drawing.Point(150, 16);
			this.textBoxAlwgDataField.Name = "textBoxAlwgDataField";
			this.textBoxAlwgDataField.Proxy = alwgDataProxy;
			this.textBoxAlwgDataField.ReadOnly = false;
			this.textBoxAlwgDataField.Size = new System.Drawing.Size(120, 24);
			this.textBoxAlwgDataField.TabIndex = 0;
			// 
			// alwg_Label
			// 
			this.alwg_Label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.alwg_Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.alwg_Label.Location = new System.Drawing.Point(27, 16);
			this.alwg_Label.Name = "alwg_Label";
			this.alwg_Label.Size = new System.Drawing.Size(117, 24);
			this.alwg_Label.TabIndex = 1;
			this.alwg_Label.Text = "ALWG Source :";
			this.alwg_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpguAlwgSourceSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "SpguAlwgSourceSetupUI";
			this.Size = new System.Drawing.Size(320, 80);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Explicit interface member forwarding to the control's own Enabled, which
		/// SpguAlwgSetupEditor switches on lock and by channel count.
		/// </summary>
		bool ISpguAlwgSourceSetupUI.Enabled
		{
			get { return this.Enabled; }
			set { this.Enabled = value; }
		}

	}
}
