/*
 * Keeps a pane's list of channel editors in step with a channel-definition collection and sets the
 * pane's Add, AddSpgu, Delete, Up and Down buttons from the counts and the selected row. The
 * constructor hooks the pane's button events and the editors' click event to private handlers.
 * Each handler applies an add, remove or move to the editor list and to the definitions at the
 * same index, then recomputes the buttons through UpdateButtonEnabled. Refresh rebuilds the
 * editors from the definitions: it reuses existing editors, appends missing ones and trims extras
 * from the end.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using C = Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    public class IvtChannelParamCollectionEditController : C.ParamCollectionEditController, GuiModels.IItemizing, GuiModels.IMessaging {
        /// <summary>
        /// The editor at index i shows definitions[i], so every add, remove and move below is
        /// applied to both lists at the same index.
        /// </summary>
        private IIvtSamplingChannelDefinition definitions;
        private IIvtChannelParamCollectionEditPane uiPane;
        private IIvtSamplingChannelParamEditorCollection uiEditors;
        private GuiModels.IMessenger messenger;

        public IvtChannelParamCollectionEditController(IIvtSamplingChannelDefinition argParams, IIvtChannelParamCollectionEditPane argUIPane)
            : base(argParams) {    //必須：初期化の基底クラスに渡す値
            //引数をチェック
            if (argParams == null || argUIPane == null)
                throw new ArgumentNullException();  //できるだけ具体的な例外でないとわかりづらくなる場合は、ArgumentNullException以外でthrowすること

            this.definitions = argParams;
            this.uiPane = argUIPane;
            this.uiEditors = argUIPane.Editors;

            //初期化
            this.uiPane.Add_Enabled = this.definitions.SmuCount < this.definitions.SmuMaxCount;
            this.uiPane.AddSpgu_Enabled = this.definitions.SpguCount < this.definitions.SpguMaxCount;
            // No row is selected yet, so these start off, which gives the same result as
            // UpdateButtonEnabled(-1).
            this.uiPane.Delete_Enabled = false;
            this.uiPane.Up_Enabled = false;
            this.uiPane.Down_Enabled = false;

            // IEパネルのイベントをこちらにつなげる
            this.uiPane.AddItem += new C.ParamEditEventHandler(uiPane_AddItem);
            this.uiPane.AddSpguItem += new C.ParamEditEventHandler(uiPane_AddSpguItem);
            this.uiPane.DeleteItem += new C.ParamEditEventHandler(uiPane_DeleteItem);
            this.uiPane.SortItem += new C.ParamEditSortEventHandler(uiPane_SortItem);

            // 編集クラスからのイベントをこちらにつなげる
            this.uiEditors.Item_Clicked += new C.ParamEditEventHandler(uiEditors_Item_Clicked);

            // A message dialog is the default until SetMessenger replaces it.
            this.messenger = new GuiModels.MessageDialog();
        }

        //==============================================================================
        // パブリックメソッド
        //==============================================================================
        /// <summary>
        /// プロパティ表示を更新する
        /// </summary>
        public void Refresh() {

            int defCount = this.definitions.Count;

            //データの方が多い場合
            for (int i = 0; i < defCount; ++i) {
                // A fresh proxy is built for each definition on every Refresh, including rows
                // whose editor is reused.
                IvtSamplingChannelParamProxy proxy = new IvtSamplingChannelParamProxy(this.definitions[i]);
                if (i < this.uiEditors.Count) {
                    //editor数が足りてれば
                    this.uiEditors[i].Proxy = proxy;
                    // Every row is deselected, which is why the UpdateButtonEnabled call below passes -1 as the target.
                    this.uiEditors[i].Selected = false;
                } else {
                    //editor数が足りなければ
                    this.AddItem(proxy);
                }
            }

            //editorの方が多い場合
            if (defCount < this.uiEditors.Count) {
                // Removing from the end backward keeps the remaining indices valid; with 5 editors
                // and 3 definitions, index 4 and then index 3 are removed.
                for (int i = this.uiEditors.Count - 1; i >= defCount; --i) {
                    this.uiEditors.RemoveAt(i);
                }
            }

            //PAN有効無効判定
            int target = -1;
            this.UpdateButtonEnabled(target);
        }

        public void SetItemizer(GuiModels.IItemizer itemizer) {
            this.uiEditors.SetItemizer(itemizer);
        }

        public void SetMessenger(GuiModels.IMessenger messenger) {
            this.uiEditors.SetMessenger(messenger);
            // The same messenger goes to the editors and is kept here as well.
            this.messenger = messenger;
        }

        //==============================================================================
        // プライベートメソッド
        //==============================================================================
        /// <summary>
        /// アイテムをいじる用
        /// </summary>
        private int AddItem() {
            // AddSmu appends a new definition, and its proxy becomes a new editor whose index is
            // returned to the handler.
            return this.AddItem(new IvtSamplingChannelParamProxy(this.definitions.AddSmu()));
        }
        private int AddItem(IvtSamplingChannelParamProxy argProxy) {
            int index = this.uiEditors.Add(argProxy);
            this.uiPane.Add_Enabled = this.definitions.Count < this.definitions.SmuMaxCount;
            return index;
        }
        private int AddSpguItem() {
            return this.AddSpguItem(new IvtSamplingChannelParamProxy(this.definitions.AddSpgu()));
        }
        private int AddSpguItem(IvtSamplingChannelParamProxy argProxy) {
            int index = this.uiEditors.Add(argProxy);
            // With SpguCount 1 and SpguMaxCount 2 the button stays enabled; once the count reaches
            // 2 it turns off.
            this.uiPane.AddSpgu_Enabled = this.definitions.SpguCount < this.definitions.SpguMaxCount;
            return index;
        }
        private void RemoveItem(int argIndex) {
            this.uiEditors.RemoveAt(argIndex);
            // The definition is looked up by the same index the editor had, so both lists stay
            // aligned after removal.
            this.definitions.Remove(definitions[argIndex]);
        }

        private void UpdateButtonEnabled(int target) {

            this.uiPane.Add_Enabled = this.definitions.SmuCount < this.definitions.SmuMaxCount;
            this.uiPane.AddSpgu_Enabled = this.definitions.SpguCount < this.definitions.SpguMaxCount;
            // Delete needs any selected row, including row 0.
            this.uiPane.Delete_Enabled = target >= 0;               //０個選んでても上下ボタンは無効できるように　(途中０はありえないから)
            // Up needs a row above the target, and Down needs a row below it; with 3 editors and
            // target 2, Up is on and Down is off, while with target 0, Up is off and Down is on.
            this.uiPane.Up_Enabled = 1 <= target && 2 <= this.uiEditors.Count;
            this.uiPane.Down_Enabled = 0 <= target && target < this.uiEditors.Count - 1 && 2 <= this.uiEditors.Count;
        }

        //==============================================================================
        // イベントハンドラ
        //==============================================================================
        private void uiEditors_Item_Clicked(object sender, C.ParamEditEventArgs e) {
            int target = this.uiEditors.IndexOf(e.Target);
            this.UpdateButtonEnabled(target);
        }

        private void uiPane_AddItem(object sender, C.ParamEditEventArgs e) {
            // AddItem appends both the definition and the editor, then focus and the button states
            // follow the new row.
            int index = this.AddItem();
            ((Control)this.uiEditors[index]).Focus();  //事情があるので
            this.UpdateButtonEnabled(index);
        }
        private void uiPane_AddSpguItem(object sender, C.ParamEditEventArgs e) {
            int index = this.AddSpguItem();
            ((Control)this.uiEditors[index]).Focus();  //事情があるので
            this.UpdateButtonEnabled(index);
        }

        private void uiPane_DeleteItem(object sender, C.ParamEditEventArgs e) {

            int[] selected = this.uiEditors.SelectedIndices;
            // Only the first selected row is deleted.
            int target = selected[0];

            //フォーカスを変える
            if (0 < target) {
                ((Control)this.uiEditors[target - 1]).Focus();
            }
            if (0 == target && 1 < this.uiEditors.Count) {
                ((Control)this.uiEditors[target + 1]).Focus();
            }

            this.RemoveItem(target);

            //UpdateEnabled用に...
            this.UpdateButtonEnabled(target == 0 && 0 < this.uiEditors.Count ? target : target - 1);
        }

        private void uiPane_SortItem(object sender, C.ParamEditSortEventArgs e) {

            int[] selected = this.uiEditors.SelectedIndices;
            // Nothing selected means nothing to move.
            if (selected.Length < 1)
                return;
            int target = selected[0];

            if (e.Direction == C.ParamEditSortEventArgs.SortDirection.Up) {
                this.uiEditors.MoveTo(target, target - 1);
                // definitions[target] still holds the unmoved item here, because only the editor
                // list was reordered on the previous line; Move then shifts it by one place.
                this.definitions.Move(definitions[target], -1);
                this.UpdateButtonEnabled(target - 1);
            }
            if (e.Direction == C.ParamEditSortEventArgs.SortDirection.Down) {
                this.uiEditors.MoveTo(target, target + 1);
                this.definitions.Move(definitions[target], +1);
                // The moved row's new index drives the button states; moving index 1 down among 3
                // rows gives target 2, which disables Down.
                this.UpdateButtonEnabled(target + 1);
            }
        }
    }
}
