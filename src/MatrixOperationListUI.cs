/*
 * Wraps a single-column, single-select ListView whose items each carry a MatrixOperationItem in
 * their Tag, and hands the list out as MatrixOperationItemCollection snapshots built from those
 * tags. Callers fill and edit the list through AddRangeListItems, MoveListItem, RemoveListItemAt
 * and ReplaceListItem. Activation, the Delete key, label edits and selection changes are forwarded
 * to subscribers as RecallRequested, DeleteRequested, RenameRequested and SelectChanged. Each
 * handler field starts out holding a no-op Fallback, so raising needs no null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using MOIList = MatrixOperationItemCollection;

	/// <summary>
	/// MatrixOperationListUI の概要の説明です。
	/// </summary>
	public class MatrixOperationListUI : UserControl, IMatrixOperationListUI
	{
		private System.Windows.Forms.ListView matrixOperationListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		#region event handlers
		protected EventHandler onRecall;
		protected LabelEditEventHandler onRename;
		protected EventHandler onDelete;
		protected EventHandler onSelectChanged;
		#endregion
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;


		public MatrixOperationListUI()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			onRecall = new EventHandler(Fallback);
			onRename = new LabelEditEventHandler(Fallback);
			onDelete = new EventHandler(Fallback);
			onSelectChanged = new EventHandler(Fallback);
		}

		#region イベント
		/// <summary>
		/// マトリクス信号設定のリストアリクエストのとき
		/// 通知されるイベント
		/// </summary>
		public event EventHandler RecallRequested
		{
			add { onRecall += value; }
			remove { onRecall -= value; }
		}

		/// <summary>
		/// 名称変更のリクエスト発生時のイベント
		/// </summary>
		public event LabelEditEventHandler RenameRequested
		{
			add { onRename += value; }
			remove { onRename -= value; }
		}

		/// <summary>
		/// 削除依頼発生時のイベント
		/// </summary>
		public event EventHandler DeleteRequested
		{
			add { onDelete += value; }
			remove { onDelete -= value; }
		}

		/// <summary>
		/// 一覧の選択が変更されたときの発生イベント
		/// </summary>
		public event EventHandler SelectChanged
		{
			add { onSelectChanged += value; }
			remove { onSelectChanged -= value; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// マトリクス信号設定のリストに表示されているMatrixOperationItemCollectionを返す
		/// </summary>
		/// <returns>マトリクス信号設定のリストに表示されているMatrixOperationItemCollection</returns>
		public MOIList GetItems()
		{
			return GetItemCollection();
		}

		/// <summary>
		/// マトリクス信号設定のリストで選択されているMatrixOperationItemCollectionを返す
		/// </summary>
		/// <returns>マトリクス信号設定のリストで選択されているMatrixOperationItemCollection</returns>
		public MOIList GetSelectedItems()
		{
			return GetSelectedItemCollection();
		}

		/// <summary>
		/// MatrixOperationItemCollectionを一覧に追加する
		/// </summary>
		/// <param name="moList">一覧に表示するマトリクス信号設定のコレクション</param>
		public void AddRangeListItems(MOIList moList)
		{
			//スレッドからのアクセスのチェック
			if (InvokeRequired)
			{
				// Invoke runs AddRangeOfItems on the thread that owns the control and waits for it
				// to finish; the return stops the body from running a second time on the calling
				// thread.
				Invoke(new AddRangeMethod(AddRangeOfItems), new object []{moList});
				return;
			}
			AddRangeOfItems(moList);
		}
		/// <summary>
		/// Rebuilds the list to match moList in its order. Entries already shown, as found by
		/// IndexOfTestTag, reuse their existing ListViewItem, and others get a new item named after
		/// the entry. Anything not in moList is dropped. For example, a list showing A, B given B,
		/// C becomes B (the old item) then C (a new one). SelectChanged is raised in both branches,
		/// including when an empty moList just clears the list.
		/// </summary>
		private void AddRangeOfItems(MOIList moList)
		{
			if (moList.Count > 0)
			{
				//すでにある
				MOIList alreadyExistMoList = GetItemCollection();
				ListViewItem[] lviArray = new ListViewItem[moList.Count];

				for (int i = 0; i < lviArray.Length; ++i)
				{
					//重複のチェック
					int alreadyExistIndex = alreadyExistMoList.IndexOfTestTag(moList[i]);
					if (alreadyExistIndex >= 0)
					{
						// The index is valid for Items because GetItemCollection builds its
						// collection in list order; the array is filled before Clear because the
						// reused items are read from Items.
						lviArray[i] = matrixOperationListView.Items[alreadyExistIndex];
					}
					else
					{
						//重複がなければ新規作成
						ListViewItem lvi = new ListViewItem(moList[i].Name);
						lvi.Tag = moList[i];
						lviArray[i] = lvi;
					}
				}

				matrixOperationListView.BeginUpdate();
				matrixOperationListView.Items.Clear();
				matrixOperationListView.Items.AddRange(lviArray);
				matrixOperationListView.EndUpdate();
			}
			else
			{
				//0なら全部消す
				matrixOperationListView.Items.Clear();
			}
			onSelectChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// 一覧のアイテムを移動する
		/// </summary>
		/// <param name="from">移動元のインデックス</param>
		/// <param name="to">移動先のインデックス</param>
		public void MoveListItem(int from, int to)
		{
			//移動元
			ListViewItem lvi = matrixOperationListView.Items[from];

			matrixOperationListView.BeginUpdate();

			// to counts positions after the removal: with A, B, C, MoveListItem(0, 2) removes A to
			// leave B, C, then inserts at 2, giving B, C, A.
			matrixOperationListView.Items.RemoveAt(from);
			matrixOperationListView.Items.Insert(to, lvi);

			matrixOperationListView.EndUpdate();
		}

		/// <summary>
		/// 一覧のアイテムを削除する
		/// </summary>
		/// <param name="index">削除したいアイテムのインデックス</param>
		public void RemoveListItemAt(int index)
		{
			matrixOperationListView.Items.RemoveAt(index);
		}

		/// <summary>
		/// リストアイテムを新規マトリクス信号設定で置き換える
		/// </summary>
		/// <param name="moi">新規マトリクス信号設定</param>
		/// <param name="index">置き換えたいアイテムのインデックス</param>
		public void ReplaceListItem(MatrixOperationItem moi, int index)
		{
			// SubItems[0] is the item's own text in the only column; replacing the Tag as well
			// makes GetItems and GetSelectedItems return moi from now on.
			matrixOperationListView.Items[index].SubItems[0].Text = moi.Name;
			matrixOperationListView.Items[index].Tag = moi;
		}

		/// <summary>
		/// 一覧のfocusedItemがあれば、そのItemの名前編集を開始する
		/// </summary>
		public void BeginEditSelected()
		{
			// MultiSelect is off, so at most one item is selected and index 0 is that selection;
			// with nothing selected, no edit starts.
			if (matrixOperationListView.SelectedItems.Count > 0)
			{ //focusedItemがあるなら
				matrixOperationListView.SelectedItems[0].BeginEdit();
			}
		}

		/// <summary>
		/// 一覧で選択されているアイテムをMatrixOperationItemCollectionとしてかえす
		/// </summary>
		/// <returns>一覧の選択されているアイテムで作ったMatrixOperationItemCollection</returns>
		/// <remarks>やっぱり選択されているものはMOIと決め付けているよ</remarks>
		private MOIList GetSelectedItemCollection()
		{
			// Each call builds a fresh collection, and the cast relies on every Tag being a
			// MatrixOperationItem, as AddRangeOfItems and ReplaceListItem set it.
			MOIList moList = new MOIList();
			for (int i = 0; i < matrixOperationListView.SelectedItems.Count; ++i)
			{
				moList.Add((MatrixOperationItem)matrixOperationListView.SelectedItems[i].Tag);
			}
			return moList;
		}

		/// <summary>
		/// 一覧のアイテムをMatrixOperationItemCollectionとしてかえす
		/// </summary>
		/// <returns>一覧のアイテムで作ったMatrixOperationItemCollection</returns>
		/// <remarks>やっぱりアイテムはMOIと決め付けているよ</remarks>
		private MOIList GetItemCollection()
		{
			MOIList moList = new MOIList();
			for (int i = 0; i < matrixOperationListView.Items.Count; ++i)
			{
				moList.Add((MatrixOperationItem)matrixOperationListView.Items[i].Tag);
			}
			return moList;
		}
		#endregion

		private void matrixOperationListView_ItemActivate(object sender, EventArgs e)
		{
			onRecall(this, e);
		}

		private void matrixOperationListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				// Delete with nothing selected is ignored; subscribers get empty args and read the
				// selection through GetSelectedItems.
				if(matrixOperationListView.SelectedItems.Count != 0)
				{
					onDelete(this, EventArgs.Empty);
				}
			}
		}

		private void matrixOperationListView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// Subscribers may set CancelEdit to reject the new name; the edit is then reopened on
			// the same item so the user can type again.
			onRename(this, e);
			if (e.CancelEdit)
			{
				matrixOperationListView.Items[e.Item].BeginEdit();
			}
		}

		private void matrixOperationListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			onSelectChanged(this, e);
		}

		private void list_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the single column 21 pixels narrower than the control; for example, a width of
			// 134 gives a column of 113.
			columnHeader1.Width = this.Width - 21;
		}

		private static void Fallback(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Separate overload whose signature matches LabelEditEventHandler, used to seed onRename.
		/// </summary>
		private static void Fallback(object sender, LabelEditEventArgs args)
		{
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成のコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.matrixOperationListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// matrixOperationListView
			// 
			this.matrixOperationListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									  this.columnHeader1});
			this.matrixOperationListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.matrixOperationListView.Font = new System.Drawing.Font("Tahoma", 11F);
			this.matrixOperationListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.matrixOperationListView.HideSelection = false;
			this.matrixOperationListView.LabelEdit = true;
			this.matrixOperationListView.Location = new System.Drawing.Point(0, 0);
			this.matrixOperationListView.MultiSelect = false;
			this.matrixOperationListView.Name = "matrixOperationListView";
			this.matrixOperationListView.ShowItemToolTips = true;
			this.matrixOperationListView.Size = new System.Drawing.Size(134, 352);
			this.matrixOperationListView.TabIndex = 0;
			this.matrixOperationListView.UseCompatibleStateImageBehavior = false;
			this.matrixOperationListView.View = System.Windows.Forms.View.Details;
			this.matrixOperationListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.matrixOperationListView_AfterLabelEdit);
			this.matrixOperationListView.ItemActivate += new System.EventHandler(this.matrixOperationListView_ItemActivate);
			this.matrixOperationListView.SelectedIndexChanged += new System.EventHandler(this.matrixOperationListView_SelectedIndexChanged);
			this.matrixOperationListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.matrixOperationListView_KeyDown);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Preset Name";
			this.columnHeader1.Width = 130;
			// 
			// MatrixOperationListUI
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.matrixOperationListView);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.Name = "MatrixOperationListUI";
			this.Size = new System.Drawing.Size(134, 352);
			this.SizeChanged += new System.EventHandler(this.list_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Delegate type that AddRangeListItems passes to Invoke.
		/// </summary>
		delegate void AddRangeMethod(MatrixOperationItemCollection items);
	}
}
