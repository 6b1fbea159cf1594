/*
 * A dialog that stacks the B2900A A/D converter pane above the integration time pane in a top-down
 * flow panel, with a Close button below them. The panes are exposed through interfaces so that
 * controllers can bind to them. Close is both the accept and the cancel button and carries
 * DialogResult OK, so Enter, Escape and a click all end the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region class AgB2900AAdcIntegrationTimeSetupForm
    public class AgB2900AAdcIntegrationTimeSetupForm : AutoForm
    {
        #region Member

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private AgB2900AIntegrationTimeSetupUI integrationTimeSetupUI;
        private System.Windows.Forms.Button button_Close;
        private AgB2900AADConverterSetupUI adConverterSetupUI;
        #endregion

        #region constructor
        public AgB2900AAdcIntegrationTimeSetupForm()
        {
            InitializeComponent();
        }
        #endregion

		#region プロパティ

        /// <summary>
        /// Exposes the A/D converter pane through the interface that its collection edit controller
        /// takes.
        /// </summary>
        public IAgB2900AADConverterParamCollectionEditPane ADConverterSetupUI
        {
            get
            {
                return this.adConverterSetupUI;
            }
        }

        public IIntegrationTimeSetupUI IntegTimeSetupUI
        {
            get
            {
                return integrationTimeSetupUI;
            }
        }
        #endregion

		#region メソッド
		/// <summary>
		/// Disables both panes but leaves the Close button enabled, so the dialog can still be
		/// dismissed.
		/// </summary>
		public void Lock()
		{
			this.adConverterSetupUI.Enabled = false;
			this.integrationTimeSetupUI.Enabled = false;
		}

		/// <summary>
		/// Re-enables both panes; together with Lock, this is the only code here that changes their
		/// Enabled state.
		/// </summary>
		public void Unlock()
		{
			this.adConverterSetupUI.Enabled = true;
			this.integrationTimeSetupUI.Enabled = true;
		}
		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.adConverterSetupUI = new AgB2900AADConverterSetupUI();
			this.integrationTimeSetupUI = new AgB2900AIntegrationTimeSetupUI();
			this.button_Close = new System.Windows.Forms.Button();
			this.layoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutPanel
			// 
			this.layoutPanel.Controls.Add(this.adConverterSetupUI);
			this.layoutPanel.Controls.Add(this.integrationTimeSetupUI);
			this.layoutPanel.Controls.Add(this.button_Close);
			this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.layoutPanel.Location = new System.Drawing.Point(0, 0);
			this.layoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.Size = new System.Drawing.Size(563, 400);
			this.layoutPanel.TabIndex = 0;
			// 
			// adConverterSetupUI
			// 
			this.adConverterSetupUI.Add_Enabled = true;
			this.adConverterSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.adConverterSetupUI.Delete_Enabled = true;
			this.adConverterSetupUI.Down_Enabled = true;
			this.adConverterSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.adConverterSetupUI.Location = new System.Drawing.Point(0, 0);
			this.adConverterSetupUI.Margin = new System.Windows.Forms.Padding(0);
			this.adConverterSetupUI.Name = "adConverterSetupUI";
			this.adConverterSetupUI.Size = new System.Drawing.Size(563, 224);
			this.adConverterSetupUI.TabIndex = 0;
			this.adConverterSetupUI.Up_Enabled = true;
			// 
			// integrationTimeSetupUI
			// 
			this.integrationTimeSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.integrationTimeSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.integrationTimeSetupUI.Location = new System.Drawing.Point(0, 224);
			this.integrationTimeSetupUI.Margin = new System.Windows.Forms.Padding(0);
			this.integrationTimeSetupUI.Name = "integrationTimeSetupUI";
			this.integrationTimeSetupUI.Size = new System.Drawing.Size(563, 120);
			this.integrationTimeSetupUI.TabIndex = 1;
			// 
			// button_Close
			// 
			this.button_Close.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
			this.button_Close.Location = new System.Drawing.Point(238, 359);
			this.button_Close.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(86, 24);
			this.button_Close.TabIndex = 101;
			this.button_Close.Text = "Close";
			this.button_Close.UseVisualStyleBackColor = true;
			// 
			// AgB2900AAdcIntegrationTimeSetupForm
			// 
			this.AcceptButton = this.button_Close;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(563, 400);
			this.ControlBox = false;
			this.Controls.Add(this.layoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AgB2900AAdcIntegrationTimeSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "A/D Converter  Integration Time Setup";
			this.layoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
