/*
 * Hosts a scrolling collection of channel editors under a captioned panel, with column header
 * labels aligned to the first editor's field offsets and a hint label shown only while no editor
 * exists. Focus entering or leaving the Add, Delete, Up and Down buttons raises an edit-menu state
 * request. The state depends on the user role stored by SetEditMenu. Requests coming from the
 * editors are relayed upward through the same event. The edit menu's Select runs the action of
 * whichever button has focus, through the inherited OnAddItem, OnDeleteItem and OnSortItem calls.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Channel Definition Setup 画面のGUI操作部
	/// </summary>
	public class ChannelDefinitionSetupUI
		:TitledParamCollectionEditPane, IChannelParamCollectionEditPane, IParamsEditCoordinatorUI, IEditMenu
	{
		#region メンバー
		// イベント
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;
		// EditMenuステータスリスト
		private MenuStateList stateList = new MenuStateList();
		// 非対話型_ロールを登録
		private MenuStateList.UserAccountState userAccountState; 
		#endregion

		#region プロパティ
		#endregion

		#region メソッド
		/// <summary>
		/// InitializeComponent here never assigns this container, so Dispose only reaches it
		/// through its null check.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public ChannelDefinitionSetupUI() {
			//
			// Windows フォーム デザイナでは、コンポーネントを初期化する InitializeComponent 呼び出しが必要です
			InitializeComponent();
			// These handlers can only be attached after InitializeComponent, because editors is
			// created there and would still be null before it.
			this.editors.ControlAdded += new ControlEventHandler(editors_EditorAdded);
			this.editors.ControlRemoved += new ControlEventHandler(editors_EditorRemoved);
			// Menu state requests from individual editors flow up through
			// editors_EditMenuChangeRequest to this pane's own subscribers.
			this.editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);
		}
		/// <summary>
		/// Editorを提供する。
		/// </summary>
		public IChannelParamEditorCollection Editors {
			get {
				return this.editors;
			}
		}
		/// <summary>
		/// EditMenu状態リスト
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			// The backing delegate is invoked directly, so every raise site in this class checks
			// it for null first.
			add { this.editMenuChangeRequest += value; }
			remove { this.editMenuChangeRequest -= value; }
		}


		/// <summary>
		/// EditMenuのSetMenu機能
		/// </summary>
		/// <param name="userState">ユーザのロール</param>
		public void SetEditMenu(MenuStateList.UserAccountState userState){
			// The role is kept so that later button Enter handlers can pick the matching menu
			// state.
			this.userAccountState = userState;

			// A state is published only while one of the four buttons has focus. Operator gets the
			// init state, and every other role gets the button-select state.
			if(editMenuChangeRequest != null){
				if(userAccountState == MenuStateList.UserAccountState.Operator){
					if(this.button_Add.Focused  || this.button_Delete.Focused  || this.button_Up.Focused  || this.button_Down.Focused){
						editMenuChangeRequest(stateList.MenuEditInitState, this);
					}
				}else{
					if(this.button_Add.Focused  || this.button_Delete.Focused  || this.button_Up.Focused  || this.button_Down.Focused){
						editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
					}
				}
			}

			// The role is passed to the editors even when nobody subscribes to the event.
			editors.SetEditMenu(userAccountState);
		}
		/// <summary>
		/// ラベルを適切な位置に移動する。
		/// </summary>
		private void AdjustLocationOfLabels() {
			// Header labels follow the first editor's field offsets; with no editors they keep
			// their designer positions. Example: editors.Left 16 plus UnitComboBoxLeft 34 puts
			// label_Unit at 50.
			if (this.editors.Count != 0) {
				int editorLeft = editors.Left;
				label_Unit.Left = editorLeft + this.editors[0].FieldLocations.UnitComboBoxLeft;
				label_VName.Left = editorLeft + this.editors[0].FieldLocations.VNameLeft;
				label_IName.Left = editorLeft + this.editors[0].FieldLocations.INameLeft;
				label_Mode.Left = editorLeft + this.editors[0].FieldLocations.ModeComboBoxLeft;
				label_Function.Left = editorLeft + this.editors[0].FieldLocations.FunctionLeft;
			}
		}
		/// <summary>
		/// コレクションにEditorが追加されたら呼ばれる。
		/// </summary>
		private void editors_EditorAdded(object sender, ControlEventArgs e) {
			// Only a count of exactly 1 after an editor is added removes the hint and realigns the
			// labels, because that is the first time an editor's offsets exist.
			if (e.Control is IChannelParamEditor) {
				if (this.editors.Count == 1) {
					basepanel.Controls.Remove(this.label_NoEntry);
					this.AdjustLocationOfLabels();
				}
			}
		}
		/// <summary>
		/// コレクションからEditorが削除されたら呼ばれる。
		/// </summary>
		private void editors_EditorRemoved(object sender, ControlEventArgs e) {
			// When the last editor goes, the hint label returns at child index 0 so it draws in
			// front of the empty editor area.
			if (this.editors.Count == 0) {
				basepanel.Controls.Add(this.label_NoEntry);
				basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
			}
			// After any removal the buttons reset as if nothing were selected. The controller's
			// UpdateButtonEnabled, which runs after its removal, overwrites these values.
			this.Add_Enabled = true;			
			this.Delete_Enabled = false;
			this.Up_Enabled = false;
			this.Down_Enabled = false;
			
		}
		/// <summary>
		/// サイズが変更されたときに発生するイベント
		/// </summary>
		private void editors_Resize(object sender, EventArgs e) {
			// editors is anchored on all four sides, so resizing can shift its field offsets and
			// the labels must be realigned.
			AdjustLocationOfLabels();
		}
		/// <summary>
		///  EditMenu状態が変更された。
		/// </summary>
		private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu){
			// The editor's state list and menu target are forwarded unchanged.
			if(this.editMenuChangeRequest != null){
			this.editMenuChangeRequest(list, menu);
			}
		}
		/// <summary>
		/// Uses the same role rule as SetEditMenu: Operator gets the init state, and other roles
		/// get the button-select state.
		/// </summary>
		private void button_Add_Enter(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			if(this.userAccountState == MenuStateList.UserAccountState.Operator){
				this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}else{
				this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
			}
			}
		}
		/// <summary>
		/// Follows the same role rule as button_Add_Enter.
		/// </summary>
		private void button_Delete_Enter(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			if(this.userAccountState == MenuStateList.UserAccountState.Operator){
				this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}else{
				this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
			}
			}
		}
		private void button_Up_Enter(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			if(this.userAccountState == MenuStateList.UserAccountState.Operator){
				this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}else{
				this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
			}
			}
		}
		private void button_Down_Enter(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			if(this.userAccountState == MenuStateList.UserAccountState.Operator){
				this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}else{
				this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
			}
			}
		}
		/// <summary>
		/// Leaving any of the four buttons resets the menu to the init state whatever the role.
		/// </summary>
		private void button_Add_Leave(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}
		}
		private void button_Delete_Leave(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}
		}
		private void button_Up_Leave(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}
		}
		private void button_Down_Leave(object sender, System.EventArgs e) {
			if(this.editMenuChangeRequest != null){
			this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
			}
		}
		#region IEditMenuのメソッド群

		/// <summary>
		/// Cutが押下
		/// </summary>
		public void Cut() {
			// 何もしない
		}
		/// <summary>
		/// Copyが押下
		/// </summary>
		public void Copy() {
			// 何もしない
		}
		/// <summary>
		/// Pasteが押下
		/// </summary>
		public void Paste() {
			// 何もしない
		}
		/// <summary>
		/// Renameが押下
		/// </summary>
		public void Rename() {
			// 何もしない
		}
		/// <summary>
		/// Deleteが押下
		/// </summary>
		public void Delete() {
			// 何もしない
		}
		/// <summary>
		/// DeleteAllが押下
		/// </summary>
		public void DeleteAll() {
			// 何もしない
		}
		/// <summary>
		/// Selectが押下
		/// </summary>
		void IEditMenu.Select() {
			// Each check reads Focused at the moment it runs. Adding an item can move focus to the
			// new editor, so the later checks then see their buttons unfocused.
			if (this.button_Add.Focused) {
				this.OnAddItem();
			}
			
			if (this.button_Delete.Focused) {
				// The args carry no target because the controller deletes the first selected
				// editor.
				this.OnDeleteItem(new ParamEditEventArgs());
			}
			if (this.button_Up.Focused) {
				// Only the direction is set; the controller reads it to choose between moving up
				// and moving down.
				ParamEditSortEventArgs args = new ParamEditSortEventArgs();
				args.Direction = ParamEditSortEventArgs.SortDirection.Up;
				this.OnSortItem(args);
			}
			if (this.button_Down.Focused) {
				ParamEditSortEventArgs args = new ParamEditSortEventArgs();
				args.Direction = ParamEditSortEventArgs.SortDirection.Down;
				this.OnSortItem(args);
			}
		}
		/// <summary>
		/// SelectAllが押下
		/// </summary>
		public void SelectAll() {
			// 何もしない
		}
		/// <summary>
		/// UnSelectAllが押下
		/// </summary>
		public void UnSelectAll() {
			// 何もしない
		}
		/// <summary>
		/// Extendedが押下
		/// </summary>
		public void Extended() {
			// 何もしない
		}
		/// <summary>
		/// RemarkFlagが押下
		/// </summary>
		public void RemarkFlag() {
			// 何もしない
		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region デザイナで自動生成されるメソッド
		private System.Windows.Forms.Label label_NoEntry;
		private System.Windows.Forms.Label label_Mode;
		private System.Windows.Forms.Label label_IName;
		private System.Windows.Forms.Label label_VName;
		private System.Windows.Forms.Label label_Unit;
		private Agilent.B1500.Test.Operation.PrimitiveTest.ChannelParamEditorCollection editors;
		private System.Windows.Forms.Label label_Function;

		/// <summary>
		/// Designer layout. label_Caption, basepanel and the four buttons come from the base pane,
		/// and here they only get their position, colour and Enter/Leave hooks. The SetChildIndex
		/// calls fix the z-order inside basepanel.
		/// </summary>
		private void InitializeComponent() {
			this.label_NoEntry = new System.Windows.Forms.Label();
			this.label_Mode = new System.Windows.Forms.Label();
			this.label_IName = new System.Windows.Forms.Label();
			this.label_VName = new System.Windows.Forms.Label();
			this.label_Unit = new System.Windows.Forms.Label();
			this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.ChannelParamEditorCollection();
			this.label_Function = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(665, 22);
			this.label_Caption.Text = "Channel Definition";
			// 
			// button_Add
			// 
			this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Add.Location = new System.Drawing.Point(377, 3);
			this.button_Add.Enter += new System.EventHandler(this.button_Add_Enter);
			this.button_Add.Leave += new System.EventHandler(this.button_Add_Leave);
			// 
			// button_Delete
			// 
			this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Delete.Location = new System.Drawing.Point(449, 3);
			this.button_Delete.Enter += new System.EventHandler(this.button_Delete_Enter);
			this.button_Delete.Leave += new System.EventHandler(this.button_Delete_Leave);
			// 
			// button_Up
			// 
			this.button_Up.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Up.Location = new System.Drawing.Point(521, 3);
			this.button_Up.Enter += new System.EventHandler(this.button_Up_Enter);
			this.button_Up.Leave += new System.EventHandler(this.button_Up_Leave);
			// 
			// button_Down
			// 
			this.button_Down.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Down.Location = new System.Drawing.Point(593, 3);
			this.button_Down.Enter += new System.EventHandler(this.button_Down_Enter);
			this.button_Down.Leave += new System.EventHandler(this.button_Down_Leave);
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(239)), ((System.Byte)(236)));
			this.basepanel.Controls.Add(this.label_Function);
			this.basepanel.Controls.Add(this.label_NoEntry);
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Controls.Add(this.label_Mode);
			this.basepanel.Controls.Add(this.label_IName);
			this.basepanel.Controls.Add(this.label_VName);
			this.basepanel.Controls.Add(this.label_Unit);
			this.basepanel.Size = new System.Drawing.Size(665, 418);
			this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
			this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
			this.basepanel.Controls.SetChildIndex(this.label_IName, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Mode, 0);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Function, 0);
			// 
			// label_NoEntry
			// 
			this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point(120, 199);
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size(392, 24);
			this.label_NoEntry.TabIndex = 20;
			this.label_NoEntry.Text = "To add a channel parameter, press the [Add] button in this area.";
			// 
			// label_Mode
			// 
			this.label_Mode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Mode.Location = new System.Drawing.Point(392, 31);
			this.label_Mode.Name = "label_Mode";
			this.label_Mode.Size = new System.Drawing.Size(66, 16);
			this.label_Mode.TabIndex = 24;
			this.label_Mode.Text = "Mode :";
			this.label_Mode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_IName
			// 
			this.label_IName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_IName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_IName.Location = new System.Drawing.Point(280, 31);
			this.label_IName.Name = "label_IName";
			this.label_IName.Size = new System.Drawing.Size(74, 16);
			this.label_IName.TabIndex = 23;
			this.label_IName.Text = "I Name :";
			this.label_IName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_VName
			// 
			this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_VName.Location = new System.Drawing.Point(173, 31);
			this.label_VName.Name = "label_VName";
			this.label_VName.Size = new System.Drawing.Size(72, 16);
			this.label_VName.TabIndex = 22;
			this.label_VName.Text = "V Name :";
			this.label_VName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Unit
			// 
			this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Unit.Location = new System.Drawing.Point(50, 31);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new System.Drawing.Size(50, 16);
			this.label_Unit.TabIndex = 21;
			this.label_Unit.Text = "Unit :";
			this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// editors
			// 
			this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(16, 48);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size(624, 357);
			this.editors.TabIndex = 26;
			this.editors.Resize += new System.EventHandler(this.editors_Resize);
			// 
			// label_Function
			// 
			this.label_Function.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Function.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Function.Location = new System.Drawing.Point(495, 31);
			this.label_Function.Name = "label_Function";
			this.label_Function.Size = new System.Drawing.Size(90, 16);
			this.label_Function.TabIndex = 27;
			this.label_Function.Text = "Function :";
			this.label_Function.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ChannelDefinitionSetupUI
			// 
			this.Name = "ChannelDefinitionSetupUI";
			this.Size = new System.Drawing.Size(665, 440);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
