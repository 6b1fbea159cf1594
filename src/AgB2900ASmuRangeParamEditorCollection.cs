/*
 * Holds one range editor control per range proxy and keeps the shared itemizer, messenger and
 * keypad consistent across them. AddEditor builds an editor from a proxy, hands it whatever
 * services the Set methods have stored so far, and subscribes to its click event. Each Set method
 * stores its service and pushes it to every existing editor, so it may be called before or after
 * editors are added. A click on any editor marks that editor selected, clears the others, and is
 * then raised again to subscribers of Item_Clicked.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

public class AgB2900ASmuRangeParamEditorCollection
	:ParamEditorCollection,
	IAgB2900ASmuRangeParamEditorCollection,
	IItemizing,
	IMessaging {
	private IItemizer itemizer = null;
	private IMessenger messenger = null;
	private NumericKeyPad keypad = null;

	/// <summary>
	/// Backing event for Item_Clicked; OnItemClicked raises it with the collection, not the clicked
	/// editor, as sender.
	/// </summary>
	private event ParamEditEventHandler ItemClicked = null;

	private System.ComponentModel.Container components = null;

	public event ParamEditEventHandler Item_Clicked {
		add {
			this.ItemClicked += value;
		}
		remove {
			this.ItemClicked -= value;
		}
	}

	public AgB2900ASmuRangeParamEditorCollection() {
		this.InitializeComponent();
	}

	public IAgB2900ASmuRangeParamEditor this[int index] {
		get {
			return (IAgB2900ASmuRangeParamEditor)(base.Controls[index]);
		}
	}

	public void SetItemizer(IItemizer itemizer) {
		this.itemizer = itemizer;
		// This cast relies on AddEditor being the only place that adds children, so every child is
		// an editor.
		foreach (AgB2900ASmuRangeParamEditor editor in base.Controls) {
			editor.SetItemizer(itemizer);
		}
	}

	public void SetMessenger(IMessenger messenger) {
		this.messenger = messenger;
		foreach (AgB2900ASmuRangeParamEditor editor in base.Controls) {
			editor.SetMessenger(messenger);
		}
	}

	public void SetKeypad(NumericKeyPad keypad) {
		this.keypad = keypad;
		foreach (AgB2900ASmuRangeParamEditor editor in base.Controls) {
			editor.SetKeypad(keypad);
		}
	}

	public override int AddEditor(Agilent.B1500.GuiModels.Composition.ParamProxy argProxy) {
		if (argProxy == null) {
			throw new ArgumentNullException();
		}
		// Only range proxies are accepted, because the editor constructor and its Proxy property
		// need that concrete type.
		if (!(argProxy is AgB2900ASmuRangeParamProxy)) {
			throw new ArgumentException();
		}
		AgB2900ASmuRangeParamEditor editor = new AgB2900ASmuRangeParamEditor(argProxy as AgB2900ASmuRangeParamProxy);
		editor.SetItemizer(this.itemizer);
		editor.SetMessenger(this.messenger);
		editor.SetKeypad(this.keypad);
		editor.Proxy = argProxy as AgB2900ASmuRangeParamProxy;
		editor.Item_Clicked += new ParamEditEventHandler(this.editor_Item_Clicked);
		base.Controls.Add(editor);
		return editor.Index;
	}

	public override void RemoveEditor(int argIndex) {
		if (argIndex < 0 || argIndex >= base.Count) {
			throw new ArgumentOutOfRangeException();
		} 
		base.Controls[argIndex].Dispose();
	}

	public void Clear() {
		// Walks from the last index down so that the indices still to visit stay valid if
		// disposing a control takes it out of the collection.
		for (int i = base.Controls.Count - 1; i >= 0; i--) {
			base.Controls[i].Dispose();
		}
		base.Controls.Clear();
	}

	protected void OnItemClicked(ParamEditEventArgs e) {
		if (ItemClicked != null) {
			ItemClicked(this, e);
		}
	}

	private void editor_Item_Clicked(object sender, ParamEditEventArgs target) {
		// Keeps exactly one editor selected: with three editors and a click on the second, the
		// first and third get Selected = false and the second gets true.
		foreach (AgB2900ASmuRangeParamEditor editor in base.Controls) {
			if (editor.Equals(sender)) {
				editor.Selected = true;
			} else {
				editor.Selected = false;
			}
		}

		this.OnItemClicked(target);
	}

	protected override void Dispose(bool disposing ) {
		if( disposing ) {
			if(components != null) {
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	private void InitializeComponent() {
		this.SuspendLayout();
		// 
		// AgB2900ASmuRangeParamEditorCollection
		// 
		this.Name = "AgB2900ASmuRangeParamEditorCollection";
		this.ResumeLayout(false);

	}
	#endregion
}
}
