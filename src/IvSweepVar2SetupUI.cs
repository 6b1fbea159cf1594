/*
 * Builds a panel, captioned "VAR2 (Secondary)", of eight text fields (unit, name, start, stop,
 * step, number of steps, compliance, power compliance) and exposes each field's coordinator so
 * other code can bind values to it. It also drives an external edit menu. The constructor hooks
 * Enter and Leave on every nested control. Each focus change raises EditMenuChangeRequest with a
 * MenuStateList state array and the affected field, and the array is picked from the stored user
 * account state and which field it is. SetEditMenu stores that state for later handlers and
 * re-sends a request for the focused field at once. Leaving a field or the panel sends
 * MenuEditInitState.
 */
#region "Using directives"

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest;

#endregion "Using directives"
///////////////////////////////////////////////////
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	#region "IvSweepVar2SetupUI"

	/// <summary>
	/// Titled edit pane for the second sweep variable. Values flow through the field coordinators,
	/// and the class itself only manages layout and edit-menu state.
	/// </summary>
	public class IvSweepVar2SetupUI : TitledParamEditPane, IIvSweepVar2SetupUI
	{
		#region "Constants"

		#endregion "Constants"

		#region "Enumerations"

		#endregion "Enumerations"
		
		#region "Delegates and Events"
		/// <summary>
		/// Backing delegate for EditMenuChangeRequest. It stays null until someone subscribes,
		/// which is why changeMenu and SetEditMenu test it before use.
		/// </summary>
		event EditMenuChangeRequestEventHandler editMenuChangeRequest = null;
		
		#endregion "Delegates and Events"

		#region "Fields" 
		/// <summary>
		/// Supplies the int[] menu-state arrays passed with every change request.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// Read by every focus handler. Until SetEditMenu is first called it holds the enum's
		/// default value.
		/// </summary>
		MenuStateList.UserAccountState userAccountState;
		private System.ComponentModel.Container components = null;
		private TextBoxNumericField var2Start;
		private TextBoxNumericField var2NoOfStep;
		private TextBoxNumericField var2Compliance;
		private TextBoxNumericField var2PwrComp;
		private TextBoxNumericField var2Step;
		private TextBoxNumericField var2Stop;
		private TextBoxStringField var2Name;
		private TextBoxDescriptorField var2Unit;
		#endregion "Fields"
		
		#region "Constructors and Destructors"
		public IvSweepVar2SetupUI()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it walks the Controls collections that
			// InitializeComponent fills; called earlier, it would find no fields to hook.
			this.setFocusCallbacks(this);
		}
		#endregion "Constructors and Destructors"

		#region "Properties"
		public IDescriptorFieldCoordinator UnitCoordinator
		{
			get{return this.var2Unit.Coordinator;}
		}

		public IStringTextFieldCoordinator NameCoordinator
		{
			get{return this.var2Name.Coordinator;}
		}

		public INumericTextFieldCoordinator StartCoordinator
		{
			get{return this.var2Start.Coordinator;}
		}

		public INumericTextFieldCoordinator StopCoordinator
		{
			get{return this.var2Stop.Coordinator;}
		}

		public INumericTextFieldCoordinator StepCoordinator
		{
			get{return this.var2Step.Coordinator;}
		}

		public INumericTextFieldCoordinator NoOfStepCoordinator
		{
			get{return this.var2NoOfStep.Coordinator;}
		}

		public INumericTextFieldCoordinator ComplianceCoordinator
		{
			get{return this.var2Compliance.Coordinator;}
		}

		public INumericTextFieldCoordinator PwrCompCoordinator
		{
			get{return this.var2PwrComp.Coordinator;}
		}

        /// <summary>
        /// Write-only. Disabling the field also keeps it from taking focus, so no menu request is
        /// raised for it.
        /// </summary>
        public bool PwrCompEnabled { set { this.var2PwrComp.Enabled = value; }}
        
		#endregion "Properties"

		#region "Events"
		/// <summary>
		/// Explicit accessors route subscriptions to the private delegate that changeMenu invokes.
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{editMenuChangeRequest += value;}
			remove{editMenuChangeRequest -= value;}
		} 
		#endregion "Events"
		
		#region "Methods"
		/// <summary>
		/// Stores the account state and refreshes the menu only when a subscriber exists and focus
		/// lies inside this pane. For an operator it sends MenuEditReadOnlyBoxState with var2Unit,
		/// whichever field is focused. Otherwise it sends a request for each focused field: Unit
		/// and Name get the read-only state, Stop gets the read-only no-select-all state, and the
		/// rest get the various-box-select state.
		/// </summary>
		public void SetEditMenu( MenuStateList.UserAccountState userState )
		{
			this.userAccountState=userState;
			if( null!=editMenuChangeRequest && this.ContainsFocus )
			{
				if(userAccountState==MenuStateList.UserAccountState.Operator)
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, var2Unit);
				}
				else
				{
					if(var2Unit.Focused)
					{
						changeMenu(stateList.MenuEditReadOnlyBoxState, var2Unit);
					}
					if(var2Name.Focused)
					{
						changeMenu(stateList.MenuEditReadOnlyBoxState, var2Name);
					}
					if(var2Start.Focused)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2Start);
					}
					if(var2Stop.Focused)
					{
						changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var2Stop);
					}
					if(var2Step.Focused)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2Step);
					}
					if(var2NoOfStep.Focused)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2NoOfStep);
					}
					if(var2Compliance.Focused)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2Compliance);
					}
					if(var2PwrComp.Focused)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2PwrComp);
					}
				}
			}
		}

		/// <summary>
		/// Recurses before hooking, so controls at every depth get gotFocus and lostFocus. Calling
		/// it a second time on the same tree would attach the handlers twice and double every
		/// request.
		/// </summary>
		private void setFocusCallbacks( Control parent )
		{
			foreach(Control subcontrol in parent.Controls)
			{
				if(null!=subcontrol.Controls)
				{
					setFocusCallbacks(subcontrol);
				}
				subcontrol.Enter += new EventHandler(gotFocus);
				subcontrol.Leave += new EventHandler(lostFocus);
			}
		}

		/// <summary>
		/// Identifies the sender by runtime type and then by comparing its Name with each field's
		/// designer-set Name. An operator gets the operator select state for any field. Other users
		/// get read-only states for Unit, Name and Stop and the select state elsewhere. For
		/// example, a non-operator tabbing into var2Step sends (MenuEditVariousBoxSelectState,
		/// var2Step).
		/// </summary>
		private void gotFocus(Object sender, EventArgs e)
		{
			if(sender is TextBoxDescriptorField)
			{
				TextBoxDescriptorField tbt=(TextBoxDescriptorField)sender;
				if(var2Unit.Name.Equals(tbt.Name))
				{
					if(userAccountState==MenuStateList.UserAccountState.Operator)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,var2Unit);
					}
					else
					{
						changeMenu(stateList.MenuEditReadOnlyBoxState, var2Unit);
					}
				}
			}

			if(sender is TextBoxStringField)
			{
				TextBoxStringField tbt=(TextBoxStringField)sender;
				if(var2Name.Name.Equals(tbt.Name))
				{
					if(userAccountState==MenuStateList.UserAccountState.Operator)
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,var2Name);
					}
					else
					{
						changeMenu(stateList.MenuEditReadOnlyBoxState, var2Name);
					}
				}	
			}

			if(sender is TextBoxNumericField)
			{
				TextBoxNumericField temp=(TextBoxNumericField)sender;
				if(userAccountState==MenuStateList.UserAccountState.Operator)
				{
					if(var2Start.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Start);
					}
					if(var2Stop.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Stop);
					}
					if(var2Step.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Step);
					}
					if(var2NoOfStep.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2NoOfStep);
					}
					if(var2Compliance.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Compliance);
					}
					if(var2PwrComp.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2PwrComp);
					}
				}
				else
				{
					if(var2Start.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2Start);
					}
					if(var2Stop.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var2Stop);
					}
					if(var2Step.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2Step);
					}
					if(var2NoOfStep.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2NoOfStep);
					}
					if(var2Compliance.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2Compliance);
					}
					if(var2PwrComp.Name.Equals(temp.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectState, var2PwrComp);
					}
				}
				
			}
		}

		/// <summary>
		/// Every recognised field resets the menu to MenuEditInitState on leave, whatever the
		/// account state.
		/// </summary>
		private void lostFocus(Object sender, EventArgs e)
		{
			if(sender is TextBoxDescriptorField)
			{
				TextBoxDescriptorField tbt=(TextBoxDescriptorField)sender;
				if(var2Unit.Name.Equals(tbt.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2Unit);
				}	
			}

			if(sender is TextBoxStringField)
			{
				TextBoxStringField tbt=(TextBoxStringField)sender;
				if(var2Name.Name.Equals(tbt.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2Name);
				}	
			}

			if(sender is TextBoxNumericField)
			{
				TextBoxNumericField temp=(TextBoxNumericField)sender;
				if(var2Start.Name.Equals(temp.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2Start);
				}
				if(var2Stop.Name.Equals(temp.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2Stop);
				}
				if(var2Step.Name.Equals(temp.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2Step);
				}
				if(var2NoOfStep.Name.Equals(temp.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2NoOfStep);
				}
				if(var2Compliance.Name.Equals(temp.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2Compliance);
				}
				if(var2PwrComp.Name.Equals(temp.Name))
				{
					changeMenu(stateList.MenuEditInitState, var2PwrComp);
				}
			}
		}
		/// <summary>
		/// Pane-level Enter handler. It finds the target by the Focused flag instead of the sender.
		/// For non-operators it sends nothing when Unit or Name holds focus, unlike gotFocus and
		/// SetEditMenu.
		/// </summary>
		private void IvSweepVar2SetupUI_Enter(object sender, EventArgs e)
		{
			if(userAccountState==MenuStateList.UserAccountState.Operator)
			{
				if(var2Unit.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Unit);
				}
				if(var2Name.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Name);
				}
				if(var2Start.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Start);
				}
				if(var2Stop.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Stop);
				}
				if(var2Step.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Step);
				}
				if(var2NoOfStep.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2NoOfStep);
				}
				if(var2Compliance.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2Compliance);
				}
				if(var2PwrComp.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, var2PwrComp);
				}
			}
			else
			{
				if(var2Start.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, var2Start);
				}
				if(var2Stop.Focused)
				{
					changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, var2Stop);
				}
				if(var2Step.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, var2Step);
				}
				if(var2NoOfStep.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, var2NoOfStep);
				}
				if(var2Compliance.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, var2Compliance);
				}
				if(var2PwrComp.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, var2PwrComp);
				}
			}

		}

		/// <summary>
		/// Pane-level Leave handler that resets the menu for whichever field still reports focus.
		/// </summary>
		private void IvSweepVar2SetupUI_Leave(object sender, EventArgs e)
		{
			if(var2Unit.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2Unit);
			}
			if(var2Name.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2Name);
			}
			if(var2Start.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2Start);
			}
			if(var2Stop.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2Stop);
			}
			if(var2Step.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2Step);
			}
			if(var2NoOfStep.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2NoOfStep);
			}
			if(var2Compliance.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2Compliance);
			}
			if(var2PwrComp.Focused)
			{
				changeMenu(stateList.MenuEditInitState, var2PwrComp);
			}
		}

		/// <summary>
		/// Single exit point for menu requests. With no subscriber the call does nothing.
		/// </summary>
		private void changeMenu( int[] list, IEditMenu menu )
		{
			if( null!=editMenuChangeRequest )
				editMenuChangeRequest(list, menu );
		}

		/// <summary>
		/// Disposes the designer container when disposing, then lets the base pane release its own
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Creates the fields and stacks them in basepanel at x=15, 120 wide, in this order top to
		/// bottom: Unit, Name, Start, Stop, Step, NoOfStep, Compliance, PwrComp. Each later field
		/// sits 28 pixels below the previous one, except for the jump from Name at 32 to Start at
		/// 116. Unit, Name and Stop are read-only with TabStop off, so tabbing visits only TabIndex
		/// 3 and 5 to 8. Layout is suspended while properties are set and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.var2Step=new TextBoxNumericField();
			this.var2PwrComp=new TextBoxNumericField();
			this.var2Compliance=new TextBoxNumericField();
			this.var2NoOfStep=new TextBoxNumericField();
			this.var2Stop=new TextBoxNumericField();
			this.var2Start = new TextBoxNumericField();
			this.var2Name = new TextBoxStringField();	
			this.var2Unit=new TextBoxDescriptorField();	
		    this.basepanel.SuspendLayout();
            this.SuspendLayout();

            this.label_Caption.BackColor = Color.FromArgb(197,197,197);
		    this.label_Caption.Font = new Font("Tahoma", 10.0f, FontStyle.Bold);
		    this.label_Caption.Size = new System.Drawing.Size(150, 23);
		    this.label_Caption.Text = "VAR2 (Secondary)";

            this.basepanel.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
		    this.basepanel.BackColor = Color.FromArgb(250,250,250);
		    this.basepanel.Controls.Add(this.var2Unit);
		    this.basepanel.Controls.Add(this.var2Name);
            this.basepanel.Controls.Add(this.var2Start);
            this.basepanel.Controls.Add(this.var2PwrComp);
            this.basepanel.Controls.Add(this.var2NoOfStep);
            this.basepanel.Controls.Add(this.var2Step);
            this.basepanel.Controls.Add(this.var2Stop);
            this.basepanel.Controls.Add(this.var2Compliance);
            this.basepanel.Location = new System.Drawing.Point(0, 23);
            this.basepanel.Size = new System.Drawing.Size(150, 288);

            this.var2Step.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
            this.var2Step.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            this.var2Step.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.var2Step.Location = new System.Drawing.Point(15, 172);
            this.var2Step.Name = "var2Step";
            this.var2Step.ReadOnly = false;
            this.var2Step.Size = new System.Drawing.Size(120, 22);
            this.var2Step.TabIndex = 5;
            this.var2Step.ToggledNumericKeyPadButton = false;

            this.var2PwrComp.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
            this.var2PwrComp.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            this.var2PwrComp.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.var2PwrComp.Location = new System.Drawing.Point(15, 256);
            this.var2PwrComp.Name = "var2PwrComp";
            this.var2PwrComp.ReadOnly = false;
            this.var2PwrComp.Size = new System.Drawing.Size(120, 22);
            this.var2PwrComp.TabIndex = 8;
            this.var2PwrComp.ToggledNumericKeyPadButton = false;


            this.var2Compliance.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
            this.var2Compliance.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            this.var2Compliance.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.var2Compliance.Location = new System.Drawing.Point(15, 228);
            this.var2Compliance.Name = "var2Compliance";
            this.var2Compliance.ReadOnly = false;
            this.var2Compliance.Size = new System.Drawing.Size(120, 22);
            this.var2Compliance.TabIndex = 7;
            this.var2Compliance.ToggledNumericKeyPadButton = false;

            this.var2NoOfStep.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
            this.var2NoOfStep.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            this.var2NoOfStep.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.var2NoOfStep.Location = new System.Drawing.Point(15, 200);
            this.var2NoOfStep.Name = "var2NoOfStep";
            this.var2NoOfStep.ReadOnly = false;
            this.var2NoOfStep.Size = new System.Drawing.Size(120, 22);
            this.var2NoOfStep.TabIndex = 6;
            this.var2NoOfStep.ToggledNumericKeyPadButton = false;

            this.var2Stop.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
		    this.var2Stop.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
		    this.var2Stop.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		    this.var2Stop.Location = new System.Drawing.Point(15, 144);
            this.var2Stop.Name = "var2Stop";
            this.var2Stop.ReadOnly = true;
		    this.var2Stop.Size = new System.Drawing.Size(120, 22);
		    this.var2Stop.TabIndex = 4;
            this.var2Stop.TabStop = false;
            this.var2Stop.ToggledNumericKeyPadButton = false;

            this.var2Start.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
            this.var2Start.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            this.var2Start.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.var2Start.Location = new System.Drawing.Point(15, 116);
            this.var2Start.Name = "var2Start";
            this.var2Start.ReadOnly = false;
            this.var2Start.Size = new System.Drawing.Size(120, 22);
            this.var2Start.TabIndex = 3;
            this.var2Start.ToggledNumericKeyPadButton = false;

            this.var2Name.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
            this.var2Name.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            this.var2Name.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.var2Name.Location = new System.Drawing.Point(15, 32);
            this.var2Name.Name = "var2Name";
            this.var2Name.ReadOnly = true;
            this.var2Name.Size = new System.Drawing.Size(120, 22);
            this.var2Name.TabIndex = 2;
            this.var2Name.TabStop = false;

            this.var2Unit.Anchor = (System.Windows.Forms.AnchorStyles) (AnchorStyles.Top |  AnchorStyles.Left  |  AnchorStyles.Right);
            this.var2Unit.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            this.var2Unit.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.var2Unit.Location = new System.Drawing.Point(15, 4);
            this.var2Unit.Name = "var2Unit";
            this.var2Unit.ReadOnly = true;
            this.var2Unit.Size = new System.Drawing.Size(120, 22);
            this.var2Unit.TabIndex = 1;
            this.var2Unit.TabStop = false;

		    this.Font = new System.Drawing.Font("MS UI Gothic", 11.25f);
            this.Name = "IvSweepVar2SetupUI";
            this.Size = new System.Drawing.Size(150, 310);
            this.Enter += new System.EventHandler(this.IvSweepVar2SetupUI_Enter);
            this.Leave += new System.EventHandler(this.IvSweepVar2SetupUI_Leave);
            this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Component Designer generated code
		#endregion "Methods"

		#region "IIvSweepVar2SetupUI Interface Methods"

		/// <summary>
		/// Explicit interface members that forward straight to the control's own Enabled and
		/// Visible.
		/// </summary>
		bool IIvSweepVar2SetupUI.Enabled
		{
			get {return base.Enabled;}
			set {base.Enabled = value;}
		}
		
		bool IIvSweepVar2SetupUI.Visible
		{
			get {return base.Visible;}
			set {base.Visible = value;}
		}

		#endregion "IIvSweepVar2SetupUI Interface Methods"
	}

	#endregion "IvSweepVar2SetupUI"
}
