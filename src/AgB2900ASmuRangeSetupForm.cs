/*
 * Dialog that holds one measurement range editor pane above a Close button and exposes that pane
 * through its interface.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

public class AgB2900ASmuRangeSetupForm
	:AutoForm {
	private System.ComponentModel.Container components = null;
	private Button button_Close;
	private AgB2900AMeasurementRangeSetupUI measurementRangeSetupUI;

	public AgB2900ASmuRangeSetupForm() {
		this.InitializeComponent();
	}

	/// <summary>
	/// Hides instead of closing, so the form and its pane remain available to be shown again; Enter
	/// and Esc both land here because the button is both AcceptButton and CancelButton.
	/// </summary>
	private void button_Close_Click(object sender, EventArgs e) {
		this.Hide();
	}

	public IAgB2900ASmuRangeParamCollectionEditPane MeasurementRangeSetupUI {
		get {
			return this.measurementRangeSetupUI;
		}
	}

	protected override void Dispose(bool disposing ) {
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	private void InitializeComponent() {
			this.measurementRangeSetupUI = new AgB2900AMeasurementRangeSetupUI();
			this.button_Close = new Button();
			this.SuspendLayout();
			//
			// measurementRangeSetupUI 
			//
			this.measurementRangeSetupUI.Add_Enabled = true;
			this.measurementRangeSetupUI.BorderStyle = BorderStyle.Fixed3D;
			this.measurementRangeSetupUI.Delete_Enabled = true;
			this.measurementRangeSetupUI.Down_Enabled = true;
			this.measurementRangeSetupUI.Font = new Font("MS UI Gothic", 8.25f);
			this.measurementRangeSetupUI.Location = new Point(0, 0);
			this.measurementRangeSetupUI.Name = "measurementRangeSetupUI";
			this.measurementRangeSetupUI.Size = new Size(664, 288);
			this.measurementRangeSetupUI.TabIndex = 1;
			this.measurementRangeSetupUI.Title = "Measurement Range";
			this.measurementRangeSetupUI.Up_Enabled = true;
			//
			// button_Close
			//
			this.button_Close.DialogResult = DialogResult.Cancel;
			this.button_Close.Font = new Font("Tahoma", 9f);
			this.button_Close.ImeMode = ImeMode.NoControl;
			this.button_Close.Location = new Point(295, 294);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new Size(86, 24);
			this.button_Close.TabIndex = 101;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new EventHandler(this.button_Close_Click);
			//
			// AgB2900ASmuRangeSetupForm
			//
			this.AcceptButton = this.button_Close;
			this.CancelButton = this.button_Close;
			this.ClientSize = new Size(666, 327);
			this.ControlBox = false;
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.measurementRangeSetupUI);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AgB2900ASmuRangeSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "SMU Range Setup";
			this.ResumeLayout(false);
		}
	#endregion
}
}
