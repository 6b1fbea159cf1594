using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{

    /// <summary>
    /// ControlObject of MCCMU common Monitor Collection Setup
    /// </summary>
    /// <remarks>
    /// Keeps one range parameter editor for each monitor in the sequence.
    /// </remarks>
    public class CmuRangeParamCollectionEditController
                 : ParamCollectionEditController, IItemizing, IMessaging
    {
        IMultiChannelCmuMonitorScript setup;
        IMonitorSetupSequence sequence;
        ICmuRangeSetupEditPane uiPane;
        ICmuRangeParamEditorCollection uiEditors;
        IMessenger messenger;
        
        /// <summary>
        /// Init CmuRangeParamCollectionEditController
        /// </summary>
        /// <param name="argParams">
        /// Multi-channel CMU monitor script
        /// </param>
        /// <param name="argUIPane">
        /// CmuRangeSetupEditPane
        /// </param>
        public CmuRangeParamCollectionEditController(IMultiChannelCmuMonitorScript argParams,
                                                     ICmuRangeSetupEditPane argUIPane)
            : base(argParams)
        {
            //Store Object
            setup = argParams;
            // The sequence is read once here; a later replacement of setup.Sequence is not seen by
            // UpdateParamEditors.
            AddAutoRef(sequence = setup.Sequence);
            uiPane = argUIPane;
            // The editor collection is cached from the pane; all adds, removes and proxy swaps go
            // through it.
            uiEditors = argUIPane.Editors;
        }

        /// <summary>
        /// Update GUI output
        /// </summary>
        public void Refresh()
        {
            UpdateParamEditors();
        }

        /// <summary>
        /// Set itemizer.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            uiEditors.SetItemizer(itemizer);
        }

        /// <summary>
        /// Set messenger.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);
            // Kept here as well as passed down to the editors.
            this.messenger = messenger;
        }

        void AddItem(CmuRangeParamProxy argProxy)
        {
            uiEditors.Add(argProxy);
        }

        void RemoveItem(int argIndex)
        {
            uiEditors.RemoveAt(argIndex);
        }

        /// <summary>
        /// Update GUI object
        /// </summary>
        public void UpdateParamEditors()
        {
            // Editors are reused by position: with 2 editors and 3 monitors, editors 0 and 1 get
            // new proxies and one is added; with 1 monitor, editor 1 is removed.
            int sequenceCount = sequence.Count;
            for (int i = 0; i < sequenceCount; i++)
            {
                // Every sequence item must be an ICmuCMonitorScript; any other item makes this
                // cast throw.
                CmuRangeParamProxy proxy = new CmuRangeParamProxy(i, (ICmuCMonitorScript)sequence[i]);

                //
                // Update Edit Controls
                //
                if (i < uiEditors.Count)
                {
                    uiEditors[i].Proxy = proxy;
                }
                else
                {
                    AddItem(proxy);
                }
            }

            // Remove extra edit controls.
            if (sequenceCount < uiEditors.Count)
            {
                // Removal runs from the last index down so the indexes still to be removed do not
                // shift.
                for (int i = uiEditors.Count - 1; i >= sequenceCount; i--)
                {
                    RemoveItem(i);
                }
            }

        }
    }
}
