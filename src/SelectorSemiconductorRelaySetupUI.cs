/*
 * Lays out a titled pane holding two labelled combo-box fields, one per relay channel. It exposes
 * each field's coordinator so an editor can attach proxies to them. Its enabled state can be set
 * through the setup interface as well as through the control itself.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;

    using Agilent.B1500.GuiModels.Composition;

    /// <summary>
    /// A control to allow users to specify SMU/PGU-selector setup via GUI.
    /// </summary>
    public class SelectorSemiconductorRelaySetupUI : TitledParamEditPane, ISelectorSemiconductorRelaySetupUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_Ch1;

        private System.Windows.Forms.Label label_Ch3;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Ch1;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Ch3;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectorSemiconductorRelaySetupUI()
        {
            // The label traits are applied only after InitializeComponent, because the label
            // fields are created there and are null before it runs.
            InitializeComponent();

            // ラベルの書式統一
            FieldLabelTraits labelTraits = new FieldLabelTraits();
            labelTraits.ApplyTo(this.label_Ch1);
            labelTraits.ApplyTo(this.label_Ch3);
        }

        /// <summary>
        /// Returns the coordinator owned by the channel 1 combo box; the channel 3 property below
        /// does the same for its own box. An editor reads these to install its proxies.
        /// </summary>
        public IDescriptorFieldCoordinator Channel1Coordinator
        {
            get
            {
                return this.comboBox_Ch1.Coordinator;
            }
        }

        public IDescriptorFieldCoordinator Channel3Coordinator
        {
            get
            {
                return this.comboBox_Ch3.Coordinator;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.label_Ch1 = new System.Windows.Forms.Label();
            this.comboBox_Ch1 = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Ch3 = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.label_Ch3 = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Caption.Size = new System.Drawing.Size(487, 22);
            this.label_Caption.Text = "Semiconductor Relays (16440A SMU/PG Selector)";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.basepanel.Controls.Add(this.comboBox_Ch3);
            this.basepanel.Controls.Add(this.label_Ch3);
            this.basepanel.Controls.Add(this.comboBox_Ch1);
            this.basepanel.Controls.Add(this.label_Ch1);
            this.basepanel.Size = new System.Drawing.Size(487, 56);
            // 
            // label_Ch1
            // 
            this.label_Ch1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Ch1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Ch1.Location = new System.Drawing.Point(62, 16);
            this.label_Ch1.Name = "label_Ch1";
            this.label_Ch1.Size = new System.Drawing.Size(52, 22);
            this.label_Ch1.TabIndex = 0;
            this.label_Ch1.Text = "CH 1 :";
            this.label_Ch1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Ch1
            // 
            this.comboBox_Ch1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Ch1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Ch1.Items = new object[0];
            this.comboBox_Ch1.Location = new System.Drawing.Point(120, 16);
            this.comboBox_Ch1.Name = "comboBox_Ch1";
            this.comboBox_Ch1.SelectedIndex = -1;
            this.comboBox_Ch1.SelectionLength = 0;
            this.comboBox_Ch1.SelectionOnly = false;
            this.comboBox_Ch1.SelectionStart = 0;
            this.comboBox_Ch1.Size = new System.Drawing.Size(88, 22);
            this.comboBox_Ch1.TabIndex = 1;
            // 
            // comboBox_Ch3
            // 
            this.comboBox_Ch3.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Ch3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Ch3.Items = new object[0];
            this.comboBox_Ch3.Location = new System.Drawing.Point(300, 16);
            this.comboBox_Ch3.Name = "comboBox_Ch3";
            this.comboBox_Ch3.SelectedIndex = -1;
            this.comboBox_Ch3.SelectionLength = 0;
            this.comboBox_Ch3.SelectionOnly = false;
            this.comboBox_Ch3.SelectionStart = 0;
            this.comboBox_Ch3.Size = new System.Drawing.Size(88, 22);
            this.comboBox_Ch3.TabIndex = 3;
            // 
            // label_Ch3
            // 
            this.label_Ch3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Ch3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Ch3.Location = new System.Drawing.Point(238, 16);
            this.label_Ch3.Name = "label_Ch3";
            this.label_Ch3.Size = new System.Drawing.Size(56, 22);
            this.label_Ch3.TabIndex = 2;
            this.label_Ch3.Text = "CH 3 :";
            this.label_Ch3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SelectorSemiconductorRelaySetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "SelectorSemiconductorRelaySetupUI";
            this.Size = new System.Drawing.Size(487, 80);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Explicit implementation, so callers that hold only the setup interface can toggle the
        /// whole control. In Windows Forms, disabling a control also disables both of its child
        /// fields.
        /// </summary>
        bool ISelectorSemiconductorRelaySetupUI.Enabled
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
    }
}
