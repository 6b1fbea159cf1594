/*
 * Caption-only specialization of the function parameter pane, changing only the caption colour and
 * text "Analysis Function".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// GUI control class for analysis function.
	/// </summary>
	public class AnalysisFunctionSetupUI : FunctionSetupBaseUI
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// Constructor.
		/// </summary>
		public AnalysisFunctionSetupUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Adjusts only the inherited caption label; the editor list and buttons come from the base
		/// pane's own initialization.
		/// </summary>
		private void InitializeComponent()
		{
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
			this.label_Caption.Text = "Analysis Function";
			// 
			// AnalysisFunctionSetupUI
			// 
			this.Name = "AnalysisFunctionSetupUI";
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
