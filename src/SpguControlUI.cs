/*
 * A composite control that lays out the SPGU channel definition pane above a bottom strip, which
 * holds the SPGU setup pane and the display setup pane. It exposes each child through its
 * interface for controllers to wire to. Edit-menu change requests raised by any of the three
 * children are relayed unchanged through this control's own EditMenuChangeRequest, and SetEditMenu
 * passes an account state down to all three. It also overrides scroll-into-view, so focusing a
 * ParamEditorCollection, or any control while AutoScrollControlIntoView is false, keeps the
 * current scroll position.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels ;
using Agilent.B1500.GuiModels.Composition ;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// UserControl corresponding to SpguControlSetupEditorUI
	/// </summary>
	public class SpguControlUI : System.Windows.Forms.UserControl, ISpguControlUI
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel_channnel;
		private Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlChannelDefinitionSetupUI spguControlChannelDefinitionSetupUI;
		private Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlSpguSetupUI spguControlSpguSetupUI;
		private Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlDisplaySetupUI spguControlDisplaySetupUI;
		private System.Windows.Forms.Panel panel_misc;

		EditMenuChangeRequestEventHandler onEditMenuChangeRequest = null;

		bool autoScrollControlIntoView ;

		/// <summary>
		/// Constructors
		/// </summary>
		public SpguControlUI()
		{
			InitializeComponent();
			spguControlChannelDefinitionSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(spguControlChannelDefinitionSetupUI_EditMenuChangeRequest);
			spguControlSpguSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(spguControlSpguSetupUI_EditMenuChangeRequest);
			spguControlDisplaySetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(spguControlDisplaySetupUI_EditMenuChangeRequest);
			// Scrolling focused controls into view is on by default; AutoScrollControlIntoView
			// lets a caller turn it off.
			autoScrollControlIntoView = true ;
		}
		#region ISpguControlUI member
		public ISpguControlChannelParamCollectionEditPane ChannelDefinitionSetupUI
		{
			get { return spguControlChannelDefinitionSetupUI ; }
		}
		
		public ISpguControlSpguSetupUI SpguSetupUI
		{
			get { return spguControlSpguSetupUI ; }
		}

		/// <summary>
		/// GUI for Control Function
		/// </summary>
		public ISpguControlDisplaySetupUI DisplaySetupUI
		{
			get { return spguControlDisplaySetupUI; }
		}

		#endregion

		#region IEditMenu member
		
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { onEditMenuChangeRequest += value; }
			remove { onEditMenuChangeRequest -= value; }
		}
		
		/// <summary>
		/// Goes in order: channel pane, SPGU setup pane, then display pane. The SPGU setup pane
		/// raises a request here only when one of its buttons has focus.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			spguControlChannelDefinitionSetupUI.SetEditMenu(userState);
			spguControlSpguSetupUI.SetEditMenu(userState);
			spguControlDisplaySetupUI.SetEditMenu(userState);
		}
		#endregion
		#region private
		private void spguControlDisplaySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			// The null check avoids an exception when no one has subscribed; list and menu pass
			// through untouched, so the receiver sees the originating child as the menu.
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(list, menu);
		}

		private void spguControlSpguSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(list, menu);
		}

		private void spguControlChannelDefinitionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if ( onEditMenuChangeRequest != null)
				onEditMenuChangeRequest(list, menu);
		}
		#endregion
		#region Auto-scroll control
		public bool AutoScrollControlIntoView
		{
			get 
			{
				return autoScrollControlIntoView; 
			}
			set
			{
				autoScrollControlIntoView = value;
			}
		}
		#endregion

		#region Auto-scroll control
		/// <summary>
		/// WinForms calls this to learn where to scroll when a child gets focus. Returning the
		/// negated current scroll values leaves the view where it is; for example, horizontal 0 and
		/// vertical 120 yield (0, -120), the position the view already has.
		/// </summary>
		protected override System.Drawing.Point ScrollToControl(Control activeControl)
		{
			// ParamEditorCollection children are checked first, whatever AutoScrollControlIntoView
			// says, so focusing one never moves the view.
			if( activeControl is ParamEditorCollection )
				return new Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);

			if ( this.AutoScrollControlIntoView )
				return base.ScrollToControl (activeControl);

			return new Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);
		}
		#endregion

		/// <summary>
		/// CLean up any resources being used.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_channnel = new System.Windows.Forms.Panel();
			this.spguControlChannelDefinitionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlChannelDefinitionSetupUI();
			this.panel_misc = new System.Windows.Forms.Panel();
			this.spguControlDisplaySetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlDisplaySetupUI();
			this.spguControlSpguSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguControlSpguSetupUI();
			this.panel_channnel.SuspendLayout();
			this.panel_misc.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_channnel
			// 
			this.panel_channnel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel_channnel.Controls.Add(this.spguControlChannelDefinitionSetupUI);
			this.panel_channnel.Location = new System.Drawing.Point(0, 0);
			this.panel_channnel.Name = "panel_channnel";
			this.panel_channnel.Size = new System.Drawing.Size(677, 457);
			this.panel_channnel.TabIndex = 2;
			// 
			// spguControlChannelDefinitionSetupUI
			// 
			this.spguControlChannelDefinitionSetupUI.Add_Enabled = true;
			this.spguControlChannelDefinitionSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spguControlChannelDefinitionSetupUI.Delete_Enabled = true;
			this.spguControlChannelDefinitionSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spguControlChannelDefinitionSetupUI.Down_Enabled = true;
			this.spguControlChannelDefinitionSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.spguControlChannelDefinitionSetupUI.Location = new System.Drawing.Point(0, 0);
			this.spguControlChannelDefinitionSetupUI.Name = "spguControlChannelDefinitionSetupUI";
			this.spguControlChannelDefinitionSetupUI.Size = new System.Drawing.Size(677, 457);
			this.spguControlChannelDefinitionSetupUI.TabIndex = 1;
			this.spguControlChannelDefinitionSetupUI.Up_Enabled = true;
			// 
			// panel_misc
			// 
			this.panel_misc.Controls.Add(this.spguControlDisplaySetupUI);
			this.panel_misc.Controls.Add(this.spguControlSpguSetupUI);
			this.panel_misc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel_misc.Location = new System.Drawing.Point(0, 456);
			this.panel_misc.Name = "panel_misc";
			this.panel_misc.Size = new System.Drawing.Size(677, 80);
			this.panel_misc.TabIndex = 3;
			// 
			// spguControlDisplaySetupUI
			// 
			this.spguControlDisplaySetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.spguControlDisplaySetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spguControlDisplaySetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.spguControlDisplaySetupUI.GraphEnabled = false;
			this.spguControlDisplaySetupUI.ListEnabled = false;
			this.spguControlDisplaySetupUI.Location = new System.Drawing.Point(224, 0);
			this.spguControlDisplaySetupUI.Name = "spguControlDisplaySetupUI";
			this.spguControlDisplaySetupUI.Size = new System.Drawing.Size(456, 80);
			this.spguControlDisplaySetupUI.TabIndex = 3;
			// 
			// spguControlSpguSetupUI
			// 
			this.spguControlSpguSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spguControlSpguSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.spguControlSpguSetupUI.Location = new System.Drawing.Point(0, 0);
			this.spguControlSpguSetupUI.Name = "spguControlSpguSetupUI";
			this.spguControlSpguSetupUI.Size = new System.Drawing.Size(224, 80);
			this.spguControlSpguSetupUI.TabIndex = 2;
			// 
			// SpguControlUI
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panel_misc);
			this.Controls.Add(this.panel_channnel);
			this.Name = "SpguControlUI";
			this.Size = new System.Drawing.Size(677, 536);
			this.panel_channnel.ResumeLayout(false);
			this.panel_misc.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
