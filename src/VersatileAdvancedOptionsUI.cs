/*
 * A titled pane holding one labelled descriptor combo box, captioned "Primary Setup :", that other
 * code reaches only through IVersatileAdvancedOptionsUI. The combo box's coordinator is the
 * connection point: an editor assigns its proxy, itemizer and messenger there, and the interface's
 * Enabled switches the whole pane.
 */
using Point = System.Drawing.Point;
using Size  = System.Drawing.Size;

using Border3DSide = System.Windows.Forms.Border3DSide;
using ImeMode      = System.Windows.Forms.ImeMode;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileAdvancedOptionsUI : TitledParamEditPane, IVersatileAdvancedOptionsUI
    {
        /// <summary>	
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_InitializeFW;
        /// <summary>
        /// Starts with an empty item list and SelectedIndex -1, so nothing is chosen until items
        /// are supplied.
        /// </summary>
        private ComboBoxDescriptorField comboBox_InitializeFW;

        public VersatileAdvancedOptionsUI()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();


        }

        /// <summary>
        /// Each call returns the combo box's own coordinator, so whatever an editor assigns to it
        /// acts on that control.
        /// </summary>
        public IDescriptorFieldCoordinator InitializeFWCoordinator
        {
            get
            {
                return this.comboBox_InitializeFW.Coordinator;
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
            this.comboBox_InitializeFW = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.label_InitializeFW = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(599, 22);
            this.label_Caption.Text = "Options";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.basepanel.Controls.Add(this.comboBox_InitializeFW);
            this.basepanel.Controls.Add(this.label_InitializeFW);
            this.basepanel.Size = new System.Drawing.Size(599, 104);
            // 
            // comboBox_InitializeFW
            // 
            this.comboBox_InitializeFW.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_InitializeFW.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_InitializeFW.Items = new object[0];
            this.comboBox_InitializeFW.Location = new System.Drawing.Point(300, 8);
            this.comboBox_InitializeFW.Name = "comboBox_InitializeFW";
            this.comboBox_InitializeFW.SelectedIndex = -1;
            this.comboBox_InitializeFW.SelectionLength = 0;
            this.comboBox_InitializeFW.SelectionOnly = false;
            this.comboBox_InitializeFW.SelectionStart = 0;
            this.comboBox_InitializeFW.Size = new System.Drawing.Size(88, 22);
            this.comboBox_InitializeFW.TabIndex = 1;
            // 
            // label_InitializeFW
            // 
            this.label_InitializeFW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_InitializeFW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_InitializeFW.Location = new System.Drawing.Point(118, 8);
            this.label_InitializeFW.Name = "label_InitializeFW";
            this.label_InitializeFW.Size = new System.Drawing.Size(176, 22);
            this.label_InitializeFW.TabIndex = 0;
            this.label_InitializeFW.Text = "Primary Setup :";
            this.label_InitializeFW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VersatileAdvancedOptionsUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "VersatileAdvancedOptionsUI";
            this.Size = new System.Drawing.Size(599, 128);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ## IVersatileAdvancedOptionsUI メンバ ##
        /// <summary>
        /// Explicit implementation forwarding to the control's Enabled; in Windows Forms a disabled
        /// container also disables the label and combo box it holds.
        /// </summary>
        bool IVersatileAdvancedOptionsUI.Enabled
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
