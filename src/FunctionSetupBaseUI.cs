/*
 * Base pane for editing a list of function parameters. A FunctionParamEditorCollection holds one
 * editor per parameter, and the Name/Unit/Definition header labels are aligned to the first
 * editor's fields. A placeholder label appears while the list is empty. Focus entering or leaving
 * the Add/Delete/Up/Down buttons raises EditMenuChangeRequest with a menu state chosen by the user
 * account state. Requests from the editor collection are forwarded through the same event.
 * IEditMenu.Select runs the action of whichever button has focus, while the other IEditMenu
 * members do nothing here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// 関数パラメータ設定用のユーザインターフェースコントロールです。
	/// </summary>
	public class FunctionSetupBaseUI : TitledParamCollectionEditPane, IFunctionSetupBaseUI, IParamsEditCoordinatorUI, IEditMenu
	{

		#region メンバ変数
		/// <summary>
		/// Set only by SetEditMenu; until then it holds the enum's default value.
		/// </summary>
		private Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;
		private MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_Name;
		private System.Windows.Forms.Label label_Unit;
		private System.Windows.Forms.Label label_Definition;
		private System.Windows.Forms.Label label_NoEntry;
		private FunctionParamEditorCollection editors;
		#endregion



		/// <summary>
		/// パラメータ値を格納している、IFunctionParamEditorコレクションを返します。
		/// </summary>
		public IFunctionParamEditorCollection Editors
		{
			get{return this.editors;}
		}



		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FunctionSetupBaseUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Subscribed after InitializeComponent because editors is created there.
			this.editors.ControlAdded   += new ControlEventHandler(this.HandleEditorAdded);
			this.editors.ControlRemoved += new ControlEventHandler(this.HandleEditorRemoved);

			this.editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}




		#region IEditMenu メンバ
			
		/// <summary>
		/// Runs the action of the focused button; with no button focused nothing happens.
		/// </summary>
		void IEditMenu.Select()
		{
			if (this.button_Add.Focused)
			{
				this.OnAddItem();
			}
			if (this.button_Delete.Focused)
			{
				this.OnDeleteItem(new ParamEditEventArgs());
			}
			if (this.button_Up.Focused)
			{
				ParamEditSortEventArgs e = new ParamEditSortEventArgs();
				e.Direction = ParamEditSortEventArgs.SortDirection.Up;
				this.OnSortItem(e);
			}
			if (this.button_Down.Focused)
			{
				ParamEditSortEventArgs e = new ParamEditSortEventArgs();
				e.Direction = ParamEditSortEventArgs.SortDirection.Down;
				this.OnSortItem(e);
			}
		}


		public void SelectAll()
		{}

		public void UnSelectAll()
		{}

		public void Extended()
		{}

		public void RemarkFlag()
		{}

		public void Cut()
		{}

		public void Copy()
		{}

		public void Paste()
		{}

		public void Rename()
		{}


		public void Delete()
		{}

		public void DeleteAll()
		{}

		#endregion




		#region イベント
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		#endregion




		#region パブリックメソッド
		/// <summary>
		/// IEditMenuインターフェースを持つ、編集メニューメソッドを実装したクラスを登録します。
		/// アプリケーションから呼び出してください。
		/// </summary>
		/// <param name="userState">ユーザアカウント状態</param>
		public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
		{
			// The same state is passed down to each editor through the collection.
			this.userAccountState = userState;
			this.editors.SetEditMenu(userState);
		}


		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{this.editMenuChangeRequest += value;}
			remove{this.editMenuChangeRequest -= value;}
		}
		#endregion




		#region プライベートメソッド
		/// <summary>
		/// Places each header label at the editors' X plus the first editor's field offset, e.g.
		/// editors at X 16 with a NameLeft of 56 puts "Name :" at 72.
		/// </summary>
		private void AdjustLocationOfLabels()
		{
			// With no editors the labels keep their previous positions.
			if (this.editors.Count != 0)
			{
				this.label_Name.Left               = this.editors.Location.X + this.editors[0].FieldLocations.NameLeft;
				this.label_Unit.Left             = this.editors.Location.X + this.editors[0].FieldLocations.UnitComboBoxLeft;
				this.label_Definition.Left         = this.editors.Location.X + this.editors[0].FieldLocations.DefinitionLeft;
			}
		}



		/// <summary>
		/// Only the first editor added (Count becomes 1) removes the placeholder and aligns the
		/// labels; later additions change neither.
		/// </summary>
		private void HandleEditorAdded(object sender, ControlEventArgs e)
		{
			if (e.Control is FunctionParamEditor)
			{
				if (this.editors.Count == 1)
				{
					this.basepanel.Controls.Remove(this.label_NoEntry);
					this.AdjustLocationOfLabels();
				}
			}
		}



		/// <summary>
		/// When the last editor is removed, the placeholder returns at the top of the z-order and
		/// focus moves to Add. On every removal Add is enabled and Delete, Up and Down are
		/// disabled.
		/// </summary>
		private void HandleEditorRemoved(object sender, ControlEventArgs e)
		{
			if (this.editors.Count == 0)
			{
				this.basepanel.Controls.Add(this.label_NoEntry);
				this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
				this.button_Add.Focus();
			}

			this.Add_Enabled    = true;
			this.Delete_Enabled = false;
			this.Up_Enabled     = false;
			this.Down_Enabled   = false;
		}



		/// <summary>
		/// Forwards requests from the editor collection only when this pane's event has
		/// subscribers.
		/// </summary>
		private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(list, menu);
			}
		}



		private void editors_Resize(object sender, System.EventArgs e)
		{
			AdjustLocationOfLabels();
		}



		/// <summary>
		/// An Operator gets MenuEditInitState even while a button has focus; other accounts get
		/// MenuEditButtonSelectState. Delete, Up and Down follow the same rule.
		/// </summary>
		private void button_Add_Enter(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				if(this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditInitState, this);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
				}
			}
		}



		private void button_Delete_Enter(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				if(this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditInitState, this);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
				}
			}
		}



		private void button_Up_Enter(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				if(this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditInitState, this);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
				}
			}
		}



		private void button_Down_Enter(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				if(this.userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditInitState, this);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
				}
			}
		}



		/// <summary>
		/// Leaving any of the four buttons always reverts to MenuEditInitState, whatever the
		/// account state.
		/// </summary>
		private void button_Add_Leave(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(stateList.MenuEditInitState, this);
			}
		}



		private void button_Delete_Leave(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(stateList.MenuEditInitState, this);
			}
		}



		private void button_Up_Leave(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(stateList.MenuEditInitState, this);
			}
		}



		private void button_Down_Leave(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(stateList.MenuEditInitState, this);
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Each SetChildIndex(…, 0) moves a control to the front, so the last ones set end on top:
		/// label_NoEntry first, then editors.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Definition = new System.Windows.Forms.Label();
			this.label_Unit = new System.Windows.Forms.Label();
			this.label_Name = new System.Windows.Forms.Label();
			this.label_NoEntry = new System.Windows.Forms.Label();
			this.editors = new FunctionParamEditorCollection();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(648, 22);
			this.label_Caption.Text = "";
			// 
			// button_Add
			// 
			this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Add.Location = new System.Drawing.Point(360, 3);
			this.button_Add.Enter += new System.EventHandler(this.button_Add_Enter);
			this.button_Add.Leave += new System.EventHandler(this.button_Add_Leave);
			// 
			// button_Delete
			// 
			this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Delete.Location = new System.Drawing.Point(432, 3);
			this.button_Delete.Enter += new System.EventHandler(this.button_Delete_Enter);
			this.button_Delete.Leave += new System.EventHandler(this.button_Delete_Leave);
			// 
			// button_Up
			// 
			this.button_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Up.Location = new System.Drawing.Point(504, 3);
			this.button_Up.Enter += new System.EventHandler(this.button_Up_Enter);
			this.button_Up.Leave += new System.EventHandler(this.button_Up_Leave);
			// 
			// button_Down
			// 
			this.button_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Down.Location = new System.Drawing.Point(576, 3);
			this.button_Down.Enter += new System.EventHandler(this.button_Down_Enter);
			this.button_Down.Leave += new System.EventHandler(this.button_Down_Leave);
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.label_NoEntry);
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Controls.Add(this.label_Name);
			this.basepanel.Controls.Add(this.label_Unit);
			this.basepanel.Controls.Add(this.label_Definition);
			this.basepanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.basepanel.Size = new System.Drawing.Size(648, 226);
			this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Definition, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Name, 0);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
			// 
			// label_Definition
			// 
			this.label_Definition.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Definition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Definition.Location = new System.Drawing.Point(256, 32);
			this.label_Definition.Name = "label_Definition";
			this.label_Definition.Size = new System.Drawing.Size(95, 16);
			this.label_Definition.TabIndex = 5;
			this.label_Definition.Text = "Definition :";
			this.label_Definition.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Unit
			// 
			this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Unit.Location = new System.Drawing.Point(155, 32);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new System.Drawing.Size(74, 16);
			this.label_Unit.TabIndex = 4;
			this.label_Unit.Text = "Unit :";
			this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Name
			// 
			this.label_Name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Name.Location = new System.Drawing.Point(72, 32);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(74, 16);
			this.label_Name.TabIndex = 3;
			this.label_Name.Text = "Name :";
			this.label_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_NoEntry
			// 
			this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point(88, 96);
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size(392, 24);
			this.label_NoEntry.TabIndex = 19;
			this.label_NoEntry.Text = "To add a function parameter, press the [Add] button in this area.";
			// 
			// editors
			// 
			this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(16, 56);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size(600, 160);
			this.editors.TabIndex = 16;
			this.editors.Resize += new System.EventHandler(this.editors_Resize);
			// 
			// FunctionSetupBaseUI
			// 
			this.Name = "FunctionSetupBaseUI";
			this.Size = new System.Drawing.Size(648, 248);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
