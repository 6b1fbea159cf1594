/*
 * Stacks FunctionParamEditor rows and keeps them in step. AddEditor builds a row for a
 * FunctionParamProxy, sizes it to the collection width minus the scroll-bar margin, and hooks its
 * click and menu events. A click in any row marks that row alone as selected, and the click is
 * then passed on through Item_Clicked. Menu change requests from the rows are forwarded unchanged
 * through EditMenuChangeRequest. The account state given to SetEditMenu is pushed to every
 * existing row and to rows added later.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class FunctionParamEditorCollection : ParamEditorCollection, IFunctionParamEditorCollection
	{
		//****************************************************************************//
		// Fields
		//****************************************************************************//

		// Container
		private IContainer				components			= null;

		//----------------------------------------------------------------------------//
		// Event
		
		public event	ParamEditEventHandler		Item_Clicked;
		
		//----------------------------------------------------------------------------//
		
		private event EditMenuChangeRequestEventHandler		editMenuChangeRequest;
		private MenuStateList.UserAccountState userAccountState;

		//****************************************************************************//
		// Methods
		//****************************************************************************//
		public FunctionParamEditorCollection():base()
		{
			InitializeComponent();

			// Starts with a no-op handler so that OnItemClicked can invoke Item_Clicked without a
			// null check.
			Item_Clicked = new ParamEditEventHandler(Fallback);
		}
		
		//----------------------------------------------------------------------------//
		// events
		
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { this.editMenuChangeRequest += value; }
			remove { this.editMenuChangeRequest -= value; }
		}

		protected void OnItemClicked(ParamEditEventArgs e){
			Item_Clicked(this,e);
		}
		
		//----------------------------------------------------------------------------//
		// Basic Method Overloads
		
		public new IFunctionParamEditor this[int index]
		{
			get{
				// Casts the child control at that index, so a child that is not an
				// IFunctionParamEditor throws InvalidCastException.
				return (IFunctionParamEditor)base.Controls[index];
			}
		}
		
		public override int AddEditor(ParamProxy proxy)
		{
			FunctionParamEditor pe = new FunctionParamEditor();
			// The as-cast yields null for any other ParamProxy type, and SetProxy then throws
			// ArgumentNullException before the row is added.
			pe.SetProxy(proxy as FunctionParamProxy);
			pe.Item_Clicked		+= new ParamEditEventHandler(this.HandleItemClicked);

			// Applied before subscribing to EditMenuChangeRequest, so this first call sends no
			// menu request.
			pe.SetEditMenu( userAccountState );
			pe.EditMenuChangeRequest	+=new EditMenuChangeRequestEventHandler(editor_EditMenuChangeRequest);

			pe.Width			= this.Width - marginOfScrollBar;

			base.Controls.Add(pe);
			return pe.Index;
		}

		public void SetEditMenu( MenuStateList.UserAccountState userState )
		{
			userAccountState = userState;
			// The foreach cast throws if any child control is not a FunctionParamEditor.
			foreach(FunctionParamEditor e in base.Controls)
			{
				e.SetEditMenu(userAccountState);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			foreach(FunctionParamEditor editor in base.Controls)
			{
				// Row widths are set before base.OnResize runs; each row's own OnResize then lays
				// out its fields.
				editor.Width = this.Width - marginOfScrollBar;
			}
			base.OnResize(e);
		}

		//----------------------------------------------------------------------------//
		// events
		private void HandleItemClicked(object sender, ParamEditEventArgs e)
		{
			foreach(FunctionParamEditor editor in base.Controls)
			{
				// Each row is compared with the sender, so exactly the clicked row ends up
				// Selected and all others are cleared.
				editor.Selected = editor.Equals(sender);
			}
			OnItemClicked(e);
		}
		private void editor_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if( editMenuChangeRequest != null ){
				editMenuChangeRequest(list, menu);
			}
		}
		
		//----------------------------------------------------------------------------//
		// Fallback Implementation
		
		private static void Fallback(object sender, ParamEditEventArgs e)
		{}

		//----------------------------------------------------------------------------//
		// Disposing and destructor
		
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

		//----------------------------------------------------------------------------//
		// formatting, handling and painting
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FunctionParamEditorCollection
			// 
			this.Name = "FunctionParamEditorCollection";
			this.ResumeLayout(false);

		}
	}
}
