/*
 * Stacks a user function editor above an analysis function editor inside a panel that fills the
 * control. Each editor is exposed through IFunctionSetupBaseUI, edit menu state is forwarded to
 * both, and a resize splits the usable height between them.
 */
using System;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class FunctionSetupUI : UserControl, IFunctionSetupUI
	{
		private System.ComponentModel.Container components = null;
		private Panel panel;
		private AnalysisFunctionSetupUI analysisFunctionSetupUI;
		private UserFunctionSetupUI userFunctionSetupUI;

		public FunctionSetupUI()
		{
			InitializeComponent();
		}

		public IFunctionSetupBaseUI UserSetupUI
		{
			get { return userFunctionSetupUI; }
		}

		public IFunctionSetupBaseUI AnalysisSetupUI
		{
			get { return analysisFunctionSetupUI; }
		}

		public void SetEditMenu(GuiModels.MenuStateList.UserAccountState userState)
		{
			userFunctionSetupUI.SetEditMenu(userState);
			analysisFunctionSetupUI.SetEditMenu(userState);
		}
		
		protected override void OnResize(EventArgs e)
		{
			// RealHeight is the height minus 28, and 20 more are kept free below the editors. At
			// the designer height of 511, RealHeight is 483 and 463 is left for the editors: the
			// user editor gets 231, the analysis editor starts at 231 and gets 463 - 231 = 232.
			RealHeight = Height-28;
			int func_window_height= RealHeight-20;

			userFunctionSetupUI.Height= func_window_height/2;
			analysisFunctionSetupUI.Top = userFunctionSetupUI.Bottom;
			analysisFunctionSetupUI.Height= func_window_height-analysisFunctionSetupUI.Top;

			panel.Height = RealHeight;

			base.OnResize (e);
		}

		public int RealHeight { get;set; } = 0;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panel = new System.Windows.Forms.Panel();
			this.analysisFunctionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.AnalysisFunctionSetupUI();
			this.userFunctionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.UserFunctionSetupUI();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.BackColor = System.Drawing.SystemColors.Control;
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel.Controls.Add(this.analysisFunctionSetupUI);
			this.panel.Controls.Add(this.userFunctionSetupUI);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(665, 511);
			this.panel.TabIndex = 0;
			// 
			// analysisFunctionSetupUI
			// 
			this.analysisFunctionSetupUI.Add_Enabled = true;
			this.analysisFunctionSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.analysisFunctionSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.analysisFunctionSetupUI.Delete_Enabled = true;
			this.analysisFunctionSetupUI.Down_Enabled = true;
			this.analysisFunctionSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.analysisFunctionSetupUI.Location = new System.Drawing.Point(0, 255);
			this.analysisFunctionSetupUI.Name = "analysisFunctionSetupUI";
			this.analysisFunctionSetupUI.Size = new System.Drawing.Size(661, 255);
			this.analysisFunctionSetupUI.TabIndex = 1;
			this.analysisFunctionSetupUI.Up_Enabled = true;
			// 
			// userFunctionSetupUI
			// 
			this.userFunctionSetupUI.Add_Enabled = true;
			this.userFunctionSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.userFunctionSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.userFunctionSetupUI.Delete_Enabled = true;
			this.userFunctionSetupUI.Down_Enabled = true;
			this.userFunctionSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.userFunctionSetupUI.Location = new System.Drawing.Point(0, 0);
			this.userFunctionSetupUI.Name = "userFunctionSetupUI";
			this.userFunctionSetupUI.Size = new System.Drawing.Size(661, 255);
			this.userFunctionSetupUI.TabIndex = 0;
			this.userFunctionSetupUI.Up_Enabled = true;
			// 
			// FunctionSetupUI
			// 
			this.Controls.Add(this.panel);
			this.Name = "FunctionSetupUI";
			this.Size = new System.Drawing.Size(665, 511);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
#endregion
	
		/// <summary>
		/// The interface's Visible maps straight onto Control.Visible, so hiding it hides both
		/// editors at once.
		/// </summary>
		bool IFunctionSetupUI.Visible
		{
			get { return Visible; }
			set { Visible= value; }	
		}
	}
}
