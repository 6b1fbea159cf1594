/*
 * Hosts the SPGU control pane inside a test setup editor. The constructor builds a panel holding
 * one SpguControlUI. It then subscribes to edit-menu change requests from both that control and
 * TitlePaneUI, and relays each request to whoever subscribed to this editor's
 * EditMenuChangeRequest. SetAccountMenu pushes a user account state down to the same two children,
 * title pane first. ControlUI exposes the inner control through its interface so a controller can
 * wire to it.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Setup Editor UI for SPGU
	/// </summary>
	public class SpguControlSetupEditorUI : Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI, ISpguControlSetupEditorUI, ITestSetupEditorUI
	{
		private System.ComponentModel.Container components = null;
		EditMenuChangeRequestEventHandler onEditMenuChangeRequest = null;

		private System.Windows.Forms.Panel tabControlPanel;
		private Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlUI spguControlUI;

		/// <summary>
		/// constructor
		/// </summary>
		public SpguControlSetupEditorUI()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because spguControlUI is created there; this
			// subscription is what lets requests raised inside the pane reach this editor's own
			// subscribers.
			spguControlUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(spguControlUI_EditMenuChangeRequest);
			TitlePaneUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(TitlePaneUI_EditMenuChangeRequest);
		}

		/// <summary>
		/// CLean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.tabControlPanel = new System.Windows.Forms.Panel();
			this.spguControlUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlUI();
			this.tabControlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlPanel
			// 
			this.tabControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlPanel.Controls.Add(this.spguControlUI);
			this.tabControlPanel.Location = new System.Drawing.Point(0, 24);
			this.tabControlPanel.Name = "tabControlPanel";
			this.tabControlPanel.Size = new System.Drawing.Size(677, 536);
			this.tabControlPanel.TabIndex = 1;
			// 
			// spguControlUI
			// 
			this.spguControlUI.AutoScroll = true;
			this.spguControlUI.AutoScrollMinSize = new System.Drawing.Size(637, 180);
			this.spguControlUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spguControlUI.Location = new System.Drawing.Point(0, 0);
			this.spguControlUI.Name = "spguControlUI";
			this.spguControlUI.Size = new System.Drawing.Size(677, 536);
			this.spguControlUI.TabIndex = 1;
			// 
			// SpguControlSetupEditorUI
			// 
			this.AutoScroll = false;
			this.Controls.Add(this.tabControlPanel);
			this.Name = "SpguControlSetupEditorUI";
			this.Size = new System.Drawing.Size(677, 560);
			this.Controls.SetChildIndex(this.tabControlPanel, 0);
			this.tabControlPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ISpguControlSetupEditorUI member

		/// <summary>
		/// UI of SPGU Control UI
		/// </summary>
		public Agilent.B1500.Test.Operation.PrimitiveTest.ISpguControlUI ControlUI
		{
			get { return spguControlUI ; }
		}

		#endregion

		#region IEditMenu member
		
		/// <summary>
		/// Custom accessors store handlers in onEditMenuChangeRequest, which both private relay
		/// methods invoke; the field stays null until the first handler is added.
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { onEditMenuChangeRequest += value; }
			remove { onEditMenuChangeRequest -= value; }
		}
		
		public void SetAccountMenu(MenuStateList.UserAccountState userState)
		{
			TitlePaneUI.SetEditMenu(userState);
			spguControlUI.SetEditMenu(userState);
		}
		#endregion

		#region private
		private void spguControlUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			// The null check keeps a request from a child from throwing while nobody has
			// subscribed to this editor.
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(list, menu);
		}

		private void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(list, menu);
		}
		#endregion
		#region ITestSetupEditorUI member

		/// <summary>
		/// Explicit implementation that satisfies ITestSetupEditorUI with the inherited
		/// Control.ParentForm, which is null while the control is not placed on a form.
		/// </summary>
		System.Windows.Forms.Form ITestSetupEditorUI.ParentForm
		{
			get { return this.ParentForm; }
		}
		#endregion
	}
}
