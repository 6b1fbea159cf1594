/*
 * A one-row control with a sweep label, a condition combo box and a status label, which raises
 * edit-menu change requests for the combo box. SetEditMenu stores the user account state, and
 * entering the combo box later uses it to pick the operator or the normal select state list.
 * Leaving the whole control sends the initial menu state. The combo box's descriptor coordinator
 * is exposed so other code can bind the condition choices.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using StateList = Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvSweepConditionSetupUI : System.Windows.Forms.UserControl, IIvSweepConditionSetupUI
	{
		#region 変数定義
		/// <summary>
		/// Backing delegate for the public event, invoked directly by the handlers below.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		/// <summary>
		/// Holds the enum's default value until SetEditMenu is first called, and Enter reads it
		/// then.
		/// </summary>
		private Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField conditionComboBox;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Label sweepLabel;
		/// <summary>
		/// Supplies the state arrays (select, operator select and init) sent with each request.
		/// </summary>
		private MenuStateList	stateList = new MenuStateList();
		#endregion

		public IvSweepConditionSetupUI()
		{
			InitializeComponent();
		}

		public IDescriptorFieldCoordinator ConditionCoordinator
		{
			get
			{
				return this.conditionComboBox.Coordinator;
			}
		}
		#region ■IEditMenu

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				this.editMenuChangeRequest += value;
			}
			remove
			{
				this.editMenuChangeRequest -= value;
			}
		}

		public void SetEditMenu(StateList.UserAccountState userState)
		{
			// Stored even with no subscriber, so a later Enter uses the right account state.
			userAccountState = userState;
			if(this.editMenuChangeRequest != null)
			{
				// For the operator account the operator select state is sent regardless of focus;
				// otherwise the select state is only sent while the combo box has focus.
				if(userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.conditionComboBox);
				}
				else if(this.conditionComboBox.Focused)
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.conditionComboBox);
				}
			}
		}
		#endregion

		#region ■ Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; child controls are handled by the base
			// Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region メソッド
	
		/// <summary>
		/// Unlike SetEditMenu, this sends a select state for every account type, since entering
		/// means the combo box has just taken focus.
		/// </summary>
		private void conditionComboBox_Enter(object sender, System.EventArgs e)
		{
			if(this.editMenuChangeRequest != null)
			{
				if(userAccountState == Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.conditionComboBox);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.conditionComboBox);
				}
			}
		}
		#endregion

		/// <summary>
		/// Wired to Leave on the whole control, so moving between its own children does not reset
		/// the menu; the combo box is still passed as the target.
		/// </summary>
		private void IvSweepConditionSetupUI_Leave(object sender, System.EventArgs e)
		{
			if(this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(stateList.MenuEditInitState, this.conditionComboBox);
			}
		}

		#region IIvSweepConditionSetupUI Members

		/// <summary>
		/// Explicit interface member that maps onto Control.Enabled, so disabling through the
		/// interface also disables the child controls.
		/// </summary>
		bool Agilent.B1500.Test.Operation.PrimitiveTest.IIvSweepConditionSetupUI.Enabled
		{
			get
			{
				// Using base avoids recursion into this explicit implementation.
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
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
            this.conditionComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.statusLabel = new System.Windows.Forms.Label();
            this.sweepLabel = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.conditionComboBox);
            this.panel.Controls.Add(this.statusLabel);
            this.panel.Controls.Add(this.sweepLabel);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(300, 23);
            this.panel.TabIndex = 0;
            // 
            // conditionComboBox
            // 
            this.conditionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.conditionComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.conditionComboBox.Items = new object[0];
            this.conditionComboBox.Location = new System.Drawing.Point(70, 0);
            this.conditionComboBox.Name = "conditionComboBox";
            this.conditionComboBox.SelectedIndex = -1;
            this.conditionComboBox.SelectionLength = 0;
            this.conditionComboBox.SelectionOnly = false;
            this.conditionComboBox.SelectionStart = 0;
            this.conditionComboBox.Size = new System.Drawing.Size(160, 22);
            this.conditionComboBox.TabIndex = 1;
            this.conditionComboBox.Enter += new System.EventHandler(this.conditionComboBox_Enter);
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.statusLabel.Location = new System.Drawing.Point(230, 0);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(66, 23);
            this.statusLabel.TabIndex = 68;
            this.statusLabel.Text = "status";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sweepLabel
            // 
            this.sweepLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.sweepLabel.Location = new System.Drawing.Point(0, 0);
            this.sweepLabel.Name = "sweepLabel";
            this.sweepLabel.Size = new System.Drawing.Size(70, 23);
            this.sweepLabel.TabIndex = 66;
            this.sweepLabel.Text = "* Sweep";
            this.sweepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IvSweepConditionSetupUI
            // 
            this.Controls.Add(this.panel);
            this.Name = "IvSweepConditionSetupUI";
            this.Size = new System.Drawing.Size(300, 23);
            this.Leave += new System.EventHandler(this.IvSweepConditionSetupUI_Leave);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
