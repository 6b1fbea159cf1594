/*
 * Keeps a collection of A/D converter editors in step with the mutable entries of a multi-channel
 * SMU monitor script's sequence. The constructor stores the script's sequence and the pane's
 * editor collection. Refresh walks the sequence and wraps each mutable entry in a new proxy that
 * records the entry's position in the sequence. It reuses existing editors by position, appends
 * editors when there are too few, and removes surplus editors from the end. Itemizer and messenger
 * calls pass straight through to the editor collection.
 */
using System;

using IMultiChannelSmuMonitorScript = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelSmuMonitorScript;
using IMonitorScriptSequence = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMonitorScriptSequence;
using IMonitorSetupSequence = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.IMonitorSetupSequence;
using IAgB2900ASmuIvMonitorScript = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IAgB2900ASmuIvMonitorScript;
using IParamEditorCollectionUI = Agilent.B1500.GuiModels.Composition.IParamEditorCollectionUI;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region AgB2900AADConverterParamCollectionEditController
    public class AgB2900AADConverterParamCollectionEditController : Agilent.B1500.GuiModels.Composition.ParamCollectionEditController
        , Agilent.B1500.GuiModels.IItemizing
        , Agilent.B1500.GuiModels.IMessaging
    {
        private IMultiChannelSmuMonitorScript setup;
        /// <summary>
        /// The script's sequence, held through its setup-sequence interface; each Refresh reads its
        /// count and entries afresh.
        /// </summary>
        private IMonitorSetupSequence monitorSetupSeq;
        private IAgB2900AADConverterParamCollectionEditPane uiPane;
        private IAgB2900AADConverterParamEditorCollection uiEditors;

        private Agilent.B1500.GuiModels.IMessenger messenger;

        public AgB2900AADConverterParamCollectionEditController(
            IMultiChannelSmuMonitorScript argParams,
            IAgB2900AADConverterParamCollectionEditPane argUIPane) : base(argParams)
        {
            setup = argParams;

            IMonitorScriptSequence seq = argParams.Sequence;
            this.monitorSetupSeq = seq;
            base.AddAutoRef(seq);

            this.uiPane = argUIPane;
            // argUIPane must be non-null, because its Editors collection is read here.
            this.uiEditors = argUIPane.Editors;
        }

        #region public methods

        public void Refresh()
        {
            UpdateParamEditors();
            return;
        }
        #endregion

        #region interface IItemizing
        public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer)
        {
            uiEditors.SetItemizer(itemizer);
            return;
        }

        #endregion

        #region interface IMessaging
        public void SetMessenger(Agilent.B1500.GuiModels.IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
            return;
        }
        #endregion

        #region private methods
        private void AddItem(AgB2900AADConverterParamProxy argProxy)
        {
            uiEditors.Add(argProxy);
            return;
        }

        private void RemoveItem(int argIndex)
        {
            uiEditors.RemoveAt(argIndex);
            return;
        }

        private void UpdateParamEditors()
        {
            Int32 numberOfMonitorItem = this.monitorSetupSeq.Count;

            #region Update param editors
            int paramIndex = 0;
            for (Int32 monitorIndex = 0; monitorIndex < numberOfMonitorItem; ++monitorIndex)
            {
                // Every entry must be an IAgB2900ASmuIvMonitorScript; an entry of any other type
                // throws InvalidCastException here.
                var sset = (IAgB2900ASmuIvMonitorScript)this.monitorSetupSeq[monitorIndex];
                // Immutable entries get no editor, so editor and sequence positions can differ:
                // with mutability false, true, true at indexes 0 to 2, editor 0 gets monitorIndex
                // 1 and editor 1 gets monitorIndex 2.
                if (sset.Mutable)
                {
                    var param = new AgB2900AADConverterParamProxy(monitorIndex, sset);

                    if (paramIndex < uiEditors.Count)
                    {
                        uiEditors[paramIndex].Proxy = param;
                    }
                    else
                    {
                        this.AddItem(param);
                    }

                    paramIndex += 1;
                }
            }
            #endregion

            #region Remove surplus param editors
            // Example: with 5 editors and 3 mutable entries, paramIndex ends at 3 and editors 4
            // then 3 are removed; removing from the end keeps the lower indexes valid.
            if (paramIndex < uiEditors.Count)
            {
                for (int i = uiEditors.Count - 1; i >= paramIndex; --i)
                {
                    RemoveItem(i);
                }
            }
            #endregion
        }

        #endregion
    }
    #endregion
}
