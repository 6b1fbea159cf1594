/*
 * A container of IvListSweepVar1ParamEditor rows, one per proxy passed to AddEditor. It keeps the
 * itemizer, messenger, keypad and account state it was last given, pushes them to the existing
 * rows, and hands the same values to each row added later. Every row's EditMenuChangeRequest is
 * re-raised as this collection's own event. Each row is kept at the collection's width minus
 * marginOfScrollBar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// IvListSweepVar1ParamEditorCollection の概要の説明です。
	/// </summary>
	public class IvListSweepVar1ParamEditorCollection : GuiModels.Composition.ParamEditorCollection, IIvListSweepVar1ParamEditorCollection, IItemizing, IMessaging {
		private MenuStateList.UserAccountState userAccountState;
        private IItemizer itemizer;
		private IMessenger messenger;
		private NumericKeyPad keypad;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

		public IvListSweepVar1ParamEditorCollection() {

			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Rows added before the Set methods are called receive these nulls.
			this.itemizer = null;
			this.messenger = null;
			this.keypad = null;
		}

		/// <summary>
		/// Casts the child control, so it assumes every entry in Controls is an
		/// IvListSweepVar1ParamEditor; the foreach loops below make the same cast.
		/// </summary>
		public IvListSweepVar1ParamEditor this[int index] {
			get {return (IvListSweepVar1ParamEditor)this.Controls[index];}
		}

		#region Edit menu changer
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add { this.editMenuChangeRequest += value; }
			remove { this.editMenuChangeRequest -= value; }
		}
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest = null;
		#endregion

		#region Implements IItemizing
		public void SetItemizer(IItemizer itemizer) {
			this.itemizer = itemizer;
			foreach (IvListSweepVar1ParamEditor editor in this.Controls) {
				editor.SetItemizer(itemizer);
			}
		}
		#endregion

		#region Implements IMessaging
		public void SetMessenger(IMessenger messenger) {
			this.messenger = messenger;
			foreach (IvListSweepVar1ParamEditor editor in this.Controls) {
				editor.SetMessenger(messenger);
			}
		}
		#endregion

		public void SetKeypad(NumericKeyPad keypad) {
			this.keypad = keypad;
			foreach (IvListSweepVar1ParamEditor editor in this.Controls) {
				editor.SetKeypad(keypad);
			}
		}

		public override int AddEditor(GuiModels.Composition.ParamProxy proxy) {
			if (proxy == null) {
				 throw new ArgumentNullException();
			}
			// A non-null proxy of another type gets the same exception type as a null one.
			if (! (proxy is IvListSweepVar1ParamProxy)) {
				throw new ArgumentNullException();
			}
			IvListSweepVar1ParamEditor newEditor = new IvListSweepVar1ParamEditor(proxy as IvListSweepVar1ParamProxy);
			newEditor.SetItemizer(this.itemizer);
			newEditor.SetMessenger(this.messenger);
			newEditor.SetKeypad(this.keypad);
			// Called before the handler is attached, so the new row only stores the account state
			// and raises no menu request yet.
			newEditor.SetEditMenu(this.userAccountState);
			newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);
			newEditor.Width = base.Width - marginOfScrollBar;
            this.Controls.Add(newEditor);
			return newEditor.Index;
		}
		public void SetEditMenu(MenuStateList.UserAccountState userState) {
			this.userAccountState = userState;

			// The state is always stored for later rows, but existing rows are updated only when
			// this collection's event has a subscriber.
			if (this.editMenuChangeRequest != null) {
				foreach (IvListSweepVar1ParamEditor editor in this.Controls) {
					editor.SetEditMenu(this.userAccountState);
				}
			}
		}

		protected override void OnResize(EventArgs e) {
			// Row widths are set before the base handler runs, using the new collection width.
			foreach (IvListSweepVar1ParamEditor editor in this.Controls) {
				editor.Width = base.Width - marginOfScrollBar;
			}
			base.OnResize (e);
		}

		/// <summary>
		/// Relays a row's request unchanged, and drops it when nobody is subscribed to this
		/// collection.
		/// </summary>
		private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (this.editMenuChangeRequest != null)
				this.editMenuChangeRequest(list, menu);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// IvListSweepVar1ParamEditorCollection
			// 
			this.Name = "IvListSweepVar1ParamEditorCollection";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
