/*
 * Holds one MultiChannelIvPulseParamEditor per proxy as child controls and keeps the itemizer,
 * messenger and keypad the same across them. Each setter stores its value and pushes it to the
 * editors already in Controls. AddEditor hands the stored values to each new editor. Because of
 * this, the setters and AddEditor can be called in either order, and each editor ends up with the
 * latest values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// MultiChannelIvPulseParamEditorCollection のまとめの説明です。
	/// </summary>
	public class MultiChannelIvPulseParamEditorCollection : ParamEditorCollection
	{
		/// <summary>
		/// These hold the last values given to the setters, so that editors added later receive
		/// them. They stay null until the matching setter runs.
		/// </summary>
		private IItemizer     itemizer;
		private IMessenger    messenger;
		private NumericKeyPad keypad;

		private System.ComponentModel.IContainer components;
		
		public MultiChannelIvPulseParamEditorCollection()
		{
			InitializeComponent();
			itemizer  = null;
			messenger = null;
			keypad    = null;
		}

		/// <summary>
		/// Hides the base indexer to return the typed editor. The cast throws InvalidCastException
		/// if the child at that index is another type of control.
		/// </summary>
		new public MultiChannelIvPulseParamEditor this[int index]
		{
			get {return (MultiChannelIvPulseParamEditor)Controls[index];}
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
			// The foreach casts each child, so a child that is not a
			// MultiChannelIvPulseParamEditor raises InvalidCastException here.
			foreach (MultiChannelIvPulseParamEditor editor in Controls)
				editor.SetItemizer(itemizer);
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
			foreach (MultiChannelIvPulseParamEditor editor in Controls)
				editor.SetMessenger(messenger);
		}

		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad  = keypad;
			foreach (MultiChannelIvPulseParamEditor editor in Controls)
				editor.SetKeypad(keypad);
		}



		public override int AddEditor(ParamProxy proxy)
		{
			if (proxy == null)
				throw new ArgumentNullException();

			// A proxy of another ParamProxy type is rejected with the same ArgumentNullException
			// as a null proxy.
			if (proxy as MultiChannelIvPulseParamProxy == null)
				throw new ArgumentNullException();

			MultiChannelIvPulseParamEditor editor;
			editor = new MultiChannelIvPulseParamEditor(proxy as MultiChannelIvPulseParamProxy);
			// Passes the stored values, which are still null if the setters have not run yet. A
			// later setter call reaches this editor through its loop.
			editor.SetItemizer(itemizer);
			editor.SetMessenger(messenger);
			editor.SetKeypad(keypad);
			Controls.Add(editor);
			// Returns whatever the new editor reports as its Index once it has been added as a
			// child.
			return editor.Index;
		}



		#region Auto Generated Code 

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion
	}
}
