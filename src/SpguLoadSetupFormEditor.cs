/*
 * Shows the load setup dialog for a script and keeps a lock state that reaches the dialog whether
 * it is set before or during display. An itemizer, a messenger and a keypad are created as
 * defaults and can be replaced through the setters. Each ShowForm hands them to a fresh
 * controller. shownEditor holds the controller of the open dialog, or null when none is open, and
 * is read and written only under a lock on obj.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.Miscellaneous;
using SSU = Agilent.B1500.DataModels.SystemSupport.SafetyUtilities;
    
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SpguLoadSetupFormEditor
        : SingleAutoRefHolder
    {
        IMultiChannelSpguLoadScript script = null;

        private Agilent.B1500.GuiModels.IItemizer itemizer = null;
        private Agilent.B1500.GuiModels.IMessenger messenger = null;
        private Agilent.B1500.GuiModels.NumericKeyPad keypad = null;

        private SpguLoadParamCollectionEditController shownEditor = null;
        private object obj = new object();
        private bool locked = false;

        #region Construction

        /// <summary>
        /// With no script, ShowForm returns immediately and nothing is shown.
        /// </summary>
        public SpguLoadSetupFormEditor()
        {
            this.script = null;

            this.itemizer = new ItemizerBase();
            this.messenger = new MessageDialog();
            this.keypad = new NumericKeyPad();

            this.shownEditor = null;
        }

        public SpguLoadSetupFormEditor(IMultiChannelSpguLoadScript script)
            : base(script)
        {
            this.script = script;

            this.itemizer = new ItemizerBase();
            this.messenger = new MessageDialog();
            this.keypad = new NumericKeyPad();

            this.shownEditor = null;
        }

        #endregion

        #region publicメソッド群

        /// <summary>
        /// editor用のform表示を行います。
        /// </summary>
        public void ShowForm()
        {
            // Nothing is shown without a script, so no controller is built.
            if (this.script == null)
                return;

            using (SpguLoadSetupForm form = new SpguLoadSetupForm())
            {
                // A new controller is built for every showing and disposed together with the form
                // when the call ends.
                using (SpguLoadParamCollectionEditController editController = new SpguLoadParamCollectionEditController(this.script, form.LoadSetupUI))
                {
                    // Published before setup, so a Lock or Unlock arriving while the dialog is
                    // being prepared reaches this controller.
                    lock (this.obj)
                        this.shownEditor = editController;

                    try
                    {
                        editController.SetItemizer(this.itemizer);
                        editController.SetMessenger(this.messenger);
                        editController.SetKeypad(this.keypad);

                        // Refresh runs after the three setters, so editors created now pick up the
                        // stored itemizer, messenger and keypad.
                        editController.Refresh();

                        lock (this.obj)
                        {
                            // A lock requested while no dialog was open takes effect here, so the
                            // dialog opens already disabled.
                            if (this.locked)
                            {
                                editController.LockCurrentSetup();
                            }
                        }

                        // Blocks until the dialog closes.
                        form.ShowDialog();
                    }
                    finally
                    {
                        // Cleared in finally, so later Lock and Unlock calls never touch a
                        // disposed controller, even if setup or display threw.
                        lock (this.obj)
                            this.shownEditor = null;
                    }
                }
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Itemizerを指定する / 指定します。
        /// </summary>
        public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer)
        {
            // Affects only the next ShowForm, because an open dialog keeps the values it was
            // given.
            this.itemizer = itemizer;
        }

        /// <summary>
        /// Messenger先を指定する / 指定します。
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        /// <summary>
        /// Keypad先を指定する / 指定します。
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
        }

        public void LockCurrentSetup()
        {
            lock (this.obj)
            {
                // The flag is recorded even when no dialog is open, so the next ShowForm starts
                // locked.
                this.locked = true;
                if (this.shownEditor != null)
                {
                    this.shownEditor.LockCurrentSetup();
                }
            }
        }

        public void UnlockCurrentSetup()
        {
            lock (this.obj)
            {
                // Clearing the flag re-enables an open dialog at once and lets later dialogs open
                // editable.
                this.locked = false;
                if (this.shownEditor != null)
                {
                    this.shownEditor.UnlockCurrentSetup();
                }
            }
        }

        #endregion
    }
}
