/*
 * Shows one Function/Macro definition row: a selection radio button followed by name, unit and
 * definition fields. Each field is bound through its coordinator to a proxy taken from a
 * FunctionParamProxy, so edits go straight to the macro definition and are not kept here. Clicking
 * the radio button or entering any field raises OnItemClicked, so the owning collection can mark
 * this row selected. Focus entering or leaving a field raises EditMenuChangeRequest with a menu
 * state list, chosen by field and by the account state last given to SetEditMenu. Opening the
 * definition keypad gives it function and variable queries built from the proxy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	//****************************************************************************//
	/// <summary>
	/// This UserControl displays and edits a set of Function/Macro definition parameters
	/// at a time, and DOES NOT OWN its data. It relies on a separate Function/Macro
	/// instrument object, attached via its proxy (FunctionParamProxy) and all its changes
	/// via the GUI shall be immediately reflected into the Function/Macro instrument.
	/// Since each Function/Macro parameter editor may operate one at a time, any changes
	/// here shall be immediately reflected into the Function/Macro.
	/// </summary>
	//****************************************************************************//
	public class FunctionParamEditor : ParamEditor, IFunctionParamEditor
	{
		//****************************************************************************//
		// Fields and References
		//****************************************************************************//

		//----------------------------------------------------------------------------//
		// references
		private IContainer					components		= null;

		//----------------------------------------------------------------------------//
		// fields
		private NumericKeyPad				keypad			= null;
		/// <summary>
		/// Source of the three field proxies and of the keypad queries. It stays null after the
		/// parameterless constructor until SetProxy is called, and keypad_Open does nothing
		/// meanwhile. Dispose disposes it together with this control.
		/// </summary>
		private FunctionParamProxy			proxy			= null;
		/// <summary>
		/// Backing delegate for EditMenuChangeRequest. changeMenu checks it for null, so raising a
		/// request with no subscriber does nothing.
		/// </summary>
		private event EditMenuChangeRequestEventHandler		editMenuChangeRequest;
		private MenuStateList menuList		= new MenuStateList();
		/// <summary>
		/// Holds the enum's default value until SetEditMenu runs. Each focus handler compares it
		/// with Operator to choose the operator variant of the menu.
		/// </summary>
		private MenuStateList.UserAccountState userAccountState;
		private System.Windows.Forms.RadioButton			radioButton_Selected;
		private Agilent.B1500.GuiModels.TextBoxStringField	textBox_Name;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField	comboBox_Unit;
		private Agilent.B1500.GuiModels.TextBoxStringFieldWithKeypad	textBox_Definition;

		//****************************************************************************//
		// Methods
		//****************************************************************************//

		//----------------------------------------------------------------------------//
		// constructors

		public FunctionParamEditor()
		{
			proxy				= null;

			// Must run before the handler wiring below, because it creates the controls those
			// lines reference.
			InitializeComponent();

			this.radioButton_Selected.Click	+= new System.EventHandler(this.HandleSelectionClicked);

			this.textBox_Definition.Coordinator.KeypadOpen	+= new System.EventHandler(this.keypad_Open);

			// Runs last so that every child control, nested ones included, already exists when the
			// Enter and Leave handlers are attached.
			setFocusCallbacks(this);
		}

		public FunctionParamEditor(FunctionParamProxy proxy)
		{
			// A null proxy is rejected up front because AssignProxies dereferences it straight
			// away.
			if(proxy==null)
			{
				throw new System.ArgumentNullException();
			}
			this.proxy		= proxy;

			InitializeComponent();

			this.radioButton_Selected.Click	+= new System.EventHandler(this.HandleSelectionClicked);

			this.textBox_Definition.Coordinator.KeypadOpen	+= new System.EventHandler(this.keypad_Open);

			// Binds the fields only after InitializeComponent has created them; the proxies are
			// built lazily inside FunctionParamProxy on this first access.
			this.AssignProxies();

			setFocusCallbacks(this);
		}

		//----------------------------------------------------------------------------//
		// events

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { this.editMenuChangeRequest += value; }
			remove { this.editMenuChangeRequest -= value; }
		}

		//----------------------------------------------------------------------------//
		// properties

		public IStringProxy NameProxy
		{
			// These accessors bypass the FunctionParamProxy and read or replace the proxy on the
			// field's coordinator directly. A later SetProxy overwrites whatever was set here.
			get{ return this.textBox_Name.Coordinator.Proxy;     }
			set{ this.textBox_Name.Coordinator.Proxy = value; }
		}
		
		public IDescriptorProxy UnitProxy
		{
			get{ return this.comboBox_Unit.Coordinator.Proxy;     }
			set{ this.comboBox_Unit.Coordinator.Proxy = value;   }
		}
		
		public IStringProxy DefinitionProxy
		{
			get{ return this.textBox_Definition.Coordinator.Proxy; }
			set{ this.textBox_Definition.Coordinator.Proxy = value; }
		}

		public override bool Selected
		{
			get{
				// Backed only by the radio button's Checked state. After a click the collection
				// sets this on every row, leaving just the clicked row checked.
				return radioButton_Selected.Checked;
			}
			set{
				radioButton_Selected.Checked = value;
			}
		}

		// Provides the same interface as other editors have
		public FieldLocations FieldLocations
		{
			get{
				// Builds a new FieldLocations on every get, listing the three edit fields from
				// left to right; the radio button is not included.
				return new FieldLocations(
					this.textBox_Name,
					this.comboBox_Unit,
					this.textBox_Definition );
			}
		}

		//----------------------------------------------------------------------------//
		// methods
		public void SetProxy(FunctionParamProxy proxy)
		{
			// The null check runs before anything changes, so a rejected call leaves the old proxy
			// and bindings in place.
			if(proxy==null)
			{
				throw new System.ArgumentNullException();
			}
			this.proxy = proxy;
			this.AssignProxies();
		}

		public void SetItemizer( IItemizer itemizer )
		{
			// The same itemizer is shared by all three field coordinators; SetMessenger below does
			// the same with the messenger.
			this.textBox_Name.Coordinator.Itemizer		= itemizer;
			this.comboBox_Unit.Coordinator.Itemizer		= itemizer;
			this.textBox_Definition.Coordinator.Itemizer	= itemizer;
		}

		public void SetMessenger( IMessenger messenger )
		{
			this.textBox_Name.Coordinator.Messenger		= messenger;
			this.comboBox_Unit.Coordinator.Messenger	= messenger;
			this.textBox_Definition.Coordinator.Messenger	= messenger;
		}

		public void SetKeypad( NumericKeyPad keypad )
		{
			// Only the definition field uses the keypad. The reference is kept as well so that
			// keypad_Open can load the function and variable queries into it.
			this.textBox_Definition.Coordinator.SetKeypad(keypad);
			this.keypad	= keypad;
		}

		public void SetEditMenu( MenuStateList.UserAccountState userState )
		{
			// The state is stored first, so later focus events use it even when no one is
			// subscribed yet. If no field has focus and the user is not an operator, no menu is
			// sent.
			userAccountState = userState;
			if( editMenuChangeRequest != null ){
				// For the operator account the operator menu is sent for the name box, whichever
				// field has focus.
				if( userAccountState == MenuStateList.UserAccountState.Operator ){
					changeMenu(menuList.MenuEditVariousBoxSelectOperatorState, textBox_Name);
					return;
				}
				// For other accounts, the name box gets the various-box menu and the unit and
				// definition boxes get the text-box menu. This is the same mapping gotFocus uses.
				if( this.textBox_Name.Focused ){
					changeMenu(menuList.MenuEditVariousBoxSelectState, textBox_Name);
				}
				if( this.comboBox_Unit.Focused ){
					changeMenu(menuList.MenuEditTextBoxSelectState, comboBox_Unit);
				}
				if( this.textBox_Definition.Focused ){
					changeMenu(menuList.MenuEditTextBoxSelectState, textBox_Definition);
				}
			}
		}

		//----------------------------------------------------------------------------//
		// Resizing of the layout

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Layout is skipped while any child field is still null.
			if(	radioButton_Selected!=null &&
				textBox_Name!=null && 
				comboBox_Unit!=null &&
				textBox_Definition!=null)
			{ 
				// The width from the name box's left edge is split 72:88 out of 472 for name and
				// unit, and the definition takes the rest. For example, Width 528 gives delta 472,
				// name 72, unit 88, and the definition at 216 with width 312, matching the
				// designer sizes. Width 1000 gives delta 944, name 144, unit 176, and the
				// definition at 376 with width 624.
				int delta	= base.Width - textBox_Name.Left;
				textBox_Name.Width					= (delta*72)/472;
				comboBox_Unit.Left					= textBox_Name.Right;
				comboBox_Unit.Width					= (delta*88)/472;

				textBox_Definition.Left				= comboBox_Unit.Right;
				textBox_Definition.Width			= base.Width - textBox_Definition.Left;
			}
		}
		
		//----------------------------------------------------------------------------//
		// Support Private Methods

		private void AssignProxies()
		{
			// Requires a non-null proxy; both callers check this before calling.
			this.textBox_Name.Coordinator.Proxy		= this.proxy.NameProxy;
			this.comboBox_Unit.Coordinator.Proxy		= this.proxy.UnitProxy;
			this.textBox_Definition.Coordinator.Proxy		= this.proxy.DefinitionProxy;
		}

		//----------------------------------------------------------------------------//
		// Event Handling Methods (System)

		private void HandleSelectionClicked(object sender, EventArgs e)
		{
			// Reported through the base class's OnItemClicked. The collection handles this by
			// making this row the only selected one.
			OnItemClicked(new ParamEditEventArgs(this));
		}

		/// <summary>
		/// Wired to each field's Enter event, so tabbing or clicking into a field selects the row
		/// just as clicking the radio button does.
		/// </summary>
		private void editor_Enter(object sender, EventArgs e){
			OnItemClicked(new ParamEditEventArgs(this));
		}

		/// <summary>
		/// Raised by the definition field's coordinator when its keypad opens. New query delegates
		/// are made each time, and they read the macro definition only when the keypad calls them.
		/// The keypad calls are skipped if SetKeypad was never called.
		/// </summary>
		private void keypad_Open(object sender, EventArgs e){
			if(this.proxy==null)
				{return;}
			if(this.keypad!=null)
				{this.keypad.SetFunctionsQuery(this.proxy.CreateFunctionsQuery());}
			if(this.keypad!=null)
				{this.keypad.SetVariablesQuery(this.proxy.CreateVariablesQuery());}
		}

		private void keypad_Closed(object sender, EventArgs e)
		{
			if(this.keypad!=null)
				{keypad.SetFunctionsQuery(null);}
			if(this.keypad!=null)
				{keypad.SetVariablesQuery(null);}
		}

		private void setFocusCallbacks(Control parent)
		{
			// Walks every descendant depth-first and attaches the handlers to each control present
			// at call time; controls added later get no handlers.
			foreach(Control c in parent.Controls)
			{
				if( c.Controls != null ) setFocusCallbacks(c);
				c.Enter += new System.EventHandler(this.gotFocus);
				c.Leave += new System.EventHandler(this.lostFocus);
			}
		}

		private void gotFocus(object sender, EventArgs e)
		{
			// The menu target passed on is always the matching field of this row, not the sender.
			// Operators get the operator menu for any field.
			if (sender is ComboBoxDescriptorField) {
				if( userAccountState == MenuStateList.UserAccountState.Operator ){
					changeMenu(menuList.MenuEditVariousBoxSelectOperatorState, comboBox_Unit);
				}
				else{
					changeMenu(menuList.MenuEditTextBoxSelectState, comboBox_Unit);
				}
			} else if (sender is TextBoxStringField) {
				if( userAccountState == MenuStateList.UserAccountState.Operator ){
					changeMenu(menuList.MenuEditVariousBoxSelectOperatorState, textBox_Name);
				}
				else{
					changeMenu(menuList.MenuEditVariousBoxSelectState, textBox_Name);
				}
			} else if (sender is TextBoxStringFieldWithKeypad) {
				if( userAccountState == MenuStateList.UserAccountState.Operator ){
					changeMenu(menuList.MenuEditVariousBoxSelectOperatorState, textBox_Definition);
				}
				else{
					changeMenu(menuList.MenuEditTextBoxSelectState, textBox_Definition);
				}
			}
		}

		private void lostFocus(object sender, EventArgs e)
		{
			// Every account returns to the initial menu state for the field that is losing focus.
			if (sender is ComboBoxDescriptorField) {
				changeMenu(menuList.MenuEditInitState, comboBox_Unit);
			} else if (sender is TextBoxStringField) {
				changeMenu(menuList.MenuEditInitState, textBox_Name);
			} else if (sender is TextBoxStringFieldWithKeypad) {
				changeMenu(menuList.MenuEditInitState, textBox_Definition);
			}
		}

		private void FunctionParamEditor_Enter(object sender, EventArgs e)
		{
			// Applies the same per-field, per-account mapping as gotFocus, but it finds the
			// focused field by asking each field rather than by using the sender.
			if(this.textBox_Name.Focused) {
				if( userAccountState == MenuStateList.UserAccountState.Operator ){
					changeMenu(menuList.MenuEditVariousBoxSelectOperatorState, textBox_Name);
				}
				else{
					changeMenu(menuList.MenuEditVariousBoxSelectState, textBox_Name);
				}
			}
			if(this.comboBox_Unit.Focused) {
				if( userAccountState == MenuStateList.UserAccountState.Operator ){
					changeMenu(menuList.MenuEditVariousBoxSelectOperatorState, comboBox_Unit);
				}
				else{
					changeMenu(menuList.MenuEditTextBoxSelectState, comboBox_Unit);
				}
			}
			if(this.textBox_Definition.Focused) {
				if( userAccountState == MenuStateList.UserAccountState.Operator ){
					changeMenu(menuList.MenuEditVariousBoxSelectOperatorState, textBox_Definition);
				}
				else{
					changeMenu(menuList.MenuEditTextBoxSelectState, textBox_Definition);
				}
			}
		}
		private void FunctionParamEditor_Leave(object sender, EventArgs e)
		{
			if(this.textBox_Name.Focused) {
				changeMenu(menuList.MenuEditInitState, comboBox_Unit);
			}
			if(this.comboBox_Unit.Focused) {
				changeMenu(menuList.MenuEditInitState, comboBox_Unit);
			}
			if(this.textBox_Definition.Focused) {
				changeMenu(menuList.MenuEditInitState, textBox_Definition);
			}
		}
		
		private void changeMenu(int[] list, IEditMenu menu)
		{
			// The only place where EditMenuChangeRequest is raised; without a subscriber the
			// request is dropped.
			if( editMenuChangeRequest != null ){
				editMenuChangeRequest( list, menu );
			}
		}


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
				// This editor treats the proxy as its own and disposes it along with itself.
				if(proxy != null)
				{
					proxy.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//----------------------------------------------------------------------------//
		// formatting, handling and painting

		private void InitializeComponent()
		{
			this.radioButton_Selected = new System.Windows.Forms.RadioButton();
			this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.comboBox_Unit = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.textBox_Definition = new Agilent.B1500.GuiModels.TextBoxStringFieldWithKeypad();
			this.SuspendLayout();
			// 
			// radioButton_Selected
			// 
			this.radioButton_Selected.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButton_Selected.Location = new System.Drawing.Point(28, 3);
			this.radioButton_Selected.Name = "radioButton_Selected";
			this.radioButton_Selected.Size = new System.Drawing.Size(28, 22);
			this.radioButton_Selected.TabIndex = 0;
			// 
			// textBox_Name
			// 
			this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Name.Location = new System.Drawing.Point(56, 3);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = false;
			this.textBox_Name.Size = new System.Drawing.Size(72, 22);
			this.textBox_Name.TabIndex = 1;
			this.textBox_Name.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// comboBox_Unit
			// 
			this.comboBox_Unit.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox_Unit.Items = new object[0];
			this.comboBox_Unit.Location = new System.Drawing.Point(128, 3);
			this.comboBox_Unit.Name = "comboBox_Unit";
			this.comboBox_Unit.SelectedIndex = -1;
			this.comboBox_Unit.SelectionLength = 0;
			this.comboBox_Unit.SelectionOnly = false;
			this.comboBox_Unit.SelectionStart = 0;
			this.comboBox_Unit.Size = new System.Drawing.Size(88, 22);
			this.comboBox_Unit.TabIndex = 2;
			this.comboBox_Unit.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// textBox_Definition
			// 
			this.textBox_Definition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Definition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Definition.Location = new System.Drawing.Point(216, 3);
			this.textBox_Definition.Name = "textBox_Definition";
			this.textBox_Definition.ReadOnly = false;
			this.textBox_Definition.Size = new System.Drawing.Size(312, 22);
			this.textBox_Definition.TabIndex = 3;
			this.textBox_Definition.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// FunctionParamEditor
			// 
			this.Controls.Add(this.textBox_Definition);
			this.Controls.Add(this.comboBox_Unit);
			this.Controls.Add(this.textBox_Name);
			this.Controls.Add(this.radioButton_Selected);
			this.Name = "FunctionParamEditor";
			this.Size = new System.Drawing.Size(528, 26);
			this.Enter += new System.EventHandler(this.FunctionParamEditor_Enter);
			this.Leave += new System.EventHandler(this.FunctionParamEditor_Leave);
			this.ResumeLayout(false);

		}
	}

}// namespace
