/*
 * One row editor that shows a read-only unit box, a mode combo box and a numeric range box side by
 * side, each bound to its own sub-proxy of a CmuRangeParamProxy. Setting Proxy rebinds all three
 * field coordinators, and SetItemizer and SetMessenger give the same itemizer and messenger to all
 * three fields. The range box is enabled only while the mode text is not "AUTO". This is rechecked
 * after a proxy is assigned and whenever the combo box value changes or the box loses focus.
 */
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{

    /// <summary>
    /// Single MCCMU Measurement setup edit UI.
    /// </summary>
    public class CmuRangeParamEditor : ParamEditor, ICmuRangeParamEditor, ICmuRangeParamEditorManip
    {
        /// <summary>
        /// The proxy constructor stores this without binding the fields, so the fields are bound
        /// only through the Proxy setter.
        /// </summary>
        CmuRangeParamProxy proxy;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;
        private Agilent.B1500.GuiModels.TextBoxDescriptorField textBox_Unit;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Mode;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_Range;

        /// <summary>
        /// Create instance of CmuRangeParamEditor
        /// </summary>
        public CmuRangeParamEditor()
        {
            // The default editor control can be modified here.

            this.InitializeComponent();
            // Hooked after InitializeComponent because comboBox_Mode exists only from then on.
            // Both handlers rerun DisableInvalidFields so the range box follows the mode.
            comboBox_Mode.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
            comboBox_Mode.Leave += new System.EventHandler(this.comboBox_Leave);
        }

        /// <summary>
        /// Create instance of CmuRangeParamEditor with proxy
        /// </summary>
        /// <param name="argProxy">Range parameter proxy</param>
        public CmuRangeParamEditor(CmuRangeParamProxy argProxy)
            : this()
        {
            this.proxy = argProxy;
            // No mode proxy is bound yet, so this check uses whatever text the combo box has after
            // InitializeComponent.
            DisableInvalidFields();
        }

        /// <summary>
        /// Unit.
        /// </summary>
        public string Unit
        {
            get
            {
                return this.textBox_Unit.Text;
            }
        }

        /// <summary>
        /// Mode.
        /// </summary>
        public string Mode
        {
            get
            {
                return this.comboBox_Mode.Text;
            }
            set
            {
                this.comboBox_Mode.Text = value;
            }
        }

        /// <summary>
        /// Range.
        /// </summary>
        public string Range
        {
            get
            {
                return this.textBox_Range.Text;
            }
            set
            {
                this.textBox_Range.Text = value;
            }
        }

        /// <summary>
        /// Proxy.
        /// </summary>
        public CmuRangeParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }
            set
            {
                proxy = value;
                // Each field's coordinator gets the matching sub-proxy of the same row proxy, so
                // all three fields edit that one row.
                textBox_Unit.Coordinator.Proxy = value.UnitProxy;
                comboBox_Mode.Coordinator.Proxy = value.ModeProxy;
                textBox_Range.Coordinator.Proxy = value.RangeProxy;

                // indicating those fields are no valid now.
                DisableInvalidFields();
            }
        }


        /// <summary>
        /// Set itemizer.
        /// </summary>
        /// <param name="itemizer">Itemizer for the fields</param>
        public void SetItemizer(IItemizer itemizer)
        {
            // The same itemizer instance goes to all three coordinators. AddEditor in the
            // collection calls this before it sets Proxy on a new editor.
            this.textBox_Unit.Coordinator.Itemizer = itemizer;
            this.comboBox_Mode.Coordinator.Itemizer = itemizer;
            this.textBox_Range.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Set messenger.
        /// </summary>
        /// <param name="messenger">Messenger for the fields</param>
        public void SetMessenger(IMessenger messenger)
        {
            this.textBox_Unit.Coordinator.Messenger = messenger;
            this.comboBox_Mode.Coordinator.Messenger = messenger;
            this.textBox_Range.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// Disable invalid fields.
        /// </summary>
        private void DisableInvalidFields()
        {
            // The comparison is exact and case-sensitive. Only the text "AUTO" disables the range
            // box, while "Auto" or an empty mode leaves it enabled.
            textBox_Range.Enabled = comboBox_Mode.Text != "AUTO" ? true : false;
        }

        private void comboBox_ValueChanged(object sender, System.EventArgs e)
        {
            DisableInvalidFields();
        }

        private void comboBox_Leave(object sender, System.EventArgs e)
        {
            DisableInvalidFields();
        }

        /// <summary>
        /// Release resources
        /// </summary>
        /// <param name="disposing">True when disposing managed resources</param>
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

        /// <summary>
        /// Lays out the three fields left to right at x = 0, 120 and 240, each 120 wide, filling
        /// the 360 x 24 panel. Tab order is unit, mode, range, and the read-only unit box is
        /// skipped.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.textBox_Range = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.comboBox_Mode = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.textBox_Range);
            this.panel.Controls.Add(this.textBox_Unit);
            this.panel.Controls.Add(this.comboBox_Mode);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(360, 24);
            this.panel.TabIndex = 0;
            // 
            // textBox_Range
            // 
            this.textBox_Range.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Range.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Range.Location = new System.Drawing.Point(240, 0);
            this.textBox_Range.Name = "textBox_Range";
            this.textBox_Range.ReadOnly = false;
            this.textBox_Range.Size = new System.Drawing.Size(120, 24);
            this.textBox_Range.TabIndex = 2;
            this.textBox_Range.ToggledNumericKeyPadButton = false;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Unit.Location = new System.Drawing.Point(0, 0);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(120, 24);
            this.textBox_Unit.TabIndex = 0;
            this.textBox_Unit.TabStop = false;
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_Mode.Items = new object[0];
            this.comboBox_Mode.Location = new System.Drawing.Point(120, 0);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.SelectedIndex = -1;
            this.comboBox_Mode.SelectionLength = 0;
            this.comboBox_Mode.SelectionOnly = false;
            this.comboBox_Mode.SelectionStart = 0;
            this.comboBox_Mode.Size = new System.Drawing.Size(120, 22);
            this.comboBox_Mode.TabIndex = 1;
            // 
            // CmuRangeParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "CmuRangeParamEditor";
            this.Size = new System.Drawing.Size(360, 24);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        string ICmuRangeParamEditorManip.Name
        {
            get
            {
                return base.Name;
            }
        }
    }
}
