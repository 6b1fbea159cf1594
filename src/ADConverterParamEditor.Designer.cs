namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	partial class ADConverterParamEditor
	{
		private System.ComponentModel.IContainer components;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_Name;
		private System.Windows.Forms.Panel panel;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Adc;
		private Agilent.B1500.GuiModels.TextBoxDescriptorField textBox_Unit;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Measurement;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.comboBox_Adc = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.panel = new System.Windows.Forms.Panel();
			this.comboBox_Measurement = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox_Name
			// 
			this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Name.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.textBox_Name.Location = new System.Drawing.Point( 133, 1 );
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = true;
			this.textBox_Name.Size = new System.Drawing.Size( 80, 22 );
			this.textBox_Name.TabIndex = 1;
			this.textBox_Name.TabStop = false;
			// 
			// comboBox_Adc
			// 
			this.comboBox_Adc.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Adc.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.comboBox_Adc.Items = new object[0];
			this.comboBox_Adc.Location = new System.Drawing.Point( 213, 1 );
			this.comboBox_Adc.Name = "comboBox_Adc";
			this.comboBox_Adc.SelectedIndex = -1;
			this.comboBox_Adc.SelectionLength = 0;
			this.comboBox_Adc.SelectionOnly = false;
			this.comboBox_Adc.SelectionStart = 0;
			this.comboBox_Adc.Size = new System.Drawing.Size( 122, 22 );
			this.comboBox_Adc.TabIndex = 2;
			// 
			// panel
			// 
			this.panel.Controls.Add( this.comboBox_Measurement );
			this.panel.Controls.Add( this.textBox_Unit );
			this.panel.Controls.Add( this.textBox_Name );
			this.panel.Controls.Add( this.comboBox_Adc );
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point( 0, 0 );
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size( 517, 26 );
			this.panel.TabIndex = 8;
			// 
			// comboBox_Measurement
			// 
			this.comboBox_Measurement.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Measurement.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.comboBox_Measurement.Items = new object[0];
			this.comboBox_Measurement.Location = new System.Drawing.Point( 336, 1 );
			this.comboBox_Measurement.Name = "comboBox_Measurement";
			this.comboBox_Measurement.SelectedIndex = -1;
			this.comboBox_Measurement.SelectionLength = 0;
			this.comboBox_Measurement.SelectionOnly = false;
			this.comboBox_Measurement.SelectionStart = 0;
			this.comboBox_Measurement.Size = new System.Drawing.Size( 178, 22 );
			this.comboBox_Measurement.TabIndex = 3;
			// 
			// textBox_Unit
			// 
			this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Unit.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.textBox_Unit.Location = new System.Drawing.Point( 13, 1 );
			this.textBox_Unit.Name = "textBox_Unit";
			this.textBox_Unit.ReadOnly = true;
			this.textBox_Unit.Size = new System.Drawing.Size( 120, 22 );
			this.textBox_Unit.TabIndex = 0;
			this.textBox_Unit.TabStop = false;
			// 
			// ADConverterParamEditor
			// 
			this.Controls.Add( this.panel );
			this.Name = "ADConverterParamEditor";
			this.Size = new System.Drawing.Size( 517, 26 );
			this.panel.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
