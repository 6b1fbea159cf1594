/*
 * Connects an IV list sweep test setup model to its tabbed editing UI. The editor builds five page
 * editors (channel, measurement, function, auto analysis, display) and passes messenger, itemizer
 * and lock state on to each of them. It tracks the last page shown so that page can be exited,
 * refreshed or reopened. Running the apply-function button calls the model's data processing
 * asynchronously and then raises FunctionSetupChanged. The provider keeps one prebuilt UI ready,
 * hands it to the next editor it creates, and then drops its reference to it.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class IvListSweepSetupEditor : PrimitiveTestSetupEditor {
		
		#region constructor
		/// <summary>
		/// The coordinators must be read from the title pane before SetProxies, which binds them.
		/// Only the channel editor is refreshed here, because previousPageEditor starts on it.
		/// Var2StepEnable is copied from the secondary sweep so the analysis settings match the
		/// function setup from the start.
		/// </summary>
		public IvListSweepSetupEditor(IIvListSweepTestSetup abs, IIvListSweepSetupEditorUI gui, IPrimitiveTestSetupEditorConfiguration configuration) : base (abs, (Control)gui) {
			this.abs = abs;
			this.gui = gui;

			testName = gui.TitlePaneUI.TestNameCoordinator;
			testTitle = gui.TitlePaneUI.TestTitleCoordinator;
			testTitle.ValueChanged += testTitle_ValueChanged;
			gui.ApplyFunctionButtonEnabled = abs.DataProcessApplicable;
			
			gui.TitlePaneUI.InformationButtonClicked += TitlePaneUI_InformationButtonClicked;
			gui.ApplyFunctionButtonClicked += gui_ApplyFunctionButtonClicked;
			gui.EditMenuChangeRequest += gui_EditMenuChangeRequest;
			
			SetProxies();
			InstallEventHandlers();
	
			channelEditor = new IvListSweepChannelSetupEditor(abs, gui.ChannelSetupUI);
			channelEditor.Refresh();
			measureEditor = new IvListSweepMeasurementSetupEditor(abs, gui.MeasurementSetupUI, configuration);
			functionEditor = new FunctionSetupEditor(abs, gui.FunctionSetupUI);
			analysisEditor = new AutoAnalysisSetupEditorForClassicTest(abs.AutoAnalysis, gui.AnalysisSetupUI);
			displayEditor = new DisplaySetupEditor(abs, gui.DisplaySetupUI);

			abs.AutoAnalysis.Var2StepEnable = abs.Function.Sweep.Secondary.Sweep.Enabled;
			
			previousPageEditor = channelEditor;
		}
		
		#region private members
		/// <summary>
		/// Passes the UI's edit menu request on to subscribers of EditMenuChangeRequest. With no
		/// subscriber, the request is dropped.
		/// </summary>
		private void gui_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest != null) {
				editMenuChangeRequest(list, menu);
			}
		}
		#endregion
		#endregion constructor
		
		#region IDisposable members
		/// <summary>
		/// Page editors are disposed in the reverse order of their creation, before the base
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				displayEditor.Dispose();
				analysisEditor.Dispose();
				functionEditor.Dispose();
				measureEditor.Dispose();
				channelEditor.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion members
		
		#region ISetupEditor members
		/// <summary>
		/// Handlers are kept in onFunctionSetupChanged. That delegate is invoked only through
		/// OnFunctionSetupChanged, after an apply-function run finishes.
		/// </summary>
		public override event EventHandler FunctionSetupChanged {
			add {
				onFunctionSetupChanged += value;
			}
			remove {
				onFunctionSetupChanged -= value;
			}
		}
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add {
				editMenuChangeRequest += value;
			}
			remove {
				editMenuChangeRequest -= value;
			}
		}
		public override object Target {
			get {
				return abs;
			}
		}

		public override Control Gui {
			get {
				return (Control)gui;
			}
		}

		public override string Name {
			get {
				return testTitle.FieldText;
			}
		}

		/// <summary>
		/// The same itemizer goes to all five page editors, the title coordinator and the base
		/// field, so every page itemizes with one instance.
		/// </summary>
		public override void SetItemizer(IItemizer itemizer) {
			channelEditor.SetItemizer(itemizer);
			measureEditor.SetItemizer(itemizer);
			functionEditor.SetItemizer(itemizer);
			analysisEditor.SetItemizer(itemizer);
			displayEditor.SetItemizer(itemizer);

			testTitle.Itemizer = itemizer;
			base.itemizer = itemizer;
		}

		/// <summary>
		/// A null messenger is rejected before any editor is changed. Page editors and title
		/// therefore never end up with different messengers.
		/// </summary>
		public override void SetMessenger(IMessenger messenger) {
			if (messenger == null) {
				throw new ArgumentNullException();
			}

			channelEditor.SetMessenger(messenger);
			measureEditor.SetMessenger(messenger);
			functionEditor.SetMessenger(messenger);
			analysisEditor.SetMessenger(messenger);
			displayEditor.SetMessenger(messenger);

			testTitle.Messenger = messenger;
			base.messenger = messenger;
		}

		/// <summary>
		/// Besides locking every page, this disables the title field and the apply button.
		/// UnlockCurrentSetup re-enables the button only through UpdateSetupUI.
		/// </summary>
		public override void LockCurrentSetup() {
			channelEditor.LockCurrentSetup();
			measureEditor.LockCurrentSetup();
			functionEditor.LockCurrentSetup();
			analysisEditor.LockCurrentSetup();
			displayEditor.LockCurrentSetup();

			testTitle.FieldEnabled = false;
			gui.ApplyFunctionButtonEnabled = false;
		}

		public override void UnlockCurrentSetup() {
			channelEditor.UnlockCurrentSetup();
			measureEditor.UnlockCurrentSetup();
			functionEditor.UnlockCurrentSetup();
			analysisEditor.UnlockCurrentSetup();
			displayEditor.UnlockCurrentSetup();

			testTitle.FieldEnabled = true;
			// Unlocking enables apply only when the setup allows data processing.
			UpdateSetupUI();
		}
		
		/// <summary>
		/// The apply button follows DataProcessApplicable. This is checked again on unlock and
		/// whenever the base asks for a UI update.
		/// </summary>
		public override void UpdateSetupUI() {
			gui.ApplyFunctionButtonEnabled = abs.DataProcessApplicable;
		}
		
		public override void SetupTitleValidateField() {
			if (testTitle != null) {
				testTitle.ValidateField();
			}
		}
		#endregion ISetupEditor members
		
		#region PrimitiveTestSetupEditor members
		protected override void ExitPreviousPage() {
			previousPageEditor.ExitPage();
		}

		/// <summary>
		/// Records the refreshed page as previousPageEditor. The next ExitPreviousPage then exits
		/// this page, and OpenPreviousSetupPage reopens it.
		/// </summary>
		protected override void RefreshCurrentPage(ISetupPageEditor currentPageEditor) {
			currentPageEditor.Refresh();
			previousPageEditor = currentPageEditor;
		}

		protected override void RefreshCurrentPage() {
			previousPageEditor.Refresh();
		}

		/// <summary>
		/// Finds the tab by comparing page editor references. If previousPageEditor matches none of
		/// the five, no tab is selected.
		/// </summary>
		protected override void OpenPreviousSetupPage() {
			if (previousPageEditor == channelEditor) {
				gui.SelectTabPage(gui.ChannelPage);
			} else if (previousPageEditor == measureEditor) {
				gui.SelectTabPage(gui.MeasurementPage);
			} else if (previousPageEditor == functionEditor) {
				gui.SelectTabPage(gui.FunctionPage);
			} else if (previousPageEditor == analysisEditor) {
				gui.SelectTabPage(gui.AnalysisPage);
			} else if (previousPageEditor == displayEditor) {
				gui.SelectTabPage(gui.DisplayPage);
			}
		}

		protected override void OpenFunctionSetupPage() {
			gui.SelectTabPage(gui.FunctionPage);
		}

		/// <summary>
		/// Every subscription here has a matching removal in UninstallEventHandlers. The two lists
		/// must change together, or handlers will stay attached.
		/// </summary>
		protected override void InstallEventHandlers() {
			gui.ChannelSetupSelected += gui_ChannelSetupSelected;
			gui.MeasurementSetupSelected += gui_MeasureSetupSelected;
			gui.FunctionSetupSelected += gui_FuncSetupSelected;
			gui.AnalysisSetupSelected += gui_AnalysisSetupSelected;
			gui.DisplaySetupSelected += gui_DispSetupSelected;
			gui.CheckPage += CheckForSwitchPage;
		}

		protected override void UninstallEventHandlers() {
			gui.ChannelSetupSelected -= gui_ChannelSetupSelected;
			gui.MeasurementSetupSelected -= gui_MeasureSetupSelected;
			gui.FunctionSetupSelected -= gui_FuncSetupSelected;
			gui.AnalysisSetupSelected -= gui_AnalysisSetupSelected;
			gui.DisplaySetupSelected -= gui_DispSetupSelected;
			gui.CheckPage -= CheckForSwitchPage;
		}

		protected override bool IsChannelPagePrevious() {
			return previousPageEditor == channelEditor;
		}
		#endregion PrimitiveTestSetupEditor members
		
		#region private members
		/// <summary>
		/// The test name gets a read-only proxy fed by GetTestName. The title gets a read/write
		/// proxy, so edits go through SetTestTitleValue.
		/// </summary>
		private void SetProxies() {
			testName.Proxy = new StringReadProxy(GetTestName);
			testTitle.Proxy = new StringProxy(SetTestTitleValue, GetTestTitleValue, null, null, null);
		}

		private void gui_ChannelSetupSelected(object sender, EventArgs args) {
			SwitchPage(channelEditor);
		}

		private void gui_MeasureSetupSelected(object sender, EventArgs args) {
			SwitchPage(measureEditor);
		}

		private void gui_FuncSetupSelected(object sender, EventArgs args) {
			SwitchPage(functionEditor);
		}

		/// <summary>
		/// Before the analysis page opens, Var2StepEnable is synced again from the secondary sweep.
		/// If the secondary sweep is disabled, the step count is forced to 1 and the script is
		/// cleared. For example, a previous count of 5 becomes 1, so the analysis no longer expects
		/// five var2 steps.
		/// </summary>
		private void gui_AnalysisSetupSelected(object sender, EventArgs args) {
			abs.AutoAnalysis.Var2StepEnable = this.abs.Function.Sweep.Secondary.Sweep.Enabled;
			if (!abs.AutoAnalysis.Var2StepEnable) {
                abs.AutoAnalysis.Var2StepCount = 1;
                abs.AutoAnalysis.Var2StepScript = null;
            }
			SwitchPage(analysisEditor);
		}

		private void gui_DispSetupSelected(object sender, EventArgs args) {
			SwitchPage(displayEditor);
		}

		/// <summary>
		/// Renaming the title is reported as a name change, because Name returns the title field
		/// text.
		/// </summary>
		private void testTitle_ValueChanged(object sender, EventArgs args) {
            onNameChanged(this, args);
		}

		private void TitlePaneUI_InformationButtonClicked(object sender, EventArgs args) {
			ShowTestInformation();
		}

		/// <summary>
		/// ApplyDataProcess runs through StartAsyncProcess. When it completes, FinishApplyFunction
		/// hands OnFunctionSetupChanged to FinishAsyncProcess, so listeners hear of the change only
		/// after processing ends.
		/// </summary>
		private void gui_ApplyFunctionButtonClicked(object sender, EventArgs args) {
			StartAsyncProcess(this.ProcessApplyFunction, this.FinishApplyFunction);
		}

		private void ProcessApplyFunction() {
			abs.ApplyDataProcess();
		}

		private void FinishApplyFunction(IAsyncResult asyncResult) {
			FinishAsyncProcess(asyncResult, new MethodInvoker(this.OnFunctionSetupChanged));
		}

		private void OnFunctionSetupChanged() {
			onFunctionSetupChanged(this, EventArgs.Empty);
		}

		private void FinishApplyAutoAnalysis(IAsyncResult asyncResult) {
			FinishAsyncProcess(asyncResult, new MethodInvoker(this.OnAutoAnalysisSetupChanged));
		}

		private void OnAutoAnalysisSetupChanged() {
			onAutoAnalysisSetupChanged(this, EventArgs.Empty);
		}
		#endregion private members
		
		#region members
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        private IIvListSweepTestSetup abs;
		private IIvListSweepSetupEditorUI gui;

		private IStringLabelFieldCoordinator testName;
		private IStringTextFieldCoordinator testTitle;
		
		private ISetupPageEditor channelEditor;
		private ISetupPageEditor measureEditor;
		private ISetupPageEditor functionEditor;
		private ISetupPageEditor analysisEditor;
		private ISetupPageEditor displayEditor;

		/// <summary>
		/// The page editor most recently refreshed through RefreshCurrentPage. It starts as
		/// channelEditor.
		/// </summary>
		private ISetupPageEditor previousPageEditor;
		#endregion members
	}

	/// <summary>
	/// Keeps at most one UI instance built in advance, so creating an editor can skip building one
	/// when a ready UI is held.
	/// </summary>
	public class IvListSweepSetupEditorProvider : PrimitiveTestSetupEditorProvider {
		public IvListSweepSetupEditorProvider(IPrimitiveTestSetupEditorConfiguration configuration) {
			Throw.ForNull(configuration);
			this.configuration = configuration;
			gui = new IvListSweepSetupEditorUI(this.configuration);
		}
		
		#region ISetupEditorProvider members
		public override bool Test(object target) {
			return target is IIvListSweepTestSetup;
		}

		/// <summary>
		/// Targets of another type give null. Under the lock, the held UI is used, or a new one is
		/// built when none is held. The finally block runs even if the constructor throws: it
		/// passes that UI to PresetCharging and clears the field, so no UI instance is ever given
		/// to two editors.
		/// </summary>
		public override IObjectGuiMediator Create(object target) {
			IIvListSweepTestSetup abs = target as IIvListSweepTestSetup;
			if (abs == null) {
				return null;
			}

			lock (this) {
				try {
					return new IvListSweepSetupEditor(abs, gui ?? (gui = new IvListSweepSetupEditorUI(configuration)), configuration);
				} finally {
					PresetCharging(gui);
					gui = null;
				}
			}
		}
		#endregion ISetupEditorProvider members
		
		#region PrimitiveTestSetupEditorProvider members
		/// <summary>
		/// Builds a UI only when none is held. Create takes the held UI under the same lock, so a
		/// UI is never built and taken at the same time.
		/// </summary>
		protected override void Charge() {
			lock (this) {
				if (gui == null) {
					gui = new IvListSweepSetupEditorUI(configuration);
				}
			}
		}
		#endregion PrimitiveTestSetupEditorProvider members
		
		#region members
		private IPrimitiveTestSetupEditorConfiguration configuration;
		private IvListSweepSetupEditorUI gui;
		#endregion members
	}
}
