/*
 * Keeps a list of range editors in step with the mutable entries of a monitor setup sequence and
 * handles reordering them. The constructor stores the script's sequence, registers it for
 * automatic reference handling and subscribes to the pane's sort requests and to item clicks in
 * its editor collection. UpdateParamEditors rebuilds the editor list from the sequence and skips
 * entries that are not Mutable, so editor positions and sequence positions differ whenever fixed
 * entries lie between them. SequenceIndexOf translates between the two positions. The sort handler
 * uses it to move both lists together, and UpdateButtonEnabled keeps the Add, Delete, Up and Down
 * buttons matched to the selected editor.
 */
using System;
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

    using Agilent.B1500.InterOpModels;

    /*
     * SmuRange Param を複数管理するための Controller
     */
    public class SmuRangeParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
    {
        /*
         * ユーザーの設定を格納するクラスのインスタンス
         */
        Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelSmuMonitorScript setup;

        /*
         * UIEditor を生成するためのItemのlist
         */
        Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.IMonitorSetupSequence monitorSetupSeq;
        /*
         * UIEditor のコレクションを持つ Pane インスタンス
         */
        ISmuRangeParamCollectionEditPane uiPane;
        /*
         * UIEditor のコレクション
         */
        ISmuRangeParamEditorCollection uiEditors;
        /*
         * メッセージ表示用のインスタンス
         */
        IMessenger messenger;


        /***
         * param: argParams: ユーザーの設定を格納するクラスのインスタンス
         * param: argUIPane: UIEditor のコレクションを持つ Pane インスタンス
         */
        public SmuRangeParamCollectionEditController(IMultiChannelSmuMonitorScript argParams, ISmuRangeParamCollectionEditPane argUIPane)
            : base(new object[] { argParams })
        {
            setup = argParams;

            this.monitorSetupSeq = argParams.Sequence;

            AddAutoRef(this.monitorSetupSeq);



            uiPane = argUIPane;
            uiEditors = argUIPane.Editors;

            // Sort requests come from the pane and selection clicks from its editor collection;
            // both end in a recalculation of the button state below.
            uiPane.SortItem += this.uiPane_SortItem;
            uiEditors.Item_Clicked += this.uiEditors_Item_Clicked;
        }


        #region Public Function
        public void Refresh()
        {
            // Populate Proxies

            this.UpdateParamEditors();

        }


        #region IItemizing Members

        public void SetItemizer(IItemizer itemizer)
        {
            uiEditors.SetItemizer(itemizer);
        }

        #endregion

        #region IMessaging Members

        public void SetMessenger(IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);

            this.messenger = messenger;
        }

        #endregion

        public void SetKeypad(NumericKeyPad keypad)
        {
            this.uiEditors.SetKeypad(keypad);
        }


        #endregion

        #region Private Method

        void AddItem(SmuRangeParamProxy argProxy)
        {
            this.uiEditors.Add(argProxy);
        }

        void RemoveItem(int argIndex)
        {
            this.uiEditors.RemoveAt(argIndex);
        }

        public void UpdateParamEditors()
        {
            // Existing editors are reused in order and given fresh proxies, and new editors are
            // appended when too few exist. For example, with the sequence [mutable, fixed,
            // mutable] and one existing editor, editor 0 gets a proxy for sequence entry 0 and a
            // new editor is added for entry 2.
            int setupCount = this.monitorSetupSeq.Count;
            int editorIndex = 0;
            for (int i = 0; i < setupCount; ++i)
            {
                ISmuIvMonitorScript mon_setup = ((Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ISmuIvMonitorScript)this.monitorSetupSeq[i]);
                if (mon_setup.Mutable)
                {
                    // The proxy receives the sequence index i, not the editor position, so it
                    // still points at the right entry when fixed setups are skipped.
                    SmuRangeParamProxy proxy = new SmuRangeParamProxy(i, mon_setup);

                    if (editorIndex < this.uiEditors.Count)
                    {
                        this.uiEditors[editorIndex].Proxy = proxy;
                        // Reused editors are deselected, which matches the Up and Down buttons
                        // being disabled at the end of the rebuild.
                        this.uiEditors[editorIndex].Selected = false;
                    }
                    else
                    {
                        this.AddItem(proxy);
                    }
                    editorIndex++;
                }
            }
            // Remove unnecessary editors
            int keptEditorCount = editorIndex;
            if (keptEditorCount < this.uiEditors.Count)
            {
                // Surplus editors are removed from the end backwards so that each RemoveAt index
                // is still valid; with 2 editors kept and 5 present, indices 4, 3 and 2 are
                // removed in that order.
                for (int i = this.uiEditors.Count - 1; i >= keptEditorCount; --i)
                {
                    this.RemoveItem(i);
                }
            }

            // Set Button Enabled
            uiPane.Up_Enabled = false;
            // No editor is selected after a rebuild, so moving stays disabled until an item is
            // clicked; Add and Delete keep whatever state they had.
            uiPane.Down_Enabled = false;
        }

        private void UpdateButtonEnabled(int target)
        {
            this.uiPane.Add_Enabled = true;
            // Worked cases with 3 editors: target 0 enables Delete and Down, and target 2 enables
            // Delete and Up. Target -1, from an IndexOf that found no match, disables Delete, Up
            // and Down. With a single editor, Up and Down are both off.
            this.uiPane.Delete_Enabled = target >= 0;
            this.uiPane.Up_Enabled = ((target >= 1)
                && (!(this.uiEditors.Count < 2)));
            this.uiPane.Down_Enabled = ((target >= 0)
                && ((target < (this.uiEditors.Count - 1))
                && (!(this.uiEditors.Count < 2))));
        }

        private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e)
        {
            this.UpdateButtonEnabled(this.uiEditors.IndexOf(e.Target));
        }

        private int SequenceIndexOf(int editorIndex)
        {
            // Counts only Mutable entries. For the sequence [mutable, fixed, mutable], editor
            // index 1 maps to sequence index 2, and an index past the last mutable entry returns
            // -1.
            int count = 0;
            for (int i = 0; i < this.monitorSetupSeq.Count; ++i)
            {
                if (((ISmuIvMonitorScript)this.monitorSetupSeq[i]).Mutable)
                {
                    if (count == editorIndex) return i;
                    count++;
                }
            }
            return -1;
        }


        private void uiPane_SortItem(object sender, ParamEditSortEventArgs e)
        {
            int[] selectedIndices = this.uiEditors.SelectedIndices;
            if ((selectedIndices.Length < 1))
            {
                return;
            }
            // Only the first selected editor is moved, and nothing happens when no editor is
            // selected.
            int argTarget = selectedIndices[0];
            if ((e.Direction == ParamEditSortEventArgs.SortDirection.Up))
            {
                // The editor list and the sequence are moved together to keep them aligned; the
                // sequence item is moved past any fixed setups to the neighbouring mutable one.
                this.uiEditors.MoveTo(argTarget, (argTarget - 1));

                int seqFrom = this.SequenceIndexOf(argTarget);
                int seqTo = this.SequenceIndexOf(argTarget - 1);
                IMonitorSetup item = this.monitorSetupSeq[seqFrom];
                // Move is called once per loop pass. Moving editor 1 up in the example sequence
                // above gives seqFrom 2 and seqTo 0, so Move is called twice with -1.
                for (int n = seqFrom; n > seqTo; --n)
                {
                    this.monitorSetupSeq.Move(item, -1);
                }
                this.UpdateButtonEnabled((argTarget - 1));
            }
            if ((e.Direction == ParamEditSortEventArgs.SortDirection.Down))
            {
                this.uiEditors.MoveTo(argTarget, (argTarget + 1));

                int seqFrom = this.SequenceIndexOf(argTarget);
                int seqTo = this.SequenceIndexOf(argTarget + 1);
                IMonitorSetup item = this.monitorSetupSeq[seqFrom];
                // Moving editor 0 down in the same sequence gives seqFrom 0 and seqTo 2, so Move
                // is called twice with +1. The Down button is enabled only when a following editor
                // exists.
                for (int n = seqFrom; n < seqTo; ++n)
                {
                    this.monitorSetupSeq.Move(item, 1);
                }
                // The button state is recomputed for the item's new position, so the next Up or
                // Down press is checked against where the item now sits.
                this.UpdateButtonEnabled((argTarget + 1));
            }
        }
        #endregion

    }
}
