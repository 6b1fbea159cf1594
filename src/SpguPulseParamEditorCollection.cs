/*
 * Holds pulse parameter editors in a Windows Forms control, one editor per SpguPulseParamProxy,
 * and keeps at most one of them selected. The itemizer, messenger and keypad are stored on the
 * collection and pushed both to editors already present and to each editor added later, so the
 * setters may be called before or after AddEditor. A click in any editor selects only that editor
 * and is then raised again through the collection's own Item_Clicked event.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Agilent.B1500.Common;
	using Agilent.B1500.GuiModels;
	using Agilent.B1500.GuiModels.Composition;

	/// <summary>
	/// Pulse Parameter Editor Collection Control - Editor Part
	/// </summary>
	public class SpguPulseParamEditorCollection : ParamEditorCollection, ISpguPulseParamEditorCollection {
		/// <continue/>
		public SpguPulseParamEditorCollection() {
			InitializeComponent();
		}

		/// <continue/>
		public void SetItemizer(IItemizer itemizer) {
			// The stored value is what AddEditor passes on to editors created after this call.
			this.itemizer = itemizer;
			foreach (SpguPulseParamEditor editor in Controls) {
				editor.SetItemizer(itemizer);
			}
		}
		IItemizer itemizer;

		/// <continue/>
		public void SetMessenger(IMessenger messenger) {
			this.messenger = messenger;
			foreach (SpguPulseParamEditor editor in Controls) {
				editor.SetMessenger(messenger);
			}
		}
		IMessenger messenger;

		/// <continue/>
		public void SetKeypad(NumericKeyPad keypad) {
			this.keypad = keypad;
			foreach (SpguPulseParamEditor editor in Controls) {
				editor.SetKeypad(keypad);
			}
		}
		NumericKeyPad keypad;
		
		#region ParamEditorCollection

		/// <continue/>
		public ISpguPulseParamEditor this[int index] {
			get { return (ISpguPulseParamEditor)Controls[index]; }
		}

		/// <continue/>
		public override int AddEditor(ParamProxy proxy) {
			Throw.ForNull(proxy);
			SpguPulseParamProxy spguProxy = proxy as SpguPulseParamProxy;
			// Only SpguPulseParamProxy is accepted; any other ParamProxy subtype raises
			// ArgumentException.
			if (spguProxy == null) { throw new ArgumentException(); }
			SpguPulseParamEditor editor = new SpguPulseParamEditor(spguProxy);
			editor.SetItemizer(itemizer);
			editor.SetMessenger(messenger);
			editor.SetKeypad(keypad);
			editor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
			Controls.Add(editor);
			return editor.Index;
		}

		/// <continue/>
		public override void RemoveEditor(int index) {
			if (index < 0 || index >= Count) { throw new ArgumentOutOfRangeException(); }
			// Disposing a child removes it from Controls, so every later editor's index shifts
			// down by one.
			Controls[index].Dispose();
		}

		/// <continue/>
		public void Clear() {
			// Walking from the end keeps each remaining index valid while disposed editors drop
			// out of Controls.
			for (int i = Controls.Count - 1; i >= 0; i--) { Controls[i].Dispose(); }
			Controls.Clear();
		}

		#endregion

		#region Event

		/// <continue/>
		protected void OnItemClicked(ParamEditEventArgs e) {
			if (Item_Clicked != null) { Item_Clicked(this, e); }
		}

		/// <continue/>
		public event ParamEditEventHandler Item_Clicked;

		/// <continue/>
		void editor_Item_Clicked(object sender, ParamEditEventArgs target) {
			foreach (SpguPulseParamEditor edtr in Controls) {
				// Each editor is compared with the sender, so one click also clears every other
				// editor's selection.
				if (edtr.Equals(sender)) { edtr.Selected = true; }
				else { edtr.Selected = false; }
			}
			OnItemClicked(target);
		}

		#endregion

		#region Windows

		/// <continue/>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private IContainer components = null;

		private void InitializeComponent() {
			SuspendLayout();
			// 
			// SpguPulseParamEditorCollection
			// 
			Name = "SpguPulseParamEditorCollection";
			Size = new Size(910, 240);
			ResumeLayout(false);
		}

		#endregion
	}
}
