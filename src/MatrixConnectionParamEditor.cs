/*
 * A single-row WinForms editor for one matrix-connection parameter: a selection radio button
 * followed by an operation combo box, an input combo box, four numeric output text boxes and a
 * rule combo box. A MatrixConnectionParamProxy supplies one proxy per field. AssignProxies binds
 * each field's coordinator to its proxy, blanks the fields that have no proxy and disables them.
 * When focus enters or leaves the input or output fields, the editor raises EditMenuChangeRequest
 * with a menu-state array chosen from stateList according to the stored user account state.
 * OnResize spreads the fields across the width in fixed proportions, and changes in the operation
 * combo box are re-raised as OperationValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for MatrixConnectionParamEditor.
	/// </summary>
	public class MatrixConnectionParamEditor : ParamEditor, IMatrixConnectionParamEditor, IMatrixConnectionParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
	{
		#region EventHandlers
		#endregion
		#region Constants
		/// <summary>
		/// Proportional width weights, in the same left-to-right order as the fields. At the
		/// designer width they equal the designed pixel widths.
		/// </summary>
		private static readonly int selectedWidthBasis		  = 23;
		private static readonly int operationWidthBasis       = 112;
		private static readonly int inputWidthBasis           = 88;
		private static readonly int output1WidthBasis          = 72;
		private static readonly int output2WidthBasis          = 72;
		private static readonly int output3WidthBasis          = 72;
		private static readonly int output4WidthBasis          = 72;
		private static readonly int ruleWidthBasis         = 80;
		/// <summary>
		/// Used twice: as a pixel gap after the radio button in OnResize, and as one of the weights
		/// in totalWidthBasis.
		/// </summary>
		private static readonly int marginWidthBasis        = 6;

		/// <summary>
		/// Sum of all weights: 23 + 112 + 88 + 4*72 + 80 + 6 = 597. OnResize divides every field's
		/// share by this value.
		/// </summary>
		private static readonly int totalWidthBasis = 
			selectedWidthBasis + 
			operationWidthBasis + 
			inputWidthBasis + 
			output1WidthBasis + 
			output2WidthBasis + 
			output3WidthBasis + 
			output4WidthBasis + 
			ruleWidthBasis + 
			marginWidthBasis;
		#endregion
		#region Fields
		/// <summary>
		/// Null only after the parameterless constructor. AssignProxies, UpdateParamFields and
		/// EraseParamFields all dereference it, and Dispose disposes it along with the editor.
		/// </summary>
		private MatrixConnectionParamProxy proxy = null;
		/// <summary>
		/// Backing delegate for the custom event accessors. It is null when nobody is subscribed,
		/// and operation_ValueChanged checks for that before invoking.
		/// </summary>
		private EventHandler operationValueChanged = null;
		/// <summary>
		/// Backing delegate for EditMenuChangeRequest. changeMenu and SetEditMenu do nothing while
		/// it is null.
		/// </summary>
		private EditMenuChangeRequestEventHandler editMenuChangeRequest = null;

		/// <summary>
		/// Only the Operator value selects the operator menu states; Expert and every other value
		/// take the non-operator path.
		/// </summary>
		private MenuStateList.UserAccountState userAccountState = MenuStateList.UserAccountState.Expert;//user account
		/// <summary>
		/// Source of the int[] menu-state arrays passed through changeMenu.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();

		#region Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.RadioButton radioButton_Selected;
		private TextBoxNumericField textBox_Output1;
		private ComboBoxDescriptorField comboBox_Input;
		private ComboBoxDescriptorField comboBox_Operation;
		private TextBoxNumericField textBox_Output2;
		private TextBoxNumericField textBox_Output3;
		private TextBoxNumericField textBox_Output4;
		private ComboBoxDescriptorField comboBox_Rule;
		#endregion
		#endregion
		#region Constructers
		/// <summary>
		/// Leaves proxy null and binds nothing, so the fields keep their designer state until the
		/// Proxy setter is used.
		/// </summary>
		public MatrixConnectionParamEditor()
		{
			proxy = null;
			InitializeComponent();		
		}

		/// <summary>
		/// Constructor for MatrixConnectionParamEditor
		/// </summary>
		/// <param name="argProxy">MatrixConnectionParamProxy</param>
		public MatrixConnectionParamEditor(MatrixConnectionParamProxy argProxy)
		{
			// Checked before InitializeComponent, so a null argument fails without building any
			// controls.
			if (argProxy == null)
				throw new ArgumentNullException();
            
			// proxy must be stored before AssignProxies runs, because AssignProxies reads
			// this.proxy directly.
			proxy = argProxy;
			InitializeComponent();
			AssignProxies();
		}
		#endregion
		#region Events
		/// <summary>
		/// MatrixConnectionParamEditor.OperationValueChanged event
		/// </summary>
		public event EventHandler OperationValueChanged
		{
			// Combine with a null delegate returns the added handler, and Remove of the last
			// handler returns null. That is what the null checks before raising depend on.
			add
			{
				operationValueChanged = (EventHandler) MulticastDelegate.Combine(operationValueChanged, value);
			}

			remove
			{
				operationValueChanged = (EventHandler) MulticastDelegate.Remove(operationValueChanged, value);
			}
		}

		/// <summary>
		/// Same combine/remove pattern as OperationValueChanged. Handlers receive a menu-state
		/// array and the field it applies to.
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				editMenuChangeRequest = (EditMenuChangeRequestEventHandler) MulticastDelegate.Combine(editMenuChangeRequest, value);
			}

			remove
			{
				editMenuChangeRequest = (EditMenuChangeRequestEventHandler) MulticastDelegate.Remove(editMenuChangeRequest, value);
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Get or Set selection state of this editor.
		/// </summary>
		public override bool Selected
		{
			// Selection state is stored only in the radio button's Checked flag.
			get	{ return radioButton_Selected.Checked; }
			set	{ radioButton_Selected.Checked = value; }
		}

		/// <summary>
		/// Get or Set operation value of MatrixConnection Param
		/// </summary>
		public string Operation
		{
			// These text properties read and write the control Text directly and do not go through
			// the coordinator proxies.
			get { return comboBox_Operation.Text; }
			set { comboBox_Operation.Text = value; }
		}
		
		/// <summary>
		/// Get or Set Input value of MatrixConnection Param
		/// </summary>
		public string Input
		{
			get { return comboBox_Input.Text; }
			set { comboBox_Input.Text = value; }
		}

		/// <summary>
		/// Get or Set Output1 value of MatrixConnection Param
		/// </summary>
		public string Output1
		{
			get { return textBox_Output1.Text; }
			set { textBox_Output1.Text = value; }
		}

		/// <summary>
		/// Get or Set Output2 value of MatrixConnection Param
		/// </summary>
		public string Output2
		{
			get { return textBox_Output2.Text; }
			set { textBox_Output2.Text = value; }
		}

		/// <summary>
		/// Get or Set Output3 value of MatrixConnection Param
		/// </summary>
		public string Output3
		{
			get { return textBox_Output3.Text; }
			set { textBox_Output3.Text = value; }
		}

		/// <summary>
		/// Get or Set Output4 value of MatrixConnection Param
		/// </summary>
		public string Output4
		{
			get { return textBox_Output4.Text; }
			set { textBox_Output4.Text = value; }
		}

		/// <summary>
		/// Get or Set Rule value of MatrixConnection Param
		/// </summary>
		public string Rule
		{
			get { return comboBox_Rule.Text; }
			set { comboBox_Rule.Text = value; }
		}

		public MatrixConnectionParamProxy Proxy
		{
			get
			{
				return proxy;
			}
			// Rebinds the fields to the new proxy. Fields whose new proxy is null are blanked and
			// disabled through AssignProxies.
			set
			{
				if (value == null) throw new ArgumentNullException();
				proxy = value;
				AssignProxies();
			}
		}

		public FieldLocations FieldLocations
		{
			// Builds a new object on every call, listing the seven value fields in on-screen
			// order. The radio button is not included.
			get { return new FieldLocations(comboBox_Operation, comboBox_Input, textBox_Output1, textBox_Output2, textBox_Output3, textBox_Output4, comboBox_Rule); }
		}
		#endregion
		#region Frequently-used methods
		/// <summary>
		/// Gives the same itemizer to all seven value-field coordinators; the radio button gets
		/// none.
		/// </summary>
		public void SetItemizer( IItemizer itemizer )
		{
			comboBox_Operation.Coordinator.Itemizer = itemizer;
			comboBox_Input.Coordinator.Itemizer = itemizer;
			textBox_Output1.Coordinator.Itemizer = itemizer;
			textBox_Output2.Coordinator.Itemizer = itemizer;
			textBox_Output3.Coordinator.Itemizer = itemizer;
			textBox_Output4.Coordinator.Itemizer = itemizer;
			comboBox_Rule.Coordinator.Itemizer = itemizer;
		}

		/// <summary>
		/// Same fan-out as SetItemizer, applied to the messenger.
		/// </summary>
		public void SetMessenger( IMessenger messenger )
		{
			comboBox_Operation.Coordinator.Messenger = messenger;
			comboBox_Input.Coordinator.Messenger = messenger;
			textBox_Output1.Coordinator.Messenger = messenger;
			textBox_Output2.Coordinator.Messenger = messenger;
			textBox_Output3.Coordinator.Messenger = messenger;
			textBox_Output4.Coordinator.Messenger = messenger;
			comboBox_Rule.Coordinator.Messenger = messenger;
		}

		/// <summary>
		/// Stores the account state first, so later Enter events use it even when no menu
		/// subscriber exists yet.
		/// </summary>
		public void SetEditMenu( MenuStateList.UserAccountState userState )
		{
			userAccountState = userState;

			if( editMenuChangeRequest != null )
			{
				// For Operator, the input combo box gets the operator state whether or not it has
				// focus. For other accounts, only a focused input or output field gets a menu
				// change.
				if( userAccountState == MenuStateList.UserAccountState.Operator )
				{
					changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Input );
				}
				else
				{
					if( comboBox_Input.Focused )
						changeMenu( stateList.MenuEditVariousBoxSelectState, comboBox_Input );
					if( textBox_Output1.Focused )
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output1 );
					if( textBox_Output2.Focused )
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output2 );
					if( textBox_Output3.Focused )
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output3 );
					if( textBox_Output4.Focused )
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output4 );
				}
			}
		}

		/// <summary>
		/// Runs base.OnResize first, then repositions the fields from left to right. Each field
		/// starts at the previous field's Right.
		/// </summary>
		protected override void OnResize (EventArgs e)
		{
			base.OnResize (e);

			// Skips layout if a resize arrives before InitializeComponent has created the fields.
			if( this.comboBox_Operation != null  && 
				this.comboBox_Input != null &&
				this.textBox_Output1 != null && 
				this.textBox_Output2 != null &&
				this.textBox_Output3 != null && 
				this.textBox_Output4 != null)
			{
				// Example: Width 600 with radio Left 3 gives actualWidth 597, which equals the
				// total, so each field gets exactly its basis width (operation 597*112/597 = 112),
				// and operation Left = 26 + 6 = 32, matching the designer. Width 303 gives 300,
				// operation 300*112/597 = 56 and input 44. Integer division truncates, so a few
				// pixels can be left over on the right.
				int actualWidth = base.Width - radioButton_Selected.Left;
				this.comboBox_Operation.Left =  radioButton_Selected.Right + marginWidthBasis;
				this.comboBox_Operation.Width = actualWidth * operationWidthBasis / totalWidthBasis;
				this.comboBox_Input.Left = this.comboBox_Operation.Right;
				this.comboBox_Input.Width = actualWidth * inputWidthBasis / totalWidthBasis;
				this.textBox_Output1.Left = this.comboBox_Input.Right;
				this.textBox_Output1.Width = actualWidth * output1WidthBasis / totalWidthBasis;
				this.textBox_Output2.Left = this.textBox_Output1.Right;
				this.textBox_Output2.Width = actualWidth * output2WidthBasis / totalWidthBasis;
				this.textBox_Output3.Left = this.textBox_Output2.Right;
				this.textBox_Output3.Width = actualWidth * output3WidthBasis / totalWidthBasis;
				this.textBox_Output4.Left = this.textBox_Output3.Right;
				this.textBox_Output4.Width = actualWidth * output4WidthBasis / totalWidthBasis;
				this.comboBox_Rule.Left = this.textBox_Output4.Right;
				this.comboBox_Rule.Width = actualWidth * ruleWidthBasis / totalWidthBasis;
			}		
		}		
		#endregion
		#region Event Handlers
		private void radioButton_Selected_Click(object sender, System.EventArgs e)
		{
			// A click on the radio button is reported through the base class as a click on this
			// whole editor.
			base.OnItemClicked( new ParamEditEventArgs( this ) );
		}
		
		private void editor_Enter(object sender, System.EventArgs e)
		{
			// Entering any field, including operation and rule, first reports the editor as
			// clicked. Only the input and output fields then get a menu change.
			base.OnItemClicked( new ParamEditEventArgs( this ) );

			if( sender is ComboBoxDescriptorField )
			{
				ComboBoxDescriptorField comboBoxDescriptorField = (ComboBoxDescriptorField)sender;
				// The sender is identified by comparing control Name, so each field's designer
				// Name must stay unique.
				if( this.comboBox_Input.Name.Equals( comboBoxDescriptorField.Name ) ) 
				{
					if( userAccountState == MenuStateList.UserAccountState.Operator )
						changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Input );
					else
						changeMenu( stateList.MenuEditVariousBoxSelectState, comboBox_Input );
				}
			}

			if( sender is TextBoxNumericField )
			{
				TextBoxNumericField textBoxNumericField = (TextBoxNumericField)sender;
				// Picks the operator or the normal state array. Only the output box whose Name
				// matches the sender receives it.
				if( userAccountState == MenuStateList.UserAccountState.Operator )
				{
					if (this.textBox_Output1.Name.Equals( textBoxNumericField.Name)) 
						changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output1 );
					if (this.textBox_Output2.Name.Equals( textBoxNumericField.Name)) 
						changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output2 );
					if (this.textBox_Output3.Name.Equals( textBoxNumericField.Name)) 
						changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output3 );
					if( this.textBox_Output4.Name.Equals( textBoxNumericField.Name))
						changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output4 );
				}
				else
				{
					if (this.textBox_Output1.Name.Equals( textBoxNumericField.Name)) 
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output1 );
					if (this.textBox_Output2.Name.Equals( textBoxNumericField.Name)) 
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output2 );
					if (this.textBox_Output3.Name.Equals( textBoxNumericField.Name)) 
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output3 );
					if( this.textBox_Output4.Name.Equals( textBoxNumericField.Name))
						changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output4 );
				}
			}
		}
				
		private void operation_ValueChanged( object sender, System.EventArgs e )
		{
			// Re-raised with this editor as the sender and the original event arguments.
			if( operationValueChanged != null )
				operationValueChanged( this, e );
		}
		#endregion
		#region Private methods
		/// <summary>
		/// User Interface Coordinator Initialize Process and Update Paramiters
		/// </summary>
		private void AssignProxies()
		{
			// The operation field is bound without a null check. Every other field is bound only
			// when its proxy exists, so a field without one keeps whatever coordinator proxy it
			// already had.
			this.comboBox_Operation.Coordinator.Proxy = this.proxy.InstructionProxy;

			if (this.proxy.InputProxy  != null) this.comboBox_Input.Coordinator.Proxy = this.proxy.InputProxy;
			if (this.proxy.Output1Proxy != null) this.textBox_Output1.Coordinator.Proxy = this.proxy.Output1Proxy;
			if (this.proxy.Output2Proxy != null) this.textBox_Output2.Coordinator.Proxy = this.proxy.Output2Proxy;
			if (this.proxy.Output3Proxy != null) this.textBox_Output3.Coordinator.Proxy = this.proxy.Output3Proxy;
			if (this.proxy.Output4Proxy != null) this.textBox_Output4.Coordinator.Proxy = this.proxy.Output4Proxy;
			if (this.proxy.RuleProxy != null) this.comboBox_Rule.Coordinator.Proxy = this.proxy.RuleProxy;
	
			// Erasing runs after binding and before enabling, so a field without a proxy ends up
			// both empty and disabled.
			EraseParamFields();

			UpdateParamFields();
		}

		/// <summary>
		/// Update Paramiters Informations
		/// Recive : operation items infomation
		/// </summary>
		private void UpdateParamFields()
		{
			// Enabled is exactly "has a proxy" for each field except operation, which this method
			// never touches.
			this.comboBox_Input.Enabled   = this.proxy.InputProxy  != null;
			this.textBox_Output1.Enabled   = this.proxy.Output1Proxy != null;
			this.textBox_Output2.Enabled  = this.proxy.Output2Proxy != null;
			this.textBox_Output3.Enabled  = this.proxy.Output3Proxy != null;
			this.textBox_Output4.Enabled  = this.proxy.Output4Proxy != null;
			this.comboBox_Rule.Enabled  = this.proxy.RuleProxy != null;
		}

		/// <summary>
		/// Clear unused paramiters Fields
		/// </summary>
		private void EraseParamFields()
		{
			// Fields that have a proxy keep their text; only the unbound ones are cleared.
			if (this.proxy.InputProxy  == null) this.comboBox_Input.Text  = String.Empty;
			if (this.proxy.Output1Proxy == null) this.textBox_Output1.Text = String.Empty;
			if (this.proxy.Output2Proxy == null) this.textBox_Output2.Text = String.Empty;
			if (this.proxy.Output3Proxy == null) this.textBox_Output3.Text = String.Empty;
			if (this.proxy.Output4Proxy == null) this.textBox_Output4.Text = String.Empty;
			if (this.proxy.RuleProxy == null) this.comboBox_Rule.Text = String.Empty;
		}

		/// <summary>
		/// Mirror of editor_Enter: leaving the input or an output field sends MenuEditInitState for
		/// that field. Leaving operation or rule sends nothing.
		/// </summary>
		private void editor_Leave(object sender, System.EventArgs e)
		{
			if( sender is ComboBoxDescriptorField )
			{
				ComboBoxDescriptorField comboBoxDescriptorField=(ComboBoxDescriptorField)sender;
				if( this.comboBox_Input.Name.Equals( comboBoxDescriptorField.Name ) ) {
					changeMenu( stateList.MenuEditInitState, comboBox_Input );
				}
			}

			if( sender is TextBoxNumericField )
			{
				TextBoxNumericField textBoxNumericField = (TextBoxNumericField)sender;
				if (this.textBox_Output1.Name.Equals( textBoxNumericField.Name)) {
					changeMenu( stateList.MenuEditInitState, textBox_Output1 );
				}
				if (this.textBox_Output2.Name.Equals( textBoxNumericField.Name)) {
					changeMenu( stateList.MenuEditInitState, textBox_Output2 );
				}
				if (this.textBox_Output3.Name.Equals( textBoxNumericField.Name)) {
					changeMenu( stateList.MenuEditInitState, textBox_Output3 );
				}
				if( this.textBox_Output4.Name.Equals( textBoxNumericField.Name)) {
					changeMenu( stateList.MenuEditInitState, textBox_Output4 );
				}
			}
		}

		/// <summary>
		/// Handles focus entering the editor as a whole. Only the child that currently reports
		/// Focused gets a menu state, chosen by account state the same way as in editor_Enter.
		/// </summary>
		private void MatrixConnectionParamEditor_Enter(object sender, System.EventArgs e)
		{
			if( userAccountState == MenuStateList.UserAccountState.Operator )
			{
				if( comboBox_Input.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Input );
				if( textBox_Output1.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output1 );
				if( textBox_Output2.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output2 );
				if( textBox_Output3.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output3 );
				if( textBox_Output4.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, textBox_Output4 );
			}
			else
			{
				if( comboBox_Input.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectState, comboBox_Input );
				if( textBox_Output1.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output1 );
				if( textBox_Output2.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output2 );
				if( textBox_Output3.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output3 );
				if( textBox_Output4.Focused )
					changeMenu( stateList.MenuEditVariousBoxSelectState, textBox_Output4 );
			}
		}

		/// <summary>
		/// Sends the init state only for a field that still reports Focused when the editor as a
		/// whole is left.
		/// </summary>
		private void MatrixConnectionParamEditor_Leave(object sender, System.EventArgs e)
		{
			{//Initialize
				if( comboBox_Input.Focused )
					changeMenu( stateList.MenuEditInitState, comboBox_Input );
				if( textBox_Output1.Focused )
					changeMenu( stateList.MenuEditInitState, textBox_Output1 );
				if( textBox_Output2.Focused )
					changeMenu( stateList.MenuEditInitState, textBox_Output2 );
				if( textBox_Output3.Focused )
					changeMenu( stateList.MenuEditInitState, textBox_Output3 );
				if( textBox_Output4.Focused )
					changeMenu( stateList.MenuEditInitState, textBox_Output4 );
			}
	}
		/// <summary>
		/// The single place EditMenuChangeRequest is raised. The call is silently dropped when
		/// there are no subscribers.
		/// </summary>
		private void changeMenu( int[] list, IEditMenu menu)
		{
			if( editMenuChangeRequest != null )
				editMenuChangeRequest( list, menu);
		}

		#endregion

		#region Disposing
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only when disposing is true. It releases the designer container
			// and also disposes the proxy, so a proxy passed in must not be used after this editor
			// is disposed.
			if( disposing )
			{
				if( components != null )
					components.Dispose();

				if( proxy != null )
					proxy.Dispose();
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
			this.panel = new System.Windows.Forms.Panel();
			this.comboBox_Rule = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.comboBox_Operation = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.comboBox_Input = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.textBox_Output1 = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_Output2 = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_Output3 = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_Output4 = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.radioButton_Selected = new System.Windows.Forms.RadioButton();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.comboBox_Rule);
			this.panel.Controls.Add(this.comboBox_Operation);
			this.panel.Controls.Add(this.comboBox_Input);
			this.panel.Controls.Add(this.textBox_Output1);
			this.panel.Controls.Add(this.textBox_Output2);
			this.panel.Controls.Add(this.textBox_Output3);
			this.panel.Controls.Add(this.textBox_Output4);
			this.panel.Controls.Add(this.radioButton_Selected);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(600, 32);
			this.panel.TabIndex = 0;
			// 
			// comboBox_Rule
			// 
			this.comboBox_Rule.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Rule.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Rule.Items = new object[0];
			this.comboBox_Rule.Location = new System.Drawing.Point(520, 0);
			this.comboBox_Rule.Name = "comboBox_Rule";
			this.comboBox_Rule.SelectedIndex = -1;
			this.comboBox_Rule.SelectionOnly = true;
			this.comboBox_Rule.Size = new System.Drawing.Size(80, 22);
			this.comboBox_Rule.TabIndex = 8;
			this.comboBox_Rule.Enter += new System.EventHandler(this.editor_Enter);
			this.comboBox_Rule.Leave += new System.EventHandler(this.editor_Leave);
			// 
			// comboBox_Operation
			// 
			this.comboBox_Operation.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Operation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Operation.Items = new object[0];
			this.comboBox_Operation.Location = new System.Drawing.Point(32, 0);
			this.comboBox_Operation.Name = "comboBox_Operation";
			this.comboBox_Operation.SelectedIndex = -1;
			this.comboBox_Operation.SelectionOnly = true;
			this.comboBox_Operation.Size = new System.Drawing.Size(112, 22);
			this.comboBox_Operation.TabIndex = 2;
			this.comboBox_Operation.Enter += new System.EventHandler(this.editor_Enter);
			this.comboBox_Operation.Leave += new System.EventHandler(this.editor_Leave);
			this.comboBox_Operation.ValueChanged += new System.EventHandler(this.operation_ValueChanged);
			// 
			// comboBox_Input
			// 
			this.comboBox_Input.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Input.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Input.Items = new object[0];
			this.comboBox_Input.Location = new System.Drawing.Point(144, 0);
			this.comboBox_Input.Name = "comboBox_Input";
			this.comboBox_Input.SelectedIndex = -1;
			this.comboBox_Input.SelectionLength = 0;
			this.comboBox_Input.SelectionOnly = false;
			this.comboBox_Input.SelectionStart = 0;
			this.comboBox_Input.Size = new System.Drawing.Size(88, 22);
			this.comboBox_Input.TabIndex = 3;
			this.comboBox_Input.Enter += new System.EventHandler(this.editor_Enter);
			this.comboBox_Input.Leave += new System.EventHandler(this.editor_Leave);
			// 
			// textBox_Output1
			// 
			this.textBox_Output1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Output1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Output1.Location = new System.Drawing.Point(232, 0);
			this.textBox_Output1.Name = "textBox_Output1";
			this.textBox_Output1.ReadOnly = false;
			this.textBox_Output1.Size = new System.Drawing.Size(72, 24);
			this.textBox_Output1.TabIndex = 4;
			this.textBox_Output1.ToggledNumericKeyPadButton = false;
			this.textBox_Output1.Enter += new System.EventHandler(this.editor_Enter);
			this.textBox_Output1.Leave += new System.EventHandler(this.editor_Leave);
			// 
			// textBox_Output2
			// 
			this.textBox_Output2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Output2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Output2.Location = new System.Drawing.Point(304, 0);
			this.textBox_Output2.Name = "textBox_Output2";
			this.textBox_Output2.ReadOnly = false;
			this.textBox_Output2.Size = new System.Drawing.Size(72, 24);
			this.textBox_Output2.TabIndex = 5;
			this.textBox_Output2.ToggledNumericKeyPadButton = false;
			this.textBox_Output2.Enter += new System.EventHandler(this.editor_Enter);
			this.textBox_Output2.Leave += new System.EventHandler(this.editor_Leave);
			// 
			// textBox_Output3
			// 
			this.textBox_Output3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Output3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Output3.Location = new System.Drawing.Point(376, 0);
			this.textBox_Output3.Name = "textBox_Output3";
			this.textBox_Output3.ReadOnly = false;
			this.textBox_Output3.Size = new System.Drawing.Size(72, 24);
			this.textBox_Output3.TabIndex = 6;
			this.textBox_Output3.ToggledNumericKeyPadButton = false;
			this.textBox_Output3.Enter += new System.EventHandler(this.editor_Enter);
			this.textBox_Output3.Leave += new System.EventHandler(this.editor_Leave);
			// 
			// textBox_Output4
			// 
			this.textBox_Output4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Output4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Output4.Location = new System.Drawing.Point(448, 0);
			this.textBox_Output4.Name = "textBox_Output4";
			this.textBox_Output4.ReadOnly = false;
			this.textBox_Output4.Size = new System.Drawing.Size(72, 24);
			this.textBox_Output4.TabIndex = 7;
			this.textBox_Output4.ToggledNumericKeyPadButton = false;
			this.textBox_Output4.Enter += new System.EventHandler(this.editor_Enter);
			this.textBox_Output4.Leave += new System.EventHandler(this.editor_Leave);
			// 
			// radioButton_Selected
			// 
			this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButton_Selected.Location = new System.Drawing.Point(3, 0);
			this.radioButton_Selected.Name = "radioButton_Selected";
			this.radioButton_Selected.Size = new System.Drawing.Size(23, 22);
			this.radioButton_Selected.TabIndex = 1;
			this.radioButton_Selected.TabStop = true;
			this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
			// 
			// MatrixConnectionParamEditor
			// 
			this.Controls.Add(this.panel);
			this.Name = "MatrixConnectionParamEditor";
			this.Size = new System.Drawing.Size(600, 32);
			this.Enter += new System.EventHandler(this.MatrixConnectionParamEditor_Enter);
			this.Leave += new System.EventHandler(this.MatrixConnectionParamEditor_Leave);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
