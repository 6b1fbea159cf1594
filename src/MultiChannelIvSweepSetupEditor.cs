/*
 * Edits a multi-channel IV sweep test setup through one tabbed UI. Five page editors (channel,
 * measurement, function, analysis, display) share the same setup object and each owns one part of
 * the UI. The constructor wires the title fields and UI events first, then builds the page
 * editors. Itemizer, messenger, lock and unlock calls go out to every page editor and to the title
 * field. Tab selections go through the base class's SwitchPage, and previousPageEditor remembers
 * the last refreshed page so that it can be exited, refreshed or reopened. Apply Function runs
 * ApplyDataProcess asynchronously and then passes OnFunctionSetupChanged to FinishAsyncProcess.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MultiChannelIvSweepSetupEditor : PrimitiveTestSetupEditor
    {
        /// <summary>
        /// The setup being edited. The same instance is handed to every page editor, and Target
        /// returns it.
        /// </summary>
        private IMultiChannelIvSweepTestSetup abs;
        private IMultiChannelIvSweepSetupEditorUI gui;

        private IStringLabelFieldCoordinator testName;
        private IStringTextFieldCoordinator testTitle;

        private ISetupPageEditor channelEditor;
        private ISetupPageEditor measureEditor;
        private ISetupPageEditor functionEditor;
        private ISetupPageEditor analysisEditor;
        private ISetupPageEditor displayEditor;

        /// <summary>
        /// The page most recently refreshed by RefreshCurrentPage(editor). It starts as
        /// channelEditor and is the only page state kept here, used to exit, refresh, reopen or
        /// test the last page.
        /// </summary>
        private ISetupPageEditor previousPageEditor;

        #region Event Relaying

        /// <summary>
        /// Backing delegate for the private event below. gui_EditMenuChangeRequest reads it
        /// directly to forward requests from the UI.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;

        /// <summary>
        /// Adding and removing are lock-free. Each accessor reads the current delegate and builds a
        /// combined or reduced one. It retries CompareExchange until no other thread has replaced
        /// the field in between, so a concurrent subscription is not lost.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest
        {
            add
            {
                EditMenuChangeRequestEventHandler original;
                EditMenuChangeRequestEventHandler combined;

                do
                {
                    original = this.editMenuChangeRequestHandler;
                    combined = original + value;
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.editMenuChangeRequestHandler, combined, original) != original);
            }
            remove
            {
                EditMenuChangeRequestEventHandler original;
                EditMenuChangeRequestEventHandler remaining;

                do
                {
                    original = this.editMenuChangeRequestHandler;
                    // Removing a handler that was never added leaves the delegate as it was, and
                    // removing the last one leaves null.
                    remaining = original - value;
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.editMenuChangeRequestHandler, remaining, original) != original);
            }
        }

        #endregion

        /// <summary>
        /// The gui must both implement IMultiChannelIvSweepSetupEditorUI and be a Windows Forms
        /// Control, because it is cast to Control for the base constructor and for the Gui
        /// property.
        /// </summary>
        public MultiChannelIvSweepSetupEditor(
            IMultiChannelIvSweepTestSetup abs,
            IMultiChannelIvSweepSetupEditorUI gui,
            IPrimitiveTestSetupEditorConfiguration configuration
            )
            : base(abs, (System.Windows.Forms.Control)gui)
        {
            this.abs = abs;
            this.gui = gui;

            this.testName = gui.TitlePaneUI.TestNameCoordinator;
            this.testTitle = gui.TitlePaneUI.TestTitleCoordinator;
            this.testTitle.ValueChanged += this.testTitle_ValueChanged;
            // The button starts in the same state that UpdateSetupUI later keeps: enabled exactly
            // when DataProcessApplicable is true.
            this.gui.ApplyFunctionButtonEnabled = this.abs.DataProcessApplicable;

            this.gui.TitlePaneUI.InformationButtonClicked += this.TitlePaneUI_InformationButtonClicked;
            this.gui.ApplyFunctionButtonClicked += gui_ApplyFunctionButtonClicked;

            this.gui.EditMenuChangeRequest += gui_EditMenuChangeRequest;

            // SetProxies uses testName and testTitle, so it must run after they are taken from the
            // title pane above.
            SetProxies();
            InstallEventHandlers();

            // イベントハンドラ インストール後、設定ページを生成する。
            this.channelEditor = new MultiChannelIvSweepChannelSetupEditor(this.abs, this.gui.ChannelSetupUI);
            // Only the channel page is refreshed here, because it is the first page shown and is
            // recorded as previousPageEditor below.
            this.channelEditor.Refresh();
            this.measureEditor = new MultiChannelIvSweepMeasurementSetupEditor(this.abs, this.gui.MeasurementSetupUI, configuration);
            this.functionEditor = new FunctionSetupEditor(this.abs, this.gui.FunctionSetupUI);
            this.analysisEditor = new AutoAnalysisSetupEditorForClassicTest(
                this.abs.AutoAnalysis,
                this.gui.AnalysisSetupUI);
            this.displayEditor = new DisplaySetupEditor(this.abs, this.gui.DisplaySetupUI);

            // The analysis setup's Var2StepEnable follows whether the secondary sweep is enabled.
            // The same sync runs again each time the analysis tab is selected.
            this.abs.AutoAnalysis.Var2StepEnable = this.abs.Function.Sweep.Secondary.Sweep.Enabled;

            this.previousPageEditor = this.channelEditor;
        }

        /// <summary>
        /// The page editors are disposed in reverse order of creation. The UI and the title
        /// coordinators are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.displayEditor.Dispose();
                this.analysisEditor.Dispose();
                this.functionEditor.Dispose();
                this.measureEditor.Dispose();
                this.channelEditor.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribers are stored in the base-class delegate onFunctionSetupChanged, which
        /// OnFunctionSetupChanged invokes after Apply Function finishes.
        /// </summary>
        public override event EventHandler FunctionSetupChanged
        {
            add { this.onFunctionSetupChanged += value; }
            remove { this.onFunctionSetupChanged -= value; }
        }

        public override object Target
        {
            get { return this.abs; }
        }

        public override System.Windows.Forms.Control Gui
        {
            get { return (System.Windows.Forms.Control)this.gui; }
        }

        public override string Name
        {
            // The editor's name is the current editable title text, not the read-only test name
            // label.
            get { return this.testTitle.FieldText; }
        }

        /// <summary>
        /// Outside subscribers attach through the interlocked private event and so receive the edit
        /// menu requests relayed from the UI.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// One itemizer is shared by all five pages and the title field, and it is also kept in the
        /// base-class field.
        /// </summary>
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
            // A null messenger is rejected before any page is touched, so a failing call leaves
            // every page with its old messenger.
            if (messenger == null) { throw new ArgumentNullException(); }
            this.channelEditor.SetMessenger(messenger);
            this.measureEditor.SetMessenger(messenger);
            this.functionEditor.SetMessenger(messenger);
            this.analysisEditor.SetMessenger(messenger);
            this.displayEditor.SetMessenger(messenger);
            this.testTitle.Messenger = messenger;
            this.messenger = messenger;
        }

        public override void LockCurrentSetup()
        {
            this.channelEditor.LockCurrentSetup();
            this.measureEditor.LockCurrentSetup();
            this.functionEditor.LockCurrentSetup();
            this.analysisEditor.LockCurrentSetup();
            this.displayEditor.LockCurrentSetup();
            // Locking disables title editing and Apply Function regardless of
            // DataProcessApplicable.
            this.testTitle.FieldEnabled = false;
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
            // Unlocking enables Apply Function only when DataProcessApplicable allows it.
            this.UpdateSetupUI();
        }

        public override void UpdateSetupUI()
        {
            // Apply Function ボタンの状態更新。
            this.gui.ApplyFunctionButtonEnabled = this.abs.DataProcessApplicable;
        }

        public override void SetupTitleValidateField()
        {
            // testTitle is only null if construction did not get past reading it from the title
            // pane; otherwise this always validates.
            if (this.testTitle != null)
            {
                this.testTitle.ValidateField();
            }
        }

        protected override void ExitPreviousPage()
        {
            // The page being left is told to exit before the base class switches to the new one.
            this.previousPageEditor.ExitPage();
        }
        protected override void RefreshCurrentPage(ISetupPageEditor currentPageEditor)
        {
            // The new page is refreshed first and then recorded, so the next ExitPreviousPage
            // targets it.
            currentPageEditor.Refresh();
            this.previousPageEditor = currentPageEditor;
        }
        protected override void RefreshCurrentPage()
        {
            this.previousPageEditor.Refresh();
        }
        protected override void OpenPreviousSetupPage()
        {
            // Maps the remembered editor back to its tab by reference. If no editor matches, no
            // tab is selected.
            if (this.previousPageEditor == this.channelEditor)
            {
                this.gui.SelectTabPage(this.gui.ChannelPage);
            }
            else if (this.previousPageEditor == this.measureEditor)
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

        /// <summary>
        /// Each tab-selection event switches to its matching page editor, and CheckPage goes to the
        /// base class's CheckForSwitchPage.
        /// </summary>
        protected override void InstallEventHandlers()
        {
            gui.ChannelSetupSelected += this.gui_ChannelSetupSelected;
            gui.MeasurementSetupSelected += this.gui_MeasureSetupSelected;
            gui.FunctionSetupSelected += this.gui_FuncSetupSelected;
            gui.AnalysisSetupSelected += this.gui_AnalysisSetupSelected;
            gui.DisplaySetupSelected += this.gui_DispSetupSelected;
            gui.CheckPage += this.CheckForSwitchPage;
        }

        /// <summary>
        /// Must remove exactly the handlers InstallEventHandlers added, so that no UI event still
        /// reaches this editor.
        /// </summary>
        protected override void UninstallEventHandlers()
        {
            gui.ChannelSetupSelected -= this.gui_ChannelSetupSelected;
            gui.MeasurementSetupSelected -= this.gui_MeasureSetupSelected;
            gui.FunctionSetupSelected -= this.gui_FuncSetupSelected;
            gui.AnalysisSetupSelected -= this.gui_AnalysisSetupSelected;
            gui.DisplaySetupSelected -= this.gui_DispSetupSelected;
            gui.CheckPage -= this.CheckForSwitchPage;
        }

        protected override bool IsChannelPagePrevious()
        {
            return (this.previousPageEditor == this.channelEditor);
        }

        private void SetProxies()
        {
            // The test name is read-only, while the title is read and written through the base
            // class's Get/SetTestTitleValue.
            this.testName.Proxy = new StringReadProxy(GetTestName);
            this.testTitle.Proxy = new StringProxy(SetTestTitleValue, GetTestTitleValue);
        }

        private void gui_ChannelSetupSelected(object sender, System.EventArgs args) { this.SwitchPage(this.channelEditor); }
        private void gui_MeasureSetupSelected(object sender, System.EventArgs args) { this.SwitchPage(this.measureEditor); }
        private void gui_FuncSetupSelected(object sender, System.EventArgs args) { this.SwitchPage(this.functionEditor); }
        private void gui_AnalysisSetupSelected(object sender, System.EventArgs args)
        {
            // Example: with the secondary sweep off, Var2StepEnable becomes false, the step count
            // is reset to 1 and the script is cleared. This happens before SwitchPage, so the
            // analysis page refreshes with these values.
            this.abs.AutoAnalysis.Var2StepEnable = this.abs.Function.Sweep.Secondary.Sweep.Enabled;
            if (this.abs.AutoAnalysis.Var2StepEnable == false)
            {
                this.abs.AutoAnalysis.Var2StepCount = 1;
                this.abs.AutoAnalysis.Var2StepScript = null;
            }
            this.SwitchPage(this.analysisEditor);
        }
        private void gui_DispSetupSelected(object sender, System.EventArgs args) { this.SwitchPage(this.displayEditor); }
        /// <summary>
        /// A title edit is reported as a name change, with this editor as the sender.
        /// </summary>
        private void testTitle_ValueChanged(object sender, System.EventArgs args) { this.onNameChanged(this, args); }
        private void TitlePaneUI_InformationButtonClicked(object sender, System.EventArgs args) { this.ShowTestInformation(); }
        /// <summary>
        /// ProcessApplyFunction is the asynchronous work and FinishApplyFunction is its completion
        /// callback.
        /// </summary>
        private void gui_ApplyFunctionButtonClicked(object sender, System.EventArgs args) { this.StartAsyncProcess(this.ProcessApplyFunction, this.FinishApplyFunction); }
        /// <summary>
        /// The handler is forwarded only when at least one subscriber exists.
        /// </summary>
        private void gui_EditMenuChangeRequest(int[] list, IEditMenu menu) { if (this.editMenuChangeRequestHandler != null) { this.editMenuChangeRequestHandler(list, menu); } }

        private void ProcessApplyFunction() { this.abs.ApplyDataProcess(); }
        /// <summary>
        /// FinishAsyncProcess receives the async result together with the invoker that raises
        /// FunctionSetupChanged.
        /// </summary>
        private void FinishApplyFunction(IAsyncResult asyncResult) { this.FinishAsyncProcess(asyncResult, new System.Windows.Forms.MethodInvoker(this.OnFunctionSetupChanged)); }
        private void OnFunctionSetupChanged() { this.onFunctionSetupChanged(this, System.EventArgs.Empty); }

        /// <summary>
        /// Follows the same pattern as Apply Function: ApplyAutoAnalysis is the work, and
        /// OnAutoAnalysisSetupChanged is the notification passed to FinishAsyncProcess.
        /// </summary>
        private void ProcessApplyAutoAnalysis() { this.abs.ApplyAutoAnalysis(); }
        private void FinishApplyAutoAnalysis(IAsyncResult asyncResult) { this.FinishAsyncProcess(asyncResult, new System.Windows.Forms.MethodInvoker(this.OnAutoAnalysisSetupChanged)); }
        private void OnAutoAnalysisSetupChanged() { this.onAutoAnalysisSetupChanged(this, System.EventArgs.Empty); }
    }
}
