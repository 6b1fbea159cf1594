/*
 * Shows an SMU pulse setup pane with unit, period, width and base fields, and hands each field's
 * coordinator to outside code through the properties. When a field gains or loses focus, the pane
 * raises EditMenuChangeRequest with a menu-state array from MenuStateList, so subscribers can
 * update the edit menu. The constructor builds the controls first and then hooks Enter and Leave
 * on every nested child. The pane's own Enter and Leave handlers repeat the same mapping by
 * checking which field is focused. Entering the read-only unit and period fields sends read-only
 * states, entering width or base sends the editable state, and leaving any of them sends the init
 * state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvListSweepPulsedBiasSetupUI : TitledParamEditPane, IIvSweepPulsedBiasSetupUI
	{
		/// <summary>
		/// Backing delegate for the custom event accessors. It stays null until a handler
		/// subscribes, which is why changeMenu checks it before invoking.
		/// </summary>
		private EditMenuChangeRequestEventHandler editMenuChangeRequest = null;

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				editMenuChangeRequest = (EditMenuChangeRequestEventHandler)Delegate.Combine(editMenuChangeRequest, value);
			}
			remove
			{
				editMenuChangeRequest = (EditMenuChangeRequestEventHandler)Delegate.Remove(editMenuChangeRequest, value);
			}
		}

		/// <summary>
		/// Source of the int[] menu-state arrays that are passed to EditMenuChangeRequest
		/// subscribers.
		/// </summary>
		private GuiModels.MenuStateList stateList = new GuiModels.MenuStateList();
		private System.Windows.Forms.Label smuPulseUnitLabel;
		private System.Windows.Forms.Label smuPulseBaseLabel;
		private System.Windows.Forms.Label smuPulseWidthLabel;
		private System.Windows.Forms.Label smuPulsePeriodLabel;
		private Agilent.B1500.GuiModels.TextBoxNumericField smuPulsePeriod;
		private Agilent.B1500.GuiModels.TextBoxNumericField smuPulseWidth;
		private Agilent.B1500.GuiModels.TextBoxNumericField smuPulseBase;
		private Agilent.B1500.GuiModels.TextBoxDescriptorField smuPulseUnit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public IvListSweepPulsedBiasSetupUI()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it walks the control tree built there.
			// Controls added after this call get no focus handlers.
			setFocusCallbacks(this);
		}

		public IDescriptorFieldCoordinator UnitCoordinator
		{
			get
			{
				return smuPulseUnit.Coordinator;
			}
		}

		public INumericTextFieldCoordinator PeriodCoordinator
		{
			get
			{
				return smuPulsePeriod.Coordinator;
			}
		}

		public INumericTextFieldCoordinator WidthCoordinator
		{
			get
			{
				return smuPulseWidth.Coordinator;
			}
		}

		public INumericTextFieldCoordinator BaseCoordinator
		{
			get
			{
				return smuPulseBase.Coordinator;
			}
		}

		/// <summary>
		/// Depth-first walk that attaches gotFocus and lostFocus to every descendant, labels
		/// included. The handlers act only on the four fields, so extra subscriptions on other
		/// controls do nothing. A control with no children makes the loop body run zero times,
		/// which ends the recursion.
		/// </summary>
		private void setFocusCallbacks(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control.Controls != null)
				{
					setFocusCallbacks(control);
				}
				control.Enter += new EventHandler(gotFocus);
				control.Leave += new EventHandler(lostFocus);
			}
		}

		/// <summary>
		/// Fields are matched by their Name string set in InitializeComponent, not by reference.
		/// Renaming a field's Name without updating these comparisons stops its menu updates.
		/// Period is read-only, so it gets the no-select-all read-only state, while unit gets the
		/// plain read-only state.
		/// </summary>
		private void gotFocus(object sender, EventArgs e)
		{
			if (sender is Agilent.B1500.GuiModels.TextBoxDescriptorField)
			{
				Agilent.B1500.GuiModels.TextBoxDescriptorField f = (Agilent.B1500.GuiModels.TextBoxDescriptorField)sender;
				if (smuPulseUnit.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, smuPulseUnit);
				}
			}
			if (sender is Agilent.B1500.GuiModels.TextBoxNumericField)
			{
				Agilent.B1500.GuiModels.TextBoxNumericField f = (Agilent.B1500.GuiModels.TextBoxNumericField)sender;
				if (smuPulsePeriod.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, smuPulsePeriod);
				}
				if (smuPulseWidth.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseWidth);
				}
				if (smuPulseBase.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseBase);
				}
			}
		}

		/// <summary>
		/// Every field, whatever state it set on entry, restores MenuEditInitState when it loses
		/// focus.
		/// </summary>
		private void lostFocus(object sender, EventArgs e)
		{
			if (sender is Agilent.B1500.GuiModels.TextBoxDescriptorField)
			{
				Agilent.B1500.GuiModels.TextBoxDescriptorField f = (Agilent.B1500.GuiModels.TextBoxDescriptorField)sender;
				if (smuPulseUnit.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditInitState, smuPulseUnit);
				}
			}
			if (sender is Agilent.B1500.GuiModels.TextBoxNumericField)
			{
				Agilent.B1500.GuiModels.TextBoxNumericField f = (Agilent.B1500.GuiModels.TextBoxNumericField)sender;
				if (smuPulsePeriod.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditInitState, smuPulsePeriod);
				}
				if (smuPulseWidth.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditInitState, smuPulseWidth);
				}
				if (smuPulseBase.Name.Equals(f.Name))
				{
					changeMenu(stateList.MenuEditInitState, smuPulseBase);
				}
			}
		}

		/// <summary>
		/// Covers the case where focus lands on a field through the pane's own Enter, by checking
		/// each field's Focused flag instead of the event sender.
		/// </summary>
		private void IvListSweepPulsedBiasSetupUI_Enter(object sender, System.EventArgs e)
		{
			if (smuPulseUnit.Focused)
			{
				changeMenu(stateList.MenuEditReadOnlyBoxState, smuPulseUnit);
			}
			if (smuPulsePeriod.Focused)
			{
				changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, smuPulsePeriod);
			}
			if (smuPulseWidth.Focused)
			{
				changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseWidth);
			}
			if (smuPulseBase.Focused)
			{
				changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseBase);
			}
		}

		/// <summary>
		/// Mirrors the pane-level Enter and resets the menu for whichever field still reports
		/// focus.
		/// </summary>
		private void IvListSweepPulsedBiasSetupUI_Leave(object sender, System.EventArgs e)
		{
			if (smuPulseUnit.Focused)
			{
				changeMenu(stateList.MenuEditInitState, smuPulseUnit);
			}
			if (smuPulsePeriod.Focused)
			{
				changeMenu(stateList.MenuEditInitState, smuPulsePeriod);
			}
			if (smuPulseWidth.Focused)
			{
				changeMenu(stateList.MenuEditInitState, smuPulseWidth);
			}
			if (smuPulseBase.Focused)
			{
				changeMenu(stateList.MenuEditInitState, smuPulseBase);
			}
		}

		/// <summary>
		/// With no subscribers, the request is silently dropped.
		/// </summary>
		private void changeMenu(int[] list, GuiModels.IEditMenu menu)
		{
			if (editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list, menu);
			}
		}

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
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.smuPulseBase = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.smuPulseWidth = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.smuPulsePeriod = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.smuPulseUnitLabel = new System.Windows.Forms.Label();
			this.smuPulseBaseLabel = new System.Windows.Forms.Label();
			this.smuPulseWidthLabel = new System.Windows.Forms.Label();
			this.smuPulsePeriodLabel = new System.Windows.Forms.Label();
			this.smuPulseUnit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Caption.Text = "SMU Pulse";
			this.label_Caption.Size = new System.Drawing.Size(237, 23);
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.smuPulseUnit);
			this.basepanel.Controls.Add(this.smuPulsePeriodLabel);
			this.basepanel.Controls.Add(this.smuPulseWidthLabel);
			this.basepanel.Controls.Add(this.smuPulseBaseLabel);
			this.basepanel.Controls.Add(this.smuPulseUnitLabel);
			this.basepanel.Controls.Add(this.smuPulsePeriod);
			this.basepanel.Controls.Add(this.smuPulseWidth);
			this.basepanel.Controls.Add(this.smuPulseBase);
			this.basepanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Location = new System.Drawing.Point(0, 23);
			this.basepanel.Size = new System.Drawing.Size(237, 120);
			// 
			// smuPulseBase
			// 
			this.smuPulseBase.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.smuPulseBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.smuPulseBase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulseBase.Location = new System.Drawing.Point(110, 85);
			this.smuPulseBase.Name = "smuPulseBase";
			this.smuPulseBase.ReadOnly = false;
			this.smuPulseBase.Size = new System.Drawing.Size(100, 22);
			this.smuPulseBase.TabIndex = 7;
			this.smuPulseBase.ToggledNumericKeyPadButton = false;
			// 
			// smuPulseWidth
			// 
			this.smuPulseWidth.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.smuPulseWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.smuPulseWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulseWidth.Location = new System.Drawing.Point(110, 58);
			this.smuPulseWidth.Name = "smuPulseWidth";
			this.smuPulseWidth.ReadOnly = false;
			this.smuPulseWidth.Size = new System.Drawing.Size(100, 22);
			this.smuPulseWidth.TabIndex = 6;
			this.smuPulseWidth.ToggledNumericKeyPadButton = false;
			// 
			// smuPulsePeriod
			// 
			this.smuPulsePeriod.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.smuPulsePeriod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.smuPulsePeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulsePeriod.Location = new System.Drawing.Point(110, 31);
			this.smuPulsePeriod.Name = "smuPulsePeriod";
			this.smuPulsePeriod.ReadOnly = true;
			this.smuPulsePeriod.Size = new System.Drawing.Size(100, 22);
			this.smuPulsePeriod.TabIndex = 5;
			this.smuPulsePeriod.TabStop = false;
			this.smuPulsePeriod.ToggledNumericKeyPadButton = false;
			// 
			// smuPulseUnitLabel
			// 
			this.smuPulseUnitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulseUnitLabel.Location = new System.Drawing.Point(0, 4);
			this.smuPulseUnitLabel.Name = "smuPulseUnitLabel";
			this.smuPulseUnitLabel.Size = new System.Drawing.Size(100, 22);
			this.smuPulseUnitLabel.TabIndex = 0;
			this.smuPulseUnitLabel.Text = "Unit :";
			this.smuPulseUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// smuPulseBaseLabel
			// 
			this.smuPulseBaseLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulseBaseLabel.Location = new System.Drawing.Point(0, 85);
			this.smuPulseBaseLabel.Name = "smuPulseBaseLabel";
			this.smuPulseBaseLabel.Size = new System.Drawing.Size(100, 22);
			this.smuPulseBaseLabel.TabIndex = 3;
			this.smuPulseBaseLabel.Text = "Base :";
			this.smuPulseBaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// smuPulseWidthLabel
			// 
			this.smuPulseWidthLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulseWidthLabel.Location = new System.Drawing.Point(1, 58);
			this.smuPulseWidthLabel.Name = "smuPulseWidthLabel";
			this.smuPulseWidthLabel.Size = new System.Drawing.Size(100, 22);
			this.smuPulseWidthLabel.TabIndex = 2;
			this.smuPulseWidthLabel.Text = "Width :";
			this.smuPulseWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// smuPulsePeriodLabel
			// 
			this.smuPulsePeriodLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulsePeriodLabel.Location = new System.Drawing.Point(1, 31);
			this.smuPulsePeriodLabel.Name = "smuPulsePeriodLabel";
			this.smuPulsePeriodLabel.Size = new System.Drawing.Size(100, 22);
			this.smuPulsePeriodLabel.TabIndex = 1;
			this.smuPulsePeriodLabel.Text = "Period :";
			this.smuPulsePeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// smuPulseUnit
			// 
			this.smuPulseUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.smuPulseUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.smuPulseUnit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smuPulseUnit.Location = new System.Drawing.Point(110, 4);
			this.smuPulseUnit.Name = "smuPulseUnit";
			this.smuPulseUnit.ReadOnly = true;
			this.smuPulseUnit.Size = new System.Drawing.Size(100, 22);
			this.smuPulseUnit.TabIndex = 4;
			this.smuPulseUnit.TabStop = false;
			// 
			// IvListSweepPulsedBiasSetupUI
			// 
			this.Name = "IvListSweepPulsedBiasSetupUI";
			this.Size = new System.Drawing.Size(237, 145);
			this.Enter += new System.EventHandler(this.IvListSweepPulsedBiasSetupUI_Enter);
			this.Leave += new System.EventHandler(this.IvListSweepPulsedBiasSetupUI_Leave);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region IIvSweepPulsedBiasSetupUI Members

		/// <summary>
		/// Explicit interface members that read and write the control's own Enabled and Visible, so
		/// callers holding only the interface can toggle the pane.
		/// </summary>
		bool IIvSweepPulsedBiasSetupUI.Enabled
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

		bool IIvSweepPulsedBiasSetupUI.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}

		#endregion
	}
}
