/*
 * Keeps an ISpguControlChannelDefinition list and the pane's editor collection index-aligned, so
 * editor i always shows definition i. Each pane Add/Delete/Sort event and each editor click
 * changes both lists at the same index. Afterwards UpdateButtonEnabled recomputes the four button
 * flags from the index that is now selected. Refresh rebuilds the editors from the definitions,
 * reusing existing editors where it can.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    public class SpguControlChannelParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging {
        private ISpguControlChannelDefinition definitions;

        private ISpguControlChannelParamCollectionEditPane uiPane;
        private ISpguControlChannelParamEditorCollection uiEditors;

        private IMessenger messenger;

        /// <summary>
        /// The clicked editor's position becomes the selection that the button flags are computed
        /// from.
        /// </summary>
        private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e) {
            int index = this.uiEditors.IndexOf(e.Target);
            this.UpdateButtonEnabled(index);
        }
        /// <summary>
        /// Creates a new definition first and then its editor, and focuses the new editor so it
        /// becomes the selection.
        /// </summary>
        private void uiPane_AddItem(object sender, ParamEditEventArgs e) {
            int index = this.AddItem();
            ((Control)this.uiEditors[index]).Focus();
            this.UpdateButtonEnabled(index);
        }
        private void uiPane_DeleteItem(object sender, ParamEditEventArgs e) {
            // Only the first selected index is used.
            int[] indieces = this.uiEditors.SelectedIndices;
            if (indieces.Length < 1)
                return;
            int index = indieces[0];

            // Focus moves to a neighbour before the removal: the previous editor, or the next one
            // when index 0 is deleted and others remain.
            if (index > 0)
                ((Control)this.uiEditors[index - 1]).Focus();
            if (index == 0 && this.uiEditors.Count > 1)
                ((Control)this.uiEditors[index + 1]).Focus();

            this.RemoveItem(index);
            
            // Deleting index 0 of 3 leaves 2 editors and selects 0. Deleting index 2 of 3 selects
            // 1. Deleting the only editor gives −1, so only Add stays on.
            this.UpdateButtonEnabled(index == 0 && this.uiEditors.Count > 0 ? index : index - 1);
        }
        private void uiPane_SortItem(object sender, ParamEditSortEventArgs e) {
            int[] indieces = this.uiEditors.SelectedIndices;
            if (indieces.Length < 1)
                return;
            int index = indieces[0];

            // No bounds check here. Up needs index ≥ 1 and Down needs index < Count − 1, which is
            // what the Up and Down flags allow.
            switch (e.Direction) {
                case ParamEditSortEventArgs.SortDirection.Up:
                this.uiEditors.MoveTo(index, index - 1);
                // Editors are moved by position, while definitions are moved by item with a
                // relative offset; both must land on the same index.
                this.definitions.Move(definitions[index],-1);
                this.UpdateButtonEnabled(index - 1);
                break;

            case ParamEditSortEventArgs.SortDirection.Down:
                this.uiEditors.MoveTo(index, index + 1);
                this.definitions.Move(definitions[index],1);
                this.UpdateButtonEnabled(index + 1);
                break;
            }
        }


        public SpguControlChannelParamCollectionEditController(ISpguControlChannelDefinition argParams, ISpguControlChannelParamCollectionEditPane argUIPane)
            : base(new object[] { argParams }) {

            // Both arguments are required, since every handler uses them.
            if (argParams == null || argUIPane == null)
                throw new ArgumentNullException();

            this.definitions = argParams;
            this.uiPane = argUIPane;
            this.uiEditors = argUIPane.Editors;

            // Nothing is selected yet, so only Add can be enabled, and only while Count is below
            // MaxCount.
            this.uiPane.Add_Enabled     = this.definitions.Count < this.definitions.MaxCount;
            this.uiPane.Delete_Enabled  = false;
            this.uiPane.Up_Enabled      = false;
            this.uiPane.Down_Enabled    = false;

            this.uiPane.AddItem += new ParamEditEventHandler(this.uiPane_AddItem);
            this.uiPane.DeleteItem += new ParamEditEventHandler(this.uiPane_DeleteItem);
            this.uiPane.SortItem += new ParamEditSortEventHandler(this.uiPane_SortItem);

            this.uiEditors.Item_Clicked += new ParamEditEventHandler(this.uiEditors_Item_Clicked);

            // Default messenger until SetMessenger replaces it.
            this.messenger = new MessageDialog();
        }

        /// <summary>
        /// Gives existing editors fresh proxies, appends editors for any extra definitions, drops
        /// surplus editors, and clears the selection.
        /// </summary>
        public void Refresh() {
            int defCount = definitions.Count;
            for (int i = 0; i < defCount; i++) {
                SpguControlChannelParamProxy proxy = new SpguControlChannelParamProxy(definitions[i]);

                if (i < this.uiEditors.Count) {
                    this.uiEditors[i].Proxy = proxy;
                    this.uiEditors[i].Selected = false;
                }
                else
                    this.AddItem(proxy);
            }

            if (defCount < this.uiEditors.Count) {
                // Runs from the end so the indices still to be removed stay valid.
                for (int i = this.uiEditors.Count - 1; i >= defCount; i--)
                    this.uiEditors.RemoveAt(i);
            }

            this.UpdateButtonEnabled(-1);
        }

        public void SetItemizer(IItemizer itemizer) {
            this.uiEditors.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger) {
            this.uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }

        private int AddItem() {
            return this.AddItem(new SpguControlChannelParamProxy(this.definitions.Add()));
        }
        /// <summary>
        /// Refresh calls this with an existing definition, so only the editor collection grows
        /// here.
        /// </summary>
        private int AddItem(SpguControlChannelParamProxy argProxy) {
            int index = this.uiEditors.Add(argProxy);

            this.uiPane.Add_Enabled = this.definitions.Count < this.definitions.MaxCount;

            return index;
        }
        /// <summary>
        /// Both removals use the same index, which keeps the two lists aligned.
        /// </summary>
        private void RemoveItem(int argIndex) {
            this.uiEditors.RemoveAt(argIndex);
            this.definitions.Remove(definitions[argIndex]);
        }
        /// <summary>
        /// target −1 means no selection. With target 0 and 3 editors: Delete is on, Up is off (0
        /// &lt; 1), and Down is on (0 &lt; 2).
        /// </summary>
        private void UpdateButtonEnabled(int target) {
            this.uiPane.Add_Enabled     = definitions.Count < definitions.MaxCount;
            this.uiPane.Delete_Enabled  = target >= 0;
            this.uiPane.Up_Enabled      = target >= 1                                   && !(this.uiEditors.Count < 2);
            this.uiPane.Down_Enabled    = target >= 0 && target < this.uiEditors.Count - 1   && !(this.uiEditors.Count < 2);
        }
    }
}
