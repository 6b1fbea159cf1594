/*
 * Keeps a channel definition list and the pane's editor collection in step, index for index. Add,
 * delete and sort events from the pane change both sides in matching order. UpdateButtonEnabled
 * then recomputes the four button states from the affected index, where -1 means nothing is
 * selected. Refresh rebuilds the editors from the definitions by reusing, appending or trimming
 * editors.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// チャネル定義設定パネルを管理するクラス
	/// </summary>
	public class ChannelParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging{

		private ICvSweepChannelDefinition definitions;
		private IChannelParamCollectionEditPane uiPane;
		private IChannelParamEditorCollection uiEditors;
		/// <summary>
		/// Starts as a MessageDialog and is replaced by SetMessenger.
		/// </summary>
		private IMessenger messenger;
		
		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="argParams">ParamCollection</param>
		/// <param name="argUIPane">このコントローラーが操作するUI</param>
		public ChannelParamCollectionEditController(
			ICvSweepChannelDefinition argParams, IChannelParamCollectionEditPane argUIPane) : base(argParams) {
			
			// The base constructor has already received argParams by the time this check runs.
			if (argParams == null || argUIPane == null) {
				throw new System.ArgumentNullException();
			}
			this.definitions = argParams;
			this.uiPane = argUIPane;
			this.uiEditors = argUIPane.Editors;
			// Nothing is selected yet, so only Add can be enabled, and only while the list is
			// below MaxCount.
			this.uiPane.Add_Enabled = this.definitions.Count < this.definitions.MaxCount;
			this.uiPane.Delete_Enabled = false;
			this.uiPane.Up_Enabled = false;
			this.uiPane.Down_Enabled = false;
			this.uiPane.AddItem += new ParamEditEventHandler(uiPane_AddItem);
			this.uiPane.DeleteItem += new ParamEditEventHandler(uiPane_DeleteItem);
			this.uiPane.SortItem += new ParamEditSortEventHandler(uiPane_SortItem);
			this.uiEditors.Item_Clicked += new ParamEditEventHandler(uiEditors_Item_Clicked);
			this.messenger = new MessageDialog();
		}

		/// <summary>
		/// コレクションをリフレッシュする。
		/// </summary>
		public void Refresh() {
			// Existing editors get fresh proxies and are deselected, and missing ones are
			// appended. Example: 3 definitions and 5 editors refreshes editors 0 to 2 and then
			// removes 4 and 3.
			int paramsCount = this.definitions.Count;
			for (int i = 0; i < paramsCount; i++) {
				ChannelParamProxy proxy = new ChannelParamProxy(this.definitions[i]);
				if (i < this.uiEditors.Count) {
					this.uiEditors[i].Proxy = proxy;			// リフレッシュ
					this.uiEditors[i].Selected = false;
				}
				else {
					this.AddItem(proxy);						// 追加
				}
			}
			if (paramsCount < this.uiEditors.Count) {			// 削除
				// Removal runs from the end so the remaining indices stay valid.
				for (int i = this.uiEditors.Count - 1; i >= paramsCount; i--) {
					this.uiEditors.RemoveAt(i);
				}
			}
			// With -1, Delete, Up and Down are all disabled.
			this.UpdateButtonEnabled(-1);			
		}

		/// <summary>
		/// 画面にアイテマイザーを設定する。
		/// </summary>
		/// <param name="itemizer">アイテマイザー</param>
		public void SetItemizer(IItemizer itemizer){
			this.uiEditors.SetItemizer(itemizer);
		}

		/// <summary>
		/// 画面にメッセンジャーを設定する。
		/// </summary>
		/// <param name="messenger">メッセンジャー</param>
		public void SetMessenger(IMessenger messenger){
			this.uiEditors.SetMessenger(messenger);
			this.messenger = messenger;
		}

		/// <summary>
		/// The definition is created first and its editor is appended last, which keeps both lists
		/// at the same index.
		/// </summary>
		private int AddItem() {
			// 新しく要素を追加してindexを返す
			return this.AddItem(new ChannelParamProxy(this.definitions.Add()));
		}

		private int AddItem(ChannelParamProxy argProxy) {
			// 渡された要素を追加してindexを返す
			int index = this.uiEditors.Add(argProxy);
			this.uiPane.Add_Enabled = this.definitions.Count < this.definitions.MaxCount;
			return index;
		}

		/// <summary>
		/// The editor is removed first, which fires the pane's removal handler, while argIndex
		/// still addresses the same definition.
		/// </summary>
		private void RemoveItem(int argIndex) {
			this.uiEditors.RemoveAt(argIndex);
			this.definitions.Remove(this.definitions[argIndex]);
		}

		private void UpdateButtonEnabled(int target) {
			this.uiPane.Add_Enabled = this.definitions.Count < this.definitions.MaxCount;
			// Example with 3 editors and target 2: Delete follows Removable, Up is enabled, and
			// Down is disabled because 2 is not less than 2.
			this.uiPane.Delete_Enabled = target >= 0 && this.definitions[target].Removable;
			this.uiPane.Up_Enabled = target >= 1 && this.uiEditors.Count >= 2;
			this.uiPane.Down_Enabled = target >= 0 && target < this.uiEditors.Count - 1 && this.uiEditors.Count >= 2;
		}

	
		#region ParamCollectionEditPane上のイベントで呼ばれるハンドラ

		private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e) {
			this.UpdateButtonEnabled(this.uiEditors.IndexOf(e.Target));
		}
		// 追加ボタンが押された
		private void uiPane_AddItem(object sender, ParamEditEventArgs e) {
			// The new editor gets focus and becomes the target for the button states.
			int index = this.AddItem();
			this.uiEditors[index].Focus();
			this.UpdateButtonEnabled(index);
		}

		// 削除ボタンが押された
		private void uiPane_DeleteItem(object sender, ParamEditEventArgs e) {
			// Only the first selected index is acted on.
			int[] selected = this.uiEditors.SelectedIndices;
			if (selected.Length < 1) {
				return;
			}
			int selectedIndex = selected[0];
			// Focus moves to a neighbour before removal: the previous editor if one exists,
			// otherwise the next.
			if (selectedIndex > 0) {
				this.uiEditors[selectedIndex - 1].Focus();
			}
			if (selectedIndex == 0 && this.uiEditors.Count > 1) {
				this.uiEditors[selectedIndex + 1].Focus();
			}

			this.RemoveItem(selectedIndex);
			// Deleting index 0 with items left targets the new first item; otherwise the previous
			// index is the target. Deleting the only item gives -1.
			this.UpdateButtonEnabled(
				selectedIndex == 0 && this.uiEditors.Count > 0 ? selectedIndex : selectedIndex - 1);
		}

		// 並替え ボタンが押された
		private void uiPane_SortItem(object sender, ParamEditSortEventArgs e) {
			int[] selected = this.uiEditors.SelectedIndices;
			if (selected.Length < 1) {
				return;
			}
			int selectedIndex = selected[0];
			// The editor and its definition move by the same step, and the moved item stays the
			// target.
			if (e.Direction == ParamEditSortEventArgs.SortDirection.Up) {
				this.uiEditors.MoveTo(selectedIndex, selectedIndex - 1);
				this.definitions.Move(this.definitions[selectedIndex], -1);
				this.UpdateButtonEnabled(selectedIndex - 1);
			}
			if (e.Direction == ParamEditSortEventArgs.SortDirection.Down) {
				this.uiEditors.MoveTo(selectedIndex, selectedIndex + 1);
				this.definitions.Move(this.definitions[selectedIndex], 1);
				this.UpdateButtonEnabled(selectedIndex + 1);
			}
		}
		#endregion
	}
}
