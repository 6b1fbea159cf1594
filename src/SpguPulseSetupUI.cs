/*
 * A user control that lays out the SPGU pulse setup. A top strip holds the period settings, run
 * control settings and option buttons side by side, and the pulse source pane fills the space
 * below it. The source pane is added before the strip because WinForms docks the later-added
 * control first, which leaves the fill control the remainder. ISpguPulseSetupUI is implemented by
 * returning each child through its interface, so callers can drive the parts without the concrete
 * types.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Pulse Setup UI
    /// </summary>
    public class SpguPulseSetupUI : System.Windows.Forms.UserControl, ISpguPulseSetupUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panel;
        private SpguPulseSourceSetupUI spguPulseSourceSetupUI;
        private System.Windows.Forms.Panel panel1;
        private SpguPulsePeriodSetupUI spguPulsePeriodSetupUI;
        private SpguOptionButtonsUI spguOptionButtonsUI;
        private SpguRunControlSetupUI spguRunControlSetupUI;

        public SpguPulseSetupUI()
        {
            // このメソッドはデザイナ サポートに必要です。
            // コード エディタで修正しないでください。
            InitializeComponent();
        }

        #region ISpguPulseSetupUI Members

        /// <summary>
        /// Each of these accessors returns a designer-created child and is non-null after
        /// construction.
        /// </summary>
        public ISpguRunControlSetupUI RunControlSetupUI
        {
            get { return this.spguRunControlSetupUI; }
        }

        public ISpguPulsePeriodSetupUI PulsePeriodSetupUI
        {
            get { return this.spguPulsePeriodSetupUI; }
        }

        /// <summary>
        /// Returns the source pane under its parameter collection pane interface.
        /// </summary>
        public ISpguPulseParamCollectionEditPane PulseSourceSetupUI
        {
            get { return this.spguPulseSourceSetupUI; }
        }

        /// <summary>
        /// Implemented explicitly and passed through, so disabling this control also makes every
        /// child report itself as disabled.
        /// </summary>
        bool ISpguPulseSetupUI.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        public ISpguOptionButtonsUI OptionButtonsUI
        {
            get { return this.spguOptionButtonsUI; }
        }

        /// <summary>
        /// Implemented explicitly and passed through to the control's own Visible, so hiding it
        /// hides the whole setup layout.
        /// </summary>
        bool ISpguPulseSetupUI.Visible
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

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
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
            // base.Dispose also disposes the child controls in Controls.
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで修正しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.spguPulseSourceSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguPulseSourceSetupUI();
            this.panel1 = new System.Windows.Forms.Panel();
            this.spguRunControlSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguRunControlSetupUI();
            this.spguPulsePeriodSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguPulsePeriodSetupUI();
            this.spguOptionButtonsUI = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguOptionButtonsUI();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(665, 511);
            this.panel.TabIndex = 0;
            // 
            // spguPulseSourceSetupUI
            // 
            this.spguPulseSourceSetupUI.Add_Enabled = true;
            this.spguPulseSourceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spguPulseSourceSetupUI.Delete_Enabled = true;
            this.spguPulseSourceSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spguPulseSourceSetupUI.Down_Enabled = true;
            this.spguPulseSourceSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.spguPulseSourceSetupUI.Location = new System.Drawing.Point(0, 98);
            this.spguPulseSourceSetupUI.Name = "spguPulseSourceSetupUI";
            this.spguPulseSourceSetupUI.Size = new System.Drawing.Size(900, 502);
            this.spguPulseSourceSetupUI.TabIndex = 4;
            this.spguPulseSourceSetupUI.Up_Enabled = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.spguRunControlSetupUI);
            this.panel1.Controls.Add(this.spguPulsePeriodSetupUI);
            this.panel1.Controls.Add(this.spguOptionButtonsUI);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 98);
            this.panel1.TabIndex = 3;
            // 
            // spguRunControlSetupUI
            // 
            this.spguRunControlSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spguRunControlSetupUI.BurstEnabled = true;
            this.spguRunControlSetupUI.BurstSelected = false;
            this.spguRunControlSetupUI.BursutFieldEnabled = true;
            this.spguRunControlSetupUI.ContinuousEnabled = true;
            this.spguRunControlSetupUI.ContinuousSelected = false;
            this.spguRunControlSetupUI.DurationEnabled = true;
            this.spguRunControlSetupUI.DurationFieldEnabled = true;
            this.spguRunControlSetupUI.DurationSelected = false;
            this.spguRunControlSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.spguRunControlSetupUI.Location = new System.Drawing.Point(309, 0);
            this.spguRunControlSetupUI.Name = "spguRunControlSetupUI";
            this.spguRunControlSetupUI.Size = new System.Drawing.Size(445, 95);
            this.spguRunControlSetupUI.TabIndex = 2;
            // 
            // spguPulsePeriodSetupUI
            // 
            this.spguPulsePeriodSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spguPulsePeriodSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.spguPulsePeriodSetupUI.Location = new System.Drawing.Point(0, 0);
            this.spguPulsePeriodSetupUI.Name = "spguPulsePeriodSetupUI";
            this.spguPulsePeriodSetupUI.Size = new System.Drawing.Size(309, 95);
            this.spguPulsePeriodSetupUI.TabIndex = 1;
            // 
            // spguOptionButtonsUI
            // 
            this.spguOptionButtonsUI.LoadEnabled = true;
            this.spguOptionButtonsUI.Location = new System.Drawing.Point(765, 10);
            this.spguOptionButtonsUI.Name = "spguOptionButtonsUI";
            this.spguOptionButtonsUI.OutputImpedanceVisible = true;
            this.spguOptionButtonsUI.PulseSwitchEnabled = true;
            this.spguOptionButtonsUI.Size = new System.Drawing.Size(131, 85);
            this.spguOptionButtonsUI.TabIndex = 3;
            // 
            // SpguPulseSetupUI
            // 
            this.Controls.Add(this.spguPulseSourceSetupUI);
            this.Controls.Add(this.panel1);
            this.Name = "SpguPulseSetupUI";
            this.Size = new System.Drawing.Size(900, 600);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
