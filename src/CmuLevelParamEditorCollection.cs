/*
 * Holds the CMU level editor rows as child controls and hands each one the itemizer and messenger.
 * The last itemizer and messenger set are kept, so rows created later by AddEditor receive them
 * too, and setting either also updates every existing row. Clear disposes all rows.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.DataModels.CoreModels;

using Agilent.B1500.Nls;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for CmuLevelParamEditorCollection.
	/// </summary>
	public class CmuLevelParamEditorCollection
		:
		ParamEditorCollection, ICmuLevelParamEditorCollection, ICmuLevelParamEditorEvent
	{
		#region Components
		/// <summary>
		/// Kept so AddEditor can apply them to new rows; both stay null until set, and rows added
		/// before then receive null.
		/// </summary>
		private IItemizer itemizer;
		private IMessenger messenger;

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Events

		public event ParamEditEventHandler Item_Clicked;

		#endregion

		#region Methods

		public CmuLevelParamEditorCollection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Assumes every child control is an ICmuLevelParamEditor; any other control at that index
		/// makes the cast throw InvalidCastException.
		/// </summary>
		public new ICmuLevelParamEditor this[int index] { get { return (ICmuLevelParamEditor)Controls[index]; } }

		#region IItemizing
		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;

			// The foreach casts each child control to CmuLevelParamEditor, so every child must be
			// one.
			foreach (CmuLevelParamEditor item in Controls)
			{
				item.SetItemizer(itemizer);
			}
		}
		#endregion

		#region IMessaging
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;

			foreach (CmuLevelParamEditor item in Controls)
			{
				item.SetMessenger(messenger);
			}
		}
		#endregion

		/// <summary>
		/// Only a non-null CmuLevelParamProxy is accepted: null throws ArgumentNullException and
		/// any other proxy type throws ArgumentException. The new row receives the stored itemizer
		/// and messenger before its Proxy setter binds its fields, and it is added to Controls
		/// last.
		/// </summary>
		public override int AddEditor(GuiModels.Composition.ParamProxy argProxy)
		{
			if (argProxy == null)
			{
				throw new ArgumentNullException();
			}
			else if (!(argProxy is CmuLevelParamProxy))
			{
				throw new ArgumentException();
			}

			var editor = new CmuLevelParamEditor(argProxy as CmuLevelParamProxy);

			editor.SetItemizer(itemizer);
			editor.SetMessenger(messenger);

			editor.Proxy = argProxy as CmuLevelParamProxy;

			this.Controls.Add(editor);

			return editor.Index;
		}

		public void Clear()
		{
			// Going from the end keeps lower indices valid if disposing a row also removes it from
			// this collection; Controls.Clear then empties whatever remains.
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				Controls[i].Dispose();
			}

			Controls.Clear();
		}

		#region Events

		protected void OnItemClicked(ParamEditEventArgs e)
		{
			// Raised only when at least one handler is attached.
			if (Item_Clicked != null)
			{
				Item_Clicked(this, e);
			}
		}
		#endregion

		#endregion

		#region IDisposable
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer Generated Code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CmuLevelParamEditorCollection
			// 
			this.Name = "CmuLevelParamEditorCollection";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
