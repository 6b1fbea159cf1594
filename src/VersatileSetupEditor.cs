/*
 * Top-level editor for a versatile test setup. It owns five page editors (channel, measurement,
 * function, analysis and display), each bound to a tab of the UI, and it binds the title pane to
 * the setup through proxies. Selecting a tab calls SwitchPage: this exits the previously shown
 * page editor, refreshes the chosen one and records it as previousPageEditor, and any exceptions
 * go to HandleOnPaging or to the messenger. The itemizer, messenger, lock and unlock calls are
 * passed to all five editors and to the title field. The Apply Function button runs
 * ApplyDataProcess on the setup through the base asynchronous process and raises
 * FunctionSetupChanged when it finishes.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using System;
    using System.Windows.Forms;
    using Agilent.B1500.Analysis.Methods.ServiceInterface;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
    using Agilent.B1500.Nls;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
    using Agilent.B1500.Test.Methods.ServiceInterface;

    public class VersatileSetupEditor : PrimitiveTestSetupEditor
    {
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        IVersatileTestSetup abs;
        IVersatileSetupEditorUI gui;

        IStringLabelFieldCoordinator testName;
        IStringTextFieldCoordinator testTitle;

        ISetupPageEditor channelEditor;
        ISetupPageEditor measurementEditor;
        ISetupPageEditor functionEditor;
        ISetupPageEditor analysisEditor;
        ISetupPageEditor displayEditor;

        /// <summary>
        /// Holds the page editor that was refreshed last. It starts as channelEditor, whose Refresh
        /// the constructor runs. ExitPreviousPage leaves this editor, and OpenPreviousSetupPage
        /// selects its tab again.
        /// </summary>
        ISetupPageEditor previousPageEditor;

        public VersatileSetupEditor(IVersatileTestSetup abs, IVersatileSetupEditorUI gui)
            : base(abs, (Control)gui)
        {
            this.abs = abs;
            this.gui = gui;

            testName = gui.TitlePaneUI.TestNameCoordinator;
            testTitle = gui.TitlePaneUI.TestTitleCoordinator;
            testTitle.ValueChanged += new EventHandler(testTitle_ValueChanged);
            // Whether the Apply button is enabled follows DataProcessApplicable. UpdateSetupUI
            // reads it again later.
            gui.ApplyFunctionButtonEnabled = abs.DataProcessApplicable;

            gui.TitlePaneUI.InformationButtonClicked
                += new EventHandler(TitlePaneUI_InformationButtonClicked);
            gui.ApplyFunctionButtonClicked += new EventHandler(gui_ApplyFunctionButtonClicked);
            gui.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(gui_EditMenuChangeRequest);

            // SetProxies binds the name and title fields to accessor methods of the base editor
            // before the page editors are built.
            SetProxies();
            InstallEventHandlers();

            channelEditor
                = new VersatileChannelSetupEditor(abs, gui.ChannelSetupUI);
            // Only the channel editor is refreshed here, which matches previousPageEditor starting
            // on the channel page. The other editors refresh when their tab is first selected.
            channelEditor.Refresh();
            measurementEditor
                = new VersatileMeasurementSetupEditor(abs, gui.MeasurementSetupUI);
            functionEditor = new FunctionSetupEditor(abs, gui.FunctionSetupUI);
            analysisEditor
                = new AutoAnalysisSetupEditorForClassicTest(abs.AutoAnalysis, gui.AnalysisSetupUI);
            displayEditor = new DisplaySetupEditor(abs, gui.DisplaySetupUI);

            previousPageEditor = channelEditor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The page editors are disposed in the reverse order of their creation.
                displayEditor.Dispose();
                analysisEditor.Dispose();
                functionEditor.Dispose();
                measurementEditor.Dispose();
                channelEditor.Dispose();
            }

            base.Dispose(disposing);
        }

        #region PrimitiveTestSetupEditor オーバーライド

        public override event EventHandler FunctionSetupChanged
        {
            add { this.onFunctionSetupChanged += value; }
            remove { this.onFunctionSetupChanged -= value; }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        public override object Target
        {
            get { return this.abs; }
        }

        public override Control Gui
        {
            get { return (Control)this.gui; }
        }

        /// <summary>
        /// This reads the live text of the title field, so it follows edits at once without a
        /// stored copy.
        /// </summary>
        public override string Name
        {
            get { return this.testTitle.FieldText; }
        }

        public override void SetItemizer(IItemizer itemizer)
        {
            this.channelEditor.SetItemizer(itemizer);
            this.measurementEditor.SetItemizer(itemizer);
            this.functionEditor.SetItemizer(itemizer);
            this.analysisEditor.SetItemizer(itemizer);
            this.displayEditor.SetItemizer(itemizer);
            this.testTitle.Itemizer = itemizer;

            // Kept in the base field as well as passed down, so later base-class code sees the
            // same itemizer.
            this.itemizer = itemizer;
        }

        public override void SetMessenger(IMessenger messenger)
        {
            // A null messenger is rejected before any editor changes, so no page is left half
            // updated.
            if (messenger == null) { throw new ArgumentNullException(); }

            this.channelEditor.SetMessenger(messenger);
            this.measurementEditor.SetMessenger(messenger);
            this.functionEditor.SetMessenger(messenger);
            this.analysisEditor.SetMessenger(messenger);
            this.displayEditor.SetMessenger(messenger);
            this.testTitle.Messenger = messenger;

            this.messenger = messenger;
        }

        public override void LockCurrentSetup()
        {
            this.channelEditor.LockCurrentSetup();
            this.measurementEditor.LockCurrentSetup();
            this.functionEditor.LockCurrentSetup();
            this.analysisEditor.LockCurrentSetup();
            this.displayEditor.LockCurrentSetup();
            this.testTitle.FieldEnabled = false;
            // Locking also disables Apply. UnlockCurrentSetup does not simply re-enable it: it
            // goes through UpdateSetupUI, so Apply stays off while DataProcessApplicable is false.
            this.gui.ApplyFunctionButtonEnabled = false;
        }

        public override void UnlockCurrentSetup()
        {
            this.channelEditor.UnlockCurrentSetup();
            this.measurementEditor.UnlockCurrentSetup();
            this.functionEditor.UnlockCurrentSetup();
            this.analysisEditor.UnlockCurrentSetup();
            this.displayEditor.UnlockCurrentSetup();
            this.testTitle.FieldEnabled = true;
            this.UpdateSetupUI();
        }

        public override void UpdateSetupUI()
        {
            this.gui.ApplyFunctionButtonEnabled = this.abs.DataProcessApplicable;
        }

        public override void SetupTitleValidateField()
        {
            if (this.testTitle != null)
            {
                this.testTitle.ValidateField();
            }
        }

        #endregion

        #region PrimitiveTestSetupEditor 仮想メソッド オーバーライド

        protected override void ExitPreviousPage()
        {
            this.previousPageEditor.ExitPage();
        }

        protected override void RefreshCurrentPage(ISetupPageEditor currentPageEditor)
        {
            currentPageEditor.Refresh();
            // This is recorded only after Refresh returns. If Refresh throws, previousPageEditor
            // still names the page that was being left.
            this.previousPageEditor = currentPageEditor;
        }

        //ダイアログ中断復帰時の更新
        protected override void RefreshCurrentPage()
        {
            // Refreshes the page already shown, without changing previousPageEditor.
            this.previousPageEditor.Refresh();
        }

        protected override void OpenPreviousSetupPage()
        {
            // Compares by reference against each editor. If none matches, no tab is selected.
            if (this.previousPageEditor == this.channelEditor)
            {
                this.gui.SelectTabPage(this.gui.ChannelPage);
            }
            else if (this.previousPageEditor == this.measurementEditor)
            {
                this.gui.SelectTabPage(this.gui.MeasurementPage);
            }
            else if (this.previousPageEditor == this.functionEditor)
            {
                this.gui.SelectTabPage(this.gui.FunctionPage);
            }
            else if (this.previousPageEditor == this.analysisEditor)
            {
                this.gui.SelectTabPage(this.gui.AnalysisPage);
            }
            else if (this.previousPageEditor == this.displayEditor)
            {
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
            this.gui.MeasurementSetupSelected += new EventHandler(gui_MeasurementSetupSelected);
            this.gui.FunctionSetupSelected += new EventHandler(gui_FunctionSetupSelected);
            this.gui.AnalysisSetupSelected += new EventHandler(gui_AnalysisSetupSelected);
            this.gui.DisplaySetupSelected += new EventHandler(gui_DisplaySetupSelected);
            this.gui.CheckPage += new Func<bool>(CheckForSwitchPage);
        }

        protected override void UninstallEventHandlers()
        {
            // Removing fresh delegates works because delegate equality compares the target and the
            // method, so these match the ones added in InstallEventHandlers.
            this.gui.ChannelSetupSelected -= new EventHandler(gui_ChannelSetupSelected);
            this.gui.MeasurementSetupSelected -= new EventHandler(gui_MeasurementSetupSelected);
            this.gui.FunctionSetupSelected -= new EventHandler(gui_FunctionSetupSelected);
            this.gui.AnalysisSetupSelected -= new EventHandler(gui_AnalysisSetupSelected);
            this.gui.DisplaySetupSelected -= new EventHandler(gui_DisplaySetupSelected);
            this.gui.CheckPage -= new Func<bool>(CheckForSwitchPage);
        }

        /// <summary>
        /// The previous page is exited before the new one is refreshed. A failure while exiting
        /// therefore skips the refresh, and previousPageEditor still points at the old page. The
        /// catch clauses are tried from top to bottom, so the four named types are handled before
        /// the NlsException and general cases.
        /// </summary>
        protected override void SwitchPage(ISetupPageEditor currentPageEditor)
        {
            try
            {
                ExitPreviousPage();
                RefreshCurrentPage(currentPageEditor);
            }
            catch (DuplicateMacroNameException duplicateMacroNameException)
            {
                HandleOnPaging(duplicateMacroNameException);
            }
            catch (DuplicateChannelDataNameException duplicateChannelNameException)
            {
                HandleOnPaging(duplicateChannelNameException);
            }
            catch (ChannelDefinitionException channelDefinitionException)
            {
                HandleOnPaging(channelDefinitionException);
            }
            catch (ObservableDefinitionException observableDefinitionException)
            {
                HandleOnPaging(observableDefinitionException);
            }
            catch (NlsException nlsException)
            {
                
                // Only when the page being left is the channel page does the switch go ahead
                // despite the NlsException, because RefreshCurrentPage also updates
                // previousPageEditor. For other pages, HandleOnPaging decides what happens.
                if (IsChannelPagePrevious())
                {
                    // 入力中の値が無効である場合、変換後の値にリフレッシュする
                    RefreshCurrentPage(currentPageEditor);

                    // 無効である理由をダイアログで通知する
                    this.messenger.Notify(nlsException);

                }
                else
                {
                    HandleOnPaging(nlsException);
                }
            }
            catch (Exception anyException)
            {
                // Any other exception still completes the switch to the new page and records it
                // before the error is reported.
                RefreshCurrentPage(currentPageEditor);
                this.messenger.Notify(anyException);
            }
        }

        /// <summary>
        /// Inside SwitchPage's handlers this still reflects the page being left, because
        /// RefreshCurrentPage updates previousPageEditor only after Refresh succeeds.
        /// </summary>
        protected override bool IsChannelPagePrevious()
        {
            return (this.previousPageEditor == this.channelEditor);
        }

        #endregion

        #region

        private void SetProxies()
        {
            // The test name is read-only; the title gets both a setter and a getter. The three
            // remaining proxy delegates are left null.
            this.testName.Proxy
                = new StringReadProxy(new StringReadProxy.GetValueMethod(this.GetTestName));

            this.testTitle.Proxy = new StringProxy(
                new StringProxy.SetValueMethod(this.SetTestTitleValue),
                new StringProxy.GetValueMethod(this.GetTestTitleValue),
                null, null, null);
        }

        private void gui_ChannelSetupSelected(object sender, EventArgs e)
        {
            SwitchPage(this.channelEditor);
        }

        private void gui_MeasurementSetupSelected(object sender, EventArgs e)
        {
            SwitchPage(this.measurementEditor);
        }

        private void gui_FunctionSetupSelected(object sender, EventArgs e)
        {
            SwitchPage(this.functionEditor);
        }

        private void gui_AnalysisSetupSelected(object sender, EventArgs e)
        {
            SwitchPage(this.analysisEditor);
        }

        private void gui_DisplaySetupSelected(object sender, EventArgs e)
        {
            SwitchPage(this.displayEditor);
        }

        private void testTitle_ValueChanged(object sender, EventArgs e)
        {
            // Title edits raise the name-changed event, which matches Name returning the title
            // text.
            onNameChanged(this, e);
        }

        private void TitlePaneUI_InformationButtonClicked(object sender, EventArgs e)
        {
            this.ShowTestInformation();
        }

        private void gui_ApplyFunctionButtonClicked(object sender, EventArgs e)
        {
            // ProcessApplyFunction is the work handed to StartAsyncProcess. Its completion goes
            // through FinishApplyFunction, which gives OnFunctionSetupChanged to
            // FinishAsyncProcess.
            this.StartAsyncProcess(
                new WaitUIProcessDelegate(ProcessApplyFunction),
                new AsyncCallback(FinishApplyFunction));
        }

        private void  gui_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list ,menu);
            }
        }

        #endregion

        #region

        private void ProcessApplyFunction()
        {
            this.abs.ApplyDataProcess();
        }

        private void FinishApplyFunction(IAsyncResult asyncResult)
        {
            this.FinishAsyncProcess(asyncResult, new MethodInvoker(OnFunctionSetupChanged));
        }

        private void OnFunctionSetupChanged()
        {
            // Raises FunctionSetupChanged, whose accessors store handlers in this base field.
            onFunctionSetupChanged(this, EventArgs.Empty);
        }

        private void ProcessApplyAutoAnalysis()
        {
            // Follows the same pattern as Apply Function, but for auto analysis, and ends by
            // raising the auto-analysis changed event.
            this.abs.ApplyAutoAnalysis();
        }

        private void FinishApplyAutoAnalysis(IAsyncResult asyncResult)
        {
            this.FinishAsyncProcess(asyncResult, new MethodInvoker(OnAutoAnalysisSetupChanged));
        }

        private void OnAutoAnalysisSetupChanged()
        {
            onAutoAnalysisSetupChanged(this, EventArgs.Empty);
        }

        #endregion
    }
}
