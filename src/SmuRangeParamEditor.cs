/*
 * Shows one row for editing an SMU range parameter. The row holds a radio button and fields for
 * unit, name, mode, range, rule and rate. The Proxy setter binds each field's coordinator to the
 * matching sub-proxy. DisableInvalidFields reads the proxy's RangeEnabled, RuleEnabled and
 * RateEnabled flags to turn the range, rule and rate fields on or off, and it runs again whenever
 * the mode, range or rule combo box raises ValueChanged. Clicking the radio button raises the
 * item-clicked event with this editor as its argument. The parameterless constructor leaves the
 * proxy null, so a proxy must be assigned before any combo box value changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// This control represents SMU1/2/3/4/5/6/7/8 range param editor.
    /// </summary>
    public class SmuRangeParamEditor : ParamEditor, ISmuRangeParamEditor, ISmuRangeParamEditorManip
    {
        #region private fields

        /// <summary>
        /// Stays null until the argument constructor or the Proxy setter assigns it.
        /// DisableInvalidFields reads it without a null check.
        /// </summary>
        private SmuRangeParamProxy proxy = null;

        #endregion

        #region public constructors

        /// <summary>
        /// Constructor.
        /// Initialize components, and set event handler to instance.
        /// </summary>
        public SmuRangeParamEditor()
        {
            // Creates every child control, so it must run before the handlers below are attached;
            // otherwise those fields are still null when subscribed to.
            InitializeComponent();

            // set click event handler to Radio Button.
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);

            // set value changed event handler to Mode ComboBox, Range ComboBox, Treshold ComboBox.
            this.comboBox_Mode.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
            // The range and rule combo boxes share the mode combo box's handler, so a change in
            // any of the three re-evaluates which fields are enabled.
            this.comboBox_Range.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
            this.comboBox_Rule.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
        }

        /// <summary>
        /// Constructor.
        /// Initialize components, set event handler to instance, and copy proxy member to instance member.
        /// </summary>
        /// <param name="argProxy">Proxy that contains SMU param.</param>
        public SmuRangeParamEditor(SmuRangeParamProxy argProxy)
            : this()
        {
            // This assignment only sets the field; the coordinators are bound to sub-proxies
            // later, in the Proxy setter, which AddEditor calls right after construction.
            this.proxy = argProxy;

            // Applies the enabled flags at once so the row never shows editable fields that the
            // proxy reports as disabled.
            DisableInvalidFields();
        }

        #endregion

        #region public properties

        /// <summary>
        /// Get or Set whether instance is selected.
        /// This proeprty is overridden from base class(ItemControl.Selected).
        /// </summary>
        public override bool Selected
        {
            get
            {
                // Selection state lives only in the radio button. The collection's click handler
                // sets this to true on the clicked editor and false on every other one.
                return radioButton_Selected.Checked;
            }
            set
            {
                radioButton_Selected.Checked = value;
            }
        }

        /// <summary>
        /// Get unit currently selected in 'Unit TextBox'.
        /// </summary>
        public string Unit
        {
            get
            {
                return this.textBox_Unit.Text;
            }
        }

        /// <summary>
        /// Get IV name currently selected in 'Name TextBox'.
        /// </summary>
        public string IVName
        {
            get
            {
                return this.textBox_Name.Text;
            }
        }

        /// <summary>
        /// Get or Set mode currently selected in 'Mode ComboBox'.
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
        /// Get or Set range currently selected in 'Range ComboBox'.
        /// </summary>
        public string Range
        {
            get
            {
                return this.comboBox_Range.Text;
            }
            set
            {
                this.comboBox_Range.Text = value;
            }
        }

        /// <summary>
        /// Get or Set treshold rule currently selected in 'Treshold ComboBox'.
        /// </summary>
        public string Rule
        {
            get
            {
                return this.comboBox_Rule.Text;
            }
            set
            {
                this.comboBox_Rule.Text = value;
            }
        }

        /// <summary>
        /// Get or Set rate in 'Rate TextBox'.
        /// </summary>
        public string Rate
        {
            get
            {
                return this.textBox_Rate.Text;
            }
            set
            {
                this.textBox_Rate.Text = value;
            }
        }

        /// <summary>
        /// Get or Set proxy to this instance.
        /// </summary>
        public SmuRangeParamProxy Proxy
        {
            get
            {
                return proxy;
            }
            set
            {
                this.proxy = value;

                // The value is dereferenced at once, so assigning null throws. Each field's
                // coordinator gets its own sub-proxy, e.g. the mode combo box gets ModeProxy.
                this.textBox_Unit.Coordinator.Proxy = value.UnitProxy;

                this.textBox_Name.Coordinator.Proxy = value.NameProxy;
                this.comboBox_Mode.Coordinator.Proxy = value.ModeProxy;
                this.comboBox_Range.Coordinator.Proxy = value.RangeProxy;
                this.comboBox_Rule.Coordinator.Proxy = value.RuleProxy;
                this.textBox_Rate.Coordinator.Proxy = value.RateProxy;

                // Enabled states are refreshed here because the new proxy may report different
                // RangeEnabled, RuleEnabled or RateEnabled flags than the old one.
                DisableInvalidFields();
            }
        }

        /// <summary>
        /// This method sets itemizer object.
        /// </summary>
        /// <param name="itemizer">Itemizer object to set.</param>
        public void SetItemizer(IItemizer itemizer)
        {
            // All six field coordinators share one itemizer, including the read-only unit and name
            // boxes.
            this.textBox_Unit.Coordinator.Itemizer = itemizer;

            this.textBox_Name.Coordinator.Itemizer = itemizer;
            this.comboBox_Mode.Coordinator.Itemizer = itemizer;
            this.comboBox_Range.Coordinator.Itemizer = itemizer;
            this.comboBox_Rule.Coordinator.Itemizer = itemizer;
            this.textBox_Rate.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Every field's coordinator gets the same messenger.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.textBox_Unit.Coordinator.Messenger = messenger;
            this.textBox_Name.Coordinator.Messenger = messenger;
            this.comboBox_Mode.Coordinator.Messenger = messenger;
            this.comboBox_Range.Coordinator.Messenger = messenger;
            this.comboBox_Rule.Coordinator.Messenger = messenger;
            this.textBox_Rate.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// This method sets keypad.
        /// </summary>
        /// <param name="keypad">Keypad to set.</param>
        public void SetKeypad(NumericKeyPad keypad)
        {
            // Only the rate box is a numeric field, so it is the only one given the keypad.
            this.textBox_Rate.Coordinator.SetKeypad(keypad);
        }

        #endregion

        #region private method

        /// <summary>
        /// This method disables all field that is not editable.
        /// </summary>
        private void DisableInvalidFields()
        {
            // set readonly state of 'Range ComboBox'.
            this.comboBox_Range.Enabled = proxy.RangeEnabled;

            // set readonly state of 'Treshold ComboBox'.
            this.comboBox_Rule.Enabled = proxy.RuleEnabled;
            
            // set readonly state of 'Rate TextBox'.
            this.textBox_Rate.Enabled = proxy.RateEnabled;
        }

        #endregion

        #region event handler delegator

        /// <summary>
        /// Click event handler of 'SelectedButton(RadioButton)'.
        /// This method raises the item clicked event.
        /// </summary>
        /// <param name="sender">.NET standard.</param>
        /// <param name="e">.NET standard.</param>
        private void radioButton_Selected_Click(object sender, EventArgs e)
        {
            // The event arguments carry this editor, so a listener such as the collection can tell
            // which row was clicked.
            OnItemClicked(new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 'ValueChanged' event handler of 'Mode ComboBox', 'Range ComboBox' or 'Treshold ComboBox'.
        /// This method disables invalid fields.
        /// </summary>
        /// <param name="sender">.NET standard.</param>
        /// <param name="e">.NET standard.</param>
        private void comboBox_ValueChanged(object sender, EventArgs e)
        {
            // The same refresh serves all three combo boxes because it simply re-reads the three
            // flags from the current proxy.
            DisableInvalidFields();
        }

        #endregion
        
        #region .NET

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  InitializedComponent

        /// <summary>
        /// Lays the fields left to right across one row 632 pixels wide and 26 high. Unit and name
        /// are read-only and skipped by Tab, while rate stays editable. The three combo boxes start
        /// with empty item lists and no selection (index -1).
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.textBox_Rate = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.comboBox_Rule = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Range = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Mode = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.textBox_Unit);
            this.panel.Controls.Add(this.textBox_Rate);
            this.panel.Controls.Add(this.comboBox_Rule);
            this.panel.Controls.Add(this.comboBox_Range);
            this.panel.Controls.Add(this.comboBox_Mode);
            this.panel.Controls.Add(this.textBox_Name);
            this.panel.Controls.Add(this.radioButton_Selected);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(632, 26);
            this.panel.TabIndex = 0;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Unit.Location = new System.Drawing.Point(27, 1);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(120, 22);
            this.textBox_Unit.TabIndex = 2;
            this.textBox_Unit.TabStop = false;
            // 
            // textBox_Rate
            // 
            this.textBox_Rate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Rate.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Rate.Location = new System.Drawing.Point(548, 1);
            this.textBox_Rate.Name = "textBox_Rate";
            this.textBox_Rate.ReadOnly = false;
            this.textBox_Rate.Size = new System.Drawing.Size(80, 22);
            this.textBox_Rate.TabIndex = 7;
            this.textBox_Rate.ToggledNumericKeyPadButton = false;
            // 
            // comboBox_Rule
            // 
            this.comboBox_Rule.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Rule.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Rule.Items = new object[0];
            this.comboBox_Rule.Location = new System.Drawing.Point(380, 1);
            this.comboBox_Rule.Name = "comboBox_Rule";
            this.comboBox_Rule.SelectedIndex = -1;
            this.comboBox_Rule.SelectionLength = 0;
            this.comboBox_Rule.SelectionOnly = false;
            this.comboBox_Rule.SelectionStart = 0;
            this.comboBox_Rule.Size = new System.Drawing.Size(168, 22);
            this.comboBox_Rule.TabIndex = 6;
            // 
            // comboBox_Range
            // 
            this.comboBox_Range.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Range.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Range.Items = new object[0];
            this.comboBox_Range.Location = new System.Drawing.Point(308, 1);
            this.comboBox_Range.Name = "comboBox_Range";
            this.comboBox_Range.SelectedIndex = -1;
            this.comboBox_Range.SelectionLength = 0;
            this.comboBox_Range.SelectionOnly = false;
            this.comboBox_Range.SelectionStart = 0;
            this.comboBox_Range.Size = new System.Drawing.Size(72, 22);
            this.comboBox_Range.TabIndex = 5;
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Mode.Items = new object[0];
            this.comboBox_Mode.Location = new System.Drawing.Point(228, 1);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.SelectedIndex = -1;
            this.comboBox_Mode.SelectionLength = 0;
            this.comboBox_Mode.SelectionOnly = false;
            this.comboBox_Mode.SelectionStart = 0;
            this.comboBox_Mode.Size = new System.Drawing.Size(80, 22);
            this.comboBox_Mode.TabIndex = 4;
            // 
            // textBox_Name
            // 
            this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Name.Location = new System.Drawing.Point(148, 1);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(80, 22);
            this.textBox_Name.TabIndex = 3;
            this.textBox_Name.TabStop = false;
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(3, 0);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(21, 23);
            this.radioButton_Selected.TabIndex = 1;
            this.radioButton_Selected.TabStop = true;
            // 
            // SmuRangeParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "SmuRangeParamEditor";
            this.Size = new System.Drawing.Size(632, 26);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer component container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private TextBoxStringField textBox_Name;
        private ComboBoxDescriptorField comboBox_Mode;
        private ComboBoxDescriptorField comboBox_Range;
        private ComboBoxDescriptorField comboBox_Rule;
        private TextBoxNumericField textBox_Rate;
        private TextBoxDescriptorField textBox_Unit;

        #endregion

        #region ISmuRangeParamEditorManip Members

        /// <summary>
        /// Explicit interface implementation that returns the control's Name, which
        /// InitializeComponent sets to "SmuRangeParamEditor" unless a caller changes it.
        /// </summary>
        string ISmuRangeParamEditorManip.Name
        {
            get { return base.Name; }
        }

        #endregion
    }
}
