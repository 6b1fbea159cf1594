using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvTSamplingStopConditionSetupUI : Agilent.B1500.GuiModels.Composition.TitledParamEditPane , IIvtSamplingStopConditionSetupUI
	{
		private System.Windows.Forms.Label eventLabel;
		private System.Windows.Forms.Label eventNoLabel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Label enableDelayLabel;
		private System.Windows.Forms.Label enableDisableLabel;
		private System.Windows.Forms.Label thresholdLabel;
		private Agilent.B1500.GuiModels.TextBoxNumericField enableDelayField;
		private Agilent.B1500.GuiModels.TextBoxNumericField thresholdField;
		private Agilent.B1500.GuiModels.TextBoxNumericField eventNoField;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField enableDisableField;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField nameField;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField eventField;

		public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				editMenuChangeRequest += value;
			}
			remove
			{
				editMenuChangeRequest -= value;
			}
		}
		private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;

		private event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest
		{
			add
			{
          EditMenuChangeRequestEventHandler current = this.editMenuChangeRequestHandler;
          EditMenuChangeRequestEventHandler original;
          do{
              original = current;
              EditMenuChangeRequestEventHandler combined = (EditMenuChangeRequestEventHandler)System.Delegate.Combine(original, value);
              current = System.Threading.Interlocked.CompareExchange(ref this.editMenuChangeRequestHandler, combined, original);
          }
          while(current != original);
			}
			remove
			{
          EditMenuChangeRequestEventHandler current = this.editMenuChangeRequestHandler;
          EditMenuChangeRequestEventHandler original;
          do{
              original = current;
              EditMenuChangeRequestEventHandler remaining = (EditMenuChangeRequestEventHandler)System.Delegate.Remove(original, value);
              current = System.Threading.Interlocked.CompareExchange(ref this.editMenuChangeRequestHandler, remaining, original);
          }
          while(current != original);
			}
		}



		private MenuStateList stateList=new MenuStateList();
		private MenuStateList.UserAccountState userAccountState;
		private bool parameterEditable;

		public bool ParameterEditable
		{
			get {return this.GetParameterEditable();}
			set {this.SetParameterEditable( value );}
		}

		public Agilent.B1500.GuiModels.IDescriptorFieldCoordinator EnableDisableCoordinator
		{
			get {return this.enableDisableField.Coordinator;}
		}
		public Agilent.B1500.GuiModels.INumericTextFieldCoordinator EnableDalayCoordinator
		{
			get {return this.enableDelayField.Coordinator;}
		}
		public Agilent.B1500.GuiModels.IDescriptorFieldCoordinator NameCoordinator
		{
			get {return this.nameField.Coordinator;}
		}
		public Agilent.B1500.GuiModels.INumericTextFieldCoordinator ThresholdCoordinator
		{
			get {return this.thresholdField.Coordinator;}
		}
		public Agilent.B1500.GuiModels.IDescriptorFieldCoordinator EventCoordinator
		{
			get {return this.eventField.Coordinator;}
		}
		public Agilent.B1500.GuiModels.INumericTextFieldCoordinator EventNoCoordinator
		{
			get {return this.eventNoField.Coordinator;}
		}

		#region Menu
		public IvTSamplingStopConditionSetupUI()
		{
			InitializeComponent();
			setFocusCallbacks( this );
			this.parameterEditable=false;
		}
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState=userState;

			if(this.editMenuChangeRequestHandler!=null)
			{
				if (userAccountState==MenuStateList.UserAccountState.Operator)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.enableDisableField);
				}
				else
				{
					if(this.enableDisableField.Focused)
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.enableDisableField);
					}
					if(this.enableDelayField.Focused)
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.enableDelayField);
					}
					if(this.nameField.Focused)
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.nameField);
					}
					if(this.thresholdField.Focused)
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.thresholdField);
					}
					if(this.eventField.Focused)
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.eventField);
					}
					if(this.eventNoField.Focused)
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.eventNoField);
					}
				}//else
 			}//if
		}

		private bool GetParameterEditable()
		{
			return parameterEditable;
		}

		private void SetParameterEditable(bool value )
		{

			this.parameterEditable=value;

			this.enableDelayField.Enabled = this.parameterEditable;
			this.nameField.Enabled = this.parameterEditable;
			this.thresholdField.Enabled = this.parameterEditable;
			this.eventField.Enabled = this.parameterEditable;
			this.eventNoField.Enabled = this.parameterEditable;

		}

		private void setFocusCallbacks(System.Windows.Forms.Control parent)
		{
			foreach(System.Windows.Forms.Control child in parent.Controls)
			{
				if(child.Controls!=null)
				{
					setFocusCallbacks(child);
				}

				child.Enter+=new System.EventHandler(this.gotFocus);
				child.Leave+=new System.EventHandler(this.lostFocus);
			}

		}

		private void gotFocus(object sender, System.EventArgs e)
		{
			if (sender is Agilent.B1500.GuiModels.ComboBoxDescriptorField)
			{
				Agilent.B1500.GuiModels.ComboBoxDescriptorField senderbox=(Agilent.B1500.GuiModels.ComboBoxDescriptorField)sender;

				if (userAccountState==MenuStateList.UserAccountState.Operator)
				{
					if ( (this.enableDisableField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.enableDisableField);
					}
					if ( (this.nameField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.nameField);
					}
					if ( (this.eventField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.eventField);
					}
				}
				else
				{
					if ( (this.enableDisableField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.enableDisableField);
					}
					if ( (this.nameField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.nameField);
					}
					if ( (this.eventField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.eventField);
					}
				}//else
			}//if

			if (sender is Agilent.B1500.GuiModels.TextBoxNumericField)
			{
				Agilent.B1500.GuiModels.TextBoxNumericField senderbox=(Agilent.B1500.GuiModels.TextBoxNumericField)sender;

				if (userAccountState==MenuStateList.UserAccountState.Operator)
				{
					if ((this.enableDelayField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.enableDelayField);
					}
					if ((this.thresholdField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.thresholdField);
					}
					if ((this.eventNoField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.eventNoField);
					}
				}
				else
				{
					if ((this.enableDelayField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.enableDelayField);
					}
					if ((this.thresholdField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.thresholdField);
					}
					if ((this.eventNoField.Name).Equals(senderbox.Name))
					{
						changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.eventNoField);
					}
				}//else
			}//if
		}

		private void lostFocus(object sender, System.EventArgs e)
		{
			if (sender is Agilent.B1500.GuiModels.ComboBoxDescriptorField)
			{
				Agilent.B1500.GuiModels.ComboBoxDescriptorField senderbox=(Agilent.B1500.GuiModels.ComboBoxDescriptorField)sender;

				if ((this.enableDisableField.Name).Equals(senderbox.Name))
				{
					changeMenu(this.stateList.MenuEditInitState,this.enableDisableField);
				}
				if ( (this.nameField.Name).Equals(senderbox.Name))
				{
					changeMenu(this.stateList.MenuEditInitState,this.nameField);
				}
				if ( (this.eventField.Name).Equals(senderbox.Name))
				{
					changeMenu(this.stateList.MenuEditInitState,this.eventField);
				}
			}

			if (sender is Agilent.B1500.GuiModels.TextBoxNumericField)
			{
				Agilent.B1500.GuiModels.TextBoxNumericField senderbox=(Agilent.B1500.GuiModels.TextBoxNumericField)sender;

				if ((this.enableDelayField.Name).Equals(senderbox.Name))
				{
					changeMenu(this.stateList.MenuEditInitState,this.enableDelayField);
				}
				if ((this.thresholdField.Name).Equals(senderbox.Name))
				{
					changeMenu(this.stateList.MenuEditInitState,this.thresholdField);
				}
				if ((this.eventNoField.Name).Equals(senderbox.Name))
				{
					changeMenu(this.stateList.MenuEditInitState,this.eventNoField);
				}
			}
		}

		private void IvTSamplingStopConditionSetupUI_Enter(object sender, System.EventArgs e)
		{
			if (userAccountState==MenuStateList.UserAccountState.Operator)
			{
				if(this.enableDisableField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.enableDisableField);
				}
				if(this.enableDelayField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.enableDelayField);
				}
				if(this.nameField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.nameField);
				}
				if(this.thresholdField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.thresholdField);
				}
				if(this.eventField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.eventField);
				}
				if(this.eventNoField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,this.eventNoField);
				}
			}
			else
			{
				if(this.enableDisableField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.enableDisableField);
				}
				if(this.enableDelayField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.enableDelayField);
				}
				if(this.nameField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.nameField);
				}
				if(this.thresholdField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.thresholdField);
				}
				if(this.eventField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.eventField);
				}
				if(this.eventNoField.Focused)
				{
					changeMenu(this.stateList.MenuEditVariousBoxSelectState,this.eventNoField);
				}
			}
		}

		private void IvTSamplingStopConditionSetupUI_Leave(object sender, System.EventArgs e)
		{
			if(this.enableDisableField.Focused)
			{
				changeMenu(this.stateList.MenuEditInitState,this.enableDisableField);
			}
			if(this.enableDelayField.Focused)
			{
				changeMenu(this.stateList.MenuEditInitState,this.enableDelayField);
			}
			if(this.nameField.Focused)
			{
				changeMenu(this.stateList.MenuEditInitState,this.nameField);
			}
			if(this.thresholdField.Focused)
			{
				changeMenu(this.stateList.MenuEditInitState,this.thresholdField);
			}
			if(this.eventField.Focused)
			{
				changeMenu(this.stateList.MenuEditInitState,this.eventField);
			}
			if(this.eventNoField.Focused)
			{
				changeMenu(this.stateList.MenuEditInitState,this.eventNoField);
			}
		}
		private void changeMenu(int[] list,Agilent.B1500.GuiModels.IEditMenu menu)
		{
			if (this.editMenuChangeRequestHandler !=null)
			{
				this.editMenuChangeRequestHandler(list, menu);
			}
		}
		#endregion

		#region "Generated Source"
		#region IIvtSamplingStopConditionSetupUI メンバ
		bool IIvtSamplingStopConditionSetupUI.Enabled
		{
			get
			{
				return this.Enabled;
			}
			set
			{
				this.Enabled = value;
			}
		}

		bool IIvtSamplingStopConditionSetupUI.Visible
		{
			set
			{
				this.Visible = value;
			}
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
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

		private System.ComponentModel.IContainer components;
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
this.eventLabel = new System.Windows.Forms.Label();
this.eventNoLabel = new System.Windows.Forms.Label();
this.nameLabel = new System.Windows.Forms.Label();
this.enableDelayLabel = new System.Windows.Forms.Label();
this.enableDisableLabel = new System.Windows.Forms.Label();
this.thresholdLabel = new System.Windows.Forms.Label();
this.enableDelayField = new Agilent.B1500.GuiModels.TextBoxNumericField();
this.thresholdField = new Agilent.B1500.GuiModels.TextBoxNumericField();
this.eventNoField = new Agilent.B1500.GuiModels.TextBoxNumericField();
this.enableDisableField = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
this.nameField = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
this.eventField = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
this.basepanel.SuspendLayout();
this.SuspendLayout();

//label_Caption
this.label_Caption.BackColor = Color.FromArgb( ((Byte)183), ((Byte)181), ((Byte)177));
this.label_Caption.Font = new Font("Tahoma", 10F, FontStyle.Bold );
this.label_Caption.Size = new System.Drawing.Size(310, 22);
this.label_Caption.Text = "Stop Condition";

//basepanel
this.basepanel.BackColor = Color.FromArgb( ((Byte)240), ((Byte)239), ((Byte)236));
this.basepanel.Controls.Add(this.eventField);
this.basepanel.Controls.Add(this.nameField);
this.basepanel.Controls.Add(this.enableDisableField);
this.basepanel.Controls.Add(this.eventNoField);
this.basepanel.Controls.Add(this.thresholdField);
this.basepanel.Controls.Add(this.enableDelayField);
this.basepanel.Controls.Add(this.eventLabel);
this.basepanel.Controls.Add(this.eventNoLabel);
this.basepanel.Controls.Add(this.nameLabel);
this.basepanel.Controls.Add(this.enableDelayLabel);
this.basepanel.Controls.Add(this.enableDisableLabel);
this.basepanel.Controls.Add(this.thresholdLabel);
this.basepanel.Size = new System.Drawing.Size(310, 232);

//eventLabel
this.eventLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold );
this.eventLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
this.eventLabel.Location = new System.Drawing.Point(26, 116);
this.eventLabel.Name = "eventLabel";
this.eventLabel.Size = new System.Drawing.Size(118, 22);
this.eventLabel.TabIndex = 74;
this.eventLabel.Text = "Event :";
this.eventLabel.TextAlign = ContentAlignment.MiddleRight;

//eventNoLabel
this.eventNoLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold );
this.eventNoLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
this.eventNoLabel.Location = new System.Drawing.Point(18, 144);
this.eventNoLabel.Name = "eventNoLabel";
this.eventNoLabel.Size = new System.Drawing.Size(126, 22);
this.eventNoLabel.TabIndex = 73;
this.eventNoLabel.Text = "No. of Events :";
this.eventNoLabel.TextAlign = ContentAlignment.MiddleRight;

//nameLabel
this.nameLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold );
this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
this.nameLabel.Location = new System.Drawing.Point(26, 60);
this.nameLabel.Name = "nameLabel";
this.nameLabel.Size = new System.Drawing.Size(118, 22);
this.nameLabel.TabIndex = 72;
this.nameLabel.Text = "Name :";
this.nameLabel.TextAlign = ContentAlignment.MiddleRight;

//enableDelayLabel
this.enableDelayLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold );
this.enableDelayLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
this.enableDelayLabel.Location = new System.Drawing.Point(24, 32);
this.enableDelayLabel.Name = "enableDelayLabel";
this.enableDelayLabel.Size = new System.Drawing.Size(121, 22);
this.enableDelayLabel.TabIndex = 71;
this.enableDelayLabel.Text = "Enable Delay :";
this.enableDelayLabel.TextAlign = ContentAlignment.MiddleRight;

//enableDisableLabel
this.enableDisableLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold );
this.enableDisableLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
this.enableDisableLabel.Location = new System.Drawing.Point(23, 4);
this.enableDisableLabel.Name = "enableDisableLabel";
this.enableDisableLabel.Size = new System.Drawing.Size(121, 22);
this.enableDisableLabel.TabIndex = 70;
this.enableDisableLabel.Text = "Enable/Disable :";
this.enableDisableLabel.TextAlign = ContentAlignment.MiddleRight;

//thresholdLabel
this.thresholdLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold );
this.thresholdLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
this.thresholdLabel.Location = new System.Drawing.Point(26, 88);
this.thresholdLabel.Name = "thresholdLabel";
this.thresholdLabel.Size = new System.Drawing.Size(118, 22);
this.thresholdLabel.TabIndex = 69;
this.thresholdLabel.Text = "Threshold :";
this.thresholdLabel.TextAlign = ContentAlignment.MiddleRight;

//enableDelayField
this.enableDelayField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
this.enableDelayField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.enableDelayField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
this.enableDelayField.Location = new System.Drawing.Point(150, 32);
this.enableDelayField.Name = "enableDelayField";
this.enableDelayField.ReadOnly = false;
this.enableDelayField.Size = new System.Drawing.Size(120, 22);
this.enableDelayField.ToggledNumericKeyPadButton = false;
this.enableDelayField.TabIndex = 2;

//thresholdField
this.thresholdField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
this.thresholdField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.thresholdField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
this.thresholdField.Location = new System.Drawing.Point(150, 88);
this.thresholdField.Name = "thresholdField";
this.thresholdField.ReadOnly = false;
this.thresholdField.Size = new System.Drawing.Size(120, 22);
this.thresholdField.ToggledNumericKeyPadButton = false;
this.thresholdField.TabIndex = 4;

//eventNoField
this.eventNoField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
this.eventNoField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.eventNoField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
this.eventNoField.Location = new System.Drawing.Point(150, 144);
this.eventNoField.Name = "eventNoField";
this.eventNoField.ReadOnly = false;
this.eventNoField.Size = new System.Drawing.Size(120, 22);
this.eventNoField.ToggledNumericKeyPadButton = false;
this.eventNoField.TabIndex = 6;

//enableDisableField
this.enableDisableField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
this.enableDisableField.DrawMode = System.Windows.Forms.DrawMode.Normal;
this.enableDisableField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
this.enableDisableField.Items = new System.Object[] {};
this.enableDisableField.Location = new System.Drawing.Point(150, 4);
this.enableDisableField.Name = "enableDisableField";
this.enableDisableField.SelectedIndex = -1;
this.enableDisableField.SelectionLength = 0;
this.enableDisableField.SelectionOnly = false;
this.enableDisableField.SelectionStart = 0;
this.enableDisableField.Size = new System.Drawing.Size(120, 22);
this.enableDisableField.TabIndex = 1;

//nameField
this.nameField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
this.nameField.DrawMode = System.Windows.Forms.DrawMode.Normal;
this.nameField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
this.nameField.Items = new System.Object[] {};
this.nameField.Location = new System.Drawing.Point(150, 60);
this.nameField.Name = "nameField";
this.nameField.SelectedIndex = -1;
this.nameField.SelectionLength = 0;
this.nameField.SelectionOnly = false;
this.nameField.SelectionStart = 0;
this.nameField.Size = new System.Drawing.Size(120, 22);
this.nameField.TabIndex = 3;

//eventField
this.eventField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
this.eventField.DrawMode = System.Windows.Forms.DrawMode.Normal;
this.eventField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
this.eventField.Items = new System.Object[] {};
this.eventField.Location = new System.Drawing.Point(150, 116);
this.eventField.Name = "eventField";
this.eventField.SelectedIndex = -1;
this.eventField.SelectionLength = 0;
this.eventField.SelectionOnly = false;
this.eventField.SelectionStart = 0;
this.eventField.Size = new System.Drawing.Size(120, 22);
this.eventField.TabIndex = 5;

//IvTSamplingStopConditionSetupUI
this.Font = new Font("MS UI Gothic", 8.25F);
this.Name = "IvTSamplingStopConditionSetupUI";
this.Size = new System.Drawing.Size(310, 256);
this.Enter += new EventHandler(this.IvTSamplingStopConditionSetupUI_Enter);
this.Leave += new EventHandler(this.IvTSamplingStopConditionSetupUI_Leave);
this.basepanel.ResumeLayout(false);
this.ResumeLayout(false);
		}
		#endregion
	}
}
