/*
 * Builds and runs the measurement page of a versatile test setup. It pairs a command-parameter
 * controller, bound to the procedure sequence and the command pane of the UI, with an
 * advanced-setup form editor built from the procedure, port and selector relay. The itemizer and
 * messenger are kept in fields and reach both sub-editors only once Refresh has run for the first
 * time; after that, SetItemizer and SetMessenger forward them at once. Refresh hides the UI,
 * refreshes the command controller and shows the UI again. Clicking Advanced on the UI refreshes
 * the advanced form and then shows it.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using System;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
    using Agilent.B1500.InterOpModels;

    public class VersatileMeasurementSetupEditor : MultiAutoRefHolder, ISetupPageEditor
    {
        private IVersatileTestSetup abs;
        private IMultiChannelPortScript portScript;
        private IVersatileProcedureScript procedureScript;
        private IVersatileMeasurementSetupUI gui;
        private VersatileCommandParamCollectionEditController commandParamController;
        private VersatileAdvancedSetupFormEditor advancedSetupEditor;

        private IItemizer itemizer;
        private IMessenger messenger;

        /// <summary>
        /// Set by the first Refresh. Until then SetItemizer and SetMessenger only store their
        /// argument, and the sub-editors first receive it during that Refresh.
        /// </summary>
        private bool refreshed;

        public VersatileMeasurementSetupEditor(IVersatileTestSetup abs, IVersatileMeasurementSetupUI gui)
            : base(abs)
        {
            if (abs == null || gui == null)
            {
                throw new ArgumentNullException();
            }

            this.abs = abs;

            this.portScript = abs.Function.Port;
            // The port and procedure scripts are registered with the base auto-reference holder,
            // next to abs, which went to the base constructor.
            base.AddAutoRef(this.portScript);
            this.procedureScript = abs.Function.Procedure;
            base.AddAutoRef(this.procedureScript);

            this.gui = gui;
            this.commandParamController
                = new VersatileCommandParamCollectionEditController(abs.Function.Procedure.Sequence, gui.CommandSetupUI);
            this.advancedSetupEditor
                   = new VersatileAdvancedSetupFormEditor(abs.Function.Procedure, abs.Function.Port, abs.Function.SelectorRelay);
            this.gui.AdvancedClicked += new EventHandler(gui_AdvancedClicked);

            // These are the defaults used until a caller supplies its own. Like any supplied
            // value, they reach the sub-editors on the first Refresh.
            itemizer = new ItemizerBase();
            messenger = new MessageDialog();
            refreshed = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the two sub-editors created here are disposed. The UI and the setup object
                // are left to their owners.
                commandParamController.Dispose();
                advancedSetupEditor.Dispose();
            }

            base.Dispose(disposing);
        }

        #region ISetupPageEditor メンバ

        public void Refresh()
        {
            // The UI is hidden while its fields update and is shown again afterwards. If
            // UpdateFields throws, the UI stays hidden.
            gui.Visible = false;

            if (!refreshed)
            {
                SetItemizer();
                SetMessenger();
                refreshed = true;
            }

            UpdateFields();

            gui.Visible = true;
        }

        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            // Before the first Refresh the value is only stored, and Refresh pushes it down later.
            // After that it is forwarded at once.
            if (refreshed)
            {
                SetItemizer();
            }
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            if (refreshed)
            {
                SetMessenger();
            }
        }

        public void LockCurrentSetup()
        {
            // Locking disables the command pane and passes the lock on to the advanced editor.
            // UnlockCurrentSetup reverses both steps.
            gui.CommandSetupUI.Enabled = false;
            advancedSetupEditor.LockCurrentSetup();
        }

        public void UnlockCurrentSetup()
        {
            gui.CommandSetupUI.Enabled = true;
            advancedSetupEditor.UnlockCurrentSetup();
        }

        /// <summary>
        /// Nothing is committed or checked when this page is left.
        /// </summary>
        public void ExitPage() { }

        #endregion

        #region

        private void UpdateFields()
        {
            commandParamController.Refresh();
        }

        private void SetItemizer()
        {
            commandParamController.SetItemizer(itemizer);
            advancedSetupEditor.SetItemizer(itemizer);
        }

        private void SetMessenger()
        {
            commandParamController.SetMessenger(messenger);
            advancedSetupEditor.SetMessenger(messenger);
        }

        private void gui_AdvancedClicked(object sender, EventArgs e)
        {
            // The form is refreshed before it is shown, so it reflects the setup as it is now.
            advancedSetupEditor.Refresh();
            advancedSetupEditor.ShowForm();
        }

        #endregion
    }
}
