/*
 * Keeps a stack of bias parameter editors, one per BiasParamProxy, and is the single point the
 * surrounding pane talks to. The itemizer, messenger and keypad are stored here and pushed both
 * into editors already present and into each editor that AddEditor creates, so those setters work
 * before or after editors exist. Clicks and unit changes from any editor are re-raised with this
 * collection as sender, and a click also makes the clicked editor the only selected one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Summary description for IvTSamplingBiasParamEditorCollection.
    /// </summary>
	public class IvTSamplingBiasParamEditorCollection : 
		ParamEditorCollection, IBiasParamEditorCollection
	{
		private System.ComponentModel.IContainer components;

		#region IItemizer's member

		/// <summary>
		/// Kept so that editors added later get the same itemizer; it stays null until SetItemizer
		/// runs and is passed on as null until then.
		/// </summary>
		private IItemizer itemizer;

		#endregion

		#region IMessenger's member

		private IMessenger messenger;

		#endregion

		#region IKeyPadRequest's member

		private NumericKeyPad keypad;

		#endregion

		#region Editor Event

		public event ParamEditEventHandler Item_Clicked
		{
			add{ itemClicked += value; }
			remove{ itemClicked -= value;  }
		}

		public event ParamEditEventHandler Unit_ValueChanged
		{
			add{ unitValueChanged += value; }
			remove{ unitValueChanged -= value; }
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{ editMenuChangeRequest += value; }
			remove{ editMenuChangeRequest -= value; }
		}
		#endregion 

		/// <summary>
		/// itemClicked and unitValueChanged start as the no-op Fallback, so they are invoked
		/// without a null check; editMenuChangeRequest starts null and is checked before each use.
		/// </summary>
		private event ParamEditEventHandler itemClicked;
		private event ParamEditEventHandler unitValueChanged;
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		public IvTSamplingBiasParamEditorCollection()
		{
			// Call designer generated code.
			InitializeComponent();

			itemClicked = new ParamEditEventHandler(Fallback);
			unitValueChanged = new ParamEditEventHandler(Fallback);
		}


		/// <summary>
		/// Casts the child at index, so every child must implement IBiasParamEditor.
		/// </summary>
		public IBiasParamEditor this[int index]
		{
			get
			{
				return (IBiasParamEditor)Controls[index];
			}
		}

		public override void RemoveEditor(int index)
		{
			// Valid indexes are 0 to Count - 1, so on an empty collection every index throws.
			if(index < 0 || index >= Count)
			{
				throw new ArgumentOutOfRangeException();
			}

			Controls[index].Dispose(); // automatically remove from Controls.
		}

		#region IItemizing and IMessaging

		/// <summary>
		/// Pass given itemizer
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;

			// The foreach casts each child to IvTSamplingBiasParamEditor, so Controls may hold
			// only that type.
			foreach( IvTSamplingBiasParamEditor editor in this.Controls )
			{
				editor.SetItemizer(itemizer);
			}
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;

			foreach( IvTSamplingBiasParamEditor editor in this.Controls )
			{
				editor.SetMessenger(messenger);
			}
		}

		/// <summary>
		/// Pass given keypad
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;

			foreach( IvTSamplingBiasParamEditor editor in this.Controls )
			{
				editor.SetKeypad(keypad);
			}
		}

		#endregion

		public override int AddEditor(ParamProxy proxy)
		{
			if(proxy == null)
			{
				throw new ArgumentNullException();
			}

			if(!(proxy is BiasParamProxy))
			{
				throw new ArgumentException();
			}

			// Services go in before the proxy is bound, using whatever the setters stored.
			IvTSamplingBiasParamEditor editor =
				new IvTSamplingBiasParamEditor(proxy as BiasParamProxy);

			// pass IItemizer
			editor.SetItemizer(this.itemizer);

			// pass IMessenger
			editor.SetMessenger(this.messenger);

			// pass IKeypadRequest
			editor.SetKeypad(this.keypad);

			// bind proxy with editor.
			editor.Proxy = proxy as BiasParamProxy;

			// pass event handler
			editor.Item_Clicked      += new ParamEditEventHandler(editor_Item_Clicked);
			editor.Unit_ValueChanged += new ParamEditEventHandler(editor_Unit_ValueChanged);

			// pass edit menu enable/disable info.
			{
				// Uses the last state given to SetEditMenu and subscribes even when no one listens
				// here, in which case newEditor_EditMenuChangeRequest drops the request.
				editor.SetEditMenu(userAccountState);
				editor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);
			}
			
			// adjust editor width
			editor.Width = this.Width - 20;

			// The editor is 20 pixels narrower than the collection, so a width of 635 gives 615,
			// and OnResize keeps that gap; Index is read only after the editor joins Controls.
			Controls.Add(editor);
			return editor.Index;
		}

		private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list, menu);
			}
		}

		public void Clear()
		{
			// Disposing removes the child from Controls, so the loop runs from the last index down
			// and every editor is disposed; the Clear that follows detaches whatever is left.
			for(int i = Controls.Count - 1; i >= 0; i--)
			{
				Controls[i].Dispose();// automatically remove from Controls.
			}

			Controls.Clear();
		}

		#region For Edit Menu status control.

		private GuiModels.MenuStateList.UserAccountState userAccountState;
		/// <summary>
		/// The state is always stored for later AddEditor calls, but existing editors receive it
		/// only while EditMenuChangeRequest has a subscriber.
		/// </summary>
		public void SetEditMenu(GuiModels.MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;

			if(editMenuChangeRequest != null)
			{
				foreach(IvTSamplingBiasParamEditor editor in Controls)
				{
					editor.SetEditMenu(userAccountState);
				}
			}
		}

		#endregion

		/// <summary>
		/// The sender becomes Selected and every other editor is cleared before the click is
		/// re-raised.
		/// </summary>
		private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
		{
			foreach( IvTSamplingBiasParamEditor editor in Controls  )
			{
				if(editor.Equals(sender))
					editor.Selected = true;
				else
					editor.Selected = false;
			}

			itemClicked(this, target);
		}

		private void editor_Unit_ValueChanged(object sender, ParamEditEventArgs target)
		{
			unitValueChanged(this, target);
		}

		/// <summary>
		/// Reapplies the 20 pixel gap to each editor before the base resize runs.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(this.Controls.Count != 0)
			{
				foreach( IvTSamplingBiasParamEditor editor in Controls  )
				{
					// adjust editor width
					editor.Width = this.Width - 20;
				}
			}

			base.OnResize(e);
		}

		private static void Fallback(object sender, ParamEditEventArgs args)
		{
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            // 
            // IvTSamplingBiasParamEditorCollection
            // 
			this.Name = "IvTSamplingBiasParamEditorCollection";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
