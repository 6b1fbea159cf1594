/*
 * Mediates between a CV sweep test setup and its tabbed editor GUI, giving each tab (channel,
 * measurement, function, analysis, display) its own page editor and fanning out itemizer,
 * messenger and lock or unlock calls to all five. Tab-selection events are routed into SwitchPage
 * in the base class. previousPageEditor records the page last refreshed, so the base can exit it,
 * refresh it or reopen it. The title field is bound to the setup through proxies, and Apply
 * Function runs the setup's data processing asynchronously, raising FunctionSetupChanged when it
 * ends.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
   using System;
   using System.Windows.Forms;

   using GuiModels;
   using Methods.PrimitiveTest.ServiceInterface;

   public class CvSweepSetupEditor : PrimitiveTestSetupEditor
   {
      private EditMenuChangeRequestEventHandler editMenuChangeRequest;
      private ICvSweepTestSetup testSetup;
      private ICvSweepSetupEditorUI gui;

      private IStringLabelFieldCoordinator testName;
      private IStringTextFieldCoordinator testTitle;

      private ISetupPageEditor channelEditor;
      private ISetupPageEditor measureEditor;
      private ISetupPageEditor functionEditor;
      private ISetupPageEditor analysisEditor;
      private ISetupPageEditor displayEditor;
      private ISetupPageEditor previousPageEditor;

      /// <summary>
      /// Only the channel editor is refreshed here because it is the page first recorded in
      /// previousPageEditor; the other pages are refreshed when RefreshCurrentPage is called with
      /// them.
      /// </summary>
      public CvSweepSetupEditor(ICvSweepTestSetup testSetup, ICvSweepSetupEditorUI gui) : base(testSetup, (Control)gui)
      {
         this.testSetup = testSetup;
         this.gui = gui;

         this.testName = gui.TitlePaneUI.TestNameCoordinator;
         this.testTitle = gui.TitlePaneUI.TestTitleCoordinator;
         this.testTitle.ValueChanged += new EventHandler(testTitle_ValueChanged);

         // Apply Function starts enabled only when the setup reports data processing as
         // applicable, and UpdateSetupUI reapplies the same rule.
         gui.ApplyFunctionButtonEnabled = testSetup.DataProcessApplicable;

         gui.TitlePaneUI.InformationButtonClicked += new EventHandler(TitlePaneUI_InformationButtonClicked);
         gui.ApplyFunctionButtonClicked += new EventHandler(gui_ApplyFunctionButtonClicked);
         gui.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(gui_EditMenuChangeRequest);

         SetProxies();
         InstallEventHandlers();

         this.channelEditor = new ChannelSetupEditor(testSetup, gui.ChannelSetupUI);
         this.channelEditor.Refresh();
         this.measureEditor = new CvSweepMeasurementSetupEditor(testSetup, gui.MeasurementSetupUI);
         this.functionEditor = new FunctionSetupEditor(testSetup, gui.FunctionSetupUI);
         this.analysisEditor = new AutoAnalysisSetupEditorForClassicTest(testSetup.AutoAnalysis, gui.AnalysisSetupUI);
         this.displayEditor = new DisplaySetupEditor(testSetup, gui.DisplaySetupUI);

         this.previousPageEditor = this.channelEditor;
      }

      /// <summary>
      /// Relays the GUI's edit-menu request to subscribers of EditMenuChangeRequest; with no
      /// subscriber the request is dropped.
      /// </summary>
      private void gui_EditMenuChangeRequest(int[] list, IEditMenu menu)
      {
         if(this.editMenuChangeRequest != null) { this.editMenuChangeRequest(list, menu); }
      }

      protected override void Dispose(bool disposing)
      {
         // Page editors are disposed in the reverse order of their creation.
         if(disposing) {
            this.displayEditor.Dispose();
            this.analysisEditor.Dispose();
            this.functionEditor.Dispose();
            this.measureEditor.Dispose();
            this.channelEditor.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Backed by the inherited onFunctionSetupChanged field, which OnFunctionSetupChanged invokes
      /// after Apply Function completes.
      /// </summary>
      public override event EventHandler FunctionSetupChanged
      {
         add {
            this.onFunctionSetupChanged += value;
         }
         remove {
            this.onFunctionSetupChanged -= value;
         }
      }

      public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
      {
         add {
            this.editMenuChangeRequest += value;
         }
         remove {
            this.editMenuChangeRequest -= value;
         }
      }

      public override object Target
      {
         get { return this.testSetup; }
      }

      public override Control Gui
      {
         get { return (Control)this.gui; }
      }

      /// <summary>
      /// Name comes from the editable title field, not from the read-only test name.
      /// </summary>
      public override string Name
      {
         get { return this.testTitle.FieldText; }
      }

      public override void SetItemizer(IItemizer itemizer)
      {
         this.channelEditor.SetItemizer(itemizer);
         this.measureEditor.SetItemizer(itemizer);
         this.functionEditor.SetItemizer(itemizer);
         this.analysisEditor.SetItemizer(itemizer);
         this.displayEditor.SetItemizer(itemizer);

         this.testTitle.Itemizer = itemizer;
         this.itemizer = itemizer;
      }

      public override void SetMessenger(IMessenger messenger)
      {
         // Unlike SetItemizer, a null messenger is rejected before anything is forwarded.
         if(messenger == null) { throw new ArgumentNullException(); }

         this.channelEditor.SetMessenger(messenger);
         this.measureEditor.SetMessenger(messenger);
         this.functionEditor.SetMessenger(messenger);
         this.analysisEditor.SetMessenger(messenger);
         this.displayEditor.SetMessenger(messenger);

         this.testTitle.Messenger = messenger;

         // HandleOnPaging reports duplicate names through this field.
         this.messenger = messenger;  // for error dialogs
      }

      public override void LockCurrentSetup()
      {
         this.channelEditor.LockCurrentSetup();
         this.measureEditor.LockCurrentSetup();
         this.functionEditor.LockCurrentSetup();
         this.analysisEditor.LockCurrentSetup();
         this.displayEditor.LockCurrentSetup();

         this.testTitle.FieldEnabled = false;

         // Unlocking re-enables this button only through UpdateSetupUI, so it stays off when data
         // processing is not applicable.
         this.gui.ApplyFunctionButtonEnabled = false;
      }

      public override void UnlockCurrentSetup()
      {
         this.channelEditor.UnlockCurrentSetup();
         this.measureEditor.UnlockCurrentSetup();
         this.functionEditor.UnlockCurrentSetup();
         this.analysisEditor.UnlockCurrentSetup();
         this.displayEditor.UnlockCurrentSetup();

         this.testTitle.FieldEnabled = true;

         this.UpdateSetupUI();
      }

      public override void UpdateSetupUI()
      {
         this.gui.ApplyFunctionButtonEnabled = this.testSetup.DataProcessApplicable;
      }

      public override void SetupTitleValidateField()
      {
         if(this.testTitle != null) {
            this.testTitle.ValidateField();
         }
      }

      protected override void ExitPreviousPage()
      {
         this.previousPageEditor.ExitPage();
      }

      /// <summary>
      /// Records the refreshed page so that later ExitPreviousPage, the parameterless
      /// RefreshCurrentPage and OpenPreviousSetupPage act on it.
      /// </summary>
      protected override void RefreshCurrentPage(ISetupPageEditor currentPageEditor)
      {
         currentPageEditor.Refresh();
         this.previousPageEditor = currentPageEditor;
      }

      protected override void RefreshCurrentPage()
      {
         this.previousPageEditor.Refresh();
      }

      /// <summary>
      /// Maps the recorded page editor back to its tab by reference; if it matches none of the
      /// five, no tab is selected.
      /// </summary>
      protected override void OpenPreviousSetupPage()
      {
         if(this.previousPageEditor == channelEditor) {
            this.gui.SelectTabPage(this.gui.ChannelPage);
         }
         else if(this.previousPageEditor == measureEditor) {
            this.gui.SelectTabPage(this.gui.MeasurementPage);
         }
         else if(this.previousPageEditor == functionEditor) {
            this.gui.SelectTabPage(this.gui.FunctionPage);
         }
         else if(this.previousPageEditor == analysisEditor) {
            this.gui.SelectTabPage(this.gui.AnalysisPage);
         }
         else if(this.previousPageEditor == displayEditor) {
            this.gui.SelectTabPage(this.gui.DisplayPage);
         }
      }

      protected override void OpenFunctionSetupPage()
      {
         this.gui.SelectTabPage(this.gui.FunctionPage);
      }

      protected override void InstallEventHandlers()
      {
         this.gui.ChannelSetupSelected += new EventHandler(gui_ChannelSetupSelected);
         this.gui.MeasurementSetupSelected += new EventHandler(gui_MeasureSetupSelected);
         this.gui.FunctionSetupSelected += new EventHandler(gui_FuncSetupSelected);
         this.gui.AnalysisSetupSelected += new EventHandler(gui_AnalysisSetupSelected);
         this.gui.DisplaySetupSelected += new EventHandler(gui_DispSetupSelected);

         this.gui.CheckPage += new Func<bool>(CheckForSwitchPage);
      }

      protected override void UninstallEventHandlers()
      {
         // Removal works because a new delegate to the same instance method compares equal to the
         // one added in InstallEventHandlers.
         this.gui.ChannelSetupSelected -= new EventHandler(gui_ChannelSetupSelected);
         this.gui.MeasurementSetupSelected -= new EventHandler(gui_MeasureSetupSelected);
         this.gui.FunctionSetupSelected -= new EventHandler(gui_FuncSetupSelected);
         this.gui.AnalysisSetupSelected -= new EventHandler(gui_AnalysisSetupSelected);
         this.gui.DisplaySetupSelected -= new EventHandler(gui_DispSetupSelected);

         this.gui.CheckPage -= new Func<bool>(CheckForSwitchPage);
      }

      protected override bool IsChannelPagePrevious()
      {
         return this.previousPageEditor == channelEditor;
      }

      /// <summary>
      /// Handlers are removed while the tab is changed from code, so that any selection event
      /// raised by SelectTabPage does not reach SwitchPage; they are reinstalled after the error is
      /// shown.
      /// </summary>
      protected override void HandleOnPaging(DuplicateChannelDataNameException ex)
      {
         UninstallEventHandlers();

         // If the duplicated name belongs to channel data or an optional data symbol, the
         // previously recorded page is reopened; otherwise the measurement page is refreshed and
         // shown.
         if(IsChannelSetupData(ex.Name)) {
            OpenPreviousSetupPage();
         }else {
            OpenMeasurementSetupPage();
         }

         this.messenger.Notify(ex);

         InstallEventHandlers();
      }

      /// <summary>
      /// Returns true when name equals a non-empty IName or VName of any channel assignment, or the
      /// time-stamp or index-data symbol. For example, "I1" matches a channel whose IName is "I1",
      /// while a channel with an empty IName is skipped for that field.
      /// </summary>
      private bool IsChannelSetupData(string name)
      {
         ICvSweepChannelDefinition channelDefinition = this.testSetup.ChannelDefinition;
         // Each object fetched from the setup is wrapped in an AutoRef whose using block also ends
         // on the early return.
         using(InterOpModels.AutoRef autoRef0 = new InterOpModels.AutoRef(channelDefinition)) {
            for(int i=0, k=channelDefinition.Count; i<k; i++) {
               ICvSweepChannelAssignment aChannel = channelDefinition[i];
               using(InterOpModels.AutoRef autoRef1 = new InterOpModels.AutoRef(aChannel)) {
                  string channelNameI = aChannel.IName;
                  if((channelNameI.Length > 0) && (channelNameI == name)) { return true; }

                  string channelNameV = aChannel.VName;
                  if((channelNameV.Length > 0) && (channelNameV == name)) { return true; }
               }
            }
         }

         IOptionalDataSymbolDefinition optionalDataSymbolDefinition = this.testSetup.OptionalDataSymbolDefinition;
         using(new InterOpModels.AutoRef(optionalDataSymbolDefinition)) {
            if((optionalDataSymbolDefinition.TimeStampSymbol == name) || (optionalDataSymbolDefinition.IndexDataSymbol == name)) { return true; }
         }

         return false;
      }

      private void OpenMeasurementSetupPage()
      {
         this.measureEditor.Refresh();
         this.gui.SelectTabPage(this.gui.MeasurementPage);
      }

      private void SetProxies()
      {
         // The test name is read-only through GetTestName; the title reads and writes through
         // GetTestTitleValue and SetTestTitleValue, and the remaining proxy arguments are null.
         this.testName.Proxy = new StringReadProxy(new StringReadProxy.GetValueMethod(GetTestName));
         this.testTitle.Proxy = new StringProxy(
            new StringProxy.SetValueMethod(SetTestTitleValue),
            new StringProxy.GetValueMethod(GetTestTitleValue),
            null, null, null);
      }

      private void gui_ChannelSetupSelected(object sender, EventArgs e)
      {
         SwitchPage(channelEditor);
      }

      private void gui_MeasureSetupSelected(object sender, EventArgs e)
      {
         SwitchPage(measureEditor);
      }

      private void gui_FuncSetupSelected(object sender, EventArgs e)
      {
         SwitchPage(functionEditor);
      }

      private void gui_AnalysisSetupSelected(object sender, EventArgs e)
      {
         SwitchPage(analysisEditor);
      }

      private void gui_DispSetupSelected(object sender, EventArgs e)
      {
         SwitchPage(displayEditor);
      }

      private void testTitle_ValueChanged(object sender, EventArgs e)
      {
         // Title edits raise the base class's name-changed event, so listeners can read Name
         // again.
         this.onNameChanged(this, e);
      }

      private void TitlePaneUI_InformationButtonClicked(object sender, EventArgs e)
      {
         ShowTestInformation();
      }

      private void gui_ApplyFunctionButtonClicked(object sender, EventArgs e)
      {
         // Runs the data processing through the base class's async helper; on completion
         // FinishApplyFunction raises FunctionSetupChanged through FinishAsyncProcess.
         StartAsyncProcess(new WaitUIProcessDelegate(ProcessApplyFunction), new AsyncCallback(FinishApplyFunction));
      }

      private void ProcessApplyFunction()
      {
         this.testSetup.ApplyDataProcess();
      }

      private void FinishApplyFunction(IAsyncResult asyncResult)
      {
         FinishAsyncProcess(asyncResult, new MethodInvoker(this.OnFunctionSetupChanged));
      }

      private void OnFunctionSetupChanged()
      {
         this.onFunctionSetupChanged(this, EventArgs.Empty);
      }

      /// <summary>
      /// Follows the same pattern as the Apply Function pair, calling ApplyAutoAnalysis and raising
      /// the auto-analysis changed event on completion.
      /// </summary>
      private void ProcessApplyAutoAnalysis()
      {
         this.testSetup.ApplyAutoAnalysis();
      }

      private void FinishApplyAutoAnalysis(IAsyncResult asyncResult)
      {
         FinishAsyncProcess(asyncResult, new MethodInvoker(this.OnAutoAnalysisSetupChanged));
      }

      private void OnAutoAnalysisSetupChanged()
      {
         this.onAutoAnalysisSetupChanged(this, EventArgs.Empty);
      }
   }
}
