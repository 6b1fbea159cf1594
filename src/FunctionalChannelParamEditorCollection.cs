/*
 * Hosts a vertical list of FunctionalChannelParamEditor controls, one for each
 * FunctionalChannelParamProxy passed to AddEditor. The collection keeps the current itemizer,
 * messenger and user account state. It hands them to existing editors when they change and to each
 * new editor as it is added, so the setters may be called before or after editors exist. A click
 * in any editor makes that editor the only selected one and is then raised again as Item_Clicked.
 * Edit-menu requests from editors are passed on unchanged through EditMenuChangeRequest, and
 * editors are widened to the collection width minus marginOfScrollBar on add and on every resize.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class FunctionalChannelParamEditorCollection : ParamEditorCollection, IFunctionalChannelParamEditorCollection
	{
		private System.ComponentModel.IContainer components;

		IItemizer itemizer = null;
		IMessenger messenger = null;
		Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;
		
		/// <summary>
		/// Raised only after the clicked editor has been marked selected, and it carries that
		/// editor's own event arguments.
		/// </summary>
		public event ParamEditEventHandler Item_Clicked = null;
		/// <summary>
		/// Backing delegate for the explicit EditMenuChangeRequest accessors; SetEditMenu also
		/// checks it to decide whether existing editors are updated.
		/// </summary>
		event EditMenuChangeRequestEventHandler editMenuChangeRequest = null;
		protected void OnItemClicked(ParamEditEventArgs e)
		{
			if(Item_Clicked != null)
			{
				Item_Clicked(this,e);
			}
		}

		/// <summary>
		/// Casts the control at the given index, so every control must be a
		/// FunctionalChannelParamEditor; any other type would throw InvalidCastException here and
		/// in the foreach loops below.
		/// </summary>
		public new IFunctionalChannelParamEditor this[int index]
		{
			get
			{
				return (IFunctionalChannelParamEditor)this.Controls[index];
			}
		}

		/// <summary>
		/// Valid indexes run from 0 to Count - 1. Disposing the editor also takes it out of
		/// Controls, so every later editor's index drops by one.
		/// </summary>
		public override void RemoveEditor(int argIndex)
		{
			if(argIndex < 0 || argIndex >= this.Count)
			{
				throw new ArgumentOutOfRangeException();
			}
			this.Controls[argIndex].Dispose();
		}

		public FunctionalChannelParamEditorCollection()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				this.editMenuChangeRequest += value;
			}

			remove
			{
				this.editMenuChangeRequest -= value;
			}
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
			foreach(FunctionalChannelParamEditor controlObj in this.Controls)
			{
				controlObj.SetItemizer(itemizer);
			}
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
			foreach(FunctionalChannelParamEditor controlObj in this.Controls)
			{
				controlObj.SetMessenger(messenger);
			}
		}

		/// <summary>
		/// Only a FunctionalChannelParamProxy is accepted: null throws ArgumentNullException and
		/// any other proxy type throws ArgumentException. The new editor gets the stored itemizer,
		/// messenger and account state, so it matches the editors that the setters already updated.
		/// </summary>
		public override int AddEditor(ParamProxy argProxy)
		{
			if(argProxy == null)
			{
				throw new ArgumentNullException();
			}
			if((argProxy is FunctionalChannelParamProxy) == false)
			{
				throw new ArgumentException();
			}

			FunctionalChannelParamEditor newEditor = new FunctionalChannelParamEditor(argProxy as FunctionalChannelParamProxy);

			newEditor.SetItemizer(this.itemizer);
			newEditor.SetMessenger(this.messenger);

			newEditor.SetEditMenu(userAccountState);
			// These subscriptions route each editor's clicks and menu requests through this
			// collection's handlers below.
			newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
			newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

			// 右端まで広げる。
			newEditor.Width = this.Width - marginOfScrollBar;
			this.Controls.Add(newEditor);

			return newEditor.Index;
		}

		public void Clear()
		{
			// Disposing a control removes it from Controls, so the loop runs over a copy; Clear
			// afterwards empties the collection either way.
			Control[] controlList = new Control[this.Controls.Count];
			this.Controls.CopyTo(controlList, 0);
			foreach(Control controlObj in controlList)
			{
				controlObj.Dispose();
			}
			this.Controls.Clear();
		}

		/// <summary>
		/// The state is always stored for editors added later. Existing editors are updated only
		/// while EditMenuChangeRequest has at least one subscriber.
		/// </summary>
		public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
		{
			this.userAccountState = userState;
			if(editMenuChangeRequest != null)
			{
				foreach(FunctionalChannelParamEditor controlObj in this.Controls)
				{
					controlObj.SetEditMenu(this.userAccountState);
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			// Applies the width rule from AddEditor again to every editor whenever the collection
			// changes size.
			foreach(FunctionalChannelParamEditor controlObj in this.Controls)
			{
				controlObj.Width = this.Width - marginOfScrollBar;	// 右端まで広げる。
			}
			base.OnResize (e);
		}

		/// <summary>
		/// Sets Selected on exactly the editor that raised the click and clears it on all the
		/// others, so at most one editor is selected before Item_Clicked is raised.
		/// </summary>
		private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
		{
			foreach(FunctionalChannelParamEditor editorTemp in this.Controls)
			{
				if(editorTemp.Equals(sender))
				{
					editorTemp.Selected = true;
				}
				else
				{
					editorTemp.Selected = false;
				}
			}
			this.OnItemClicked(target);
		}

		private void newEditor_EditMenuChangeRequest(int[] list,IEditMenu menu)
		{
			// The index list and menu go straight to this collection's subscribers; if there are
			// none, the request is dropped.
			if(this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(list,menu);
			}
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

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FunctionalChannelParamEditorCollection
			// 
			this.Name = "FunctionalChannelParamEditorCollection";
			this.ResumeLayout(false);

		}
		#endregion


	}
}
