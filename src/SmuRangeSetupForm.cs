/*
 * Hosts the measurement range editing pane and a Close button in a fixed-size, unresizable dialog
 * centred on its parent, with no control box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RangeModel = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SmuRangeSetupForm : Agilent.B1500.GuiModels.AutoForm
	{
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button button_Close;
        private MeasurementRangeSetupUI measurementRangeSetupUI;

        public SmuRangeSetupForm()
        {
			//
			// Windows フォーム デザイナに必要です。
			//
			InitializeComponent();
		}

        private void button_Close_Click(object sender, System.EventArgs e) {
            // Hiding instead of disposing keeps the form and its pane alive, so the same instance
            // can be shown again.
            Hide();
        }

        /// <summary>
        /// Exposes the pane only through the ISmuRangeParamCollectionEditPane interface, which the
        /// editor hands to its controller.
        /// </summary>
        public ISmuRangeParamCollectionEditPane MeasurementRangeSetupUI
        {
            get{ return measurementRangeSetupUI; }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.measurementRangeSetupUI = new MeasurementRangeSetupUI();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.measurementRangeSetupUI.Add_Enabled = true;
            this.measurementRangeSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.measurementRangeSetupUI.Delete_Enabled = true;
            this.measurementRangeSetupUI.Down_Enabled = true;
            this.measurementRangeSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.measurementRangeSetupUI.Location = new System.Drawing.Point(0, 0);
            this.measurementRangeSetupUI.Name = "measurementRangeSetupUI";
            this.measurementRangeSetupUI.Size = new System.Drawing.Size(664, 288);
            this.measurementRangeSetupUI.TabIndex = 1;
            this.measurementRangeSetupUI.Title = "Measurement Range";
            this.measurementRangeSetupUI.Up_Enabled = true;

            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Close.Location = new System.Drawing.Point(295, 294);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(86, 24);
            this.button_Close.TabIndex = 101;
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);

            this.AcceptButton = this.button_Close;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(666, 327);
            this.ControlBox = false;
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.measurementRangeSetupUI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmuRangeSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SMU Range Setup";
            this.ResumeLayout(false);
        }
		#endregion
	}
}
