// ==============================================================================
//      ファイル名  ：  VersatileCommandParamEditorCollection.cs
//      概      要  ：  コマンド・パラメータ・エディタのコレクションのクラス。
// ==============================================================================
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// VersatileCommandParamEditorCollectionクラス 》
	/// コマンド・パラメータ・エディタのコレクションのクラス。
	/// </summary>
	/// <remarks>
	/// このクラスは、IParamEditorCollectionUIを実装するコントロールクラスです。
	/// このクラスは、IVersatileCommandParamEditorを保持して、上位クラスからのアクセスを受け付けます。
	/// 言わば、IVersatileCommandParamEditor（_UI）のコレクション・クラスです。
	/// </remarks>
	public class VersatileCommandParamEditorCollection : ParamEditorCollection, IVersatileCommandParamEditorCollection
	{
		#region コンストラクタリスナ

		/// <summary>
		/// デフォルト・コンストラクタ
		/// </summary>
		public VersatileCommandParamEditorCollection ()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent ();
		}

		#endregion

		#region イベントリスナ

		/// <summary>
		/// 編集の結果の要求のイベント通知対象
		/// </summary>
		/// <remarks>
		/// （↑コメント等は、基底クラスの、UIインターフェースを参照。）
		/// </remarks>
		public new event ParamEditEventHandler Item_Clicked;

		/// <summary>
		/// 要素の編集メニュー変更要求情報の要求のイベント通知対象
		/// </summary>
		/// <remarks>
		/// （↑コメント等は、基底クラスの、UIインターフェースを参照。）
		/// </remarks>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// Item_Clickedイベントを発生させる。
		/// </summary>
		/// <param name="e"></param>
		protected new void OnItemClicked( ParamEditEventArgs e )
		{
			// Item_Clicked is declared with new, so it hides the base class event: only handlers
			// attached through this type are raised here, and nothing is raised when no handler is
			// attached.
			if ( Item_Clicked != null )
			{
				// The collection is passed as the sender, not the editor that was clicked, so
				// subscribers see this collection as the source of every click.
				Item_Clicked( this, e );
			}
		}
		#endregion

		#region インデクサ

		/// <summary>
		/// インデクサ
		/// </summary>
		public IVersatileCommandParamEditor this[int index]
		{
			get
			{
				// Indexes straight into Controls and casts the result. An index outside the child
				// list throws from Controls, and a child that is not an
				// IVersatileCommandParamEditor throws InvalidCastException.
				return (IVersatileCommandParamEditor)Controls[ index ];
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 要素を削除する。
		/// </summary>
		/// <param name="index">削除される要素のインデックス</param>
		public override void RemoveEditor( int index )
		{
			// The valid range is 0 to Count - 1. For example, with Count 3, an index of 3 or -1
			// throws before any control is touched.
			if ( index < 0 || this.Count <= index )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			// The editor is removed by disposing it, because a disposed WinForms control takes
			// itself out of its parent's Controls. That removal raises ControlRemoved, which the
			// setup pane uses to restore its empty-list label.
			Controls[ index ].Dispose();
		}
		#endregion

		#region EditMenu情報のリクエストメソッド

		/// <summary>
		/// 編集メニューの変更要求ハンドラ
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				// Handlers are kept in the private field so that SetEditMenu and
				// newEditor_EditMenuChangeRequest can test it for null and raise it.
				editMenuChangeRequest += value;
			}
			remove
			{
				editMenuChangeRequest -= value;
			}
		}
		#endregion EditMenu情報のリクエストメソッド

		#region 外部向けメソッド宣言

		/// <summary>
		/// アイテマイザをセットする。
		/// </summary>
		/// <param name="itemizer">アイテマイザ。</param>
		public void SetItemizer( IItemizer itemizer )
		{
			// The itemizer is stored so that AddEditor can hand it to editors created later, and
			// the loop gives it to those that already exist. The foreach casts each child to
			// VersatileCommandParamEditor, so a child of any other type would throw.
			this.itemizer = itemizer;
			foreach ( VersatileCommandParamEditor editor in Controls )
			{
				editor.SetItemizer( itemizer );
			}
		}
		/// <summary>
		/// メッセンジャーをセットする。
		/// </summary>
		/// <param name="messenger"></param>
		public void SetMessenger( IMessenger messenger )
		{
			// The messenger is stored for later editors and pushed to existing ones, the same way
			// SetItemizer handles the itemizer.
			this.messenger = messenger;
			foreach ( VersatileCommandParamEditor editor in Controls )
			{
				editor.SetMessenger( messenger );
			}
		}
		#endregion

		#region ParamEditorCollection継承メソッド

		/// <summary>
		/// コレクションに要素を追加する。
		/// </summary>
		/// <param name="argProxy">アダプタ。</param>
		/// <returns>追加した要素のインデックス。</returns>
		public override int AddEditor( ParamProxy argProxy )
		{
			if ( argProxy == null ) throw new System.ArgumentNullException();
			// Only VersatileCommandParamProxy is accepted, because the editor constructor below
			// needs that concrete type.
			if ( !( argProxy is VersatileCommandParamProxy ) ) throw new System.ArgumentException();

			VersatileCommandParamEditor editor =
				new VersatileCommandParamEditor( argProxy as VersatileCommandParamProxy );
			// Each new editor gets the itemizer, messenger and menu state stored so far, so it
			// matches the editors already present. If these have not been set yet, it gets null or
			// the default state.
			editor.SetItemizer( itemizer );
			editor.SetMessenger( messenger );
			editor.SetEditMenu( userAccountState );
			// The editor's clicks and edit-menu requests are routed through this collection, which
			// handles selection and relays both events outward.
			editor.Item_Clicked += new ParamEditEventHandler( this.editor_Item_Clicked );
			editor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler( this.newEditor_EditMenuChangeRequest );
			// This width rule must match the one in OnResize, so that editors added later line up
			// with the existing ones.
			editor.Width = base.Width - ParamEditorCollection.marginOfScrollBar;
			Controls.Add( editor );
			return editor.Index;
		}
		#endregion

		#region ParamEditorCollection継承interface実装

		/// <summary>
		/// コレクションからすべての要素を削除する。
		/// </summary>
		public void Clear()
		{
			// The children are copied first because disposing each one removes it from Controls,
			// which would change the collection while it is being enumerated.
			System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[ Controls.Count ];
			Controls.CopyTo( controls, 0 );
			foreach ( System.Windows.Forms.Control control in controls )
			{
				control.Dispose();
			}
			Controls.Clear();
		}
		/// <summary>
		/// コレクションの編集メニューをセットする。
		/// </summary>
		/// <param name="userState"></param>
		public void SetEditMenu( MenuStateList.UserAccountState userState )
		{
			userAccountState = userState;
			// The new state is always stored for future editors, but existing editors are updated
			// only when something has subscribed to EditMenuChangeRequest.
			if ( this.editMenuChangeRequest != null )
			{
				foreach ( VersatileCommandParamEditor editor in Controls )
				{
					editor.SetEditMenu( userAccountState );
				}

			}
		}
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// リサイズイベントのハンドラ。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize( System.EventArgs e )
		{
			// スクロールバー分のマージンを取る
			foreach ( VersatileCommandParamEditor editor in Controls )
			{
				// This keeps every editor narrower than the collection by marginOfScrollBar, the
				// same rule AddEditor applies.
				editor.Width = base.Width - ParamEditorCollection.marginOfScrollBar;
			}
			base.OnResize( e );
		}

		/// <summary>
		/// 要素のクリックイベントのハンドラ。
		/// </summary>
		/// <param name="sender">要素。</param>
		/// <param name="target">編集対象。</param>
		private void editor_Item_Clicked( object sender, ParamEditEventArgs target )
		{
			// 選択状態にする。
			foreach ( VersatileCommandParamEditor editor in Controls )
			{
				// Exactly one editor ends up selected: the one equal to the sender. Every other
				// editor is deselected before the click is raised outward.
				editor.Selected = editor.Equals( sender );
			}
			// 送出する。
			OnItemClicked( target );
		}

		/// <summary>
		/// 変更要求ハンドラ
		/// </summary>
		/// <param name="list">変更要求リストリスト</param>
		/// <param name="menu">編集メニュー</param>
		private void newEditor_EditMenuChangeRequest( int[] list, IEditMenu menu )
		{
			if ( editMenuChangeRequest != null )
			{
				// The editor's list and menu are forwarded unchanged to this collection's
				// subscribers.
				editMenuChangeRequest( list, menu );
			}
		}
		#endregion

		#region メンバ変数
		
		/// <summary>
		/// Itemizerメンバ。
		/// </summary>
		IItemizer itemizer;

		/// <summary>
		/// Messengerメンバ。
		/// </summary>
		IMessenger messenger;

		#endregion

		#region コンポーネント デザイナで生成されたコード 

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// VersatileCommandParamEditorCollection
			// 
			this.Name = "VersatileCommandParamEditorCollection";
			this.ResumeLayout( false );
		}
		#endregion

		/// <summary>
		/// 編集メニュー状態リスト
		/// </summary>
		/// <value>編集メニュー状態リスト</value>
		private MenuStateList.UserAccountState userAccountState;
	}
}
