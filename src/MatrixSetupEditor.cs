/*
 * Connects a matrix test setup to its editor form. The title pane's name label and title field are
 * bound to the setup through proxies. The matrix-control section is given to a separate page
 * editor, which the constructor builds. Itemizer, messenger and lock state are passed to both the
 * title field and that page editor. Edit-menu requests from the form are re-raised to this
 * object's own subscribers, and a title edit is reported as a name change.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest;
using Agilent.B1500.GuiModels.Applications;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MatrixSetupEditor : PrimitiveTestSetupEditor
    {
        IMatrixTestSetup abs;
        IMatrixSetupEditorUI gui;

        IStringLabelFieldCoordinator testName;
        IStringTextFieldCoordinator testTitle;

        ISetupPageEditor matrixEditor;

        #region constructor

        public MatrixSetupEditor(IMatrixTestSetup abs, IMatrixSetupEditorUI gui)
            : base(abs, (Control)gui)
        {
            this.abs = abs;
            this.gui = gui;

            this.testName = gui.TitlePaneUI.TestNameCoordinator;
            this.testTitle = gui.TitlePaneUI.TestTitleCoordinator;
            // A title change is reported as a change of this editor's Name, because Name reads the
            // title field's text.
            testTitle.ValueChanged += new EventHandler(testTitle_ValueChanged);

            gui.TitlePaneUI.InformationButtonClicked += new EventHandler(TitlePaneUI_InformationButtonClicked);
            gui.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(gui_EditMenuChangeRequest);

            // Proxies are set before the matrix editor is built and refreshed, so the title pane
            // reads and writes the setup from construction on.
            SetProxies();
            InstallEventHandlers();
            // The matrix-control section gets its own page editor on the same setup object,
            // refreshed once here so it shows the setup before first use.
            this.matrixEditor = new MatrixControlSetupEditor(abs, gui.MatrixControlSetupUI);
            this.matrixEditor.Refresh();
        }

        #endregion

        #region Event
        event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// Re-raises the form's edit-menu request with the same arguments; with no subscriber the
        /// request is dropped.
        /// </summary>
        private void gui_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        #endregion


        /// <summary>
        /// The matrix page editor belongs to this object, so it is disposed on explicit disposal,
        /// before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.matrixEditor.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Property

        public override object Target
        {
            get { return abs; }
        }

        public override Control Gui
        {
            get { return (Control)gui; }
        }

        public override string Name
        {
            get { return testTitle.FieldText; }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        #endregion

        #region method

        /// <summary>
        /// The itemizer goes to the matrix editor, the title field and the base field, so all three
        /// share one instance.
        /// </summary>
        public override void SetItemizer(IItemizer itemizer)
        {
            matrixEditor.SetItemizer(itemizer);
            testTitle.Itemizer = itemizer;
            this.itemizer = itemizer;
        }

        /// <summary>
        /// The null check comes first, so a null messenger leaves all three holders unchanged
        /// instead of half-updated.
        /// </summary>
        public override void SetMessenger(IMessenger messenger)
        {
            if (messenger == null) throw new ArgumentNullException();

            matrixEditor.SetMessenger(messenger);
            testTitle.Messenger = messenger;
            this.messenger = messenger;
        }

        /// <summary>
        /// Locking disables the title field as well as the matrix section; UnlockCurrentSetup
        /// reverses both.
        /// </summary>
        public override void LockCurrentSetup()
        {
            matrixEditor.LockCurrentSetup();
            testTitle.FieldEnabled = false;
        }

        public override void UnlockCurrentSetup()
        {
            matrixEditor.UnlockCurrentSetup();
            testTitle.FieldEnabled = true;
        }

        public override void UpdateSetupUI() { }

        public override void SetupTitleValidateField()
        {
            if (testTitle !=null) testTitle.ValidateField();
        }

        #endregion

        #region protected member

        /// <summary>
        /// Page-navigation hooks do nothing: the matrix editor is the only page editor here,
        /// refreshing goes straight to it, and no channel page precedes it.
        /// </summary>
        protected override void ExitPreviousPage() { }
        protected override void RefreshCurrentPage(ISetupPageEditor currentPageEditor)
        {
            currentPageEditor.Refresh();
        }
        protected override void RefreshCurrentPage()
        {
            matrixEditor.Refresh();
        }

        protected override void OpenPreviousSetupPage() { }

        protected override void OpenFunctionSetupPage() { }

        protected override void InstallEventHandlers() { }

        protected override void UninstallEventHandlers() { }

        protected override bool IsChannelPagePrevious() { return false; }

        #endregion

        #region private member

        private void SetProxies()
        {
            // The name label only reads, via GetTestName, while the title field writes through
            // SetTestTitleValue and reads through GetTestTitleValue.
            testName.Proxy = new StringReadProxy(new StringReadProxy.GetValueMethod(GetTestName));

            testTitle.Proxy = new StringProxy(new StringProxy.SetValueMethod(SetTestTitleValue),
                                                    new StringProxy.GetValueMethod(GetTestTitleValue),
                                                    null,
                                                    null,
                                                    null);
        }

        private void testTitle_ValueChanged(object sender, EventArgs e)
        {
            onNameChanged(this, e);
        }

        private void TitlePaneUI_InformationButtonClicked(object sender, EventArgs e)
        {
            ShowTestInformation();
        }

        #endregion
    }

}
