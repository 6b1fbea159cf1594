/*
 * Builds the wait time control pane with an output row and a measurement row, each holding a
 * numeric factor box and a state combo box. The fields' coordinators are exposed so proxies can be
 * bound to them. StateVisible shows or hides the state column and calls SetPosition to swap the
 * two columns' horizontal places. The explicit IWaitTimeControlSetupUI.Enabled forwards to the
 * control's own Enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for WaitTimeControlSetupUI.
	/// </summary>
	public class WaitTimeControlSetupUI : TitledParamEditPane, IWaitTimeControlSetupUI
	{
		private System.ComponentModel.IContainer components;	// Required for designer.
		
		#region Winform member variables
		
		// labels
		private System.Windows.Forms.Label outputLabel;
		private System.Windows.Forms.Label measureLabel;
		
		// fields
		private TextBoxNumericField 			outputFactorTextBox;
		private TextBoxNumericField				measureFactorTextBox;
		private System.Windows.Forms.Label factorLabel;
		private System.Windows.Forms.Label stateLabel;
		private ComboBoxDescriptorField measureStateComboBox;
		private ComboBoxDescriptorField outputStateComboBox;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public WaitTimeControlSetupUI()
		{
			InitializeComponent();
		}
		#endregion

		#region Coordination

		/// <summary>
		/// Each coordinator comes from the field control created in InitializeComponent.
		/// </summary>
		public IDescriptorFieldCoordinator OutputStateCoordinator
		{
			get{ return outputStateComboBox.Coordinator;  }
		}
		
		public INumericTextFieldCoordinator OutputFactorCoordinator
		{
			get{ return outputFactorTextBox.Coordinator;  }
		}
		
		public IDescriptorFieldCoordinator	MeasureStateCoordinator
		{
			get{ return measureStateComboBox.Coordinator;  }
		}

		public INumericTextFieldCoordinator MeasureFactorCoordinator
		{
			get{ return measureFactorTextBox.Coordinator;  }
		}
		#endregion
				
		/// <summary>
		/// Write-only: the state label and both state combos change visibility together, then the
		/// columns are repositioned.
		/// </summary>
		public bool StateVisible
		{
			set 
			{ 	
				stateLabel.Visible = value;
				outputStateComboBox.Visible = value;
				measureStateComboBox.Visible = value;
				SetPosition( value );
			}
		}

		/// <summary>
		/// When states are shown, the state column takes the left place (label at 297, fields at
		/// 300) and the factors take the right (391, 394). When states are hidden, the factor
		/// column moves left and the invisible state controls go right, which matches the designer
		/// layout.
		/// </summary>
		private void SetPosition( bool bStateVisible )
		{
			if( bStateVisible )
			{
				factorLabel.Left = 391;
				outputFactorTextBox.Left = measureFactorTextBox.Left = 394;
				stateLabel.Left = 297;
				outputStateComboBox.Left = measureStateComboBox.Left = 300;
			}
			else
			{
				factorLabel.Left = 297;
				outputFactorTextBox.Left = measureFactorTextBox.Left = 300;
				stateLabel.Left = 391;
				outputStateComboBox.Left = measureStateComboBox.Left = 394;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.outputLabel = new System.Windows.Forms.Label();
			this.measureLabel = new System.Windows.Forms.Label();
			this.factorLabel = new System.Windows.Forms.Label();
			this.outputFactorTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.measureFactorTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.stateLabel = new System.Windows.Forms.Label();
			this.measureStateComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.outputStateComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(599, 22);
			this.label_Caption.Text = "Wait Time Control";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.stateLabel);
			this.basepanel.Controls.Add(this.measureStateComboBox);
			this.basepanel.Controls.Add(this.outputStateComboBox);
			this.basepanel.Controls.Add(this.measureFactorTextBox);
			this.basepanel.Controls.Add(this.outputFactorTextBox);
			this.basepanel.Controls.Add(this.outputLabel);
			this.basepanel.Controls.Add(this.measureLabel);
			this.basepanel.Controls.Add(this.factorLabel);
			this.basepanel.Size = new System.Drawing.Size(599, 106);
			// 
			// outputLabel
			// 
			this.outputLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.outputLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.outputLabel.Location = new System.Drawing.Point(138, 34);
			this.outputLabel.Name = "outputLabel";
			this.outputLabel.Size = new System.Drawing.Size(156, 23);
			this.outputLabel.TabIndex = ((int)(2));
			this.outputLabel.Text = "Output Wait :";
			this.outputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// measureLabel
			// 
			this.measureLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.measureLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.measureLabel.Location = new System.Drawing.Point(138, 62);
			this.measureLabel.Name = "measureLabel";
			this.measureLabel.Size = new System.Drawing.Size(156, 22);
			this.measureLabel.TabIndex = ((int)(5));
			this.measureLabel.Text = "Measurement Wait :";
			this.measureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// factorLabel
			// 
			this.factorLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.factorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.factorLabel.Location = new System.Drawing.Point(297, 8);
			this.factorLabel.Name = "factorLabel";
			this.factorLabel.Size = new System.Drawing.Size(80, 23);
			this.factorLabel.TabIndex = ((int)(0));
			this.factorLabel.Text = "Factor :";
			this.factorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// outputFactorTextBox
			// 
			this.outputFactorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.outputFactorTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.outputFactorTextBox.Location = new System.Drawing.Point(300, 34);
			this.outputFactorTextBox.Name = "outputFactorTextBox";
			this.outputFactorTextBox.PasswordChar = '\0';
			this.outputFactorTextBox.ReadOnly = false;
			this.outputFactorTextBox.Size = new System.Drawing.Size(88, 22);
			this.outputFactorTextBox.TabIndex = ((int)(3));
			this.outputFactorTextBox.ToggledNumericKeyPadButton = false;
			// 
			// measureFactorTextBox
			// 
			this.measureFactorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.measureFactorTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.measureFactorTextBox.Location = new System.Drawing.Point(300, 62);
			this.measureFactorTextBox.Name = "measureFactorTextBox";
			this.measureFactorTextBox.PasswordChar = '\0';
			this.measureFactorTextBox.ReadOnly = false;
			this.measureFactorTextBox.Size = new System.Drawing.Size(88, 22);
			this.measureFactorTextBox.TabIndex = ((int)(6));
			this.measureFactorTextBox.ToggledNumericKeyPadButton = false;
			// 
			// stateLabel
			// 
			this.stateLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.stateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stateLabel.Location = new System.Drawing.Point(391, 8);
			this.stateLabel.Name = "stateLabel";
			this.stateLabel.Size = new System.Drawing.Size(80, 23);
			this.stateLabel.TabIndex = ((int)(12));
			this.stateLabel.Text = "State :";
			this.stateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// measureStateComboBox
			// 
			this.measureStateComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.measureStateComboBox.Font = new System.Drawing.Font("Tahoma", 9F);
			this.measureStateComboBox.Items = new object[0];
			this.measureStateComboBox.Location = new System.Drawing.Point(394, 62);
			this.measureStateComboBox.Name = "measureStateComboBox";
			this.measureStateComboBox.SelectedIndex = -1;
			this.measureStateComboBox.SelectionLength = 0;
			this.measureStateComboBox.SelectionOnly = false;
			this.measureStateComboBox.SelectionStart = 0;
			this.measureStateComboBox.Size = new System.Drawing.Size(88, 22);
			this.measureStateComboBox.TabIndex = ((int)(11));
			// 
			// outputStateComboBox
			// 
			this.outputStateComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.outputStateComboBox.Font = new System.Drawing.Font("Tahoma", 9F);
			this.outputStateComboBox.Items = new object[0];
			this.outputStateComboBox.Location = new System.Drawing.Point(394, 34);
			this.outputStateComboBox.Name = "outputStateComboBox";
			this.outputStateComboBox.SelectedIndex = -1;
			this.outputStateComboBox.SelectionLength = 0;
			this.outputStateComboBox.SelectionOnly = false;
			this.outputStateComboBox.SelectionStart = 0;
			this.outputStateComboBox.Size = new System.Drawing.Size(88, 22);
			this.outputStateComboBox.TabIndex = ((int)(10));
			// 
			// WaitTimeControlSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.Name = "WaitTimeControlSetupUI";
			this.Size = new System.Drawing.Size(599, 128);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Explicit implementation that maps the interface flag onto Control.Enabled, which in
		/// WinForms also disables the child fields.
		/// </summary>
		bool IWaitTimeControlSetupUI.Enabled 
		{
			get { return Enabled; }
			set { Enabled = value; }
		}
	}
}
