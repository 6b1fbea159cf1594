using System;
using System.Windows.Forms;

using ParamType = Agilent.B1500.InterOpModels.ParamType;
using ParamFieldEditType = Agilent.B1500.InterOpModels.ParamFieldEditType;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class BiasParamEditor : ParamEditor, IBiasParamEditor
	{
		/// <summary>
		/// Supplies the int[] menu states that every changeMenu call passes to subscribers.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// Set only by SetEditMenu. Until that call it keeps the enum's default value, and every
		/// focus handler branches on it.
		/// </summary>
		private MenuStateList.UserAccountState userAccountState;

		/// <summary>
		/// The basis widths add up to 624, which equals the designer layout width of 626 minus the
		/// 2-pixel left margin of the unit field. At the designer size each field therefore resizes
		/// to exactly its basis width.
		/// </summary>
		private static readonly int unitWidthBasis = 120;
		private static readonly int vNameWidthBasis = 104;
		private static readonly int iNameWidthBasis = 104;
		private static readonly int modeWidthBasis = 88;
		private static readonly int sourceWidthBasis = 104;
		private static readonly int complianceWidthBasis = 104;
		private static readonly int totalWidthBasis = unitWidthBasis+vNameWidthBasis+iNameWidthBasis+modeWidthBasis+sourceWidthBasis+complianceWidthBasis;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_VName;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_IName;
		private Agilent.B1500.GuiModels.TextBoxNumericField textBox_Source;
		private Agilent.B1500.GuiModels.TextBoxNumericField textBox_Compliance;
		private Agilent.B1500.GuiModels.TextBoxDescriptorField textBox_Unit;
		private Agilent.B1500.GuiModels.TextBoxDescriptorField textBox_Mode;
		
		/// <summary>
		/// InitializeComponent must run before setFocusCallbacks, because the callbacks are
		/// attached only to child controls that already exist.
		/// </summary>
		public BiasParamEditor()
		{
			 InitializeComponent();
			 this.setFocusCallbacks(this);
		}

		/// <summary>
		/// Chains to the parameterless constructor so the six fields and their coordinators exist
		/// before the Proxy setter reaches into them.
		/// </summary>
		public BiasParamEditor(BiasParamProxy argProxy) : this()
		{
			 Proxy = argProxy;
		}

		private BiasParamProxy proxy;
		public BiasParamProxy Proxy
		{
			get{return proxy;}
			// The value must be non-null, since its six sub-proxies are read directly. Each
			// field's coordinator receives the sub-proxy that matches its column.
			set{
				proxy = value;
				textBox_Unit.Coordinator.Proxy = value.UnitProxy;
				textBox_VName.Coordinator.Proxy = value.VNameProxy;
				textBox_IName.Coordinator.Proxy = value.INameProxy;
				textBox_Mode.Coordinator.Proxy = value.ModeProxy;
				textBox_Source.Coordinator.Proxy = value.SourceProxy;
				textBox_Compliance.Coordinator.Proxy = value.ComplianceProxy;
			}
		}

		/// <summary>
		/// The same itemizer instance is shared by all six coordinators.
		/// </summary>
		public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer)
		{
			textBox_Unit.Coordinator.Itemizer = itemizer;
			textBox_VName.Coordinator.Itemizer = itemizer;
			textBox_IName.Coordinator.Itemizer = itemizer;
			textBox_Mode.Coordinator.Itemizer = itemizer;
			textBox_Source.Coordinator.Itemizer = itemizer;
			textBox_Compliance.Coordinator.Itemizer = itemizer;
		}

		public void SetMessenger(Agilent.B1500.GuiModels.IMessenger messenger)
		{
			textBox_Unit.Coordinator.Messenger = messenger;
			textBox_VName.Coordinator.Messenger = messenger;
			textBox_IName.Coordinator.Messenger = messenger;
			textBox_Mode.Coordinator.Messenger = messenger;
			textBox_Source.Coordinator.Messenger = messenger;
			textBox_Compliance.Coordinator.Messenger = messenger;
		}

		/// <summary>
		/// Only the two numeric fields take the keypad; the other four are display fields.
		/// </summary>
		public void SetKeypad(Agilent.B1500.GuiModels.NumericKeyPad keypad)
		{
			textBox_Source.Coordinator.SetKeypad(keypad);
			textBox_Compliance.Coordinator.SetKeypad(keypad);
		}

		/// <summary>
		/// Touches only Source and Compliance. The other four fields stay read-only as
		/// InitializeComponent set them.
		/// </summary>
		public void SetReadOnly( bool value )
		{
			textBox_Source.ReadOnly = value;
			textBox_Compliance.ReadOnly = value;
		}		
		
		/// <summary>
		/// Stores the state before the subscriber check, so later focus events use it even when
		/// nobody has subscribed yet. For Operator it always reports VName with the operator state
		/// and returns, whatever field has focus. Otherwise each focused field is reported: string
		/// and descriptor fields get the read-only state, numeric fields get the select state. If
		/// no field has focus, nothing is raised.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;
			if ( editMenuChangeRequest != null )
			{
				if(userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_VName);
					return;
				}

				if (textBox_VName.Focused)
				{
					this.changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_VName);
				}
				if (textBox_IName.Focused)
				{
					this.changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_IName);
				}
				if (textBox_Source.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Source);
				}
				if (textBox_Compliance.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);
				}
				if (textBox_Unit.Focused)
				{
					this.changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
				}
				if (textBox_Mode.Focused)
				{
					this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.textBox_Mode);
				}
			}
		}

		/// <summary>
		/// The null check covers resize events that can arrive before InitializeComponent has
		/// created every field.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			if( textBox_Unit != null && textBox_VName != null && textBox_IName != null && textBox_Mode != null && textBox_Source != null && textBox_Compliance != null)
			{
				// Widths use integer division, and Compliance absorbs the rounding remainder.
				// Example: Width 1250 with Unit.Left 2 gives calWidth 1248. That yields 240, 208,
				// 208, 176 and 208 for the first five fields, leaving Compliance 1250 - 1042 =
				// 208.
				int calWidth = this.Width - textBox_Unit.Left;
				textBox_Unit.Width = calWidth * unitWidthBasis / totalWidthBasis;
				textBox_VName.Left = textBox_Unit.Right;
				textBox_VName.Width	= calWidth * vNameWidthBasis	/ totalWidthBasis;
				textBox_IName.Left = textBox_VName.Right;
				textBox_IName.Width	= calWidth * iNameWidthBasis	/ totalWidthBasis;
				textBox_Mode.Left = textBox_IName.Right;
				textBox_Mode.Width	= calWidth * modeWidthBasis	/ totalWidthBasis;
				textBox_Source.Left = textBox_Mode.Right;
				textBox_Source.Width = calWidth * sourceWidthBasis	/ totalWidthBasis;
				textBox_Compliance.Left = textBox_Source.Right;
				// Compliance takes whatever width remains, so its right edge always meets the
				// control's right edge.
				textBox_Compliance.Width = this.Width - textBox_Compliance.Left;
			}
		}


		/// <summary>
		/// Recurses into every descendant, including the panel, and hooks Enter and Leave on each
		/// one. Controls that are not one of the three field types match no branch in gotFocus or
		/// lostFocus, so their events raise nothing.
		/// </summary>
		private void setFocusCallbacks( Control parent )
		{
			foreach( Control control in parent.Controls )
			{
				if ( control.Controls != null )
				{
					this.setFocusCallbacks( control );
				}

				control.Enter += new EventHandler(gotFocus);
				control.Leave += new EventHandler(lostFocus);
			}
		}
		
		/// <summary>
		/// Finds the sender among the fields by comparing Name, not by reference. In the Operator
		/// state all six fields get the operator menu. Otherwise string and descriptor fields get
		/// the read-only state and numeric fields get the select state.
		/// </summary>
		private void gotFocus(object sender, EventArgs e)
		{
			if(sender is Agilent.B1500.GuiModels.TextBoxStringField)
			{
				Agilent.B1500.GuiModels.TextBoxStringField textBox =(Agilent.B1500.GuiModels.TextBoxStringField)sender;
				if(userAccountState == MenuStateList.UserAccountState.Operator)
				{
					if(this.textBox_VName.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_VName);									
					}
					if(this.textBox_IName.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_IName);									
					}
				}
				else
				{
					if(this.textBox_VName.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.textBox_VName);									
					}
					if(this.textBox_IName.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.textBox_IName);									
					}
				}
			}
			
			if(sender is Agilent.B1500.GuiModels.TextBoxDescriptorField)
			{
				Agilent.B1500.GuiModels.TextBoxDescriptorField textBox =(Agilent.B1500.GuiModels.TextBoxDescriptorField)sender;
				if(userAccountState == MenuStateList.UserAccountState.Operator)
				{
					if(this.textBox_Unit.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Unit);										
					}
					if(this.textBox_Mode.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Mode);										
					}
				}
				else
				{
					if(this.textBox_Unit.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.textBox_Unit);										
					}
					if(this.textBox_Mode.Name.Equals(textBox.Name))
					{			
						this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.textBox_Mode);										
					}
				}
			}

			if(sender is Agilent.B1500.GuiModels.TextBoxNumericField)
			{
				Agilent.B1500.GuiModels.TextBoxNumericField textBox =(Agilent.B1500.GuiModels.TextBoxNumericField)sender;
				if(this.textBox_Source.Name.Equals(textBox.Name))
				{
					if(userAccountState == MenuStateList.UserAccountState.Operator)
					{
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Source);										
					}
					else
					{
						this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.textBox_Source);					
					}
				}
				if(this.textBox_Compliance.Name.Equals(textBox.Name))
				{
					if(userAccountState == MenuStateList.UserAccountState.Operator)
					{
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Compliance);														
					}
					else
					{
						this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.textBox_Compliance);							
					}
				}
			}
		}

		/// <summary>
		/// Resets the departing field to MenuEditInitState, whatever the account state.
		/// </summary>
		private void lostFocus(object sender, EventArgs e)
		{
			if(sender is Agilent.B1500.GuiModels.TextBoxStringField)
			{
				Agilent.B1500.GuiModels.TextBoxStringField textBox =(Agilent.B1500.GuiModels.TextBoxStringField)sender;
				if(this.textBox_VName.Name.Equals(textBox.Name))
				{			
					this.changeMenu(stateList.MenuEditInitState,this.textBox_VName);									
				}
				if(this.textBox_IName.Name.Equals(textBox.Name))
				{			
					this.changeMenu(stateList.MenuEditInitState,this.textBox_IName);									
				}
			}
			
			if(sender is Agilent.B1500.GuiModels.TextBoxDescriptorField)
			{
				Agilent.B1500.GuiModels.TextBoxDescriptorField textBox =(Agilent.B1500.GuiModels.TextBoxDescriptorField)sender;
				if(this.textBox_Unit.Name.Equals(textBox.Name))
				{			
					this.changeMenu(stateList.MenuEditInitState,this.textBox_Unit);									
				}
				if(this.textBox_Mode.Name.Equals(textBox.Name))
				{			
					this.changeMenu(stateList.MenuEditInitState,this.textBox_Mode);													
				}
			}

			if(sender is Agilent.B1500.GuiModels.TextBoxNumericField)
			{
				Agilent.B1500.GuiModels.TextBoxNumericField textBox =(Agilent.B1500.GuiModels.TextBoxNumericField)sender;
				if(this.textBox_Source.Name.Equals(textBox.Name))
				{
					this.changeMenu(stateList.MenuEditInitState,this.textBox_Source);								
				}
				if(this.textBox_Compliance.Name.Equals(textBox.Name))
				{
					this.changeMenu(stateList.MenuEditInitState,this.textBox_Compliance);						
				}
			}
		}

		/// <summary>
		/// Runs when focus enters the editor as a whole and repeats gotFocus's mapping, using
		/// Focused instead of the sender. Unlike SetEditMenu's Operator branch, it reports the
		/// field that actually has focus.
		/// </summary>
		private void BiasParamEditor_Enter(object sender, EventArgs e)
		{
			if(userAccountState == MenuStateList.UserAccountState.Operator)
			{
				if(this.textBox_VName.Focused)
				{	
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_VName);								
				}
				if (this.textBox_IName.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_IName);									
				}
				if (this.textBox_Source.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Source);									
				}
				if (this.textBox_Compliance.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Compliance);				
				}
				if (this.textBox_Unit.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Unit);								
				}
				if (this.textBox_Mode.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Mode);				
				}
			}
			else
			{
				if(this.textBox_VName.Focused)
				{	
					this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.textBox_VName);								
				}
				if (this.textBox_IName.Focused)
				{
					this.changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_IName);									
				}
				if (this.textBox_Source.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Source);									
				}
				if (this.textBox_Compliance.Focused)
				{
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);				
				}
				if (this.textBox_Unit.Focused)
				{
					this.changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);								
				}
				if (this.textBox_Mode.Focused)
				{
					this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.textBox_Mode);				
				}
			}
		}


		/// <summary>
		/// Resets whichever field still reports Focused when focus leaves the editor to the initial
		/// menu state.
		/// </summary>
		private void BiasParamEditor_Leave(object sender, EventArgs e)
		{
			if(this.textBox_VName.Focused)
			{	
				this.changeMenu(stateList.MenuEditInitState,this.textBox_VName);								
			}
			if (this.textBox_IName.Focused)
			{
				this.changeMenu(stateList.MenuEditInitState,this.textBox_IName);									
			}
			if (this.textBox_Source.Focused)
			{
				this.changeMenu(stateList.MenuEditInitState,this.textBox_Source);									
			}
			if (this.textBox_Compliance.Focused)
			{
				this.changeMenu(stateList.MenuEditInitState,this.textBox_Compliance);				
			}
			if (this.textBox_Unit.Focused)
			{
				this.changeMenu(stateList.MenuEditInitState,this.textBox_Unit);								
			}
			if (this.textBox_Mode.Focused)
			{
				this.changeMenu(stateList.MenuEditInitState,this.textBox_Mode);				
			}
		}

		/// <summary>
		/// This is the one place the request is raised. It does nothing when there are no
		/// subscribers, so every caller can invoke it without checking.
		/// </summary>
		private void changeMenu( int[] list, Agilent.B1500.GuiModels.IEditMenu menu )
		{
			if( editMenuChangeRequest != null )
			{
				this.editMenuChangeRequest( list, menu );
			}
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal; base cleanup always follows.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// The four display fields are ReadOnly with TabStop false, so the Tab key stops only on
		/// Source and Compliance. Compliance is 102 wide, so its right edge sits at 624 inside the
		/// 626-wide control.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel = new System.Windows.Forms.Panel();
			this.textBox_Mode = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.textBox_Source = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_IName = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.textBox_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.textBox_Compliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.textBox_Mode);
			this.panel.Controls.Add(this.textBox_Unit);
			this.panel.Controls.Add(this.textBox_Source);
			this.panel.Controls.Add(this.textBox_IName);
			this.panel.Controls.Add(this.textBox_VName);
			this.panel.Controls.Add(this.textBox_Compliance);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(626, 26);
			this.panel.TabIndex = 0;
			// 
			// textBox_Mode
			// 
			this.textBox_Mode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Mode.Location = new System.Drawing.Point(330, 1);
			this.textBox_Mode.Name = "textBox_Mode";
			this.textBox_Mode.ReadOnly = true;
			this.textBox_Mode.Size = new System.Drawing.Size(88, 22);
			this.textBox_Mode.TabIndex = 3;
			this.textBox_Mode.TabStop = false;
			// 
			// textBox_Unit
			// 
			this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Unit.Location = new System.Drawing.Point(2, 1);
			this.textBox_Unit.Name = "textBox_Unit";
			this.textBox_Unit.ReadOnly = true;
			this.textBox_Unit.Size = new System.Drawing.Size(120, 22);
			this.textBox_Unit.TabIndex = 0;
			this.textBox_Unit.TabStop = false;
			// 
			// textBox_Source
			// 
			this.textBox_Source.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Source.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Source.Location = new System.Drawing.Point(418, 1);
			this.textBox_Source.Name = "textBox_Source";
			this.textBox_Source.ReadOnly = false;
			this.textBox_Source.Size = new System.Drawing.Size(104, 22);
			this.textBox_Source.TabIndex = 4;
			this.textBox_Source.ToggledNumericKeyPadButton = false;
			// 
			// textBox_IName
			// 
			this.textBox_IName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_IName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_IName.Location = new System.Drawing.Point(226, 1);
			this.textBox_IName.Name = "textBox_IName";
			this.textBox_IName.ReadOnly = true;
			this.textBox_IName.Size = new System.Drawing.Size(104, 22);
			this.textBox_IName.TabIndex = 2;
			this.textBox_IName.TabStop = false;
			// 
			// textBox_VName
			// 
			this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_VName.Location = new System.Drawing.Point(122, 1);
			this.textBox_VName.Name = "textBox_VName";
			this.textBox_VName.ReadOnly = true;
			this.textBox_VName.Size = new System.Drawing.Size(104, 22);
			this.textBox_VName.TabIndex = 1;
			this.textBox_VName.TabStop = false;
			// 
			// textBox_Compliance
			// 
			this.textBox_Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Compliance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Compliance.Location = new System.Drawing.Point(522, 1);
			this.textBox_Compliance.Name = "textBox_Compliance";
			this.textBox_Compliance.ReadOnly = false;
			this.textBox_Compliance.Size = new System.Drawing.Size(102, 22);
			this.textBox_Compliance.TabIndex = 5;
			this.textBox_Compliance.ToggledNumericKeyPadButton = false;
			// 
			// BiasParamEditor
			// 
			this.Controls.Add(this.panel);
			this.Name = "BiasParamEditor";
			this.Size = new System.Drawing.Size(626, 26);
			this.Enter += new System.EventHandler(this.BiasParamEditor_Enter);
			this.Leave += new System.EventHandler(this.BiasParamEditor_Leave);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Private backing field for the public EditMenuChangeRequest event, which only adds and
		/// removes handlers here.
		/// </summary>
		private event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;

		#region IBiasParamEditorManipulator 메서드
		/// <summary>
		/// Reads and writes the field's Text directly. The VName, IName, Mode, Source and
		/// Compliance properties below work the same way for their own fields.
		/// </summary>
		public string Unit
		{
			get
			{
				return this.textBox_Unit.Text;
			}
			set
			{
				this.textBox_Unit.Text = value;
			}
		}

		public string VName
		{
			get
			{
				return this.textBox_VName.Text;
			}
			set
			{
				this.textBox_VName.Text = value;
			}
		}

		public string IName
		{
			get
			{
				return this.textBox_IName.Text;
			}
			set
			{
				this.textBox_IName.Text = value;
			}
		}

		public string Mode
		{
			get
			{
				return this.textBox_Mode.Text;
			}
			
			set
			{
				this.textBox_Mode.Text = value;
			}
		}

		public string Source
		{
			get
			{
				return this.textBox_Source.Text;
			}
			set
			{
				this.textBox_Source.Text = value;
			}
		}

		public string Compliance
		{
			get
			{
				return this.textBox_Compliance.Text;
			}
			set
			{
				this.textBox_Compliance.Text = value;
			}
		}

		/// <summary>
		/// Builds a new FieldLocations on every read from the six field controls, in left-to-right
		/// order.
		/// </summary>
		public FieldLocations FieldLocations
		{
			get
			{
				return new FieldLocations(this.textBox_Unit,
										  this.textBox_VName, 
										  this.textBox_IName, 
										  this.textBox_Mode, 
										  this.textBox_Source, 
										  this.textBox_Compliance);
					
			}
		}

		/// <summary>
		/// Lets outside code subscribe to the private event that changeMenu raises.
		/// </summary>
		public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{ editMenuChangeRequest += value; }
			remove{ editMenuChangeRequest -= value; }
		}

		#endregion

		#region IBiasParamEditorEvent 메서드

		/// <summary>
		/// Raised through OnUnitValueChanged with this editor as sender.
		/// </summary>
		public event Agilent.B1500.GuiModels.Composition.ParamEditEventHandler Unit_ValueChanged;
        
		#endregion

		/// <summary>
		/// The null check skips raising when the event has no handlers.
		/// </summary>
		protected void OnUnitValueChanged(Agilent.B1500.GuiModels.Composition.ParamEditEventArgs e)
		{
			if(this.Unit_ValueChanged != null)
			{
				this.Unit_ValueChanged(this, e);
			}
		}

		#region IBiasParamEditorManipulator 멤버

		/// <summary>
		/// Explicit interface implementation that forwards to Control.Enabled, so a caller using
		/// the manipulator interface enables or disables the whole editor.
		/// </summary>
		bool IBiasParamEditorManipulator.Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		#endregion
	}
}
