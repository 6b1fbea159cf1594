/*
 * Keeps a Windows Forms list of bias-parameter editor controls. AddEditor builds one
 * BiasParamEditor per BiasParamProxy, gives it the itemizer, messenger, keypad and edit-menu state
 * the collection last stored, subscribes to its events, and sizes it to the container width less
 * the scrollbar margin. Each Set method stores its argument for later editors and also pushes it
 * to the existing ones. Item clicks select only the clicked editor and are then raised again to
 * the collection's own subscribers, while unit changes and edit-menu requests are passed on
 * unchanged.
 */
using System; 
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using static Agilent.B1500.GuiModels.MenuStateList;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Bias 関連のパラメータの編集 Widget が並んだコレクションの Widget.
	/// </summary>
	public class BiasParamEditorCollection : ParamEditorCollection, IBiasParamEditorCollection
	{
		private IItemizer	itemizer;
		private IMessenger	messenger;
		private NumericKeyPad keypad;
		private UserAccountState userAccountState;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Backing field for the public EditMenuChangeRequest event, whose add and remove accessors
		/// near the end of the class write to it.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest = null;
		public event ParamEditEventHandler Item_Clicked = null;
		public event ParamEditEventHandler Unit_ValueChanged = null;

		protected void OnItemClicked(ParamEditEventArgs e)
		{
			if(Item_Clicked != null)
				Item_Clicked( this, e);
		}
		protected void OnUnitValueChanged(ParamEditEventArgs e)
		{
			if(Unit_ValueChanged != null)
				Unit_ValueChanged( this, e);
		}
		#region IParamEditorCollection メンバ
		/// <summary>
		/// Casts the child control at the index, so every child must implement IBiasParamEditor.
		/// </summary>
		public new IBiasParamEditor this[int index]
		{	get
			{	return (IBiasParamEditor)base.Controls[index];	}
		}

		public override void RemoveEditor(int argIndex)
		{
			if (argIndex < 0 || argIndex >= Count)
				throw new ArgumentOutOfRangeException("argIndex");

			// Disposing a child control also removes it from Controls, so Count drops by one and
			// later editors move down one index.
			this.Controls[argIndex].Dispose();
		}

		#endregion
		public BiasParamEditorCollection()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}
		#region IParamEditUIItemizer メンバー

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;

			// Each child control is cast to BiasParamEditor, so any other control type in Controls
			// would throw here.
			foreach(BiasParamEditor i in Controls)
			{
				i.SetItemizer(itemizer);
			}
		}
		#endregion

		#region IParamEditUIMessenger メンバ

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;

			foreach(BiasParamEditor i in Controls)
			{
				i.SetMessenger(messenger);
			}
		}
		#endregion

		#region IParamEditUIKeypad メンバ
		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;

			foreach(BiasParamEditor i in Controls)
			{
				i.SetKeypad(keypad);
			}
		}
		#endregion

		#region IParamEditorCollection メンバ

		public override int AddEditor(ParamProxy argProxy)
		{
			if(argProxy == null)
				throw new ArgumentNullException("argProxy", "Proxy object is not provided.");
			if((argProxy is BiasParamProxy) == false)
				throw new ArgumentException("Specified proxy object is not for Bias parameters.", "argProxy");

			// The itemizer, messenger and keypad may still be null if their Set methods have not
			// yet been called.
			BiasParamEditor newEditor = new BiasParamEditor(argProxy as BiasParamProxy);
			newEditor.SetItemizer(itemizer);
			newEditor.SetMessenger(messenger);
			newEditor.SetKeypad(keypad);

			newEditor.Proxy = argProxy as BiasParamProxy;
			newEditor.SetEditMenu(userAccountState);
            newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            newEditor.Unit_ValueChanged += new ParamEditEventHandler(editor_Unit_ValueChanged);
			newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

			// Matches the width used in OnResize, so editors added later line up with those
			// already resized.
			newEditor.Width = this.Width - marginOfScrollBar;
			this.Controls.Add(newEditor);

			return newEditor.Index;
		}

		public void Clear()
		{
			// Runs backwards because each Dispose removes the control from Controls; a forward
			// loop would skip every other editor.
			for(int i = this.Controls.Count - 1; i >= 0; i--)
			{
				this.Controls[i].Dispose();
			}
			this.Controls.Clear();

		}
		#endregion

		#region IParamEditorCollectionUI メンバ

		public void SetEditMenu(UserAccountState userState)
		{
			this.userAccountState = userState;
			// Existing editors are updated only while the collection has EditMenuChangeRequest
			// subscribers, but the stored state is still given to editors added later.
			if(editMenuChangeRequest != null)
			{
				foreach(BiasParamEditor editor in Controls)
				{
					editor.SetEditMenu(userAccountState);
				}
			}
		}
		#endregion

		protected override void OnResize(EventArgs e)
		{
			foreach(BiasParamEditor editor in Controls)
			{
				editor.Width = this.Width - marginOfScrollBar;
			}

			base.OnResize(e);
		}

		private void	editor_Item_Clicked(object sender, ParamEditEventArgs target)
		{
			foreach(BiasParamEditor editor in Controls)
			{
				// Exactly one editor, the sender, ends up selected; all others are deselected
				// before subscribers are told.
				if(editor.Equals(sender))
					editor.Selected = true;
				else
					editor.Selected = false;
			}

			OnItemClicked(target);
		}
		private void	editor_Unit_ValueChanged(object sender, ParamEditEventArgs target)
		{
			OnUnitValueChanged(target);
		}
		#region IParamEditorUIEvent メンバ

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{ editMenuChangeRequest += value; }
			remove{ editMenuChangeRequest -= value; }
		}

		/// <summary>
		/// Relays a child editor's request with the same list and menu to the subscribers of the
		/// collection.
		/// </summary>
		private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
				editMenuChangeRequest(list, menu);
		}
		#endregion

		#region Component Designer が生成したコード
		/// <summary>
		/// 使われているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region デザイナ サポート用のメソッド
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		///コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BiasParamEditorCollection
			// 
			this.Name = "BiasParamEditorCollection";
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
