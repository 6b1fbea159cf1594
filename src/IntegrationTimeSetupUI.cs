/*
 * A designer-built pane with one row of fields for each ADC under Mode, Factor and Auto Zero
 * headings; only the high resolution row has an auto zero combo box. Each property returns the
 * coordinator of one field, and the editor attaches proxies, itemizer, messenger and keypad to
 * these coordinators.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IntegrationTimeSetupUI : TitledParamEditPane, IIntegrationTimeSetupUI
	{
		private System.ComponentModel.IContainer components;
		private Label highResolAdcLabel;
		private Label highSpeedAdcLabel;
		private Label integModeLabel;
		private Label integFactorLabel;
		private Label autoZeroLabel;
		private ComboBoxDescriptorField hrModeComboBox;
		private ComboBoxDescriptorField hsModeComboBox;
		private TextBoxNumericField hrFactorTextBox;
		private ComboBoxDescriptorField autoZeroComboBox;
		private TextBoxNumericField hsFactorTextBox;

		public IntegrationTimeSetupUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each coordinator property reads from its control on every call, so it depends on
		/// InitializeComponent having created the controls.
		/// </summary>
		public IDescriptorFieldCoordinator HrAdcModeCoordinator
		{
			get { return hrModeComboBox.Coordinator; }
		}

		public INumericTextFieldCoordinator HrAdcFactorCoordinator
		{
			get { return hrFactorTextBox.Coordinator; }
		}

		public IDescriptorFieldCoordinator HrAdcAutoZeroCoordinator
		{
			get { return autoZeroComboBox.Coordinator; }
		}

		public IDescriptorFieldCoordinator HsAdcModeCoordinator
		{
			get { return hsModeComboBox.Coordinator; }
		}

		public INumericTextFieldCoordinator HsAdcFactorCoordinator
		{
			get { return hsFactorTextBox.Coordinator; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.highResolAdcLabel = new System.Windows.Forms.Label();
			this.highSpeedAdcLabel = new System.Windows.Forms.Label();
			this.integModeLabel = new System.Windows.Forms.Label();
			this.integFactorLabel = new System.Windows.Forms.Label();
			this.hrModeComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.hsModeComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.hrFactorTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.hsFactorTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.autoZeroLabel = new System.Windows.Forms.Label();
			this.autoZeroComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(487, 22);
			this.label_Caption.Text = "Integration Time";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(236)))));
			this.basepanel.Controls.Add(this.autoZeroComboBox);
			this.basepanel.Controls.Add(this.autoZeroLabel);
			this.basepanel.Controls.Add(this.hsFactorTextBox);
			this.basepanel.Controls.Add(this.hrFactorTextBox);
			this.basepanel.Controls.Add(this.hsModeComboBox);
			this.basepanel.Controls.Add(this.hrModeComboBox);
			this.basepanel.Controls.Add(this.integModeLabel);
			this.basepanel.Controls.Add(this.integFactorLabel);
			this.basepanel.Controls.Add(this.highResolAdcLabel);
			this.basepanel.Controls.Add(this.highSpeedAdcLabel);
			this.basepanel.Size = new System.Drawing.Size(487, 98);
			// 
			// highResolAdcLabel
			// 
			this.highResolAdcLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.highResolAdcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.highResolAdcLabel.Location = new System.Drawing.Point(27, 33);
			this.highResolAdcLabel.Name = "highResolAdcLabel";
			this.highResolAdcLabel.Size = new System.Drawing.Size(167, 23);
			this.highResolAdcLabel.TabIndex = 3;
			this.highResolAdcLabel.Text = "High Resolution ADC :";
			this.highResolAdcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// highSpeedAdcLabel
			// 
			this.highSpeedAdcLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.highSpeedAdcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.highSpeedAdcLabel.Location = new System.Drawing.Point(51, 65);
			this.highSpeedAdcLabel.Name = "highSpeedAdcLabel";
			this.highSpeedAdcLabel.Size = new System.Drawing.Size(143, 23);
			this.highSpeedAdcLabel.TabIndex = 7;
			this.highSpeedAdcLabel.Text = "High Speed ADC :";
			this.highSpeedAdcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// integModeLabel
			// 
			this.integModeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.integModeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.integModeLabel.Location = new System.Drawing.Point(200, 10);
			this.integModeLabel.Name = "integModeLabel";
			this.integModeLabel.Size = new System.Drawing.Size(80, 23);
			this.integModeLabel.TabIndex = 0;
			this.integModeLabel.Text = "Mode :";
			this.integModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// integFactorLabel
			// 
			this.integFactorLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.integFactorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.integFactorLabel.Location = new System.Drawing.Point(288, 10);
			this.integFactorLabel.Name = "integFactorLabel";
			this.integFactorLabel.Size = new System.Drawing.Size(80, 23);
			this.integFactorLabel.TabIndex = 1;
			this.integFactorLabel.Text = "Factor :";
			this.integFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hrModeComboBox
			// 
			this.hrModeComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.hrModeComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hrModeComboBox.Items = new object[0];
            this.hrModeComboBox.Location = new System.Drawing.Point(200, 34);
			this.hrModeComboBox.Name = "hrModeComboBox";
			this.hrModeComboBox.SelectedIndex = -1;
			this.hrModeComboBox.SelectionLength = 0;
			this.hrModeComboBox.SelectionOnly = false;
			this.hrModeComboBox.SelectionStart = 0;
			this.hrModeComboBox.Size = new System.Drawing.Size(88, 22);
			this.hrModeComboBox.TabIndex = 4;
			// 
			// hsModeComboBox
			// 
			this.hsModeComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.hsModeComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hsModeComboBox.Items = new object[0];
            this.hsModeComboBox.Location = new System.Drawing.Point(200, 66);
			this.hsModeComboBox.Name = "hsModeComboBox";
			this.hsModeComboBox.SelectedIndex = -1;
			this.hsModeComboBox.SelectionLength = 0;
			this.hsModeComboBox.SelectionOnly = false;
			this.hsModeComboBox.SelectionStart = 0;
			this.hsModeComboBox.Size = new System.Drawing.Size(88, 22);
			this.hsModeComboBox.TabIndex = 8;
			// 
			// hrFactorTextBox
			// 
			this.hrFactorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.hrFactorTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hrFactorTextBox.Location = new System.Drawing.Point(288, 34);
			this.hrFactorTextBox.Name = "hrFactorTextBox";
			this.hrFactorTextBox.ReadOnly = false;
			this.hrFactorTextBox.Size = new System.Drawing.Size(96, 22);
			this.hrFactorTextBox.TabIndex = 5;
			this.hrFactorTextBox.ToggledNumericKeyPadButton = false;
			// 
			// hsFactorTextBox
			// 
			this.hsFactorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.hsFactorTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hsFactorTextBox.Location = new System.Drawing.Point(288, 66);
			this.hsFactorTextBox.Name = "hsFactorTextBox";
			this.hsFactorTextBox.ReadOnly = false;
			this.hsFactorTextBox.Size = new System.Drawing.Size(96, 22);
			this.hsFactorTextBox.TabIndex = 9;
			this.hsFactorTextBox.ToggledNumericKeyPadButton = false;
			// 
			// autoZeroLabel
			// 
			this.autoZeroLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.autoZeroLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.autoZeroLabel.Location = new System.Drawing.Point(384, 10);
			this.autoZeroLabel.Name = "autoZeroLabel";
			this.autoZeroLabel.Size = new System.Drawing.Size(90, 23);
			this.autoZeroLabel.TabIndex = 2;
			this.autoZeroLabel.Text = "Auto Zero :";
			this.autoZeroLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// autoZeroComboBox
			// 
			this.autoZeroComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.autoZeroComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.autoZeroComboBox.Items = new object[0];
            this.autoZeroComboBox.Location = new System.Drawing.Point(384, 34);
			this.autoZeroComboBox.Name = "autoZeroComboBox";
			this.autoZeroComboBox.SelectedIndex = -1;
			this.autoZeroComboBox.SelectionLength = 0;
			this.autoZeroComboBox.SelectionOnly = false;
			this.autoZeroComboBox.SelectionStart = 0;
			this.autoZeroComboBox.Size = new System.Drawing.Size(80, 22);
			this.autoZeroComboBox.TabIndex = 6;
			// 
			// IntegrationTimeSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.Name = "IntegrationTimeSetupUI";
			this.Size = new System.Drawing.Size(487, 120);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// The interface's Enabled maps onto Control.Enabled and turns the whole pane on or off.
		/// </summary>
		bool IIntegrationTimeSetupUI.Enabled
		{
			get { return Enabled; }
			set { Enabled= value; }	
		}
	}
}
