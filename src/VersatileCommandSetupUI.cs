// ==============================================================================
//      ファイル名  ：  VersatileCommandSetupUI.cs
//      概      要  ：  VersatileCommandのセットアップUI。
// ==============================================================================
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// VersatileCommandSetupUIクラス
	/// VersatileCommandのセットアップUI。
	/// </summary>
	/// <remarks>
	/// 
	/// このクラスは、IVersatileCommandParamCollectionEditPaneを実装する、UI_Template_Codeです。
	/// 
	/// このクラスは、TitledParamCollectionEditPane（Pane）を継承しています。
	/// 
	/// このクラスは、IParamsEditCoordinatorUIを実装する、アダプテーションクラスです。
	/// 
	/// </remarks>
	public class VersatileCommandSetupUI :
		TitledParamCollectionEditPane, IVersatileCommandParamCollectionEditPane, IEditMenu
	{

		#region コンストラクタリスナ

		/// <summary>
		///　デフォルトコンストラクタ
		/// </summary>
		/// <remarks>
		/// InitializeComponent。
		/// 編集メニューのリクエストハンドラのデリゲート
		/// </remarks>
		public VersatileCommandSetupUI ()
		{
			// Windowsフォーム【Form】デザイナー】のための必要コール
			InitializeComponent();
			// Listening to the collection's ControlAdded and ControlRemoved keeps the empty-list
			// label and the column headings in step with how many editors exist.
			this.editors.ControlAdded +=
				new ControlEventHandler( this.editors_ControlAdded );
			this.editors.ControlRemoved +=
				new ControlEventHandler( this.editors_ControlRemoved );
			// Edit-menu requests from the editors are relayed outward through this pane's own
			// EditMenuChangeRequest event by editors_EditMenuChangeRequest.
			this.editors.EditMenuChangeRequest +=
				new EditMenuChangeRequestEventHandler( editors_EditMenuChangeRequest );
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// 要素編集（パラメータ入力UI）コレクションを取得する。
		/// </summary>
		/// <value>編集用の要素のコレクション</value>
		public IVersatileCommandParamEditorCollection Editors
		{
			get
			{
				return editors;
			}
		}
		#endregion
	
		#region EditMenu情報のリクエストメソッド

		/// <summary>
		/// 編集メニューの変更要求ハンドラ
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		
		/// <summary>
		/// 編集メニューの変更要求ハンドラ
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				// Handlers go into the private field, which the button Enter and Leave handlers
				// and SetEditMenu test for null before raising.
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
		/// 編集メニュー状態リストをセットする。
		/// </summary>
		/// <param name="userState">編集メニュー状態リスト</param>
		public void SetEditMenu( MenuStateList.UserAccountState userState )
		{
			// The state is stored first because the button Enter handlers read it later to choose
			// between the init menu state and the button-select menu state.
			userAccountState = userState;

			// A menu request is sent only when there is a subscriber and one of the four buttons
			// has focus. Operator accounts get MenuEditInitState and other accounts get
			// MenuEditButtonSelectState.
			if ( this.editMenuChangeRequest != null )
			{
				if ( userAccountState
					== MenuStateList.UserAccountState.Operator )
				{
					if ( button_Add.Focused || button_Delete.Focused ||
							 button_Up.Focused || button_Down.Focused )
					{
						editMenuChangeRequest( this.stateList.MenuEditInitState, this );
					}
				}
				else
				{
					if ( button_Add.Focused || button_Delete.Focused ||
							 button_Up.Focused || button_Down.Focused )
					{
						editMenuChangeRequest( this.stateList.MenuEditButtonSelectState, this );
					}
				}
			}
			// The collection gets the state even when no request was raised above, so that editors
			// added later receive it.
			editors.SetEditMenu( userAccountState );
		}

		#endregion 外部向けメソッド宣言

		#region イベントハンドラ

		private void editors_ControlAdded( object sender, ControlEventArgs e )
		{
			// エディタがインスタンス化されたのが1回目ならば、
			// "エントリなし"メッセージを削除する。
			if ( e.Control is IVersatileCommandParamEditor &&
				this.editors.Count == 1 )
			{
				basepanel.Controls.Remove( this.label_NoEntry );
				// The column headings are realigned now that editors[0] exists to give the field
				// offsets.
				AdjustLocationOfLabels();
			}
		}

		private void editors_ControlRemoved( object sender, ControlEventArgs e )
		{
			// すべてのパラメータがなくなった場合、
			// "エントリなし"メッセージを一番手前に配置し直す。
			if ( editors.Count == 0 )
			{
				basepanel.Controls.Add( this.label_NoEntry );
				// Child index 0 puts the label at the front of the z-order, so it is drawn over
				// the empty editor area.
				basepanel.Controls.SetChildIndex( this.label_NoEntry, 0 );
				button_Add.Focus();
			}
			// After any removal, Add is enabled and Delete, Up and Down are disabled, whatever
			// number of editors remains.
			Add_Enabled = true;
			Delete_Enabled = false;
			Up_Enabled = false;
			Down_Enabled = false;

		}
		/// <summary>
		/// 編集メニュー変更要求ハンドラ。
		/// </summary>
		/// <param name="list">メニュー変更要求値リスト</param>
		/// <param name="menu">編集メニュー</param>
		private void editors_EditMenuChangeRequest(
			int[] list, IEditMenu menu )
		{
			if ( this.editMenuChangeRequest != null )
			{
				editMenuChangeRequest( list, menu );
			}
		}

		private void editors_Resize( object sender, System.EventArgs e )
		{
			// The headings are realigned whenever the collection is resized, because their left
			// edges follow the collection's Left and the first editor's field offsets.
			AdjustLocationOfLabels();
		}

		/// <summary>
		/// Entering any of the four buttons sends the same request: the init menu state for
		/// operators, and the button-select state for every other account.
		/// </summary>
		private void button_Add_Enter( object sender, System.EventArgs e )
		{
			if ( this.editMenuChangeRequest != null )
			{
				if ( userAccountState == MenuStateList.UserAccountState.Operator )
				{
					editMenuChangeRequest( stateList.MenuEditInitState, this );
				}
				else
				{
					editMenuChangeRequest( stateList.MenuEditButtonSelectState, this );
				}
			}
		}

		private void button_Delete_Enter( object sender, System.EventArgs e )
		{

			if ( this.editMenuChangeRequest != null )
			{
				if ( userAccountState == MenuStateList.UserAccountState.Operator )
				{
					editMenuChangeRequest( stateList.MenuEditInitState, this );
				}
				else
				{
					editMenuChangeRequest( stateList.MenuEditButtonSelectState, this );
				}
			}
		}

		private void button_Up_Enter( object sender, System.EventArgs e )
		{

			if ( this.editMenuChangeRequest != null )
			{
				if ( userAccountState == MenuStateList.UserAccountState.Operator )
				{
					editMenuChangeRequest( stateList.MenuEditInitState, this );
				}
				else
				{
					editMenuChangeRequest( stateList.MenuEditButtonSelectState, this );
				}
			}
		}

		private void button_Down_Enter( object sender, System.EventArgs e )
		{

			if ( this.editMenuChangeRequest != null )
			{
				if ( userAccountState == MenuStateList.UserAccountState.Operator )
				{
					editMenuChangeRequest( stateList.MenuEditInitState, this );
				}
				else
				{
					editMenuChangeRequest( stateList.MenuEditButtonSelectState, this );
				}
			}
		}

		/// <summary>
		/// Leaving a button always asks for MenuEditInitState, whatever the account state is.
		/// </summary>
		private void button_Add_Leave( object sender, System.EventArgs e )
		{

			if ( this.editMenuChangeRequest != null )
			{
				editMenuChangeRequest( stateList.MenuEditInitState, this );
			}

		}

		private void button_Delete_Leave( object sender, System.EventArgs e )
		{

			if ( this.editMenuChangeRequest != null )
			{
				editMenuChangeRequest( stateList.MenuEditInitState, this );
			}

		}

		private void button_Up_Leave( object sender, System.EventArgs e )
		{

			if ( this.editMenuChangeRequest != null )
			{
				editMenuChangeRequest( stateList.MenuEditInitState, this );
			}

		}

		private void button_Down_Leave( object sender, System.EventArgs e )
		{

			if ( this.editMenuChangeRequest != null )
			{
				editMenuChangeRequest( stateList.MenuEditInitState, this );
			}

		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// タイトルの位置を調整する。
		/// </summary>
		private void AdjustLocationOfLabels()
		{

			// With no editors the headings keep their current positions. Otherwise each heading is
			// placed at the collection's Left plus the first editor's field offset. For example,
			// Left 16 and a CommandLeft of 64 put label_Command at 80.
			if ( editors.Count > 0 )
			{
				int editorLeft = editors.Left;
                label_Command.Left = editorLeft + editors[0].FieldLocations.CommandLeft;
                label_Arguments.Left = editorLeft + editors[0].FieldLocations.ArgumentsLeft;
                label_Comment.Left = editorLeft + editors[0].FieldLocations.CommentCheckBoxLeft;
            }

        }
		#endregion

		#region IEditMenu実装

		/// <summary>
		/// 切り取り。（何もしない）
		/// </summary>
		public void Cut()
		{
		}

		/// <summary>
		/// コピー。（何もしない）
		/// </summary>
		public void Copy()
		{
		}

		/// <summary>
		/// 貼り付け。（何もしない）
		/// </summary>
		public void Paste()
		{
		}

		/// <summary>
		/// 名前の変更。（何もしない）
		/// </summary>
		public void Rename()
		{
		}

		/// <summary>
		/// 削除。（何もしない）
		/// </summary>
		public void Delete()
		{
		}

		/// <summary>
		/// すべて削除。（何もしない）
		/// </summary>
		public void DeleteAll()
		{
		}

		/// <summary>
		/// フォーカスのあるボタンの操作を実行する。
		/// </summary>
		void IEditMenu.Select()
		{
			// These are separate checks, so whichever buttons report focus have their action run.
			// The button actions are raised through the base class's OnAddItem, OnDeleteItem and
			// OnSortItem.
			if ( button_Add.Focused )
			{
				OnAddItem();
			}
			if ( button_Delete.Focused )
			{
				// Delete is raised with an empty ParamEditEventArgs.
				OnDeleteItem( new ParamEditEventArgs() );
			}
			if ( button_Up.Focused )
			{
				// Up and Down share OnSortItem and differ only in the Direction they set.
				ParamEditSortEventArgs upArgs = new ParamEditSortEventArgs();
				upArgs.Direction = ParamEditSortEventArgs.SortDirection.Up;
				OnSortItem( upArgs );
			}
			if ( button_Down.Focused )
			{
				ParamEditSortEventArgs downArgs = new ParamEditSortEventArgs();
				downArgs.Direction = ParamEditSortEventArgs.SortDirection.Down;
				OnSortItem( downArgs );
			}
		}

		/// <summary>
		/// すべて選択。（何もしない）
		/// </summary>
		public void SelectAll()
		{
		}

		/// <summary>
		/// すべて選択解除。（何もしない）
		/// </summary>
		public void UnSelectAll()
		{
		}

		/// <summary>
		/// 拡張。（何もしない）
		/// </summary>
		public void Extended()
		{
		}

		/// <summary>
		/// 注記フラグ。（何もしない）
		/// </summary>
		public void RemarkFlag()
		{
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード 

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label_Comment;
		private System.Windows.Forms.Label label_Arguments;
		private System.Windows.Forms.Label label_Command;
		/// <summary>
		/// This field holds the concrete collection type because the constructor subscribes to
		/// EditMenuChangeRequest, which the Editors property returns only through its interface.
		/// </summary>
		private VersatileCommandParamEditorCollection editors;
		private System.Windows.Forms.Label label_NoEntry;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is disposed here. Child controls, the
			// editors among them, are left to the base class's Dispose.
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
			this.label_Comment = new System.Windows.Forms.Label();
			this.label_Arguments = new System.Windows.Forms.Label();
			this.label_Command = new System.Windows.Forms.Label();
			this.editors = new VersatileCommandParamEditorCollection();
			this.label_NoEntry = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 195 ) ), ( (System.Byte)( 194 ) ), ( (System.Byte)( 185 ) ) );
			this.label_Caption.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.label_Caption.Size = new System.Drawing.Size( 665, 22 );
			this.label_Caption.Text = "Command Setup";
			// 
			// button_Add
			// 
			this.button_Add.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button_Add.Location = new System.Drawing.Point( 376, 3 );
			this.button_Add.Enter += new System.EventHandler( this.button_Add_Enter );
			this.button_Add.Leave += new System.EventHandler( this.button_Add_Leave );
			// 
			// button_Delete
			// 
			this.button_Delete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Delete.Location = new System.Drawing.Point( 448, 3 );
			this.button_Delete.Enter += new System.EventHandler( this.button_Delete_Enter );
			this.button_Delete.Leave += new System.EventHandler( this.button_Delete_Leave );
			// 
			// button_Up
			// 
			this.button_Up.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Up.Location = new System.Drawing.Point( 520, 3 );
			this.button_Up.Enter += new System.EventHandler( this.button_Up_Enter );
			this.button_Up.Leave += new System.EventHandler( this.button_Up_Leave );
			// 
			// button_Down
			// 
			this.button_Down.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Down.Location = new System.Drawing.Point( 592, 3 );
			this.button_Down.Enter += new System.EventHandler( this.button_Down_Enter );
			this.button_Down.Leave += new System.EventHandler( this.button_Down_Leave );
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add( this.label_NoEntry );
			this.basepanel.Controls.Add( this.editors );
			this.basepanel.Controls.Add( this.label_Comment );
			this.basepanel.Controls.Add( this.label_Arguments );
			this.basepanel.Controls.Add( this.label_Command );
			this.basepanel.Size = new System.Drawing.Size( 665, 418 );
			this.basepanel.Controls.SetChildIndex( this.button_Delete, 0 );
			this.basepanel.Controls.SetChildIndex( this.button_Add, 0 );
			this.basepanel.Controls.SetChildIndex( this.button_Down, 0 );
			this.basepanel.Controls.SetChildIndex( this.button_Up, 0 );
			this.basepanel.Controls.SetChildIndex( this.label_Command, 0 );
			this.basepanel.Controls.SetChildIndex( this.label_Arguments, 0 );
			this.basepanel.Controls.SetChildIndex( this.label_Comment, 0 );
			this.basepanel.Controls.SetChildIndex( this.editors, 0 );
			this.basepanel.Controls.SetChildIndex( this.label_NoEntry, 0 );
			// 
			// label_Comment
			// 
			this.label_Comment.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.label_Comment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Comment.Location = new System.Drawing.Point( 544, 31 );
			this.label_Comment.Name = "label_Comment";
			this.label_Comment.Size = new System.Drawing.Size( 66, 16 );
			this.label_Comment.TabIndex = 26;
			this.label_Comment.Text = "Ignore :";
			this.label_Comment.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Arguments
			// 
			this.label_Arguments.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.label_Arguments.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Arguments.Location = new System.Drawing.Point( 200, 31 );
			this.label_Arguments.Name = "label_Arguments";
			this.label_Arguments.Size = new System.Drawing.Size( 98, 16 );
			this.label_Arguments.TabIndex = 25;
			this.label_Arguments.Text = "Arguments :";
			this.label_Arguments.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Command
			// 
			this.label_Command.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.label_Command.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Command.Location = new System.Drawing.Point( 80, 31 );
			this.label_Command.Name = "label_Command";
			this.label_Command.Size = new System.Drawing.Size( 90, 16 );
			this.label_Command.TabIndex = 24;
			this.label_Command.Text = "Command :";
			this.label_Command.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// editors
			// 
			this.editors.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) ) );
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point( 16, 48 );
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size( 627, 355 );
			this.editors.TabIndex = 27;
			this.editors.Resize += new System.EventHandler( this.editors_Resize );
			// 
			// label_NoEntry
			// 
			this.label_NoEntry.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point( 126, 199 );
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size( 408, 24 );
			this.label_NoEntry.TabIndex = 28;
			this.label_NoEntry.Text = "To add a command parameter, press the [Add] button in this area.";
			// 
			// VersatileCommandSetupUI
			// 
			this.Font = new System.Drawing.Font( "MS UI Gothic", 9F );
			this.Name = "VersatileCommandSetupUI";
			this.Size = new System.Drawing.Size( 665, 440 );
			this.basepanel.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		/// <summary>
		/// 編集メニュー状態リスト
		/// </summary>
		/// <value>編集メニュー状態リスト</value>
		private MenuStateList stateList = new MenuStateList();

		/// <summary>
		/// 編集メニュー状態リスト
		/// </summary>
		/// <value>編集メニュー状態リスト</value>
		private MenuStateList.UserAccountState userAccountState;
	  
	}
}
