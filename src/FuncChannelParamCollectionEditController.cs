/*
 * Keeps a pane of functional channel editors in step with an IIvSweepChannelDefinition that holds
 * SMU and SPGU channel assignments, where editor i always shows definition i. The constructor
 * stores both, sets the first button states and subscribes to the pane's add, add-SPGU, delete and
 * sort events and to editor clicks. Refresh binds existing editors to new proxies, adds editors
 * for extra definitions and removes extra editors from the end. Each button handler changes the
 * editors and the definitions together so their indexes stay aligned, then calls
 * UpdateButtonEnabled with the index that should count as current.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {

    using System;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

    public class FuncChannelParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging {
        private IIvSweepChannelDefinition definitions = null;
        private IFuncChannelParamCollectionEditPane uiPane;
        private IFunctionalChannelParamEditorCollection uiEditors;
        
        private IMessenger messenger = null;

        public FuncChannelParamCollectionEditController(IIvSweepChannelDefinition argParams, 
            IFuncChannelParamCollectionEditPane argUIPane
        ) : base(new object[] { argParams }) {
            // This check runs only after the base constructor has already received argParams.
            if (argParams == null || argUIPane == null) {
                throw new ArgumentNullException();
            }

            this.definitions = argParams;

            this.uiPane = argUIPane;
            this.uiEditors = argUIPane.Editors;
            // Each add button is on only while its channel count is below the maximum. Delete, Up
            // and Down stay off until an editor is clicked.
            this.uiPane.Add_Enabled = this.definitions.SmuCount < this.definitions.SmuMaxCount;
            this.uiPane.AddSpgu_Enabled = this.definitions.SpguCount < this.definitions.SpguMaxCount;
            this.uiPane.Delete_Enabled = false;
            this.uiPane.Up_Enabled = false;
            this.uiPane.Down_Enabled = false;

            this.uiPane.AddItem += new ParamEditEventHandler(uiPane_AddItem);
            this.uiPane.AddSpguItem += new ParamEditEventHandler(uiPane_AddSpguItem);
            this.uiPane.DeleteItem += new ParamEditEventHandler(uiPane_DeleteItem);
            this.uiPane.SortItem += new ParamEditSortEventHandler(uiPane_SortItem);
            this.uiEditors.Item_Clicked += new ParamEditEventHandler(uiEditors_Item_Clicked);

            // Default messenger, which SetMessenger replaces.
            this.messenger = new MessageDialog();
        }

        public void Refresh() {
            int paramLength = this.definitions.Count;

            for (int i = 0; i < paramLength; i++) {
                FunctionalChannelParamProxy proxy = new FunctionalChannelParamProxy(this.definitions[i]);

                if (i < this.uiEditors.Count) {
                    // Normal case. 
                    this.uiEditors[i].Proxy = proxy;
                    // Selection is cleared here, which matches the UpdateButtonEnabled(-1) at the
                    // end of Refresh.
                    this.uiEditors[i].Selected = false;

                    // SMU editors keep their name and function fields editable, but SPGU editors
                    // do not. Any other assignment type throws, leaving earlier editors already
                    // rebound.
                    if (this.definitions[i] is IIvSweepSmuChannelAssignment) {
                        this.uiEditors[i].INameFieldEnabled = true;
                        this.uiEditors[i].FunctionFieldEnabled = true;
                    }
                    else if (this.definitions[i] is IIvSweepSpguChannelAssignment) {
                        this.uiEditors[i].INameFieldEnabled = false;
                        this.uiEditors[i].FunctionFieldEnabled = false;
                    }
                    else {
                        // Unexpected case. invalid condition. (type mismatch)
                        throw new InvalidOperationException();
                    }
                }
                else {
                    // New item is come in.
                    if (this.definitions[i] is IIvSweepSmuChannelAssignment) {
                        // The definition already exists, so this overload adds only the editor and
                        // does not call AddSmu.
                        AddItem(proxy);
                    }
                    else if (this.definitions[i] is IIvSweepSpguChannelAssignment) {
                        AddSpguItem(proxy);
                    }
                    else {
                        // Unexpected case. invalid condition. (type mismatch)
                        throw new InvalidOperationException();
                    }
                }
            }

            // Delete case.
            if (paramLength < this.uiEditors.Count) {
                // Trims from the end. For example, with 2 definitions and 4 editors, it removes
                // index 3 and then index 2.
                for (int i = this.uiEditors.Count - 1; i >= paramLength; i--) {
                    this.uiEditors.RemoveAt(i);
                }
            }

            // -1 turns off Delete, Up and Down, since nothing is selected after the refresh.
            UpdateButtonEnabled(-1);
        }

        public void SetItemizer(IItemizer itemizer) {
            this.uiEditors.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger) {
            this.uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }

        private int AddItem() {
            // The definition is created first, so the new editor's index matches the new
            // definition's position.
            return AddItem(new FunctionalChannelParamProxy(this.definitions.AddSmu()));
        }

        private int AddItem(FunctionalChannelParamProxy argProxy) {
            int result = this.uiEditors.Add(argProxy);
            this.uiPane.Add_Enabled = this.definitions.SmuCount < this.definitions.SmuMaxCount;
            return result;
        }

        private int AddSpguItem() {
            return AddSpguItem(new FunctionalChannelParamProxy(this.definitions.AddSpgu()));
        }

        private int AddSpguItem(FunctionalChannelParamProxy argProxy) {
            int index = this.uiEditors.Add(argProxy);

            // Text change is not permitted for SPGU
            this.uiEditors[index].INameFieldEnabled = false;
            this.uiEditors[index].FunctionFieldEnabled = false;

            this.uiPane.AddSpgu_Enabled = this.definitions.SpguCount < this.definitions.SpguMaxCount;
            return index;
        }

        private void RemoveItem(int argIndex) {
            this.uiEditors.RemoveAt(argIndex);
            // The definitions are still unchanged when argIndex is read, so it picks the
            // definition that matches the removed editor.
            this.definitions.Remove(this.definitions[argIndex]);
        }

        private void UpdateButtonEnabled(int target) {
            // update availability of ADD button
            this.uiPane.Add_Enabled = this.definitions.SmuCount < this.definitions.SmuMaxCount;
            this.uiPane.AddSpgu_Enabled = this.definitions.SpguCount < this.definitions.SpguMaxCount;
            this.uiPane.Delete_Enabled = target >= 0;
            // Example with 3 editors: target 0 gives Up off and Down on, target 2 gives Up on and
            // Down off, and -1 turns both off. Fewer than 2 editors always turns both off.
            this.uiPane.Up_Enabled = (target >= 1) && !(uiEditors.Count < 2);
            this.uiPane.Down_Enabled = (target >= 0) && (target < uiEditors.Count - 1) && !(uiEditors.Count < 2);
        }

        #region Event handlers

        private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e) {
            int index = this.uiEditors.IndexOf(e.Target);
            UpdateButtonEnabled(index);
        }

        private void uiPane_AddItem(object sender, ParamEditEventArgs e) {
            int newIndex = AddItem();
            this.uiEditors[newIndex].Focus();
            UpdateButtonEnabled(newIndex);
        }

        private void uiPane_AddSpguItem(object sender, ParamEditEventArgs e) {
            int newIndex = AddSpguItem();
            this.uiEditors[newIndex].Focus();
            UpdateButtonEnabled(newIndex);
        }


        private void uiPane_DeleteItem(object sender, ParamEditEventArgs e) {
            int[] targets = this.uiEditors.SelectedIndices;
            // Only the first selected index is acted on.
            int target = targets[0];

            // Focus moves to a neighbour before removal: the previous editor, or the next one when
            // the first editor is deleted.
            if (target > 0) {
                this.uiEditors[target - 1].Focus();
            }

            if (target == 0 && this.uiEditors.Count > 1) {
                this.uiEditors[target + 1].Focus();
            }

            RemoveItem(target);
            // Deleting index 2 makes index 1 current. Deleting index 0 keeps 0 when editors
            // remain, but deleting the only editor gives -1, which turns off Delete, Up and Down.
            UpdateButtonEnabled((target == 0 && this.uiEditors.Count > 0) ? target : (target - 1));
        }

        private void uiPane_SortItem(object sender, ParamEditSortEventArgs e) {
            int[] target = this.uiEditors.SelectedIndices;

            // With no selection, nothing moves.
            if (target.Length < 1) {
                return;
            }
            int index = target[0];

            // No bounds check happens here, because UpdateButtonEnabled turns Up on only at index
            // 1 or above and Down only below the last index.
            if (e.Direction == ParamEditSortEventArgs.SortDirection.Up) {
                this.uiEditors.MoveTo(index, index - 1);
                this.definitions.Move(this.definitions[index], -1);
                // The moved item's new index is passed on, so the buttons follow it.
                UpdateButtonEnabled(index - 1);
            }

            if (e.Direction == ParamEditSortEventArgs.SortDirection.Down) {
                this.uiEditors.MoveTo(index, index + 1);
                this.definitions.Move(this.definitions[index], 1);
                UpdateButtonEnabled(index + 1);
            }
        }
        #endregion
    }
}
