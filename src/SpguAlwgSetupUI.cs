/*
 * User control that lays out the run control pane, the ALWG source pane and the option buttons.
 * Each is exposed through its interface, so SpguAlwgSetupEditor can drive them without knowing the
 * concrete controls.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// SpguAlwgSetupUI 
	/// </summary>
	public class SpguAlwgSetupUI : System.Windows.Forms.UserControl, ISpguAlwgSetupUI
	{
		private System.ComponentModel.Container components = null;
		private SpguRunControlSetupUI spguRunControlSetupUI;
		private SpguOptionButtonsUI spguOptionButtonsUI;
		private SpguAlwgSourceSetupUI spguAlwgSourceSetupUI;

		public SpguAlwgSetupUI()
		{
			// This call is required by thze Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Each property returns the designer-created child, so its value is fixed once the
		/// constructor finishes.
		/// </summary>
		public ISpguRunControlSetupUI RunControlSetupUI
		{
			get { return spguRunControlSetupUI; }
		}
		public ISpguAlwgSourceSetupUI AlwgSourceSetupUI
		{
			get { return spguAlwgSourceSetupUI; }
		}
		public ISpguOptionButtonsUI OptionButtonsUI
		{
			get { return spguOptionButtonsUI; }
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.spguRunControlSetupUI = new SpguRunControlSetupUI();
			this.spguOptionButtonsUI = new SpguOptionButtonsUI();
			this.spguAlwgSourceSetupUI = new SpguAlwgSourceSetupUI();
			this.SuspendLayout();
			// 
			// spguRunControlSetupUI
			// 
			this.spguRunControlSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spguRunControlSetupUI.BurstEnabled = true;
			this.spguRunControlSetupUI.BurstSelected = false;
			this.spguRunControlSetupUI.BursutFieldEnabled = true;
			this.spguRunControlSetupUI.ContinuousEnabled = true;
			this.spguRunControlSetupUI.ContinuousSelected = false;
			this.spguRunControlSetupUI.DurationEnabled = true;
			this.spguRunControlSetupUI.DurationFieldEnabled = true;
			this.spguRunControlSetupUI.DurationSelected = false;
			this.spguRunControlSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.spguRunControlSetupUI.Location = new System.Drawing.Point(0, 0);
			this.spguRunControlSetupUI.Name = "spguRunControlSetupUI";
			this.spguRunControlSetupUI.Size = new System.Drawing.Size(400, 88);
			this.spguRunControlSetupUI.TabIndex = 1;
			// 
			// spguOptionButtonsUI
			// 
			this.spguOptionButtonsUI.LoadEnabled = true;
			this.spguOptionButtonsUI.Location = new System.Drawing.Point(400, 0);
			this.spguOptionButtonsUI.Name = "spguOptionButtonsUI";
			this.spguOptionButtonsUI.OutputImpedanceVisible = false;
			this.spguOptionButtonsUI.PulseSwitchEnabled = true;
			this.spguOptionButtonsUI.Size = new System.Drawing.Size(130, 115);
			this.spguOptionButtonsUI.TabIndex = 3;
			// 
			// spguAlwgSourceSetupUI
			// 
			this.spguAlwgSourceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spguAlwgSourceSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.spguAlwgSourceSetupUI.Location = new System.Drawing.Point(0, 88);
			this.spguAlwgSourceSetupUI.Name = "spguAlwgSourceSetupUI";
			this.spguAlwgSourceSetupUI.Size = new System.Drawing.Size(400, 80);
			this.spguAlwgSourceSetupUI.TabIndex = 2;
			// 
			// SpguAlwgSetupUI
			// 
			this.Controls.Add(this.spguAlwgSourceSetupUI);
			this.Controls.Add(this.spguOptionButtonsUI);
			this.Controls.Add(this.spguRunControlSetupUI);
			this.Name = "SpguAlwgSetupUI";
			this.Size = new System.Drawing.Size(536, 168);
			this.ResumeLayout(false);

		}
		#endregion
		

		/// <summary>
		/// Explicit interface members forward to the control's own Enabled and Visible. Hiding or
		/// disabling this control therefore also affects all its child panes, as Windows Forms
		/// applies both to children.
		/// </summary>
		bool ISpguAlwgSetupUI.Enabled
		{
			get { return this.Enabled; }
			set { this.Enabled = value; }
		}
		bool ISpguAlwgSetupUI.Visible
		{
			get { return this.Visible; }
			set { this.Visible = value; }
		}
	}
}
