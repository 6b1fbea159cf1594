using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// <para>Controller for ParamCollectionEditor for
    /// <see cref="IAgB2900ASmuRangeParamEditorCollection"/>.</para>
    /// </summary>
    public class AgB2900ASmuRangeParamCollectionEditController :
        ParamCollectionEditController,
        IItemizing, Agilent.B1500.GuiModels.IMessaging {

        #region Fields
        /// <summary>
        /// Kept for the lifetime of the controller; the monitor sequence below is read from it
        /// once, at construction.
        /// </summary>
        private IMultiChannelSmuMonitorScript setup;
        private IMonitorSetupSequence monitorSetupSeq;
        private IAgB2900ASmuRangeParamCollectionEditPane uiPane;
        private IAgB2900ASmuRangeParamEditorCollection uiEditors;
        private IMessenger messenger;
        #endregion

        #region Constructors
        /// <summary>
        /// <para>Create an instance.</para>
        /// <para>Registers specified S/M/U setup, which can be updated by this controller.</para>
        /// </summary>
        /// <param name="argUIPane"><para>UI pane to be controlled.</para></param>
        public AgB2900ASmuRangeParamCollectionEditController(
            IMultiChannelSmuMonitorScript argParams,
            IAgB2900ASmuRangeParamCollectionEditPane argUIPane
        ): base(argParams) {
            setup = argParams;
            monitorSetupSeq = argParams.Sequence;
            // Registers the sequence with the base controller so that its changes are tracked
            // together with the setup passed to the base.
            AddAutoRef(monitorSetupSeq);
            uiPane = argUIPane;
            uiEditors = argUIPane.Editors;
            // Both handlers are subscribed here and never unsubscribed, so the pane and editors
            // keep this controller alive while they live.
            uiPane.SortItem += uiPane_SortItem;
            uiEditors.Item_Clicked += uiEditors_Item_Clicked;
        }
        #endregion

        #region IParamCollectionEditController implementations
        /// <summary>
        /// <para>Update params from method setup and update this UI.</para>
        /// </summary>
        public void Refresh() {
            UpdateParamEditors();
        }
        #endregion

        #region IItemizing implementations
        /// <summary>
        /// <para>Install the itemizer into this controller. </para>
        /// <para>Installed itemizer is passed to its children which have Itemizer property.</para>
        /// </summary>
        /// <param name="itemizer"><para>A delegate which can resolve textbox content
        /// to the object with the same type.</para></param>
        public void SetItemizer(IItemizer itemizer) {
            uiEditors.SetItemizer(itemizer);
        }
        #endregion

        #region IMessaging implementations
        /// <summary>
        /// <para>Installs a message service into this controller to receive/show messages.</para>
        /// <para>Installed message service is passed to its children which have message service.</para>
        /// </summary>
        /// <param name="messenger"><para>Message service.</para></param>
        public void SetMessenger(IMessenger messenger) {
            uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }
        #endregion

        #region Public functions
        /// <summary>
        /// <para>Install the specified keypad onto its children textbox editor.</para>
        /// </summary>
        /// <param name="keypad"><para>keypad to be installed.</para></param>
        public void SetKeypad(NumericKeyPad keypad) {
            uiEditors.SetKeypad(keypad);
        }
        #endregion

        #region Private functions
        private void AddItem(AgB2900ASmuRangeParamProxy argProxy) {
            uiEditors.Add(argProxy);
        }
        private void RemoveItem(int argIndex) {
            uiEditors.RemoveAt(argIndex);
        }
        private int ToSequenceIndex(int argEditorIndex) {
            int mutableCount = 0;
            for (int i = 0; i < monitorSetupSeq.Count; i++) {
                if (((IAgB2900ASmuIvMonitorScript)monitorSetupSeq[i]).Mutable) {
                    if (mutableCount == argEditorIndex) {
                        return i;
                    }
                    mutableCount++;
                }
            }
            return -1;
        }

        #region Update UI
        /// <summary>
        /// <para>Update UI editors from method setup.</para>
        /// </summary>
        public void UpdateParamEditors() {
            // Editors are reused in place and only appended or trimmed at the end, so existing
            // controls stay put across refreshes.
            int count = monitorSetupSeq.Count;
            int editorIndex = 0;
            for (int monitorIndex = 0; monitorIndex < count; monitorIndex++) {
                IAgB2900ASmuIvMonitorScript monitor =
                    (IAgB2900ASmuIvMonitorScript)monitorSetupSeq[monitorIndex];
                // Only mutable monitors get an editor, so an editor's position can differ from its
                // monitor's index in the sequence; the proxy keeps the sequence index. For
                // example, with monitors [fixed, A, B], A sits in editor 0 but has index 1.
                if (monitor.Mutable) {
                    AgB2900ASmuRangeParamProxy sweepParamProxy
                        = new AgB2900ASmuRangeParamProxy(monitorIndex, monitor);
                    if (editorIndex < uiEditors.Count) {
                        uiEditors[editorIndex].Proxy = sweepParamProxy;
                        uiEditors[editorIndex].Selected = false;
                    } else {
                        AddItem(sweepParamProxy);
                    }
                    editorIndex++;
                }
            }
            if (editorIndex < uiEditors.Count) {
                // Removes from the end backwards so that the indices still to be removed do not
                // shift.
                for (int deleteIndex = uiEditors.Count - 1;
                     deleteIndex >= editorIndex; deleteIndex--) {
                    RemoveItem(deleteIndex);
                }
            }
            // After a refresh every reused editor is unselected, so the move buttons start
            // disabled until an item is clicked.
            uiPane.Up_Enabled = false;
            uiPane.Down_Enabled = false;
        }
        #endregion

        #region Button enabled control
        /// <summary>
        /// target is the editor index, or negative for no selection. For example, with 3 editors
        /// and target 2, Up is enabled and Down is disabled.
        /// </summary>
        private void UpdateButtonEnabled(int target) {
            uiPane.Add_Enabled = true;
            uiPane.Delete_Enabled = (target >= 0);
            uiPane.Up_Enabled = (target >= 1 && uiEditors.Count >= 2);
            uiPane.Down_Enabled = (target >= 0 && target < uiEditors.Count - 1 && uiEditors.Count >= 2);
        }
        #endregion

        #region Event handlers

        #region UI events
        private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e) {
            UpdateButtonEnabled(uiEditors.IndexOf(e.Target));
        }
        private void uiPane_SortItem(object sender, ParamEditSortEventArgs e) {
            // Only the first selected editor is moved.
            int[] selected = uiEditors.SelectedIndices;
            if (selected.Length < 1) {
                return;
            }
            int selectedIndex = selected[0];
            int seqIndex = ToSequenceIndex(selectedIndex);
            // Direction 1 moves up and 2 moves down. The monitor is moved to the sequence position
            // of the neighbouring editor's monitor, so the UI and the setup keep the same order
            // even when non-mutable monitors have no editor.
            if (e.Direction == ParamEditSortEventArgs.SortDirection.Up) {
                // No bounds check is made here; the Up and Down enabled flags are what keep the
                // target inside the list.
                uiEditors.MoveTo(selectedIndex, selectedIndex - 1);
                monitorSetupSeq.Move(monitorSetupSeq[seqIndex], ToSequenceIndex(selectedIndex - 1) - seqIndex);
                UpdateButtonEnabled(selectedIndex - 1);
            }
            if (e.Direction == ParamEditSortEventArgs.SortDirection.Down) {
                uiEditors.MoveTo(selectedIndex, selectedIndex + 1);
                monitorSetupSeq.Move(monitorSetupSeq[seqIndex], ToSequenceIndex(selectedIndex + 1) - seqIndex);
                UpdateButtonEnabled(selectedIndex + 1);
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
