/*
 * Edits an IV sweep test setup by coordinating a title pane with five tab-page sub-editors:
 * channel, measurement, function, analysis and display. All six work on the one setup object given
 * to the constructor. The constructor binds the title coordinators through proxies, subscribes to
 * tab-selection and button events, builds the sub-editors and records the channel page as the
 * current one. Itemizer, messenger, lock and unlock calls fan out to every sub-editor and then to
 * the title field. The apply-function button runs ApplyDataProcess through the base class's async
 * helpers and raises FunctionSetupChanged once the work finishes.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvSweepSetupEditor : PrimitiveTestSetupEditor
    {
        /// <summary>
        /// Backing delegate for the EditMenuChangeRequest event; it stays null until a handler is
        /// added, which is why gui_EditMenuChangeRequest checks it before forwarding.
        /// </summary>
        Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;
        IIvSweepTestSetup abs;
        IIvSweepSetupEditorUI gui;
        IStringLabelFieldCoordinator testName;
        IStringTextFieldCoordinator testTitle;
        ISetupPageEditor channelEditor;
        ISetupPageEditor measureEditor;
        ISetupPageEditor functionEditor;
        ISetupPageEditor analysisEditor;
        ISetupPageEditor displayEditor;
        /// <summary>
        /// Page editor that was last refreshed, set in the constructor and by RefreshCurrentPage;
        /// OpenPreviousSetupPage maps it back to a tab and IsChannelPagePrevious compares against
        /// it.
        /// </summary>
        ISetupPageEditor previousPageEditor;

        #region Contructor

        /// <summary>
        /// The base constructor needs a Control, so gui must also derive from
        /// System.Windows.Forms.Control; otherwise the cast throws InvalidCastException before any
        /// field is set.
        /// </summary>
        public IvSweepSetupEditor( IIvSweepTestSetup abs, IIvSweepSetupEditorUI gui, IPrimitiveTestSetupEditorConfiguration configuration )
            : base( abs, (System.Windows.Forms.Control)gui )
        {
            // Only configuration is null-checked here; abs and gui are dereferenced below without
            // a check.
            Throw.ForNull( configuration );

            this.abs = abs;
            this.gui = gui;

            this.testName = gui.TitlePaneUI.TestNameCoordinator;
            this.testTitle = gui.TitlePaneUI.TestTitleCoordinator;
            // Title edits are re-raised as a name change, because Name returns the title field's
            // text.
            this.testTitle.ValueChanged += new System.EventHandler( this.testTitle_ValueChanged );

            // The apply button starts enabled only when the setup reports DataProcessApplicable;
            // UpdateSetupUI re-evaluates the same rule later.
            this.gui.ApplyFunctionButtonEnabled = this.abs.DataProcessApplicable;
            this.gui.TitlePaneUI.InformationButtonClicked += new System.EventHandler( this.TitlePaneUI_InformationButtonClicked );
            this.gui.ApplyFunctionButtonClicked += new System.EventHandler( this.gui_ApplyFunctionButtonClicked );
            this.gui.EditMenuChangeRequest += new Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler( this.gui_EditMenuChangeRequest );

            // Binds the name and title coordinators to this editor's getter and setter methods,
            // then subscribes the tab-selection handlers.
            SetProxies();
            InstallEventHandlers();

            this.channelEditor = new FunctionalChannelSetupEditor( abs, this.gui.ChannelSetupUI );
            // Only the channel editor is refreshed at construction, since it is recorded below as
            // the page currently shown.
            this.channelEditor.Refresh();
            this.measureEditor = new IvSweepMeasurementSetupEditor( abs, this.gui.MeasurementSetupUI, configuration );
            this.functionEditor = new FunctionSetupEditor( abs, this.gui.FunctionSetupUI );
            // The analysis editor works on the setup's AutoAnalysis sub-object rather than the
            // whole setup.
            this.analysisEditor = new AutoAnalysisSetupEditorForClassicTest( this.abs.AutoAnalysis, this.gui.AnalysisSetupUI );
            this.displayEditor = new DisplaySetupEditor( abs, this.gui.DisplaySetupUI );

            // Starts the analysis step flag in line with whether the secondary sweep is enabled;
            // gui_AnalysisSetupSelected repeats this each time the analysis tab opens.
            this.abs.AutoAnalysis.Var2StepEnable = this.abs.Function.Sweep.Secondary.Sweep.Enabled;
            this.previousPageEditor = this.channelEditor;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the sub-editors in the reverse order of their creation, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                this.displayEditor.Dispose();
                this.analysisEditor.Dispose();
                this.functionEditor.Dispose();
                this.measureEditor.Dispose();
                this.channelEditor.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Public

        #region Events

        /// <summary>
        /// Invokes when the setup page changes the function setup.
        /// </summary>
        public override event EventHandler FunctionSetupChanged
        {
            // Handlers are stored in onFunctionSetupChanged, which OnFunctionSetupChanged invokes
            // after an apply-function run finishes.
            add { this.onFunctionSetupChanged += value; }
            remove { this.onFunctionSetupChanged -= value; }
        }

        /// <summary>
        /// Occurs when the edit menu change is requested.
        /// </summary>
        public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            // Handlers added here receive every request that gui_EditMenuChangeRequest forwards
            // from the UI.
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        #endregion

        #region ITarget

        public override object Target
        {
            // Returns the setup object passed to the constructor.
            get { return this.abs; }
        }

        #endregion

        #region IGuiContainer

        public override System.Windows.Forms.Control Gui
        {
            get { return (System.Windows.Forms.Control)this.gui; }
        }

        #endregion

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        public override String Name
        {
            // Returns the live text of the editable title field, not the read-only test name.
            get { return this.testTitle.FieldText; }
        }

        #region IItemizable

        /// <summary>
        /// Sets itemizer. 
        /// </summary>
        /// <param name="itemizer"></param>
        public override void SetItemizer( IItemizer itemizer )
        {
            // Each sub-editor and the title coordinator receive the same itemizer before it is
            // stored on this editor.
            this.channelEditor.SetItemizer( itemizer );
            this.measureEditor.SetItemizer( itemizer );
            this.functionEditor.SetItemizer( itemizer );
            this.analysisEditor.SetItemizer( itemizer );
            this.displayEditor.SetItemizer( itemizer );
            this.testTitle.Itemizer = itemizer;

            this.itemizer = itemizer;
        }

        #endregion

        #region IMessageable

        /// <summary>
        /// Sets messenger. 
        /// </summary>
        /// <param name="messenger"></param>
        public override void SetMessenger( IMessenger messenger )
        {
            // A null messenger is rejected before any sub-editor is touched, so none of them is
            // left holding a different messenger.
            if( messenger == null )
            {
                throw new ArgumentNullException( );
            }

            this.channelEditor.SetMessenger( messenger );
            this.measureEditor.SetMessenger( messenger );
            this.functionEditor.SetMessenger( messenger );
            this.analysisEditor.SetMessenger( messenger );
            this.displayEditor.SetMessenger( messenger );
            this.testTitle.Messenger = messenger;

            this.messenger = messenger;
        }

        #endregion

        #region IEditable

        /// <summary>
        /// Locks current setup
        /// </summary>
        public override void LockCurrentSetup( )
        {
            // After every sub-editor is locked, the title is disabled and the apply button is
            // turned off whatever DataProcessApplicable says.
            this.channelEditor.LockCurrentSetup( );
            this.measureEditor.LockCurrentSetup( );
            this.functionEditor.LockCurrentSetup( );
            this.analysisEditor.LockCurrentSetup( );
            this.displayEditor.LockCurrentSetup( );

            this.testTitle.FieldEnabled = false;
            this.gui.ApplyFunctionButtonEnabled = false;
        }

        /// <summary>
        /// Unlocks current setup
        /// </summary>
        public override void UnlockCurrentSetup( )
        {
            this.channelEditor.UnlockCurrentSetup( );
            this.measureEditor.UnlockCurrentSetup( );
            this.functionEditor.UnlockCurrentSetup( );
            this.analysisEditor.UnlockCurrentSetup( );
            this.displayEditor.UnlockCurrentSetup( );

            this.testTitle.FieldEnabled = true;
            // Unlocking enables apply only when the setup allows data processing.
            this.UpdateSetupUI( );
        }

        /// <summary>
        /// Update setup UI.
        /// </summary>
        public override void UpdateSetupUI( )
        {
            // For example, a setup whose DataProcessApplicable is false keeps the button disabled
            // even after UnlockCurrentSetup.
            this.gui.ApplyFunctionButtonEnabled = this.abs.DataProcessApplicable;
        }

        #endregion

        /// <summary>
        /// Validate test title field.
        /// </summary>
        public override void SetupTitleValidateField( )
        {
            // Guards against a null title coordinator before asking it to validate its current
            // text.
            if( this.testTitle != null )
            {
                this.testTitle.ValidateField( );
            }
        }

        #endregion

        #region Protected

        #region Primitive Test editor properties

        /// <summary>
        /// Exits from the current setup page that is registered to previousPageEditor.
        /// </summary>
        protected override void ExitPreviousPage( )
        {
            // Lets the page that was shown last run its exit step before another page takes over.
            this.previousPageEditor.ExitPage( );
        }

        /// <summary>
        /// Refreshes current setup page and registers currentPageEditor to previousPageEditor.
        /// </summary>
        /// <param name="currentPageEditor"></param>
        protected override void RefreshCurrentPage( ISetupPageEditor currentPageEditor )
        {
            // The page is refreshed first and only then recorded as current, so
            // OpenPreviousSetupPage later returns to it.
            currentPageEditor.Refresh( );
            this.previousPageEditor = currentPageEditor;
        }

        /// <summary>
        /// Refreshes the current setup page that is registered to previousPageEditor.
        /// </summary>
        protected override void RefreshCurrentPage( )
        {
            // Re-reads the setup into whichever page was recorded last, without changing which
            // page that is.
            this.previousPageEditor.Refresh( );
        }

        /// <summary>
        /// Opens the setup page that was previous selected. 
        /// </summary>
        protected override void OpenPreviousSetupPage( )
        {
            // Compares by reference against the five sub-editors; if the recorded editor matches
            // none of them, no tab is selected.
            if( this.previousPageEditor == this.channelEditor )
            {
                this.gui.SelectTabPage( this.gui.ChannelPage );
            }
            else if( this.previousPageEditor == this.measureEditor )
            {
                this.gui.SelectTabPage( this.gui.MeasurementPage );
            }
            else if( this.previousPageEditor == this.functionEditor )
            {
                this.gui.SelectTabPage( this.gui.FunctionPage );
            }
            else if( this.previousPageEditor == this.analysisEditor )
            {
                this.gui.SelectTabPage( this.gui.AnalysisPage );
            }
            else if( this.previousPageEditor == this.displayEditor )
            {
                this.gui.SelectTabPage( this.gui.DisplayPage );
            }
        }

        /// <summary>
        /// Opens the function setup page. 
        /// </summary>
        protected override void OpenFunctionSetupPage( )
        {
            // Always selects the function tab, whichever page was recorded last.
            this.gui.SelectTabPage( this.gui.FunctionPage );
        }

        /// <summary>
        /// Installs event handlers.
        /// </summary>
        protected override void InstallEventHandlers( )
        {
            // Each tab-selection event goes to SwitchPage with its own sub-editor, and the UI's
            // CheckPage request is answered by the bool that CheckForSwitchPage returns.
            this.gui.ChannelSetupSelected += new EventHandler( gui_ChannelSetupSelected );
            this.gui.MeasurementSetupSelected += new EventHandler( gui_MeasureSetupSelected );
            this.gui.FunctionSetupSelected += new EventHandler( gui_FuncSetupSelected );
            this.gui.AnalysisSetupSelected += new EventHandler( gui_AnalysisSetupSelected );
            this.gui.DisplaySetupSelected += new EventHandler( gui_DispSetupSelected );
            this.gui.CheckPage += new Func<bool>( this.CheckForSwitchPage );
        }

        /// <summary>
        /// Uninstalls event handlers.
        /// </summary>
        protected override void UninstallEventHandlers( )
        {
            // New delegate instances still remove the earlier subscriptions, because delegate
            // equality compares the target and the method.
            this.gui.ChannelSetupSelected -= new EventHandler( gui_ChannelSetupSelected );
            this.gui.MeasurementSetupSelected -= new EventHandler( gui_MeasureSetupSelected );
            this.gui.FunctionSetupSelected -= new EventHandler( gui_FuncSetupSelected );
            this.gui.AnalysisSetupSelected -= new EventHandler( gui_AnalysisSetupSelected );
            this.gui.DisplaySetupSelected -= new EventHandler( gui_DispSetupSelected );
            this.gui.CheckPage -= new Func<bool>( this.CheckForSwitchPage );
        }

        /// <summary>
        /// Returns whether previous page was channel editor. 
        /// </summary>
        /// <returns></returns>
        protected override bool IsChannelPagePrevious( )
        {
            // Reference comparison, so it is true only while the channel editor instance is the
            // recorded page.
            return this.previousPageEditor == this.channelEditor;

        }

        #endregion

        #endregion

        #region Private

        /// <summary>
        /// Set proxies.
        /// </summary>
        private void SetProxies( )
        {
            // test name
            this.testName.Proxy = new StringReadProxy( this.GetTestName );
            // test title
            this.testTitle.Proxy = new StringProxy( this.SetTestTitleValue, this.GetTestTitleValue, null, null, null );
        }

        private void gui_ChannelSetupSelected( object sender, EventArgs e )
        {
            // Passes the channel editor to SwitchPage.
            this.SwitchPage( this.channelEditor );
        }

        private void gui_MeasureSetupSelected( object sender, EventArgs e )
        {
            // Passes the measurement editor to SwitchPage.
            this.SwitchPage( this.measureEditor );
        }

        private void gui_FuncSetupSelected( object sender, EventArgs e )
        {
            // Passes the function editor to SwitchPage.
            this.SwitchPage( this.functionEditor );
        }

        private void gui_AnalysisSetupSelected( object sender, EventArgs e )
        {
            // The secondary sweep may have been changed on the function page, so the analysis step
            // flag is re-synced before the analysis page opens.
            this.abs.AutoAnalysis.Var2StepEnable = this.abs.Function.Sweep.Secondary.Sweep.Enabled;
            if( !this.abs.AutoAnalysis.Var2StepEnable )
            {
                // With the secondary sweep off, the analysis falls back to one step with no step
                // script; for example, a disabled secondary sweep leaves Var2StepEnable false,
                // Var2StepCount 1 and Var2StepScript null.
                this.abs.AutoAnalysis.Var2StepCount = 1;
                this.abs.AutoAnalysis.Var2StepScript = null;
            }
            this.SwitchPage( this.analysisEditor );
        }

        private void gui_DispSetupSelected( object sender, EventArgs e )
        {
            // Passes the display editor to SwitchPage.
            this.SwitchPage( this.displayEditor );
        }

        private void testTitle_ValueChanged( object sender, EventArgs e )
        {
            // Re-raises the title change with this editor as sender and the original event args.
            this.onNameChanged( this, e );
        }

        private void TitlePaneUI_InformationButtonClicked( object sender, EventArgs e )
        {
            // Shows the test information when the title pane's information button is clicked.
            this.ShowTestInformation( );
        }

        /// <summary>
        /// Handles the ApplyFunctionButtonClicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gui_ApplyFunctionButtonClicked( object sender, EventArgs e )
        {
            // ProcessApplyFunction is the work item and FinishApplyFunction the completion
            // callback passed to the base class's async helper.
            this.StartAsyncProcess( ProcessApplyFunction, FinishApplyFunction );
        }

        /// <summary>
        /// Raises the edit menu change request event.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="menu"></param>
        void gui_EditMenuChangeRequest( int[] list, Agilent.B1500.GuiModels.IEditMenu menu )
        {
            // Forwards the UI's list and menu unchanged to any subscribers.
            if( editMenuChangeRequest != null ) this.editMenuChangeRequest( list, menu );
        }

        #region Async Process

        /// <summary>
        /// Applies function.
        /// </summary>
        void ProcessApplyFunction( )
        {
            // Asks the setup itself to apply its data processing.
            this.abs.ApplyDataProcess( );
        }

        /// <summary>
        /// Finishes apply function.
        /// </summary>
        /// <param name="asyncResult"></param>
        void FinishApplyFunction( IAsyncResult asyncResult )
        {
            // Completes the async call and passes OnFunctionSetupChanged as the follow-up to run.
            this.FinishAsyncProcess( asyncResult, new MethodInvoker( OnFunctionSetupChanged ) );
        }

        /// <summary>
        /// Raises OnFunctionSetupChanged event.
        /// </summary>
        void OnFunctionSetupChanged( )
        {
            // Raises FunctionSetupChanged with this editor as sender and empty event args.
            this.onFunctionSetupChanged( this, EventArgs.Empty );
        }


        /// <summary>
        /// Applies auto analysis setup.
        /// </summary>
        void ProcessApplyAutoAnalysis( )
        {
            // Same work and finish pairing as the apply-function path, but for the setup's auto
            // analysis.
            this.abs.ApplyAutoAnalysis( );

        }

        /// <summary>
        /// Finishes apply auto analysis.
        /// </summary>
        /// <param name="asyncResult"></param>
        void FinishApplyAutoAnalysis( IAsyncResult asyncResult )
        {
            // Completes the async call and passes OnAutoAnalysisSetupChanged as the follow-up.
            this.FinishAsyncProcess( asyncResult, new MethodInvoker( OnAutoAnalysisSetupChanged ) );
        }

        /// <summary>
        /// OnAutoAnalysisSetupChanged event.
        /// </summary>
        void OnAutoAnalysisSetupChanged( )
        {
            // Raises the auto-analysis changed event with this editor as sender and empty event
            // args.
            this.onAutoAnalysisSetupChanged( this, EventArgs.Empty );
        }
        #endregion

        #endregion
    }
}
