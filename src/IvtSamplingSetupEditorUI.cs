/*
 * Hosts the five setup pages of a sampling test (channel, measurement, function, auto analysis,
 * display) in a tab control and turns their activity into events for a caller. Tab switches map to
 * one selected event per page, and the Apply button raises its own event. Edit-menu change
 * requests from each child editor and the title pane are funnelled through changeMenu into a
 * single EditMenuChangeRequest. Leaving a page is vetoed when the CheckPage handler returns false,
 * and SetAccountMenu pushes a user account state down to the title pane and every child editor.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public partial class IvtSamplingSetupEditorUI : TestSetupEditorUI,
		IIvtSamplingSetupEditorUI
	{
		#region Constructor

		public IvtSamplingSetupEditorUI(IPrimitiveTestSetupEditorConfiguration configuration)
		{
			// The configuration is checked before InitializeComponent, so a null argument fails
			// before any control is created; it is then handed only to the channel and measurement
			// editors.
			Throw.ForNull(configuration);
			InitializeComponent();

			ivtSamplingChannelSetupUI.Configure(configuration);
			ivtSamplingMeasurementSetupUI.Configure(configuration);

			// Each delegate starts as the no-op Fallback, so it can be raised without a null
			// check; the public remove accessors only take out handlers that were added, so
			// Fallback stays and the field never becomes null.
			onChannelSelected = Fallback;
			onMeasureSelected = Fallback;
			onFuncSelected = Fallback;
			onAnalysisSelected = Fallback;
			onDispSelected = Fallback;
			onApplyFunctionButtonClicked = Fallback;

			// Every child edit-menu request, including those two levels down in the channel and
			// function editors, is routed to changeMenu, so subscribers see one event whichever
			// page asked.
			ivtSamplingChannelSetupUI.ChannelDefinitionSetupUI.EditMenuChangeRequest
				+= ChannelDefinitionSetupUI_EditMenuChangeRequest;
			ivtSamplingChannelSetupUI.MiscellaneousVarSetupUI.EditMenuChangeRequest
				+= MiscellaneousVarSetupUI_EditMenuChangeRequest;

			ivtSamplingMeasurementSetupUI.EditMenuChangeRequest
				+= ivtSamplingMeasurementSetupUI_EditMenuChangeRequest;

			functionSetupUI.UserSetupUI.EditMenuChangeRequest
				+= UserSetupUI_EditMenuChangeRequest;
			functionSetupUI.AnalysisSetupUI.EditMenuChangeRequest
				+= AnalysisSetupUI_EditMenuChangeRequest;

			displaySetupUI.EditMenuChangeRequest += displaySetupUI_EditMenuChangeRequest;
			autoAnalysisSetupUI.EditMenuChangeRequest
				+= autoAnalysisSetupUI_EditMenuChangeRequest;

			this.TitlePaneUI.EditMenuChangeRequest +=
				new EditMenuChangeRequestEventHandler(TitlePaneUI_EditMenuChangeRequest);
			// A false result from CheckPage cancels the switch and keeps the current page.
			// CheckPage is invoked without a null check, so a handler must be attached before the
			// user can change tabs; with several handlers, only the last one's result counts.
			tabControl.Deselecting += (sender, e) => e.Cancel = !CheckPage();
		}

		#endregion

		#region Event

		private System.EventHandler onChannelSelected;
		private System.EventHandler onMeasureSelected;
		private System.EventHandler onFuncSelected;
		private System.EventHandler onAnalysisSelected;
		private System.EventHandler onDispSelected;
		private System.EventHandler onApplyFunctionButtonClicked;

		/// <summary>
		/// Unlike the selected delegates, this one has no Fallback, which is why changeMenu tests
		/// it for null.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		public event System.EventHandler ChannelSetupSelected
		{
			add { onChannelSelected += value; }
			remove { onChannelSelected -= value; }
		}

		public event System.EventHandler MeasurementSetupSelected
		{
			add { onMeasureSelected += value; }
			remove { onMeasureSelected -= value; }
		}

		public event System.EventHandler FunctionSetupSelected
		{
			add { onFuncSelected += value; }
			remove { onFuncSelected -= value; }
		}

		public event System.EventHandler AnalysisSetupSelected
		{
			add { onAnalysisSelected += value; }
			remove { onAnalysisSelected -= value; }
		}

		public event System.EventHandler DisplaySetupSelected
		{
			add { onDispSelected += value; }
			remove { onDispSelected -= value; }
		}
		public event System.EventHandler ApplyFunctionButtonClicked
		{
			add { onApplyFunctionButtonClicked += value; }
			remove { onApplyFunctionButtonClicked -= value; }
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { editMenuChangeRequest += value; }
			remove { editMenuChangeRequest -= value; }
		}

		public event Func<bool> CheckPage;

		#endregion

		#region Property
		/// <summary>
		/// Passes straight through to the Apply button, letting a controller gate
		/// ApplyFunctionButtonClicked from outside.
		/// </summary>
		public bool ApplyFunctionButtonEnabled
		{
			get { return applyFunctionButton.Enabled; }
			set { applyFunctionButton.Enabled = value; }
		}

		public IIvtSamplingChannelSetupUI ChannelSetupUI
		{
			get { return ivtSamplingChannelSetupUI; }
		}

		public IIvtSamplingMeasurementSetupUI MeasurementSetupUI
		{
			get { return ivtSamplingMeasurementSetupUI; }
		}

		public IFunctionSetupUI FunctionSetupUI
		{
			get { return functionSetupUI; }
		}

		public AutoAnalysisSetupUI AnalysisSetupUI
		{
			get { return autoAnalysisSetupUI; }
		}

		public IDisplaySetupUI DisplaySetupUI
		{
			get { return displaySetupUI; }
		}

		public TabPage ChannelPage
		{
			get { return channelSetupTabPage; }
		}

		public TabPage MeasurementPage
		{
			get { return measureSetupTabPage; }
		}

		public TabPage FunctionPage
		{
			get { return functionSetupTabPage; }
		}

		public TabPage AnalysisPage
		{
			get { return autoAnalysisSetupTabPage; }
		}

		public TabPage DisplayPage
		{
			get { return displaySetupTabPage; }
		}
		#endregion

		#region Method

		/// <summary>
		/// Setting SelectedTab raises SelectedIndexChanged when the page actually changes, which
		/// fires the matching selected event.
		/// </summary>
		public void SelectTabPage(TabPage tabpage)
		{
			tabControl.SelectedTab = tabpage;
		}

		/// <summary>
		/// Sends one account state to the title pane and all five child editors so their edit menus
		/// agree.
		/// </summary>
		public void SetAccountMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
		{
			TitlePaneUI.SetEditMenu(userState);
			ivtSamplingChannelSetupUI.SetEditMenu(userState);
			ivtSamplingMeasurementSetupUI.SetEditMenu(userState);
			functionSetupUI.SetEditMenu(userState);
			autoAnalysisSetupUI.SetEditMenu(userState);
			displaySetupUI.SetEditMenu(userState);
		}

		#endregion

		#region Protected Method

		/// <summary>
		/// Styling traits for the tab control and the Apply button are applied after base.OnLoad,
		/// at load time rather than in the constructor.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			TabControlTraits tabTraits = new TabControlTraits();
			tabTraits.ApplyTo(tabControl);
			ButtonTraits buttonTraits = new ButtonTraits();
			buttonTraits.ApplyTo(applyFunctionButton);
		}

		#endregion

		#region Private Method

		private void ChannelDefinitionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		private void MiscellaneousVarSetupUI_EditMenuChangeRequest(int[] list,
			IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		private void ivtSamplingMeasurementSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		private void UserSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		private void AnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		private void autoAnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		private void displaySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		private void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		/// <summary>
		/// Maps the newly selected page to its event. The sender is this control, not the tab
		/// control, and a selection matching none of the five pages, such as null, raises nothing.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab == channelSetupTabPage)
			{
				onChannelSelected(this, e);
			}
			else if (tabControl.SelectedTab == measureSetupTabPage)
			{
				onMeasureSelected(this, e);
			}
			else if (tabControl.SelectedTab == functionSetupTabPage)
			{
				onFuncSelected(this, e);
			}
			else if (tabControl.SelectedTab == autoAnalysisSetupTabPage)
			{
				onAnalysisSelected(this, e);
			}
			else if (tabControl.SelectedTab == displaySetupTabPage)
			{
				onDispSelected(this, e);
			}
		}

		/// <summary>
		/// Re-raises the click with this control as sender and empty args, so subscribers never see
		/// the button itself.
		/// </summary>
		private void applyFunctionButton_Click(object sender, EventArgs e)
		{
			onApplyFunctionButtonClicked(this, EventArgs.Empty);
		}

		private static void Fallback(Object sender, EventArgs args) { }

		/// <summary>
		/// Forwards the request unchanged; with no subscriber, the request is dropped.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu)
		{
			if (editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list, menu);
			}
		}

		#endregion

		#region Protected Method

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Keeps the button panel directly below the function editor's used height and across
			// its width. For example, with RealHeight 481 from the designer, Top becomes 481 and
			// the 28-pixel panel ends at 509, the tab page's height. The null checks cover a
			// resize raised before InitializeComponent has assigned these fields.
			if (pnlFunctionButtons != null)
			{
				if (functionSetupUI != null)
				{
					pnlFunctionButtons.Top = functionSetupUI.RealHeight;
					pnlFunctionButtons.Left = functionSetupUI.Left;
					pnlFunctionButtons.Width = functionSetupUI.Width;
				}
			}
		}

		#endregion
	}
}
