/*
 * A WinForms pane for editing VAR1' sweep settings: two read-only fields (unit, name) and four
 * numeric fields (offset, ratio, compliance, power compliance). Outside code reaches each field's
 * value through the Coordinator properties, so the pane itself only decides which edit-menu state
 * applies. Focus changes on the fields and on the pane flow into changeMenu, which raises
 * EditMenuChangeRequest with a state array from stateList and the field involved. Which array is
 * sent depends on userAccountState, which SetEditMenu stores; until then it holds the enum's zero
 * value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Builds on TitledParamEditPane, whose label_Caption and basepanel InitializeComponent
	/// configures and fills with the six fields and their labels.
	/// </summary>
	public class IvSweepVar1DashSetupUI : Agilent.B1500.GuiModels.Composition.TitledParamEditPane, IIvSweepVar1DashSetupUI
	{
		private System.Windows.Forms.Label var1DashUnitLabel;
		private System.Windows.Forms.Label var1DashPwrCompLabel;
		private System.Windows.Forms.Label var1DashComplianceLabel;
		private System.Windows.Forms.Label var1DashRatioLabel;
		private System.Windows.Forms.Label var1DashOffsetLabel;
		private Agilent.B1500.GuiModels.TextBoxNumericField var1DashOffset;
		private Agilent.B1500.GuiModels.TextBoxNumericField var1DashRatio;
		private Agilent.B1500.GuiModels.TextBoxNumericField var1DashCompliance;
		private Agilent.B1500.GuiModels.TextBoxNumericField var1DashPwrComp;
		private Agilent.B1500.GuiModels.TextBoxStringField var1DashName;
		private System.Windows.Forms.Label var1DashNameLabel;
		private Agilent.B1500.GuiModels.TextBoxDescriptorField var1DashUnit;
		/// <summary>
		/// Supplies the int[] menu-state arrays that are passed to listeners; each pane owns its
		/// own instance.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// Private backing store for the public EditMenuChangeRequest. Because that accessor is
		/// declared with new, handlers added through a base-class reference go to the base event,
		/// not this one.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		/// <summary>
		/// Only ever compared with Operator, so every other value, including the default before
		/// SetEditMenu runs, takes the non-operator branches.
		/// </summary>
		private MenuStateList.UserAccountState userAccountState;
		/// <summary>
		/// Never assigned here, so Dispose finds it null unless something else sets it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public IvSweepVar1DashSetupUI()
		{
			#region Constructor
	
			InitializeComponent();
			// Must run after InitializeComponent, because before it no child controls exist to
			// hook.
			this.setFocusCallbacks(this);

			#endregion Constructor

		}


		#region Method

		/// <summary>
		/// Walks the control tree depth-first and hooks Enter and Leave on every descendant,
		/// including labels and basepanel. Controls added after construction are not hooked.
		/// </summary>
		private void setFocusCallbacks(Control parent) {
			foreach(Control c in parent.Controls){
				if(c.Controls != null){
					this.setFocusCallbacks(c);
				}
				c.Enter += new System.EventHandler(this.gotFocus);
				c.Leave += new System.EventHandler(this.lostFocus);
			}
		}

		/// <summary>
		/// Finds the sender by comparing Name strings rather than references. Labels and basepanel
		/// fail every type test and are ignored. For unit and name, an operator gets the operator
		/// select state; anyone else gets the read-only state. Example: a non-operator focusing
		/// ratio raises (MenuEditVariousBoxSelectState, var1DashRatio).
		/// </summary>
		private void gotFocus(object sender, System.EventArgs e) {
			if(sender is TextBoxDescriptorField) {
				TextBoxDescriptorField tempTextBoxDescriptorField = (TextBoxDescriptorField)sender;
				if(this.var1DashUnit.Name.Equals(tempTextBoxDescriptorField.Name)) {
					if (userAccountState == MenuStateList.UserAccountState.Operator ) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashUnit);
					} else {
						this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.var1DashUnit);
					}
				}
			}
			if(sender is TextBoxStringField) {
				TextBoxStringField tempTextBoxStringField = (TextBoxStringField)sender;
				if(this.var1DashName.Name.Equals(tempTextBoxStringField.Name)) {
					if (userAccountState == MenuStateList.UserAccountState.Operator ) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashName);
					} else {
						this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.var1DashName);
					}
				}
			}
			// The four Name values set in InitializeComponent are distinct, so at most one of
			// these tests matches.
			if(sender is TextBoxNumericField) {
				TextBoxNumericField tempTextBoxNumericField = (TextBoxNumericField)sender;
				if (userAccountState == MenuStateList.UserAccountState.Operator ) {
					if(this.var1DashOffset.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashOffset);
					}
					if(this.var1DashRatio.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashRatio);
					}
					if(this.var1DashCompliance.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashCompliance);
					}
					if(this.var1DashPwrComp.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashPwrComp);
					}
				} else {
					if(this.var1DashOffset.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashOffset);
					}
					if(this.var1DashRatio.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashRatio);
					}
					if(this.var1DashCompliance.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashCompliance);
					}
					if(this.var1DashPwrComp.Name == tempTextBoxNumericField.Name) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashPwrComp);
					}
				}
			}
		}

		/// <summary>
		/// Restores MenuEditInitState for whichever of the six fields lost focus, whatever the
		/// account state.
		/// </summary>
		private void lostFocus(object sender, System.EventArgs e) {
			if(sender is TextBoxDescriptorField) {
				TextBoxDescriptorField tempTextBoxDescriptorField = (TextBoxDescriptorField)sender;
				if(this.var1DashUnit.Name.Equals(tempTextBoxDescriptorField.Name)) {
					this.changeMenu(stateList.MenuEditInitState,this.var1DashUnit);
				}
			}
			if(sender is TextBoxStringField) {
				TextBoxStringField tempTextBoxStringField = (TextBoxStringField)sender;
				if(this.var1DashName.Name.Equals(tempTextBoxStringField.Name)) {
					this.changeMenu(stateList.MenuEditInitState,this.var1DashName);
				}
			}
			if(sender is TextBoxNumericField) {
				TextBoxNumericField tempTextBoxNumericField = (TextBoxNumericField)sender;
				if(this.var1DashOffset.Name == tempTextBoxNumericField.Name) {
					this.changeMenu(stateList.MenuEditInitState,this.var1DashOffset);
				}
				if(this.var1DashRatio.Name == tempTextBoxNumericField.Name) {
					this.changeMenu(stateList.MenuEditInitState,this.var1DashRatio);
				}
				if(this.var1DashCompliance.Name == tempTextBoxNumericField.Name) {
					this.changeMenu(stateList.MenuEditInitState,this.var1DashCompliance);
				}
				if(this.var1DashPwrComp.Name == tempTextBoxNumericField.Name) {
					this.changeMenu(stateList.MenuEditInitState,this.var1DashPwrComp);
				}
			}
		}

		/// <summary>
		/// Makes the same state choice as gotFocus, but finds the field by Focused instead of by
		/// sender. It raises a request only if one of the six fields holds focus when the pane's
		/// Enter event runs.
		/// </summary>
		private void IvSweepVar1DashSetupUI_Enter(object sender, System.EventArgs e) {
			if (userAccountState == MenuStateList.UserAccountState.Operator ) {
				if ( this.var1DashUnit.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashUnit);
				}
				if ( this.var1DashName.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashName);
				}
				if ( this.var1DashOffset.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashOffset);
				}
				if ( this.var1DashRatio.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashRatio);
				}
				if ( this.var1DashCompliance.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashCompliance);
				}
				if ( this.var1DashPwrComp.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashPwrComp);
				}
			} else {
				if ( this.var1DashUnit.Focused ) {
					this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.var1DashUnit);
				}
				if ( this.var1DashName.Focused ) {
					this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.var1DashName);
				}
				if ( this.var1DashOffset.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashOffset);
				}
				if ( this.var1DashRatio.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashRatio);
				}
				if ( this.var1DashCompliance.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashCompliance);
				}
				if ( this.var1DashPwrComp.Focused ) {
					this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashPwrComp);
				}
			}
		}

		/// <summary>
		/// Resets the menu to MenuEditInitState for whichever field is focused when the pane's
		/// Leave event runs.
		/// </summary>
		private void IvSweepVar1DashSetupUI_Leave(object sender, System.EventArgs e) {
			if ( this.var1DashUnit.Focused ) {
				this.changeMenu(stateList.MenuEditInitState,this.var1DashUnit);
			}
			if ( this.var1DashName.Focused ) {
				this.changeMenu(stateList.MenuEditInitState,this.var1DashName);
			}
			if ( this.var1DashOffset.Focused ) {
				this.changeMenu(stateList.MenuEditInitState,this.var1DashOffset);
			}
			if ( this.var1DashRatio.Focused ) {
				this.changeMenu(stateList.MenuEditInitState,this.var1DashRatio);
			}
			if ( this.var1DashCompliance.Focused ) {
				this.changeMenu(stateList.MenuEditInitState,this.var1DashCompliance);
			}
			if ( this.var1DashPwrComp.Focused ) {
				this.changeMenu(stateList.MenuEditInitState,this.var1DashPwrComp);
			}
		}

		/// <summary>
		/// With no subscriber the request is dropped silently. The menu argument is the field
		/// itself, passed as IEditMenu.
		/// </summary>
		private void changeMenu(int[] list,IEditMenu menu){
			if (this.editMenuChangeRequest != null) {
				this.editMenuChangeRequest( list, menu );
			}
		}
		#endregion

	
		/// <summary>
		/// Releases components only on an explicit dispose (disposing true), then always lets the
		/// base class dispose.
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
		public new event EditMenuChangeRequestEventHandler EditMenuChangeRequest{
			add{this.editMenuChangeRequest += value;}
			remove{this.editMenuChangeRequest -= value;}
		}

		/// <summary>
		/// Stores the state first, so later focus events use it. It re-raises a request only if
		/// there is a listener and focus is inside the pane. In the operator branch the request
		/// always names var1DashUnit, whichever child is focused.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState){
			this.userAccountState = userState;
			if (this.editMenuChangeRequest != null) {
				if ( this.ContainsFocus ) {
					if (userAccountState == MenuStateList.UserAccountState.Operator ) {
						this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.var1DashUnit);
					} else {
						if ( this.var1DashUnit.Focused ) {
							this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.var1DashUnit);
						}
						if ( this.var1DashName.Focused ) {
							this.changeMenu(stateList.MenuEditReadOnlyBoxState,this.var1DashName);
						}
						if ( this.var1DashOffset.Focused ) {
							this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashOffset);
						}
						if ( this.var1DashRatio.Focused ) {
							this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashRatio);
						}
						if ( this.var1DashCompliance.Focused ) {
							this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashCompliance);
						}
						if ( this.var1DashPwrComp.Focused ) {
							this.changeMenu(stateList.MenuEditVariousBoxSelectState,this.var1DashPwrComp);
						}
					}
				}
			}
		}

		#region Designer generated code

		/// <summary>
		/// Lays the fields in a column at x=104, 28 px apart (y = 4, 32, 60, 88, 116, 144), with
		/// right-aligned labels at x=0 and width 101. Unit and name are ReadOnly with TabStop
		/// false, so Tab moves only through the numeric fields (TabIndex 3 to 6). This method also
		/// hooks the pane's own Enter and Leave events.
		/// </summary>
		private void InitializeComponent()
		{  
			this.var1DashPwrComp = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.var1DashCompliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.var1DashRatio = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.var1DashOffset = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.var1DashName = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.var1DashNameLabel = new System.Windows.Forms.Label();
			this.var1DashUnitLabel = new System.Windows.Forms.Label();
			this.var1DashPwrCompLabel = new System.Windows.Forms.Label();
			this.var1DashComplianceLabel = new System.Windows.Forms.Label();
			this.var1DashRatioLabel = new System.Windows.Forms.Label();
			this.var1DashOffsetLabel = new System.Windows.Forms.Label();
			this.var1DashUnit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(240, 23);
			this.label_Caption.Text = "VAR1\'";
			// 
			// basepanel
			// 
			this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.var1DashUnit,
																					this.var1DashOffsetLabel,
																					this.var1DashNameLabel,
																					this.var1DashCompliance,
																					this.var1DashRatio,
																					this.var1DashOffset,
																					this.var1DashName,
																					this.var1DashPwrComp,
																					this.var1DashUnitLabel,
																					this.var1DashPwrCompLabel,
																					this.var1DashComplianceLabel,
																					this.var1DashRatioLabel});
			this.basepanel.Location = new System.Drawing.Point(0, 23);
			this.basepanel.Size = new System.Drawing.Size(240, 188);
			// 
			// var1DashPwrComp
			// 
			this.var1DashPwrComp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.var1DashPwrComp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1DashPwrComp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1DashPwrComp.Location = new System.Drawing.Point(104, 144);
			this.var1DashPwrComp.Name = "var1DashPwrComp";
			this.var1DashPwrComp.ReadOnly = false;
			this.var1DashPwrComp.Size = new System.Drawing.Size(120, 22);
			this.var1DashPwrComp.TabIndex = 6;
			this.var1DashPwrComp.ToggledNumericKeyPadButton = false;
			// 
			// var1DashCompliance
			// 
			this.var1DashCompliance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.var1DashCompliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1DashCompliance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1DashCompliance.Location = new System.Drawing.Point(104, 116);
			this.var1DashCompliance.Name = "var1DashCompliance";
			this.var1DashCompliance.ReadOnly = false;
			this.var1DashCompliance.Size = new System.Drawing.Size(120, 22);
			this.var1DashCompliance.TabIndex = 5;
			this.var1DashCompliance.ToggledNumericKeyPadButton = false;
			// 
			// var1DashRatio
			// 
			this.var1DashRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.var1DashRatio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1DashRatio.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1DashRatio.Location = new System.Drawing.Point(104, 88);
			this.var1DashRatio.Name = "var1DashRatio";
			this.var1DashRatio.ReadOnly = false;
			this.var1DashRatio.Size = new System.Drawing.Size(120, 22);
			this.var1DashRatio.TabIndex = 4;
			this.var1DashRatio.ToggledNumericKeyPadButton = false;
			// 
			// var1DashOffset
			// 
			this.var1DashOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.var1DashOffset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1DashOffset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1DashOffset.Location = new System.Drawing.Point(104, 60);
			this.var1DashOffset.Name = "var1DashOffset";
			this.var1DashOffset.ReadOnly = false;
			this.var1DashOffset.Size = new System.Drawing.Size(120, 22);
			this.var1DashOffset.TabIndex = 3;
			this.var1DashOffset.ToggledNumericKeyPadButton = false;
			// 
			// var1DashName
			// 
			this.var1DashName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.var1DashName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1DashName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1DashName.Location = new System.Drawing.Point(104, 32);
			this.var1DashName.Name = "var1DashName";
			this.var1DashName.ReadOnly = true;
			this.var1DashName.Size = new System.Drawing.Size(120, 22);
			this.var1DashName.TabIndex = 2;
			this.var1DashName.TabStop = false;
			// 
			// var1DashNameLabel
			// 
			this.var1DashNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1DashNameLabel.Location = new System.Drawing.Point(0, 32);
			this.var1DashNameLabel.Name = "var1DashNameLabel";
			this.var1DashNameLabel.Size = new System.Drawing.Size(101, 23);
			this.var1DashNameLabel.TabIndex = 1;
			this.var1DashNameLabel.Text = "Name :";
			this.var1DashNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1DashUnitLabel
			// 
			this.var1DashUnitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1DashUnitLabel.Location = new System.Drawing.Point(0, 4);
			this.var1DashUnitLabel.Name = "var1DashUnitLabel";
			this.var1DashUnitLabel.Size = new System.Drawing.Size(101, 23);
			this.var1DashUnitLabel.TabIndex = 0;
			this.var1DashUnitLabel.Text = "Unit :";
			this.var1DashUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1DashPwrCompLabel
			// 
			this.var1DashPwrCompLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1DashPwrCompLabel.Location = new System.Drawing.Point(0, 144);
			this.var1DashPwrCompLabel.Name = "var1DashPwrCompLabel";
			this.var1DashPwrCompLabel.Size = new System.Drawing.Size(101, 23);
			this.var1DashPwrCompLabel.TabIndex = 5;
			this.var1DashPwrCompLabel.Text = "Pwr Comp :";
			this.var1DashPwrCompLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1DashComplianceLabel
			// 
			this.var1DashComplianceLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1DashComplianceLabel.Location = new System.Drawing.Point(0, 116);
			this.var1DashComplianceLabel.Name = "var1DashComplianceLabel";
			this.var1DashComplianceLabel.Size = new System.Drawing.Size(101, 23);
			this.var1DashComplianceLabel.TabIndex = 4;
			this.var1DashComplianceLabel.Text = "Compliance :";
			this.var1DashComplianceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1DashRatioLabel
			// 
			this.var1DashRatioLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1DashRatioLabel.Location = new System.Drawing.Point(0, 88);
			this.var1DashRatioLabel.Name = "var1DashRatioLabel";
			this.var1DashRatioLabel.Size = new System.Drawing.Size(101, 23);
			this.var1DashRatioLabel.TabIndex = 3;
			this.var1DashRatioLabel.Text = "Ratio :";
			this.var1DashRatioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1DashOffsetLabel
			// 
			this.var1DashOffsetLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.var1DashOffsetLabel.Location = new System.Drawing.Point(0, 60);
			this.var1DashOffsetLabel.Name = "var1DashOffsetLabel";
			this.var1DashOffsetLabel.Size = new System.Drawing.Size(101, 23);
			this.var1DashOffsetLabel.TabIndex = 2;
			this.var1DashOffsetLabel.Text = "Offset :";
			this.var1DashOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// var1DashUnit
			// 
			this.var1DashUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.var1DashUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.var1DashUnit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.var1DashUnit.Location = new System.Drawing.Point(104, 4);
			this.var1DashUnit.Name = "var1DashUnit";
			this.var1DashUnit.ReadOnly = true;
			this.var1DashUnit.Size = new System.Drawing.Size(120, 22);
			this.var1DashUnit.TabIndex = 1;
			this.var1DashUnit.TabStop = false;
			// 
			// IvSweepVar1DashSetupUI
			// 
			this.Name = "IvSweepVar1DashSetupUI";
			this.Size = new System.Drawing.Size(240, 210);
			this.Enter += new System.EventHandler(this.IvSweepVar1DashSetupUI_Enter);
			this.Leave += new System.EventHandler(this.IvSweepVar1DashSetupUI_Leave);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region override methods on UI elements

		/// <summary>
		/// Explicit interface members that forward to Control.Enabled and Control.Visible, so
		/// callers holding only the interface can enable or hide the pane.
		/// </summary>
		bool IIvSweepVar1DashSetupUI.Enabled {
			get { return base.Enabled; }
			set { base.Enabled = value;}            
		}	

		bool IIvSweepVar1DashSetupUI.Visible {
			get { return base.Visible; }
			set { base.Visible = value;}            
		}	


		#endregion
		#region IIvSweepVar1DashSetupUI Members

		/// <summary>
		/// Each coordinator property returns the inner field's Coordinator, the route by which
		/// outside code binds and reads that field's value.
		/// </summary>
		public IDescriptorFieldCoordinator UnitCoordinator {
			get { return this.var1DashUnit.Coordinator; }
		}

		public IStringTextFieldCoordinator NameCoordinator {
			get { return this.var1DashName.Coordinator; }
		}

		public INumericTextFieldCoordinator OffsetCoordinator {
			get { return this.var1DashOffset.Coordinator; }
		}
		public INumericTextFieldCoordinator RatioCoordinator {
			get { return this.var1DashRatio.Coordinator; }
		}
		public INumericTextFieldCoordinator ComplianceCoordinator {
			get { return this.var1DashCompliance.Coordinator; }
		}
		public INumericTextFieldCoordinator PwrCompCoordinator {
			get { return this.var1DashPwrComp.Coordinator; }
		}
		#endregion
	}
}
