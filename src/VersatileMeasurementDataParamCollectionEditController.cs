/*
 * Keeps a pane of editor rows aligned with a bounded, indexed sequence of definitions, so that row
 * i always shows definition i. The pane's add and delete requests change both the rows and the
 * definitions. Each row is bound to a fresh VersatileMeasurementDataParamProxy wrapping its
 * definition. UpdateButtonEnabled recomputes the Add and Delete buttons after every change.
 */
using System;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest{
	public class VersatileMeasurementDataParamCollectionEditController : Agilent.B1500.GuiModels.Composition.ParamCollectionEditController, IItemizing, IMessaging {
		IVersatileObservableScriptSequnece definitions = null;				// 定義クラス
		IVersatileMeasurementDataParamCollectionEditPane uiPane = null;
		IVersatileMeasurementDataParamEditorCollection uiEditors = null;
		IMessenger messenger = null;
		/// <summary>
		/// Null for either argument throws. Delete starts disabled because no row is targeted yet,
		/// and a MessageDialog serves as messenger until SetMessenger replaces it.
		/// </summary>
		public VersatileMeasurementDataParamCollectionEditController(IVersatileObservableScriptSequnece argParams, IVersatileMeasurementDataParamCollectionEditPane argUIPane) : base(new object[] {argParams}) {
			if (argParams == null || argUIPane == null) {
				throw new System.ArgumentNullException();
			}
			definitions = argParams;
			uiPane = argUIPane;
			uiEditors = argUIPane.Editors;
			uiPane.Add_Enabled = true;
			uiPane.Delete_Enabled = false;

			uiPane.AddItem += new Agilent.B1500.GuiModels.Composition.ParamEditEventHandler(uiPane_AddItem);
			uiPane.DeleteItem += new Agilent.B1500.GuiModels.Composition.ParamEditEventHandler(uiPane_DeleteItem);
			uiEditors.Item_Clicked += new Agilent.B1500.GuiModels.Composition.ParamEditEventHandler(uiEditors_Item_Clicked);
			messenger = new MessageDialog();
		}

		/// <summary>
		///  エディタ群の表示を最新の定義クラスの状態にアップデートする。
		/// </summary>
		public void Refresh() {
			// Existing rows are rebound and deselected rather than rebuilt, missing rows are
			// appended, and surplus rows are removed from the end; e.g. 3 definitions and 5 rows
			// rebind rows 0–2, then remove rows 4 and 3.
			int num = definitions.Count;
			for (int i = 0;i < num;i++) {
				VersatileMeasurementDataParamProxy proxy = new VersatileMeasurementDataParamProxy(definitions[i]);
				if (i < uiEditors.Count) {
					uiEditors[i].Proxy = proxy;
					uiEditors[i].Selected = false;
				} else {
					AddItem(proxy);
				}
			}
			if (num < uiEditors.Count) {
				for (int i = uiEditors.Count - 1;i >= num;i--) {
					uiEditors.RemoveAt(i);
				}
			}
			// -1 means no target, so Delete ends disabled after a refresh.
			UpdateButtonEnabled(-1);
		}

		public void SetItemizer(IItemizer itemizer) {
			uiEditors.SetItemizer(itemizer);
		}

		public void SetMessenger(IMessenger messenger) {
			uiEditors.SetMessenger(messenger);
			this.messenger = messenger;
		}

		#region 定義クラスの項目追加・削除処理

		private int AddItem() {
			// The definition is created first, so the Add_Enabled check in the overload already
			// sees the new Count.
			return AddItem(new VersatileMeasurementDataParamProxy(definitions.Add()));
		}

		private int AddItem(VersatileMeasurementDataParamProxy argProxy) {
			int index = uiEditors.Add(argProxy);
			uiPane.Add_Enabled = definitions.Count < definitions.MaxCount;
			return index;
		}

		private void RemoveItem(int argIndex) {
			// Row and definition are removed at the same index, so both must be aligned on entry.
			uiEditors.RemoveAt(argIndex);
			definitions.Remove(definitions[argIndex]);
		}

		#endregion
		#region イベントアクション
		private void uiEditors_Item_Clicked(object sender, Agilent.B1500.GuiModels.Composition.ParamEditEventArgs e) {
			int index = uiEditors.IndexOf(e.Target);
			UpdateButtonEnabled(index);
		}

		private void uiPane_AddItem(object sender, Agilent.B1500.GuiModels.Composition.ParamEditEventArgs e) {
			int index = AddItem();
			uiEditors[index].Focus();
			UpdateButtonEnabled(index);
		}

		private void uiPane_DeleteItem(object sender, Agilent.B1500.GuiModels.Composition.ParamEditEventArgs e) {
			int[] deleteIds = uiEditors.SelectedIndices;
			if (deleteIds.Length < 1) {
				return;
			}
			// Only the first selected row is deleted; before removal, focus moves to the row
			// above, or to the next row when row 0 goes.
			int id = deleteIds[0];
			if (id > 0) {
				uiEditors[id - 1].Focus();
			} else if (id == 0 && uiEditors.Count > 1) {
				uiEditors[id + 1].Focus();
			}
			RemoveItem(id);
			// Deleting row 2 targets row 1, deleting row 0 with rows left targets the new row 0,
			// and deleting the last row gives -1, disabling Delete.
			UpdateButtonEnabled((id == 0 && uiEditors.Count > 0) ? id : id - 1);
		}

		public void UpdateButtonEnabled(int target) {
			if (definitions.Count >= definitions.MaxCount) {
				uiPane.Add_Enabled = false;
			} else {
				uiPane.Add_Enabled = true;
			}
			uiPane.Delete_Enabled = target >= 0 ? true : false;
		}
		#endregion
	}
}
