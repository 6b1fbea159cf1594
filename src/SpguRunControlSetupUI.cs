/*
 * A pane with three radio buttons choosing continuous, count-limited or duration-limited running,
 * plus numeric fields for the count and the duration. Its properties pass straight through to each
 * control's Checked or Enabled state, so the pane keeps no state of its own. The check handlers
 * raise the matching selection event only for the button that becomes checked. Numeric values are
 * reached through each field's coordinator, and SwitchToPulse or SwitchToAlwg only relabel the
 * count button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	#region User Interface
	public class SpguRunControlSetupUI : TitledParamEditPane, ISpguRunControlSetupUI
	{
		/// <summary>
		/// The handlers invoke these events without a null check, so each needs a subscriber before
		/// any radio button becomes checked.
		/// </summary>
		public event EventHandler OnContinuousSelected;
		public event EventHandler OnBurstSelected;
		public event EventHandler OnDurationSelected;
		
		private System.ComponentModel.IContainer components;
		Agilent.B1500.GuiModels.TextBoxNumericField textBoxNumericField_Count;
		Agilent.B1500.GuiModels.TextBoxNumericField textBoxNumericField_Duration;
		private System.Windows.Forms.RadioButton radioButton_Continuous;
		private System.Windows.Forms.RadioButton radioButton_Burst;
		private System.Windows.Forms.RadioButton radioButton_Duration;
		
		public SpguRunControlSetupUI()
		{
			InitializeComponent();
		}
		
		public bool ContinuousSelected
		{
			get
			{
				return this.radioButton_Continuous.Checked;
			}
			set
			{
				this.radioButton_Continuous.Checked = value;
			}
		}
	
	
		public bool BurstSelected
		{
			get
			{
				return this.radioButton_Burst.Checked;
			}
			set
			{
				this.radioButton_Burst.Checked = value;
			}
		}
	
		public bool DurationSelected
		{
			get
			{
				return this.radioButton_Duration.Checked;
			}
			set
			{
				this.radioButton_Duration.Checked = value;
			}
		}
	
		public bool ContinuousEnabled
		{
			get
			{
				return this.radioButton_Continuous.Enabled;
			}
			set
			{
				this.radioButton_Continuous.Enabled = value;
			}
		}
	
		public bool BurstEnabled
		{
			get
			{
				return this.radioButton_Burst.Enabled;
			}
			set
			{
				this.radioButton_Burst.Enabled = value;
			}
		}
	
		public bool DurationEnabled
		{
			get
			{
				return this.radioButton_Duration.Enabled;
			}
			set
			{
				this.radioButton_Duration.Enabled = value;
			}
		}
	
		/// <summary>
		/// Enables the count field on its own, apart from the burst radio button, so a caller can
		/// keep the option selectable while locking its value.
		/// </summary>
		public bool BursutFieldEnabled
		{
			get
			{
				return this.textBoxNumericField_Count.Enabled;
			}
			set
			{
				this.textBoxNumericField_Count.Enabled = value;
			}
		}
	
		public bool DurationFieldEnabled
		{
			get
			{
				return this.textBoxNumericField_Duration.Enabled;
			}
			set
			{
				this.textBoxNumericField_Duration.Enabled = value;
			}
		}
	
		/// <summary>
		/// Callers set and read the count through this coordinator; this class never touches the
		/// numeric value itself.
		/// </summary>
		public Agilent.B1500.GuiModels.INumericTextFieldCoordinator CountCoordinator
		{
			get
			{
				return this.textBoxNumericField_Count.Coordinator;
			}
		}
	
		public Agilent.B1500.GuiModels.INumericTextFieldCoordinator DurationCoordinator
		{
			get
			{
				return this.textBoxNumericField_Duration.Coordinator;
			}
		}
		
		/// <summary>
		/// Only the caption changes; the selection and the events raised stay the same.
		/// </summary>
		public void SwitchToPulse()
		{
			radioButton_Burst.Text = "PULSE COUNT";
		}
		
		public void SwitchToAlwg()
		{
			radioButton_Burst.Text = "SEQUENCE COUNT";
		}

		#region OnSelected
		/// <summary>
		/// CheckedChanged fires on the button losing its check as well as on the one gaining it, so
		/// this guard makes each change of selection raise exactly one event.
		/// </summary>
		private void radioButton_Continuous_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton_Continuous.Checked)
			{
				OnContinuousSelected(this,e);
			}
		}
		
		private void radioButton_Burst_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton_Burst.Checked)
			{
				OnBurstSelected(this,e);
			}
		}
		
		private void radioButton_Duration_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton_Duration.Checked)
			{
				OnDurationSelected(this,e);
			}
		}
		#endregion //OnSelected
		
		#region Dispose
		/// <summary>
		/// Releases the designer container when disposing managed resources, then lets the base
		/// pane dispose the child controls.
		/// </summary>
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
		#endregion //Dispose

		
		#region WindowsForm デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpguRunControlSetupUI));
			this.textBoxNumericField_Count = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBoxNumericField_Duration = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.radioButton_Continuous = new System.Windows.Forms.RadioButton();
			this.radioButton_Burst = new System.Windows.Forms.RadioButton();
			this.radioButton_Duration = new System.Windows.Forms.RadioButton();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			resources.ApplyResources(this.label_Caption, "label_Caption");
			// 
			// basePanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.radioButton_Duration);
			this.basepanel.Controls.Add(this.radioButton_Burst);
			this.basepanel.Controls.Add(this.radioButton_Continuous);
			this.basepanel.Controls.Add(this.textBoxNumericField_Duration);
			this.basepanel.Controls.Add(this.textBoxNumericField_Count);
			resources.ApplyResources(this.basepanel, "basepanel");
			// 
			// textBoxNumericField_Count
			// 
			this.textBoxNumericField_Count.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.textBoxNumericField_Count, "textBoxNumericField_Count");
			this.textBoxNumericField_Count.Name = "textBoxNumericField_Count";
			this.textBoxNumericField_Count.ReadOnly = false;
			this.textBoxNumericField_Count.ToggledNumericKeyPadButton = false;
			// 
			// textBoxNumericField_Duration
			// 
			this.textBoxNumericField_Duration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.textBoxNumericField_Duration, "textBoxNumericField_Duration");
			this.textBoxNumericField_Duration.Name = "textBoxNumericField_Duration";
			this.textBoxNumericField_Duration.ReadOnly = false;
			this.textBoxNumericField_Duration.ToggledNumericKeyPadButton = false;
			// 
			// radioButton_Continuous
			// 
			resources.ApplyResources(this.radioButton_Continuous, "radioButton_Continuous");
			this.radioButton_Continuous.Name = "radioButton_Continuous";
			this.radioButton_Continuous.TabStop = true;
			this.radioButton_Continuous.CheckedChanged += new System.EventHandler(this.radioButton_Continuous_CheckedChanged);
			// 
			// radioButton_Burst
			// 
			resources.ApplyResources(this.radioButton_Burst, "radioButton_Burst");
			this.radioButton_Burst.Name = "radioButton_Burst";
			this.radioButton_Burst.TabStop = true;
			this.radioButton_Burst.CheckedChanged += new System.EventHandler(this.radioButton_Burst_CheckedChanged);
			// 
			// radioButton_Duration
			// 
			resources.ApplyResources(this.radioButton_Duration, "radioButton_Duration");
			this.radioButton_Duration.Name = "radioButton_Duration";
			this.radioButton_Duration.TabStop = true;
			this.radioButton_Duration.CheckedChanged += new System.EventHandler(this.radioButton_Duration_CheckedChanged);
			// 
			// SpguRunControlSetupUI
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "SpguRunControlSetupUI";
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// The explicit implementation maps the interface's Enabled onto the pane's own Enabled,
		/// which disables every child control together.
		/// </summary>
		bool ISpguRunControlSetupUI.Enabled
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
	}
	#endregion //User Interface
}
