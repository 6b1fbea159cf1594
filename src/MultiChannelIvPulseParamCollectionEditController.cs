using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Edit controller of the multi-channel I-V pulse parameter editors.
    /// </summary>
    public class MultiChannelIvPulseParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
    {
        /// <summary>
        /// Source of truth for the rows. Each entry becomes one editor row, in the same order.
        /// </summary>
        private ISmuIvPulseChannelScriptSequence sequence;
        private MultiChannelIvPulseParamEditorCollection gui;
        /// <summary>
        /// Refers to the same collection as gui, and all row changes go through this field.
        /// </summary>
        private MultiChannelIvPulseParamEditorCollection uiEditors;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sequence">A SMU I-V Pulse Channel Setup sequence</param>
        /// <param name="gui">A MultiChannelIvPulseParamEditorCollection</param>
        /// <exception cref="System.ArgumentNullException">Occurs when an argument is null pointer.</exception>
        public MultiChannelIvPulseParamCollectionEditController(ISmuIvPulseChannelScriptSequence sequence, MultiChannelIvPulseParamEditorCollection gui)
            : base(new object[] { sequence }) // invoke base constroctor
        {
            // The base constructor has already run at this point. It receives the one-element
            // array even when sequence is null.
            if (sequence == null || gui == null)
            {
                throw new ArgumentNullException();
            }

            this.sequence = sequence;
            this.gui = gui;
            this.uiEditors = gui;
        }

        /// <summary>
        /// Refreshes parameter editors.
        /// </summary>
        public void Refresh()
        {
            // refresh ParamEditors
            this.UpdateParamEditors();
        }

        /// <summary>
        /// Sets the itemizer to the parameter editors.
        /// </summary>
        /// <param name="itemizer">the itemizer</param>
        public void SetItemizer(IItemizer itemizer)
        {
            uiEditors.SetItemizer(itemizer);
        }

        /// <summary>
        /// Sets the messenger to the parameter editors.
        /// </summary>
        /// <param name="messenger">the messenger</param>
        public void SetMessenger(IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);
        }

        public void SetKeypad(NumericKeyPad keypad)
        {
            uiEditors.SetKeypad(keypad);
        }
        /// <summary>
        /// Adds a item into the collection.
        /// </summary>
        /// <param name="proxy">A instance of MultiChannelIvPulseParamProxy</param>
        private void AddItem(MultiChannelIvPulseParamProxy proxy)
        {
            uiEditors.Add(proxy);
        }

        /// <summary>
        /// Removes a item at the specified position from the collection.
        /// </summary>
        /// <param name="index">the zero-based index of the item to remove</param>
        private void RemoveItem(int index)
        {
            uiEditors.RemoveAt(index);
        }

        /// <summary>
        /// Make a parameter editor collection corresponding to the sequence.
        /// </summary>
        private void UpdateParamEditors()
        {
            // Read once per refresh. Entries 0 to sequenceCount-1 must map to editor rows at the
            // same index.
            int sequenceCount = this.sequence.Count;

            // update params with the same index
            for (int index = 0; index < sequenceCount; index++)
            {
                // A fresh proxy is built for every entry on each refresh, including rows that
                // already exist.
                MultiChannelIvPulseParamProxy proxy =
                    new MultiChannelIvPulseParamProxy(this.sequence[index]);

                // Existing editors are reused and only their proxy is swapped. Rows are added only
                // past the current count.
                if (index < this.uiEditors.Count)
                {
                    // replace a param editor
                    this.uiEditors[index].Proxy = proxy;
                }
                else
                {
                    // add a param editor
                    this.AddItem(proxy);
                }
            }

            // delete extra param editors
            if (sequenceCount < this.uiEditors.Count)
            {
                // Removes from the end so the indices still to be removed stay valid. Example:
                // with 2 entries and 4 editors, index 3 is removed, then index 2.
                for (int index = uiEditors.Count - 1; index >= sequenceCount; index--)
                {
                    RemoveItem(index);
                }
            }
        }
    }
}
