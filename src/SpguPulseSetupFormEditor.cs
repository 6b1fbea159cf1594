/*
 * Opens the pulse setup dialog modally for the script held by the base class and binds a
 * SpguPulseSetupEditor to the dialog's EditorUI, passing it the base's itemizer, messenger and
 * keypad. Lock and unlock requests can arrive while the dialog is open. They are recorded in a
 * flag and forwarded to the editor currently shown, and obj guards both the flag and the
 * shownEditor reference. A lock requested while no dialog is open takes effect when the next
 * dialog opens.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Pulse SPGU Setup View Editor
    /// </summary>
    public class SpguPulseSetupFormEditor : SpguSetupFormEditor
    {
        /// <summary>
        /// Set only while ShowForm is running, from just after the editor is created until the
        /// dialog closes, and always read or written under obj.
        /// </summary>
        private SpguPulseSetupEditor shownEditor = null;
        private object obj = new object();
        private bool locked = false;

        /// <summary>
        /// SPGU Pulse Setup Form Editor
        /// </summary>
        /// <param name="script">The script to be edited using a form</param>
        public SpguPulseSetupFormEditor(IMultiChannelSpguScript script)
            : base(script)
        {
        }
        /// <summary>
        /// SPGU Pulse Setup Form Editor
        /// </summary>
        public SpguPulseSetupFormEditor()
        {
        }
        
        /// <summary>
        /// Shows the SPGU Pulse Setup Form.
        /// </summary>
        public override void ShowForm()
        {
            // Without a script nothing is shown, but the lock flag still keeps whatever state it
            // was given.
            if (script == null) { return; }

            using (SpguPulseSetupForm form = new SpguPulseSetupForm())
            {
                using (SpguPulseSetupEditor editor =
                    new SpguPulseSetupEditor(script, form.EditorUI))
                {
                    lock (obj) { shownEditor = editor;  }  // Load 前に渡すこと

                    try
                    {
                        editor.SetItemizer(this.itemizer);
                        editor.SetMessenger(this.messenger);
                        editor.SetKeypad(this.keypad);

                        editor.Refresh();

                        // The remembered lock state is applied after Refresh, to the freshly
                        // loaded editor. A lock that arrives later reaches the editor directly
                        // through LockCurrentSetup.
                        lock (obj) { if (locked) { editor.LockCurrentSetup(); } }
                        form.ShowDialog();
                    }
                    finally
                    {
                        // Cleared in finally, so lock calls made after the dialog closes or throws
                        // never reach the editor being disposed.
                        lock (obj) { shownEditor = null; }
                    }
                }
            }
        }

        public override void LockCurrentSetup()
        {
            lock (obj)
            {
                locked = true;
                // The flag is set even when no editor is shown, so the next ShowForm opens locked.
                if (shownEditor != null) { shownEditor.LockCurrentSetup(); }
            }
        }

        public override void UnlockCurrentSetup()
        {
            lock (obj)
            {
                locked = false;
                if (shownEditor != null) { shownEditor.UnlockCurrentSetup(); }
            }
        }


    }

}
