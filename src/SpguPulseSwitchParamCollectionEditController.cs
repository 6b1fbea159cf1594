/*
 * Keeps a list of pulse switch editors in step with the pulse sequence of a multi-channel SPGU
 * script. Refresh walks the sequence and wraps each entry, with its index, in a
 * SpguPulseSwitchParamProxy. It reuses existing editors by position and adds or removes editors at
 * the tail until the counts match. The itemizer, messenger and keypad go straight to the editor
 * collection, and locking disables the whole pane.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.InstrumentationFramework.Errors;
using Agilent.B1500.InstrumentationFramework.ServiceInvocation;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SPGU Pulse Switch Param Collection Edit Controller.
    /// </summary>
    public class SpguPulseSwitchParamCollectionEditController :
        ParamCollectionEditController, IItemizing, IMessaging
    {
        private IMultiChannelSpguPulseScript script;
        private ISpguPulseScriptSequence sequence;
        private ISpguPulseSwitchParamCollectionEditPane uiPane;
        private ISpguPulseSwitchParamEditorCollection uiEditors;
        private IMessenger  messenger = null;

        public SpguPulseSwitchParamCollectionEditController(
            IMultiChannelSpguPulseScript script,
            ISpguPulseSwitchParamCollectionEditPane uiPane)
            : base(script)
        {
            Throw.ForNullArgs(script, uiPane);

            this.script = script;
            // The sequence is taken once, here. Refresh reads this reference and does not fetch
            // script.Sequence again.
            this.AddAutoRef(this.sequence = script.Sequence);

            this.uiPane = uiPane;
            // The editor collection is read once from the pane, so later calls assume the pane
            // keeps the same collection.
            this.uiEditors = uiPane.Editors;
        }

        #region IMultiChannelAlwgSetupViewController メンバ

        public void Refresh()
        {
            UpdateParamEditors();
        }

        public void SetItemizer(IItemizer itemizer)
        {
            uiEditors.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }

        public void SetKeypad(NumericKeyPad keypad)
        {
            uiEditors.SetKeypad(keypad);
        }

        public void LockCurrentSetup()
        {
           // Locking only disables the pane; the editors and their proxies stay in place.
           uiPane.Enabled = false;
        }

        public void UnlockCurrentSetup()
        {
            uiPane.Enabled = true;
        }

        #endregion

        private void UpdateParamEditors()
        {
            // For example, 2 entries and 4 editors gives editors 0 and 1 new proxies, then removes
            // 3 and 2. An empty sequence removes every editor.
            int src_count = sequence.Count;
            for (int index = 0; index < src_count; index++)
            {
                // A new proxy is built for every entry, even when its editor is kept, so every
                // editor is rebound to the current entry.
                SpguPulseSwitchParamProxy proxy =
                    new SpguPulseSwitchParamProxy(index, sequence[index]);

                if (index < uiEditors.Count)
                {
                    uiEditors[index].Proxy = proxy;
                }
                else
                {
                    // Appends happen in index order, so an editor's position always matches its
                    // entry's index. For example, 5 entries and 3 editors appends editors 3 and 4.
                    AddItem(proxy);
                }
            }
            if (src_count < uiEditors.Count)
            {
                // Removing from the end downward keeps the lower indexes valid while the list
                // shrinks.
                for (int index = uiEditors.Count - 1; index >= src_count;
                    index--)
                {
                    RemoveItem(index);
                }
            }
        }

        private void AddItem(SpguPulseSwitchParamProxy proxy)
        {
            uiEditors.Add(proxy);
        }

        private void RemoveItem(int index)
        {
            uiEditors.RemoveAt(index);
        }

    }

}
