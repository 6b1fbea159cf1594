namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	partial class IvtSamplingSetupEditorUI
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlPanel = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.channelSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
			this.ivtSamplingChannelSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvtSamplingChannelSetupUI();
			this.measureSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
			this.ivtSamplingMeasurementSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvTSamplingMeasurementSetupUI();
			this.functionSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
			this.pnlFunctionButtons = new System.Windows.Forms.Panel();
			this.applyFunctionButton = new System.Windows.Forms.Button();
			this.functionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionSetupUI();
			this.autoAnalysisSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
			this.autoAnalysisSetupUI = new Agilent.B1500.Analysis.Operation.AutoAnalysisSetupUI();
			this.displaySetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
			this.displaySetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.DisplaySetupUI();
			this.tabControlPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.channelSetupTabPage.SuspendLayout();
			this.measureSetupTabPage.SuspendLayout();
			this.functionSetupTabPage.SuspendLayout();
			this.pnlFunctionButtons.SuspendLayout();
			this.autoAnalysisSetupTabPage.SuspendLayout();
			this.displaySetupTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlPanel
			// 
			this.tabControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlPanel.Controls.Add(this.tabControl);
			this.tabControlPanel.Location = new System.Drawing.Point(0, 24);
			this.tabControlPanel.Name = "tabControlPanel";
			this.tabControlPanel.Size = new System.Drawing.Size(677, 536);
			this.tabControlPanel.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.channelSetupTabPage);
			this.tabControl.Controls.Add(this.measureSetupTabPage);
			this.tabControl.Controls.Add(this.functionSetupTabPage);
			this.tabControl.Controls.Add(this.autoAnalysisSetupTabPage);
			this.tabControl.Controls.Add(this.displaySetupTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(677, 536);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// channelSetupTabPage
			// 
			this.channelSetupTabPage.AutoScroll = true;
			this.channelSetupTabPage.AutoScrollControlIntoView = true;
			this.channelSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
			this.channelSetupTabPage.Controls.Add(this.ivtSamplingChannelSetupUI);
			this.channelSetupTabPage.Location = new System.Drawing.Point(4, 23);
			this.channelSetupTabPage.Name = "channelSetupTabPage";
			this.channelSetupTabPage.Size = new System.Drawing.Size(669, 509);
			this.channelSetupTabPage.TabIndex = 0;
			this.channelSetupTabPage.Text = "Channel";
			// 
			// ivtSamplingChannelSetupUI
			// 
			this.ivtSamplingChannelSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ivtSamplingChannelSetupUI.Location = new System.Drawing.Point(0, 0);
			this.ivtSamplingChannelSetupUI.Name = "ivtSamplingChannelSetupUI";
			this.ivtSamplingChannelSetupUI.Size = new System.Drawing.Size(669, 509);
			this.ivtSamplingChannelSetupUI.TabIndex = 0;
			// 
			// measureSetupTabPage
			// 
			this.measureSetupTabPage.AutoScroll = true;
			this.measureSetupTabPage.AutoScrollControlIntoView = true;
			this.measureSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
			this.measureSetupTabPage.Controls.Add(this.ivtSamplingMeasurementSetupUI);
			this.measureSetupTabPage.Location = new System.Drawing.Point(4, 23);
			this.measureSetupTabPage.Name = "measureSetupTabPage";
			this.measureSetupTabPage.Size = new System.Drawing.Size(669, 509);
			this.measureSetupTabPage.TabIndex = 1;
			this.measureSetupTabPage.Text = "Measurement";
			// 
			// ivtSamplingMeasurementSetupUI
			// 
			this.ivtSamplingMeasurementSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ivtSamplingMeasurementSetupUI.Location = new System.Drawing.Point(0, 0);
			this.ivtSamplingMeasurementSetupUI.Name = "ivtSamplingMeasurementSetupUI";
			this.ivtSamplingMeasurementSetupUI.Size = new System.Drawing.Size(669, 509);
			this.ivtSamplingMeasurementSetupUI.TabIndex = 0;
			// 
			// functionSetupTabPage
			// 
			this.functionSetupTabPage.AutoScroll = true;
			this.functionSetupTabPage.AutoScrollControlIntoView = true;
			this.functionSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
			this.functionSetupTabPage.Controls.Add(this.pnlFunctionButtons);
			this.functionSetupTabPage.Controls.Add(this.functionSetupUI);
			this.functionSetupTabPage.Location = new System.Drawing.Point(4, 23);
			this.functionSetupTabPage.Name = "functionSetupTabPage";
			this.functionSetupTabPage.Size = new System.Drawing.Size(669, 509);
			this.functionSetupTabPage.TabIndex = 2;
			this.functionSetupTabPage.Text = "Function";
			// 
			// pnlFunctionButtons
			// 
			this.pnlFunctionButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlFunctionButtons.Controls.Add(this.applyFunctionButton);
			this.pnlFunctionButtons.Location = new System.Drawing.Point(566, 480);
			this.pnlFunctionButtons.Name = "pnlFunctionButtons";
			this.pnlFunctionButtons.Size = new System.Drawing.Size(100, 28);
			this.pnlFunctionButtons.TabIndex = 2;
			// 
			// applyFunctionButton
			// 
			this.applyFunctionButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.applyFunctionButton.Location = new System.Drawing.Point(14, 0);
			this.applyFunctionButton.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
			this.applyFunctionButton.Name = "applyFunctionButton";
			this.applyFunctionButton.Size = new System.Drawing.Size(86, 28);
			this.applyFunctionButton.TabIndex = 1;
			this.applyFunctionButton.Text = "Apply";
			this.applyFunctionButton.Click += new System.EventHandler(this.applyFunctionButton_Click);
			// 
			// functionSetupUI
			// 
			this.functionSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.functionSetupUI.Location = new System.Drawing.Point(0, 0);
			this.functionSetupUI.Name = "functionSetupUI";
			this.functionSetupUI.RealHeight = 481;
			this.functionSetupUI.Size = new System.Drawing.Size(669, 509);
			this.functionSetupUI.TabIndex = 1;
			// 
			// autoAnalysisSetupTabPage
			// 
			this.autoAnalysisSetupTabPage.AutoScroll = true;
			this.autoAnalysisSetupTabPage.AutoScrollControlIntoView = true;
			this.autoAnalysisSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
			this.autoAnalysisSetupTabPage.Controls.Add(this.autoAnalysisSetupUI);
			this.autoAnalysisSetupTabPage.Location = new System.Drawing.Point(4, 23);
			this.autoAnalysisSetupTabPage.Name = "autoAnalysisSetupTabPage";
			this.autoAnalysisSetupTabPage.Size = new System.Drawing.Size(669, 509);
			this.autoAnalysisSetupTabPage.TabIndex = 3;
			this.autoAnalysisSetupTabPage.Text = "Auto Analysis";
			// 
			// autoAnalysisSetupUI
			// 
			this.autoAnalysisSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoAnalysisSetupUI.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.autoAnalysisSetupUI.Location = new System.Drawing.Point(0, 0);
			this.autoAnalysisSetupUI.Name = "autoAnalysisSetupUI";
			this.autoAnalysisSetupUI.Size = new System.Drawing.Size(669, 509);
			this.autoAnalysisSetupUI.TabIndex = 0;
			// 
			// displaySetupTabPage
			// 
			this.displaySetupTabPage.AutoScroll = true;
			this.displaySetupTabPage.AutoScrollControlIntoView = true;
			this.displaySetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
			this.displaySetupTabPage.Controls.Add(this.displaySetupUI);
			this.displaySetupTabPage.Location = new System.Drawing.Point(4, 23);
			this.displaySetupTabPage.Name = "displaySetupTabPage";
			this.displaySetupTabPage.Size = new System.Drawing.Size(669, 509);
			this.displaySetupTabPage.TabIndex = 4;
			this.displaySetupTabPage.Text = "Display";
			// 
			// displaySetupUI
			// 
			this.displaySetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.displaySetupUI.Location = new System.Drawing.Point(0, 0);
			this.displaySetupUI.Name = "displaySetupUI";
			this.displaySetupUI.Size = new System.Drawing.Size(669, 509);
			this.displaySetupUI.TabIndex = 1;
			// 
			// IvtSamplingSetupEditorUI
			// 
			this.Controls.Add(this.tabControlPanel);
			this.Name = "IvtSamplingSetupEditorUI";
			this.Size = new System.Drawing.Size(677, 560);
			this.Controls.SetChildIndex(this.tabControlPanel, 0);
			this.tabControlPanel.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.channelSetupTabPage.ResumeLayout(false);
			this.measureSetupTabPage.ResumeLayout(false);
			this.functionSetupTabPage.ResumeLayout(false);
			this.pnlFunctionButtons.ResumeLayout(false);
			this.autoAnalysisSetupTabPage.ResumeLayout(false);
			this.displaySetupTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion

		private System.Windows.Forms.Panel tabControlPanel;
		private System.Windows.Forms.TabControl tabControl;
		private TestSetupEditorUI.ExtTabPage channelSetupTabPage;
		private TestSetupEditorUI.ExtTabPage measureSetupTabPage;
		private TestSetupEditorUI.ExtTabPage functionSetupTabPage;
		private IvTSamplingMeasurementSetupUI ivtSamplingMeasurementSetupUI;
		private FunctionSetupUI functionSetupUI;
		private IvtSamplingChannelSetupUI ivtSamplingChannelSetupUI;
		private TestSetupEditorUI.ExtTabPage displaySetupTabPage;
		private TestSetupEditorUI.ExtTabPage autoAnalysisSetupTabPage;
		private Agilent.B1500.Analysis.Operation.AutoAnalysisSetupUI autoAnalysisSetupUI;
		private DisplaySetupUI displaySetupUI;
		private System.Windows.Forms.Button applyFunctionButton;
		private System.Windows.Forms.Panel pnlFunctionButtons;
	}
}
