/*
 * Shows the hold time and the delay time side by side, with two alternative delay editors, a list
 * field and a scalar field, sharing one column. Only one of them is shown at a time. The
 * DelayTimeScalar setter selects which delay editor is visible and moves it to the top slot. The
 * resize handler rescales label and field widths in proportion to fixed basis widths. The Enter
 * and Leave handlers and SetEditMenu raise EditMenuChangeRequest, choosing the menu state from the
 * account state last passed to SetEditMenu. The field coordinators are exposed so callers can bind
 * the fields to proxies.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvListSweepTimingSetupUI : TitledParamEditPane, IIvListSweepTimingSetupUI
	{
		#region client area layout parameters
		/// <summary>
		/// The width bases match the designer sizes, so when the area is exactly the basis total
		/// the resize handler reproduces widths 56, 120, 71 and 120.
		/// </summary>
		private static readonly int holdTimeLabelWidthBasis = 56;
		private static readonly int holdTimeWidthBasis = 120;
		private static readonly int delayTimeLabelWidthBasis = 71;
		private static readonly int delayTimeWidthBasis = 120;
		private static readonly int mraginWidthBasis = 6;

		/// <summary>
		/// The bases sum to 56 + 6 + 120 + 6 + 71 + 6 + 120 + 25 = 410, which is the divisor for
		/// every proportional width.
		/// </summary>
		private static readonly int totalWidthBasis =
			holdTimeLabelWidthBasis + mraginWidthBasis + holdTimeWidthBasis + mraginWidthBasis +
			delayTimeLabelWidthBasis + mraginWidthBasis + delayTimeWidthBasis + 25;
		#endregion

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		/// <summary>
		/// Supplies the menu state objects that are sent with each edit menu request.
		/// </summary>
		MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// Holds the enum's default value until SetEditMenu stores a state; the Enter handlers
		/// branch on it.
		/// </summary>
		MenuStateList.UserAccountState		userAccountState;        
 
		/// <summary>
		/// Until the DelayTimeScalar setter first runs, the designer layout stands, with the list
		/// field at top 6 and the scalar field at top 26.
		/// </summary>
		private bool bDelayTimeScalar = false;

		private System.Windows.Forms.Label delayTimeLabel;
		private System.Windows.Forms.Label holdTimeLabel;

		private Agilent.B1500.GuiModels.TextBoxNumericField holdTime;
		private Agilent.B1500.GuiModels.TextBoxVectorField delayTime;
		private Agilent.B1500.GuiModels.TextBoxNumericField delayTimeSclr;
		
		private System.ComponentModel.Container components = null;

		public IvListSweepTimingSetupUI()
		{
			this.InitializeComponent();
		}

		public INumericTextFieldCoordinator HoldCoordinator
		{
			get
			{
				return this.holdTime.Coordinator;
			}
		}

		public IVectorFieldCoordinator DelayCoordinator
		{
			get
			{
				return this.delayTime.Coordinator;
			}
		}

		public INumericTextFieldCoordinator DelaySclrCoordinator
		{
			get
			{
				return this.delayTimeSclr.Coordinator;
			}
		}

		public bool DelayTimeScalar
		{
			set
			{ 
				bDelayTimeScalar = value;
				this.DelayTimeViewSet();
			}
		}

		/// <summary>
		/// The visible editor goes to top 6 and the hidden one to top 26. Each editor is hidden
		/// before it moves and shown after, so the two never appear together in the top slot.
		/// </summary>
		private void DelayTimeViewSet()
		{
			if(bDelayTimeScalar)
			{
				this.delayTime.Visible = false;
				this.delayTime.Top = 26;
				this.delayTimeSclr.Top = 6;
				this.delayTimeSclr.Visible = true;
			}
			else
			{
				this.delayTimeSclr.Visible = false;
				this.delayTimeSclr.Top = 26;
				this.delayTime.Top = 6;
				this.delayTime.Visible = true;
			}
		}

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

		/// <summary>
		/// An operator account always gets the operator menu state, tied to the delay list field
		/// whatever has focus; other accounts get a state only for the field that currently has
		/// focus, and none if no field has it.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			// Stored so that later Enter handlers choose the same operator or normal menu state.
			userAccountState = userState;

			if (this.editMenuChangeRequest != null)
			{              
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.delayTime);
				}
				else
				{
					if(this.delayTime.Focused)
						this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.delayTime);

					if(this.holdTime.Focused)
						this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.holdTime);

					if(this.delayTimeSclr.Focused)
						this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.delayTimeSclr);
				}
			}
		}

		/// <summary>
		/// For example, a Width of 440 with the label at Left 10 gives an area of 430, so the label
		/// is 430*56/410 = 58, the hold field 125, the delay label 74 and the delay field 125.
		/// </summary>
		private void basepanel_Resize(object sender, System.EventArgs e)
		{
			// Uses the whole control's Width rather than the panel's, minus the hold label's left
			// offset.
			int iAreaWidth = this.Width - this.holdTimeLabel.Left;

			// Multiplying before dividing keeps integer truncation to one step; the margins
			// between controls are added unscaled.
			this.holdTimeLabel.Width = iAreaWidth * holdTimeLabelWidthBasis / totalWidthBasis;
			this.holdTime.Left = this.holdTimeLabel.Right + mraginWidthBasis;
			this.holdTime.Width = iAreaWidth * holdTimeWidthBasis / totalWidthBasis;

			delayTimeLabel.Left = this.holdTime.Right + mraginWidthBasis;
			delayTimeLabel.Width = iAreaWidth * delayTimeLabelWidthBasis / totalWidthBasis;
			delayTime.Left = delayTimeLabel.Right + mraginWidthBasis;
			delayTime.Width = iAreaWidth * delayTimeWidthBasis / totalWidthBasis;
			// The scalar field copies the list field's position and width, so either delay editor
			// fills the same column.
			this.delayTimeSclr.Left = this.delayTime.Left;
			this.delayTimeSclr.Width = this.delayTime.Width;
		}

		/// <summary>
		/// Each Enter handler reports the entered field so the edit menu follows focus, using the
		/// operator state for operator accounts.
		/// </summary>
		private void delayTime_Enter(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.delayTime);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.delayTime);
				}
			}
		}

		private void holdTime_Enter(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.holdTime);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.holdTime);
				}
			}
		}

		private void delayTimeSclr_Enter(object sender, System.EventArgs e)
		{
			if (this.editMenuChangeRequest != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, this.delayTimeSclr);
				}
				else
				{
					this.editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, this.delayTimeSclr);
				}
			}        
		}

		/// <summary>
		/// When focus leaves the panel, any field that still reports focus resets the edit menu to
		/// its initial state.
		/// </summary>
		private void IvListSweepTimingSetupUI_Leave(object sender, System.EventArgs e)
		{
			if(this.delayTime.Focused)
			{
				if (this.editMenuChangeRequest != null)
					this.editMenuChangeRequest(stateList.MenuEditInitState, this.delayTime);
			}

			if(this.holdTime.Focused)
			{
				if (this.editMenuChangeRequest != null)
					this.editMenuChangeRequest(stateList.MenuEditInitState, this.holdTime);
			}

			if(this.delayTimeSclr.Focused)
			{
				if (this.editMenuChangeRequest != null)
					this.editMenuChangeRequest(stateList.MenuEditInitState, this.delayTimeSclr);
			}
		}

		/// <summary> 
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.holdTime = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.delayTimeLabel = new System.Windows.Forms.Label();
			this.holdTimeLabel = new System.Windows.Forms.Label();
			this.delayTime = new Agilent.B1500.GuiModels.TextBoxVectorField();
			this.delayTimeSclr = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(440, 23);
			this.label_Caption.Text = "Timing";

			// 
			// basepanel
			// 
			this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.delayTime,
																					this.delayTimeSclr,
																					this.holdTime,
																					this.delayTimeLabel,
																					this.holdTimeLabel});
			this.basepanel.Location = new System.Drawing.Point(0, 23);
			this.basepanel.Size = new System.Drawing.Size(440, 37);
			this.basepanel.Resize += new System.EventHandler(this.basepanel_Resize);
			// 
			// holdTime
			// 
			this.holdTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.holdTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.holdTime.Location = new System.Drawing.Point(72, 6);
			this.holdTime.Name = "holdTime";
			this.holdTime.ReadOnly = false;
			this.holdTime.Size = new System.Drawing.Size(120, 22);
			this.holdTime.ToggledNumericKeyPadButton = false;
			this.holdTime.TabIndex = 1;
			this.holdTime.Enter += new System.EventHandler(this.holdTime_Enter);
			// 
			// delayTimeLabel
			// 
			this.delayTimeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.delayTimeLabel.Location = new System.Drawing.Point(198, 6);
			this.delayTimeLabel.Name = "delayTimeLabel";
			this.delayTimeLabel.Size = new System.Drawing.Size(71, 23);
			this.delayTimeLabel.TabIndex = 68;
			this.delayTimeLabel.Text = "Delay :";
			this.delayTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// holdTimeLabel
			// 
			this.holdTimeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.holdTimeLabel.Location = new System.Drawing.Point(10, 6);
			this.holdTimeLabel.Name = "holdTimeLabel";
			this.holdTimeLabel.Size = new System.Drawing.Size(56, 23);
			this.holdTimeLabel.TabIndex = 67;
			this.holdTimeLabel.Text = "Hold :";
			this.holdTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// delayTime
			// 
			this.delayTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.delayTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.delayTime.GridEditable = true;
			this.delayTime.GridOnly = false;
			this.delayTime.Location = new System.Drawing.Point(275, 6);
			this.delayTime.Name = "delayTime";
			this.delayTime.ReadOnly = false;
			this.delayTime.Size = new System.Drawing.Size(120, 22);
			this.delayTime.TabIndex = 2;
			this.delayTime.Enter += new System.EventHandler(this.delayTime_Enter);
			// 
			// delayTimeSclr
			// 
			this.delayTimeSclr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.delayTimeSclr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.delayTimeSclr.Location = new System.Drawing.Point(275, 26);
			this.delayTimeSclr.Name = "delayTimeSclr";
			this.delayTimeSclr.ReadOnly = false;
			this.delayTimeSclr.Size = new System.Drawing.Size(120, 22);
			this.delayTimeSclr.ToggledNumericKeyPadButton = false;
			this.delayTimeSclr.TabIndex = 1;
			this.delayTimeSclr.Enter += new System.EventHandler(this.delayTimeSclr_Enter);
			// 
			// IvListSweepTimingSetupUI
			// 
			this.Name = "IvListSweepTimingSetupUI";
			this.Size = new System.Drawing.Size(440, 60);
			this.Leave += new System.EventHandler(this.IvListSweepTimingSetupUI_Leave);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region IIvListSweepTimingSetupUI メンバ

		/// <summary>
		/// Maps the interface's Enabled onto the control's own Enabled; in WinForms this also
		/// disables the child fields.
		/// </summary>
		bool IIvListSweepTimingSetupUI.Enabled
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

		#endregion

	}
}
