/*
 * Mediates between an IV-t sampling test setup object and its tabbed editor GUI, handing the same
 * setup to five page editors (channel, measurement, function, analysis, display), each bound to
 * the matching sub-UI. The constructor wires the title pane, the apply-function button and the
 * tab-selection events, then builds the page editors. The itemizer, the messenger and lock/unlock
 * are passed to all five page editors and to the title field. The previousPageEditor field records
 * the last page refreshed, and the page-exit, refresh and reopen steps rely on it. The
 * apply-function button starts data processing asynchronously and raises FunctionSetupChanged when
 * it finishes.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    // **************************************************************
    // C L A S S : IvtSamplingSetupEditor
    //

    /// <summary>
    /// Represents the Main GUI of SMU Setup of IMPRIMITIVE TEST CLASSIC application.
    /// </summary>
    public class IvtSamplingSetupEditor : PrimitiveTestSetupEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IvtSamplingSetupEditor"/> class.
        /// </summary>
        /// <param name="abs"></param>
        /// <param name="gui"></param>
        /// <param name="configuration"></param>
        public IvtSamplingSetupEditor(IIvtSamplingTestSetup abs, IIvtSamplingSetupEditorUI gui, IPrimitiveTestSetupEditorConfiguration configuration)
            : base(abs, (System.Windows.Forms.Control)gui)
        {
            // These fields must be set before SetProxies and InstallEventHandlers run, because
            // both read gui, testName and testTitle.
            this.abs = abs;
            this.gui = gui;
            // The name coordinator is a read-only label while the title coordinator is editable;
            // SetProxies binds both to the setup.
            testName = gui.TitlePaneUI.TestNameCoordinator;
            testTitle = gui.TitlePaneUI.TestTitleCoordinator;
            // Title edits are reported as a name change, because Name returns the title field's
            // text.
            testTitle.ValueChanged += new EventHandler(testTitle_ValueChanged);
            // The button's initial state follows whether the setup allows data processing;
            // UpdateSetupUI applies the same rule later.
            gui.ApplyFunctionButtonEnabled = abs.DataProcessApplicable;
            gui.TitlePaneUI.InformationButtonClicked += new EventHandler(TitlePaneUI_InformationButtonClicked);
            gui.ApplyFunctionButtonClicked += new EventHandler(gui_ApplyFunctionButtonClicked);
            gui.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(gui_EditMenuChangeRequest);
            // The stop-condition pane is hidden only when the configuration's runtime type is
            // exactly AgB2900APrimitiveTestSetupEditorConfiguration; because the types are
            // compared exactly, a subclass of that type still shows the pane.
            gui.MeasurementSetupUI.StopConditionSetupUI.Visible = configuration.GetType() != typeof(AgB2900APrimitiveTestSetupEditorConfiguration);

            SetProxies();
            InstallEventHandlers();

            // The channel page is refreshed at once and recorded as the previous page below, so at
            // first OpenPreviousSetupPage selects the Channel tab and IsChannelPagePrevious
            // returns true.
            channelEditor = new IvtSamplingChannelSetupEditor(abs, gui.ChannelSetupUI);
            channelEditor.Refresh();
            // Only the measurement editor receives the configuration.
            measureEditor = new IvtSamplingMeasurementSetupEditor(abs, gui.MeasurementSetupUI, configuration);
            functionEditor = new FunctionSetupEditor(abs, gui.FunctionSetupUI);
            // The analysis editor works on the setup's AutoAnalysis part rather than on the whole
            // setup.
            analysisEditor = new AutoAnalysisSetupEditorForClassicTest(abs.AutoAnalysis, gui.AnalysisSetupUI);
            displayEditor = new DisplaySetupEditor(abs, gui.DisplaySetupUI);
            previousPageEditor = channelEditor;
        }

        private void gui_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // If nobody has subscribed to EditMenuChangeRequest, the request is dropped.
            editMenuChangeRequest?.Invoke(list, menu);
        }

        /// <summary>
        /// Disposes the resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child editors are disposed in the reverse of their creation order, and only on
            // explicit disposal; the base dispose runs in both cases.
            if (disposing == true)
            {
                displayEditor.Dispose();
                analysisEditor.Dispose();
                functionEditor.Dispose();
                measureEditor.Dispose();
                channelEditor.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Occurs when a function setup changed.</summary>
        public override event EventHandler FunctionSetupChanged
        {
            // Handlers are stored in onFunctionSetupChanged, which OnFunctionSetupChanged raises
            // after an apply-function run completes.
            add { onFunctionSetupChanged += value; }
            remove { onFunctionSetupChanged -= value; }
        }

        /// <summary>Occurs when a change of edit menu is requested.</summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            // The private event backs this public event, and gui_EditMenuChangeRequest relays the
            // GUI's requests to it.
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// Gets the test object.
        /// </summary>
        public override object Target { get { return abs; } }

        /// <summary>
        /// Gets the gui control object.
        /// </summary>
        public override System.Windows.Forms.Control Gui { get { return (System.Windows.Forms.Control)gui; } }

        /// <summary>
        /// Gets the test name.
        /// </summary>
        public override string Name { get { return testTitle.FieldText; } }

        /// <summary>
        /// Sets the itemizer.
        /// </summary>
        /// <param name="itemizer"></param>
        public override void SetItemizer(IItemizer itemizer)
        {
            // The same itemizer goes to every page editor and to the title field before it is
            // stored here.
            channelEditor.SetItemizer(itemizer);
            measureEditor.SetItemizer(itemizer);
            functionEditor.SetItemizer(itemizer);
            analysisEditor.SetItemizer(itemizer);
            displayEditor.SetItemizer(itemizer);
            testTitle.Itemizer = itemizer;
            this.itemizer = itemizer;
        }

        /// <summary>
        /// Sets the messenger.
        /// </summary>
        /// <param name="messenger"></param>
        public override void SetMessenger(IMessenger messenger)
        {
            // A null messenger is rejected before any page editor is touched, so none is left
            // half-configured.
            if (messenger == null) throw new ArgumentNullException();
            channelEditor.SetMessenger(messenger);
            measureEditor.SetMessenger(messenger);
            functionEditor.SetMessenger(messenger);
            analysisEditor.SetMessenger(messenger);
            displayEditor.SetMessenger(messenger);
            testTitle.Messenger = messenger;
            this.messenger = messenger;
        }

        /// <summary>
        /// Disables changing the current setup.
        /// </summary>
        public override void LockCurrentSetup()
        {
            channelEditor.LockCurrentSetup();
            measureEditor.LockCurrentSetup();
            functionEditor.LockCurrentSetup();
            analysisEditor.LockCurrentSetup();
            displayEditor.LockCurrentSetup();
            // Locking disables the title and the apply button without checking
            // DataProcessApplicable.
            testTitle.FieldEnabled = false;
            gui.ApplyFunctionButtonEnabled = false;
        }

        /// <summary>
        /// Enables changing the current setup.
        /// </summary>
        public override void UnlockCurrentSetup()
        {
            channelEditor.UnlockCurrentSetup();
            measureEditor.UnlockCurrentSetup();
            functionEditor.UnlockCurrentSetup();
            analysisEditor.UnlockCurrentSetup();
            displayEditor.UnlockCurrentSetup();
            testTitle.FieldEnabled = true;
            // Unlocking enables the apply button only when data processing is applicable.
            UpdateSetupUI();
        }

        public override void UpdateSetupUI()
        {
            // The value is recomputed from the setup on every call, so it reflects any change
            // since the last update.
            gui.ApplyFunctionButtonEnabled = abs.DataProcessApplicable;
        }

        public override void SetupTitleValidateField()
        {
            // The null check guards calls made while testTitle is unset.
            if (testTitle != null) testTitle.ValidateField();
        }

        /// <summary>
        /// Exits current setup page.
        /// </summary>
        protected override void ExitPreviousPage()
        {
            // The page being left is told to exit before another page takes over.
            previousPageEditor.ExitPage();
        }

        /// <summary>
        /// The new page is refreshed and then recorded, so later ExitPreviousPage,
        /// RefreshCurrentPage and OpenPreviousSetupPage calls act on it.
        /// </summary>
        protected override void RefreshCurrentPage(ISetupPageEditor currentPageEditor)
        {
            currentPageEditor.Refresh();
            previousPageEditor = currentPageEditor;
        }

        protected override void RefreshCurrentPage()
        {
            // This re-refreshes the recorded page without changing which page is recorded.
            previousPageEditor.Refresh();
        }

        protected override void OpenPreviousSetupPage()
        {
            // Editors are matched by reference; if previousPageEditor equals none of the five, no
            // tab is selected.
            if (previousPageEditor == channelEditor)
            {
                gui.SelectTabPage(gui.ChannelPage);
                return;
            }
            if (previousPageEditor == measureEditor)
            {
                gui.SelectTabPage(gui.MeasurementPage);
                return;
            }
            if (previousPageEditor == functionEditor)
            {
                gui.SelectTabPage(gui.FunctionPage);
                return;
            }
            if (previousPageEditor == analysisEditor)
            {
                gui.SelectTabPage(gui.AnalysisPage);
                return;
            }
            if (previousPageEditor == displayEditor)
            {
                gui.SelectTabPage(gui.DisplayPage);
                return;
            }
        }

        protected override void OpenFunctionSetupPage()
        {
            // This goes straight to the function tab regardless of which page was previous.
            gui.SelectTabPage(gui.FunctionPage);
        }

        protected override void InstallEventHandlers()
        {
            // Each tab-selection event is routed to SwitchPage with that tab's page editor.
            gui.ChannelSetupSelected += new EventHandler(gui_ChannelSetupSelected);
            gui.MeasurementSetupSelected += new EventHandler(gui_MeasureSetupSelected);
            gui.FunctionSetupSelected += new EventHandler(gui_FuncSetupSelected);
            gui.AnalysisSetupSelected += new EventHandler(gui_AnalysisSetupSelected);
            gui.DisplaySetupSelected += new EventHandler(gui_DispSetupSelected);

            // The GUI calls CheckForSwitchPage to ask whether leaving the current page is allowed.
            gui.CheckPage += new System.Func<bool>(CheckForSwitchPage);
        }

        protected override void UninstallEventHandlers()
        {
            // Removing with fresh delegate instances works because delegates compare equal when
            // target and method match.
            gui.ChannelSetupSelected -= new EventHandler(gui_ChannelSetupSelected);
            gui.MeasurementSetupSelected -= new EventHandler(gui_MeasureSetupSelected);
            gui.FunctionSetupSelected -= new EventHandler(gui_FuncSetupSelected);
            gui.AnalysisSetupSelected -= new EventHandler(gui_AnalysisSetupSelected);
            gui.DisplaySetupSelected -= new EventHandler(gui_DispSetupSelected);

            gui.CheckPage -= new System.Func<bool>(CheckForSwitchPage);
        }

        protected override bool IsChannelPagePrevious()
        {
            // This is true only while the recorded page is the channel editor, as it is right
            // after construction.
            return previousPageEditor == channelEditor;
        }

        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private IIvtSamplingTestSetup abs;
        private IIvtSamplingSetupEditorUI gui;
        private IStringLabelFieldCoordinator testName;
        private IStringTextFieldCoordinator testTitle;
        private ISetupPageEditor channelEditor;
        private ISetupPageEditor measureEditor;
        private ISetupPageEditor functionEditor;
        private ISetupPageEditor analysisEditor;
        private ISetupPageEditor displayEditor;
        private ISetupPageEditor previousPageEditor;

        /// <summary>
        /// Sets setup object and GUI to proxies.
        /// </summary>
        private void SetProxies()
        {
            // The test name is read-only through a getter proxy, while the title proxy pairs a
            // setter with a getter and passes null for its last three arguments.
            testName.Proxy = new StringReadProxy(GetTestName);
#pragma warning disable 612, 618
            testTitle.Proxy = new StringProxy(SetTestTitleValue, GetTestTitleValue, null, null, null);
#pragma warning restore 612, 618
        }

        private void gui_ChannelSetupSelected(object sender, System.EventArgs e)
        {
            SwitchPage(channelEditor);
        }

        private void gui_MeasureSetupSelected(object sender, System.EventArgs e)
        {
            SwitchPage(measureEditor);
        }

        private void gui_FuncSetupSelected(object sender, System.EventArgs e)
        {
            SwitchPage(functionEditor);
        }

        private void gui_AnalysisSetupSelected(object sender, System.EventArgs e)
        {
            SwitchPage(analysisEditor);
        }

        private void gui_DispSetupSelected(object sender, System.EventArgs e)
        {
            SwitchPage(displayEditor);
        }

        private void testTitle_ValueChanged(object sender, System.EventArgs e)
        {
            // The name-changed notification reuses the title's event args.
            onNameChanged(this, e);
        }

        private void TitlePaneUI_InformationButtonClicked(object sender, System.EventArgs e)
        {
            ShowTestInformation();
        }

        private void gui_ApplyFunctionButtonClicked(object sender, System.EventArgs e)
        {
            // ProcessApplyFunction runs through StartAsyncProcess, and FinishApplyFunction is
            // called back when it completes.
            StartAsyncProcess(
                new WaitUIProcessDelegate(ProcessApplyFunction),
                new AsyncCallback(FinishApplyFunction));
        }

        #region for Function Setup

        private void ProcessApplyFunction()
        {
            // The setup performs its own data processing; this editor only triggers it.
            abs.ApplyDataProcess();
        }

        private void FinishApplyFunction(IAsyncResult asyncResult)
        {
            // FinishAsyncProcess receives OnFunctionSetupChanged as a MethodInvoker to run when it
            // completes the process.
            FinishAsyncProcess(asyncResult, new MethodInvoker(OnFunctionSetupChanged));
        }

        private void OnFunctionSetupChanged()
        {
            // FunctionSetupChanged subscribers are notified with this editor as sender and empty
            // args.
            onFunctionSetupChanged(this, EventArgs.Empty);
        }

        #endregion for FunctionSetupUI

        #region for Auto Analysis

        private void ProcessApplyAutoAnalysis()
        {
            // This mirrors ProcessApplyFunction for the setup's auto analysis.
            abs.ApplyAutoAnalysis();
        }

        private void FinishApplyAutoAnalysis(IAsyncResult asyncResult)
        {
            // As with the function path, completion hands OnAutoAnalysisSetupChanged to
            // FinishAsyncProcess.
            FinishAsyncProcess(asyncResult, new MethodInvoker(OnAutoAnalysisSetupChanged));
        }

        private void OnAutoAnalysisSetupChanged()
        {
            // Auto-analysis listeners are notified with this editor as sender and empty args.
            onAutoAnalysisSetupChanged(this, EventArgs.Empty);
        }

        #endregion for Auto Analysis
    }
}
