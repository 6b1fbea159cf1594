/*
 * Keeps a pane of matrix connection editor rows in step with an instruction sequence, where each
 * row shows a proxy wrapping the sequence entry at the same index. Pane events for add, delete and
 * move up or down change both the editor collection and the sequence at the same position, so the
 * two lists must stay aligned index for index. After each change, the Add, Delete, Up and Down
 * buttons are re-enabled from the selected row and the sequence's maximum count. Refresh rebuilds
 * every proxy and adds or trims editors to match the sequence length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// アプリケーション提供クラスです。
    /// </summary>
    public class MatrixConnectionParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public MatrixConnectionParamCollectionEditController(IMatrixInstructionSequence argParams, IMatrixConnectionParamCollectionEditPane argUIPane)
            : base(argParams) {

            // The base constructor has already received argParams before this check runs.
            if (argParams == null || argUIPane == null) {
                throw new ArgumentNullException();
            }

            definitions = argParams;
            uiPane = argUIPane;
            uiEditors = argUIPane.Editors;

            // Nothing is selected at start, so only Add can be enabled, and only while the
            // sequence is below its maximum count.
            uiPane.Add_Enabled = definitions.Count < definitions.MaxCount;
            uiPane.Delete_Enabled = false;
            uiPane.Up_Enabled = false;
            uiPane.Down_Enabled = false;

            uiPane.AddItem += new ParamEditEventHandler(uiPane_AddItem);
            uiPane.DeleteItem += new ParamEditEventHandler(uiPane_DeleteItem);
            uiPane.SortItem += new ParamEditSortEventHandler(uiPane_SortItem);
            uiEditors.Item_Clicked += new ParamEditEventHandler(uiEditors_Item_Clicked);

            uiEditors.OperationValueChanged += new EventHandler(uiEditors_OperationValueChanged);

            // This default messenger stays in use until SetMessenger replaces it.
            messenger = new MessageDialog();
        }

        /// <summary>
        /// Reuses existing editors by index, giving each a fresh proxy and clearing its selection.
        /// Extra entries get new editors, and surplus editors are removed from the end backwards.
        /// For example, with 3 entries and 5 editors, editors 0 to 2 are updated, then editors 4
        /// and 3 are removed.
        /// </summary>
        public void Refresh() {
            int num = definitions.Count;
            for (int i = 0; i < num; i++) {
                MatrixConnectionParamProxy pro = new MatrixConnectionParamProxy(definitions[i]);
                if (i < uiEditors.Count) {
                    uiEditors[i].Proxy = pro;
                    uiEditors[i].Selected = false;
                }
                else {
                    AddItem(pro);
                }
            }
            if (num < uiEditors.Count) {
                for (int i = uiEditors.Count - 1; i >= num; i--) {
                    uiEditors.RemoveAt(i);
                }
            }
            // Passing -1 means no selection, which disables Delete, Up and Down.
            UpdateButtonEnabled(-1);
        }

        // IItemizing 実装
        public void SetItemizer(IItemizer itemizer) {
            uiEditors.SetItemizer(itemizer);
        }

        // IMessaging 実装
        public void SetMessenger(IMessenger messenger) {
            uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }

        /// <summary>
        /// Creates a new sequence entry first, then an editor for it, and returns the index
        /// reported by the editor collection.
        /// </summary>
        private int AddItem() {
            return AddItem(new MatrixConnectionParamProxy(definitions.Add()));
        }

        private int AddItem(MatrixConnectionParamProxy argProxy) {
            int retVal = uiEditors.Add(argProxy);
            uiPane.Add_Enabled = definitions.Count < definitions.MaxCount;
            return retVal;
        }

        private void RemoveItem(int argIndex) {
            uiEditors.RemoveAt(argIndex);
            // The sequence is still unchanged here, so definitions[argIndex] is the entry that
            // matches the editor just removed.
            definitions.Remove(definitions[argIndex]);
        }

        /// <summary>
        /// The target is the selected row, or -1 for none. With 3 editors and target 2, Up is
        /// enabled but Down is not, because 2 &lt; 2 is false.
        /// </summary>
        private void UpdateButtonEnabled(int target) {
            uiPane.Add_Enabled = definitions.Count < definitions.MaxCount;
            uiPane.Delete_Enabled = target >= 0;
            uiPane.Up_Enabled = target >= 1 && uiEditors.Count >= 2;
            uiPane.Down_Enabled = target >= 0 && target < uiEditors.Count - 1 && uiEditors.Count >= 2;
        }

        private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e) {
            int target = uiEditors.IndexOf(e.Target);
            UpdateButtonEnabled(target);
        }

        private void uiPane_AddItem(object sender, ParamEditEventArgs e) {
            int target = AddItem();
            uiEditors[target].Focus();

            UpdateButtonEnabled(target);

        }

        /// <summary>
        /// Acts on the first selected row. Focus moves to the previous row, or to the next row when
        /// the first row is deleted. After removal, 0 stays selected if rows remain; otherwise the
        /// selection becomes target - 1, which gives -1 after deleting the only row.
        /// </summary>
        private void uiPane_DeleteItem(object sender, ParamEditEventArgs e) {
            int[] indices = uiEditors.SelectedIndices;
            int target = indices[0];
            if (target > 0) {
                uiEditors[(target - 1)].Focus();

            }
            if (target == 0 && uiEditors.Count > 1) {
                uiEditors[(target + 1)].Focus();
            }
            RemoveItem(target);
            UpdateButtonEnabled(((target == 0) && (uiEditors.Count > 0)) ? target : target - 1);

        }

        /// <summary>
        /// Moves the editor and its entry one step in the same direction, then treats the new
        /// position as the selected row.
        /// </summary>
        void uiPane_SortItem(object sender, ParamEditSortEventArgs e) {
            int[] indices = uiEditors.SelectedIndices;
            if (indices.Length < 1) {
                return;
            }
            int target = indices[0];
            if (e.Direction == ParamEditSortEventArgs.SortDirection.Up) {
                uiEditors.MoveTo(target, target - 1);
                definitions.Move(definitions[target], -1);
                UpdateButtonEnabled(target - 1);
            }
            if (e.Direction == ParamEditSortEventArgs.SortDirection.Down) {
                uiEditors.MoveTo(target, target + 1);
                definitions.Move(definitions[target], +1);
                UpdateButtonEnabled(target + 1);
            }
        }

        /// <summary>
        /// Rebuilds the proxy of the editor that raised the event from the entry at the same index.
        /// Senders that are not IParamEditorUI are ignored.
        /// </summary>
        private void uiEditors_OperationValueChanged(object sender, EventArgs e) {
            if (sender is IParamEditorUI) {
                int target = uiEditors.IndexOf((IParamEditorUI)sender);
                uiEditors[target].Proxy = new MatrixConnectionParamProxy(definitions[target]);
            }
        }

        private IMatrixInstructionSequence definitions;
        private IMatrixConnectionParamCollectionEditPane uiPane;
        private IMatrixConnectionParamEditorCollection uiEditors;
        private IMessenger messenger;
    }
}
