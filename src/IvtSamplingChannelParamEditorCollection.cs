/*
 * Holds IvtSamplingChannelParamEditor rows as child controls, creating one per proxy in AddEditor
 * and removing rows by disposing them. It keeps the itemizer, messenger and account state, so rows
 * added later get the same settings as existing rows. Each row's menu-change requests are passed
 * on through this collection's own EditMenuChangeRequest. A row click makes that row the only
 * selected one and raises Item_Clicked again with the collection as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvtSamplingChannelParamEditorCollection
		: ParamEditorCollection,
		  IIvtSamplingChannelParamEditorCollection, IChannelParamEditorEvent
	{
		public IvtSamplingChannelParamEditor this[int index]
		{
			get
			{
				// The cast assumes every child control is an editor row.
				return (IvtSamplingChannelParamEditor) Controls[index];
			}
		}

		private IItemizer itemizer;
		private IMessenger messenger;
		private MenuStateList.UserAccountState userAccountState;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposing the row removes it from Controls; an index outside 0 to Count-1 throws.
		/// </summary>
		public override void RemoveEditor(int argIndex)
		{
			if (argIndex < 0 || argIndex >= Count)
			{
				throw new ArgumentOutOfRangeException();
			}
			Controls[argIndex].Dispose();
		}

		public IvtSamplingChannelParamEditorCollection()
		{
			InitializeComponent();
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;

			foreach(IvtSamplingChannelParamEditor editor in Controls)
			{
				editor.SetItemizer(itemizer);
			}
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;

			foreach(IvtSamplingChannelParamEditor editor in Controls)
			{
				editor.SetMessenger(messenger);
			}
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

		/// <summary>
		/// Only IvtSamplingChannelParamProxy is accepted. Settings and handlers are attached before
		/// Controls.Add, and the width leaves marginOfScrollBar free so the row fits beside a
		/// scroll bar.
		/// </summary>
		public override int AddEditor(ParamProxy argProxy)
		{
			if (argProxy == null)
			{
				throw new ArgumentNullException();
			}

			if (!(argProxy is IvtSamplingChannelParamProxy))
			{
				throw new ArgumentException();
			}

			IvtSamplingChannelParamEditor newEditor = new IvtSamplingChannelParamEditor(argProxy as IvtSamplingChannelParamProxy);

			newEditor.SetItemizer(itemizer);

			newEditor.SetMessenger(messenger);

			newEditor.SetEditMenu(userAccountState);

			newEditor.Item_Clicked +=new ParamEditEventHandler(editor_Item_Clicked);

			newEditor.EditMenuChangeRequest+=new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

			newEditor.Width = (Width - marginOfScrollBar);

			Controls.Add(newEditor);

			return newEditor.Index;
		}

		private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (EditMenuChangeRequest != null)
			{
				EditMenuChangeRequest(list , menu);
			}
		}

		/// <summary>
		/// Disposing a control removes it from the collection, so this loop walks it from the end
		/// to dispose every row; the Clear call afterward removes any left behind.
		/// </summary>
		public void Clear()
		{
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				Controls[i].Dispose();
			}

			Controls.Clear();
		}

		/// <summary>
		/// The state is always stored for later rows, but it is pushed to existing rows only when
		/// someone listens to this collection's event.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			this.userAccountState = userState;

			if (EditMenuChangeRequest != null)
			{
				foreach(IvtSamplingChannelParamEditor editor in Controls)
				{
					editor.SetEditMenu(userAccountState);
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			//We need to set width here so that scroll bar setting works correctly
			foreach(IvtSamplingChannelParamEditor editor in Controls)
			{
				editor.Width = (Width - marginOfScrollBar);
			}

			base.OnResize(e);
		}

		/// <summary>
		/// The sender row is selected and every other row is cleared, so at most one row stays
		/// selected.
		/// </summary>
		private void editor_Item_Clicked(object sender, ParamEditEventArgs  target)
		{
			foreach(IvtSamplingChannelParamEditor editor in Controls)
			{
				if (editor.Equals(sender))
				{
					editor.Selected = true;
				}
				else
				{
					editor.Selected = false;
				}
			}

			OnItemClicked(target);
		}

		#region Event delegate

		public event ParamEditEventHandler Item_Clicked;

		protected void OnItemClicked(ParamEditEventArgs e)
		{
			if (Item_Clicked != null)
			{
				Item_Clicked(this , e);
			}
		}

		#endregion

		#region Dispose method

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// IvtSamplingChannelParamEditorCollection
			// 
			this.Name = "IvtSamplingChannelParamEditorCollection";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
