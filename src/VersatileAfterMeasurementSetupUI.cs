/*
 * Windows Forms pane, captioned After Measurement Setting, holding one labelled descriptor combo
 * box for bias hold. Other code reaches the combo only through BiasHoldCoordinator. The explicit
 * Enabled member passes reads and writes through to the control's own Enabled property.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;



namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileAfterMeasurementSetupUI : TitledParamEditPane,IVersatileAfterMeasurementSetupUI
    {
        #region Boilerplate
        private IContainer components;
        #endregion


        private ComboBoxDescriptorField biasHoldComboBox;
        private Label biasHoldLabel;


        #region Constructor
        public VersatileAfterMeasurementSetupUI()
        {
            InitializeComponent();
        }
        #endregion


        public IDescriptorFieldCoordinator BiasHoldCoordinator
        {
            get { return biasHoldComboBox.Coordinator; }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The label spans x 65 to 294 and the combo starts at x 300, both at y 17 with height 22,
        /// so they share one row inside the 58-pixel-high base panel.
        /// </summary>
        private void InitializeComponent()
        {
			this.biasHoldComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.biasHoldLabel = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(599, 22);
			this.label_Caption.Text = "After Measurement Setting";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.basepanel.Controls.Add(this.biasHoldComboBox);
			this.basepanel.Controls.Add(this.biasHoldLabel);
			this.basepanel.Size = new System.Drawing.Size(599, 58);
			// 
			// biasHoldComboBox
			// 
			this.biasHoldComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.biasHoldComboBox.Font = new System.Drawing.Font("Tahoma", 9F);
			this.biasHoldComboBox.Items = new object[0];
			this.biasHoldComboBox.Location = new System.Drawing.Point(300, 17);
			this.biasHoldComboBox.Name = "biasHoldComboBox";
			this.biasHoldComboBox.SelectedIndex = -1;
			this.biasHoldComboBox.SelectionLength = 0;
			this.biasHoldComboBox.SelectionOnly = false;
			this.biasHoldComboBox.SelectionStart = 0;
			this.biasHoldComboBox.Size = new System.Drawing.Size(88, 22);
			this.biasHoldComboBox.TabIndex = 8;
			// 
			// biasHoldLabel
			// 
			this.biasHoldLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.biasHoldLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.biasHoldLabel.Location = new System.Drawing.Point(65, 17);
			this.biasHoldLabel.Name = "biasHoldLabel";
			this.biasHoldLabel.Size = new System.Drawing.Size(229, 22);
			this.biasHoldLabel.TabIndex = 7;
			this.biasHoldLabel.Text = "Bias Hold after Measurement :";
			this.biasHoldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VersatileAfterMeasurementSetupUI
			// 
			this.Name = "VersatileAfterMeasurementSetupUI";
			this.Size = new System.Drawing.Size(599, 80);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #region IVersatileAfterMeasurementSetupUI Members

        bool IVersatileAfterMeasurementSetupUI.Enabled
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

        #endregion
    }
}
