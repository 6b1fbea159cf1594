/*
 * Builds the WinForms controls for a setup editor. The base user control docks a fill panel and
 * puts a 24-pixel title pane at its top. The blank editor UI adds its own sunken panel at y=24,
 * holding a fixed message. A nested tab page can suppress automatic scrolling to a focused
 * control.
 */
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	#region Editor UI
	public class TestSetupEditorUI : UserControl {
		#region Inner type declaration
		protected class ExtTabPage : TabPage{
			private bool autoScrollControlIntoView;
			/// <summary>
			/// Extended tab page control.
			/// </summary>
			/// <remarks>
			/// Introduced to let UI prevent AutoScroll initiated by validation error.
			/// </remarks>
			public ExtTabPage()
			{
				this.autoScrollControlIntoView = true;
			}


			public bool AutoScrollControlIntoView{
				get{
					return autoScrollControlIntoView;
				}
				set{
					autoScrollControlIntoView = value;
				}
			}


			/// <summary>
			/// Returning the negated current scroll values keeps the view where it is. For example,
			/// a vertical scroll of 120 gives (0,-120), so the view does not jump.
			/// </summary>
			protected override System.Drawing.Point ScrollToControl( Control activeControl )
			{
				// Do nothing if parameter editor was validation error. //
				if( activeControl is Agilent.B1500.GuiModels.Composition.ParamEditorCollection ){
					return new System.Drawing.Point( -this.HorizontalScroll.Value, -this.VerticalScroll.Value );
				}

				if( this.AutoScrollControlIntoView ){
					return base.ScrollToControl (activeControl);
				}
				else{
					return new System.Drawing.Point( -this.HorizontalScroll.Value, -this.VerticalScroll.Value );
				}
			}
		}
		#endregion

		#region Contained parts and member variables
		private System.ComponentModel.Container components=null;

		private System.Windows.Forms.Panel panel;
		private TestSetupTitlePanelUI testSetupTitlePanelUI;
		#endregion

		#region Constructor
		public TestSetupEditorUI()
		{
			this.InitializeComponent();
		}
		#endregion

		#region // ***** Public ***** //
		/// <summary>
		/// BlankSetupEditor takes the name and title coordinators and the pane events from here.
		/// </summary>
		public ITestSetupTitlePaneUI TitlePaneUI{
			get{
				return this.testSetupTitlePanelUI;
			}
		}


		protected override void Dispose( bool disposing )
		{
			if(disposing && components!=null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		#region // ***** Component designer generated code ******
		private void InitializeComponent()
		{
			this.panel = new System.Windows.Forms.Panel();
			this.testSetupTitlePanelUI = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupTitlePanelUI();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.testSetupTitlePanelUI);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(677, 566);
			this.panel.TabIndex = 0;
			// 
			// testSetupTitlePanelUI
			// 
			this.testSetupTitlePanelUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.testSetupTitlePanelUI.Location = new System.Drawing.Point(0, 0);
			this.testSetupTitlePanelUI.Name = "testSetupTitlePanelUI";
			this.testSetupTitlePanelUI.Size = new System.Drawing.Size(677, 24);
			this.testSetupTitlePanelUI.TabIndex = 0;
			// 
			// TestSetupEditorUI
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panel);
			this.Name = "TestSetupEditorUI";
			this.Size = new System.Drawing.Size(677, 566);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}


	public partial class BlankSetupEditorUI : TestSetupEditorUI, IBlankSetupEditorUI
	{
		public BlankSetupEditorUI()
		{
			// Runs after the base constructor has built the panel and title pane.
			this.InitializeComponent();
		}


		#region // ***** IBlankSetupEditorUI *****
		/// <summary>
		/// Returns null when the control is not hosted in a form.
		/// </summary>
		Form ITestSetupEditorUI.ParentForm{
			get{
				return this.ParentForm;
			}
		}
		#endregion
	}
	#endregion
}
