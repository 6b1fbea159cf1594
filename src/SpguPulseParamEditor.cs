/*
 * Provides a Windows Forms editor row for a set of SPGU pulse parameters: a selection radio
 * button, read-only unit and name fields, a type combo box, six primary-pulse numeric fields, six
 * additional-pulse numeric fields and a pulse preview. Assigning a SpguPulseParamProxy, either
 * through the constructor or the Proxy setter, binds each field's Coordinator to the matching
 * sub-proxy and associates the preview with the whole proxy. The additional-pulse panel is enabled
 * from proxy.SecondaryEnabled when a proxy is assigned and again each time the type proxy's value
 * changes. The itemizer, messenger and keypad are passed to the fields separately through the Set
 * methods.
 */
#region Using
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels.Composition;

#endregion

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// The editor holds no parameter values itself; every field reads and writes through its
    /// Coordinator's proxy, so the control only shows data once a proxy is assigned.
    /// </summary>
    public class SpguPulseParamEditor : ParamEditor, ISpguPulseParamEditor, ISpguPulseParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Stays null after the parameterless constructor; the TypeProxy handler that reads it is
        /// only subscribed when a proxy is assigned, so DisableInvalidFields is not reached through
        /// that event before then.
        /// </summary>
        private SpguPulseParamProxy proxy;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private System.Windows.Forms.Panel panel2;
        private Agilent.B1500.GuiModels.TextBoxDescriptorField textBox_Unit;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Type;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.Label label_VName;
        private Agilent.B1500.GuiModels.TextBoxStringField textBox_VName;
        private System.Windows.Forms.Label label_Unit;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_PrimaryTrailing;
        private System.Windows.Forms.Label label_PrimaryTrailing;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_PrimaryLeading;
        private System.Windows.Forms.Label label_PrimaryLeading;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_PrimaryWidth;
        private System.Windows.Forms.Label label_PrimaryWidth;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_PrimaryDelay;
        private System.Windows.Forms.Label label_PrimaryDelay;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_PrimaryPeak;
        private System.Windows.Forms.Label label_PrimaryPeak;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_PrimaryBase;
        private System.Windows.Forms.Label label_PrimaryBase;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label_Primary;
        private System.Windows.Forms.Panel panel_Primary;
        private System.Windows.Forms.Panel panel_Additional;
        private System.Windows.Forms.Label label_Additional;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_SecondaryTrailing;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_SecondaryLeading;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_SecondaryWidth;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_SecondaryDelay;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_SecondaryPeak;
        private Agilent.B1500.GuiModels.TextBoxNumericField textBox_SecondaryBase;
        /// <summary>
        /// Given the whole proxy rather than one sub-proxy, because the preview draws from all
        /// pulse values together.
        /// </summary>
        private SpguPulsePreview spguPulsePreview;

        /// <summary>
        /// Leaves the editor unbound; callers using this constructor must assign Proxy before the
        /// fields show any values.
        /// </summary>
        public SpguPulseParamEditor()
        {
            InitializeComponent();
            proxy = null;
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so every field and its Coordinator
        /// exist before the bindings below are made.
        /// </summary>
        public SpguPulseParamEditor(SpguPulseParamProxy proxy) :
            this()
        {
            Throw.ForNull(proxy);
            this.proxy = proxy;
            textBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            textBox_VName.Coordinator.Proxy = this.proxy.NameProxy;
            comboBox_Type.Coordinator.Proxy = this.proxy.TypeProxy;
            // Changing the pulse type can change SecondaryEnabled, so this subscription keeps the
            // additional-pulse panel in step with the type combo box.
            this.proxy.TypeProxy.ValueChanged += new System.EventHandler(this.TypeProxy_ValueChanged);
            textBox_PrimaryBase.Coordinator.Proxy = this.proxy.PrimaryBaseProxy;
            textBox_PrimaryPeak.Coordinator.Proxy = this.proxy.PrimaryPeakProxy;
            textBox_PrimaryDelay.Coordinator.Proxy = this.proxy.PrimaryDelayProxy;
            textBox_PrimaryWidth.Coordinator.Proxy = this.proxy.PrimaryWidthProxy;
            textBox_PrimaryLeading.Coordinator.Proxy = this.proxy.PrimaryLeadingProxy;
            textBox_PrimaryTrailing.Coordinator.Proxy = this.proxy.PrimaryTrailingProxy;
            textBox_SecondaryBase.Coordinator.Proxy = this.proxy.SecondaryBaseProxy;
            textBox_SecondaryPeak.Coordinator.Proxy = this.proxy.SecondaryPeakProxy;
            textBox_SecondaryDelay.Coordinator.Proxy = this.proxy.SecondaryDelayProxy;
            textBox_SecondaryWidth.Coordinator.Proxy = this.proxy.SecondaryWidthProxy;
            textBox_SecondaryLeading.Coordinator.Proxy = this.proxy.SecondaryLeadingProxy;
            textBox_SecondaryTrailing.Coordinator.Proxy = this.proxy.SecondaryTrailingProxy;

            spguPulsePreview.Associate(this.proxy);
            // Sets the starting enabled state; later changes arrive through
            // TypeProxy_ValueChanged.
            this.panel_Additional.Enabled = this.proxy.SecondaryEnabled;
         }

        /// <summary>
        /// Selection state lives only in the radio button, so setting it here and clicking the
        /// button change the same flag.
        /// </summary>
        public override bool Selected
        {
            get { return radioButton_Selected.Checked; }
            set { radioButton_Selected.Checked = value; }
        }

        public SpguPulseParamProxy Proxy
        {
            get
            {
                return proxy;
            }

            // Repeats the constructor's binding step by step, so a proxy assigned here gets the
            // same field bindings, type-change subscription, preview association and panel state
            // as one passed to the constructor.
            set
            {
                Throw.ForNull(value);
                proxy = value;
                textBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
                textBox_VName.Coordinator.Proxy = proxy.NameProxy;
                comboBox_Type.Coordinator.Proxy = proxy.TypeProxy;
                proxy.TypeProxy.ValueChanged += new System.EventHandler(this.TypeProxy_ValueChanged);
                textBox_PrimaryBase.Coordinator.Proxy = proxy.PrimaryBaseProxy;
                textBox_PrimaryPeak.Coordinator.Proxy = proxy.PrimaryPeakProxy;
                textBox_PrimaryDelay.Coordinator.Proxy = proxy.PrimaryDelayProxy;
                textBox_PrimaryWidth.Coordinator.Proxy = proxy.PrimaryWidthProxy;
                textBox_PrimaryLeading.Coordinator.Proxy = proxy.PrimaryLeadingProxy;
                textBox_PrimaryTrailing.Coordinator.Proxy = proxy.PrimaryTrailingProxy;
                textBox_SecondaryBase.Coordinator.Proxy = proxy.SecondaryBaseProxy;
                textBox_SecondaryPeak.Coordinator.Proxy = proxy.SecondaryPeakProxy;
                textBox_SecondaryDelay.Coordinator.Proxy = proxy.SecondaryDelayProxy;
                textBox_SecondaryWidth.Coordinator.Proxy = proxy.SecondaryWidthProxy;
                textBox_SecondaryLeading.Coordinator.Proxy = proxy.SecondaryLeadingProxy;
                textBox_SecondaryTrailing.Coordinator.Proxy = proxy.SecondaryTrailingProxy;

                spguPulsePreview.Associate(proxy);
                this.panel_Additional.Enabled = proxy.SecondaryEnabled;
            }
        }

        /// <summary>
        /// Only the type combo box and the twelve numeric fields receive the itemizer; the
        /// read-only unit and name fields are left without one.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            comboBox_Type.Coordinator.Itemizer = itemizer;
            textBox_PrimaryBase.Coordinator.Itemizer = itemizer;
            textBox_PrimaryPeak.Coordinator.Itemizer = itemizer;
            textBox_PrimaryDelay.Coordinator.Itemizer = itemizer;
            textBox_PrimaryWidth.Coordinator.Itemizer = itemizer;
            textBox_PrimaryLeading.Coordinator.Itemizer = itemizer;
            textBox_PrimaryTrailing.Coordinator.Itemizer = itemizer;
            textBox_SecondaryBase.Coordinator.Itemizer = itemizer;
            textBox_SecondaryPeak.Coordinator.Itemizer = itemizer;
            textBox_SecondaryDelay.Coordinator.Itemizer = itemizer;
            textBox_SecondaryWidth.Coordinator.Itemizer = itemizer;
            textBox_SecondaryLeading.Coordinator.Itemizer = itemizer;
            textBox_SecondaryTrailing.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Covers the same thirteen fields as SetItemizer, so each editable field can report
        /// messages through one messenger.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            comboBox_Type.Coordinator.Messenger = messenger;
            textBox_PrimaryBase.Coordinator.Messenger = messenger;
            textBox_PrimaryPeak.Coordinator.Messenger = messenger;
            textBox_PrimaryDelay.Coordinator.Messenger = messenger;
            textBox_PrimaryWidth.Coordinator.Messenger = messenger;
            textBox_PrimaryLeading.Coordinator.Messenger = messenger;
            textBox_PrimaryTrailing.Coordinator.Messenger = messenger;
            textBox_SecondaryBase.Coordinator.Messenger = messenger;
            textBox_SecondaryPeak.Coordinator.Messenger = messenger;
            textBox_SecondaryDelay.Coordinator.Messenger = messenger;
            textBox_SecondaryWidth.Coordinator.Messenger = messenger;
            textBox_SecondaryLeading.Coordinator.Messenger = messenger;
            textBox_SecondaryTrailing.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// Only the twelve numeric fields get the keypad; the type combo box is left out because it
        /// selects rather than takes typed numbers.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            textBox_PrimaryBase.Coordinator.SetKeypad(keypad);
            textBox_PrimaryPeak.Coordinator.SetKeypad(keypad);
            textBox_PrimaryDelay.Coordinator.SetKeypad(keypad);
            textBox_PrimaryWidth.Coordinator.SetKeypad(keypad);
            textBox_PrimaryLeading.Coordinator.SetKeypad(keypad);
            textBox_PrimaryTrailing.Coordinator.SetKeypad(keypad);
            textBox_SecondaryBase.Coordinator.SetKeypad(keypad);
            textBox_SecondaryPeak.Coordinator.SetKeypad(keypad);
            textBox_SecondaryDelay.Coordinator.SetKeypad(keypad);
            textBox_SecondaryWidth.Coordinator.SetKeypad(keypad);
            textBox_SecondaryLeading.Coordinator.SetKeypad(keypad);
            textBox_SecondaryTrailing.Coordinator.SetKeypad(keypad);
        }

        /// <summary>
        /// Reports the click upward with this editor in ParamEditEventArgs, so the handler can tell
        /// which editor row was clicked.
        /// </summary>
        private void radioButton_Selected_Click(object sender, EventArgs e)
        {
            this.OnItemClicked(new ParamEditEventArgs(this));
        }

        private void TypeProxy_ValueChanged(object sender, EventArgs e)
        {
            this.DisableInvalidFields();
        }

        /// <summary>
        /// Enabling or disabling panel_Additional as a whole also disables its six secondary
        /// fields, because child controls follow their container's Enabled state.
        /// </summary>
        private void DisableInvalidFields()
        {
            this.panel_Additional.Enabled = this.proxy.SecondaryEnabled;
        }

        #region Dispose
        /// <summary>
        /// The container is disposed only on an explicit Dispose (disposing is true) and only when
        /// it was created; base disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a fixed layout: panel1 is a thin strip docked at the top, the radio button is
        /// docked at the left, and panel2 fills the rest. Inside panel2, the unit, name and type
        /// column starts at x 8, the primary panel sits at x 128 (width 200), the additional panel
        /// at x 328 (width 120) and the preview at x 456. Tab order runs through type (4), then
        /// primary fields 5 to 10, then secondary fields 11 to 16. The unit and name boxes are
        /// read-only with TabStop off, so the keyboard skips them.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.spguPulsePreview = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguPulsePreview();
            this.panel_Additional = new System.Windows.Forms.Panel();
            this.label_Additional = new System.Windows.Forms.Label();
            this.textBox_SecondaryTrailing = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_SecondaryLeading = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_SecondaryWidth = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_SecondaryDelay = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_SecondaryPeak = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_SecondaryBase = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.panel_Primary = new System.Windows.Forms.Panel();
            this.label_Primary = new System.Windows.Forms.Label();
            this.textBox_PrimaryTrailing = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_PrimaryTrailing = new System.Windows.Forms.Label();
            this.textBox_PrimaryLeading = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_PrimaryLeading = new System.Windows.Forms.Label();
            this.textBox_PrimaryWidth = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_PrimaryWidth = new System.Windows.Forms.Label();
            this.textBox_PrimaryDelay = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_PrimaryDelay = new System.Windows.Forms.Label();
            this.textBox_PrimaryPeak = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_PrimaryPeak = new System.Windows.Forms.Label();
            this.textBox_PrimaryBase = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_PrimaryBase = new System.Windows.Forms.Label();
            this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.comboBox_Type = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_VName = new System.Windows.Forms.Label();
            this.textBox_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.label_Unit = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel_Additional.SuspendLayout();
            this.panel_Primary.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(870, 6);
            this.panel1.TabIndex = 68;
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_Selected.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(0, 6);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(24, 170);
            this.radioButton_Selected.TabIndex = 1;
            this.radioButton_Selected.TabStop = true;
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.spguPulsePreview);
            this.panel2.Controls.Add(this.panel_Additional);
            this.panel2.Controls.Add(this.panel_Primary);
            this.panel2.Controls.Add(this.textBox_Unit);
            this.panel2.Controls.Add(this.comboBox_Type);
            this.panel2.Controls.Add(this.label_Type);
            this.panel2.Controls.Add(this.label_VName);
            this.panel2.Controls.Add(this.textBox_VName);
            this.panel2.Controls.Add(this.label_Unit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(24, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(846, 170);
            this.panel2.TabIndex = 70;
            // 
            // spguPulsePreview
            // 
            this.spguPulsePreview.Location = new System.Drawing.Point(456, 0);
            this.spguPulsePreview.Name = "spguPulsePreview";
            this.spguPulsePreview.Size = new System.Drawing.Size(384, 168);
            this.spguPulsePreview.TabIndex = 96;
            // 
            // panel_Additional
            // 
            this.panel_Additional.Controls.Add(this.label_Additional);
            this.panel_Additional.Controls.Add(this.textBox_SecondaryTrailing);
            this.panel_Additional.Controls.Add(this.textBox_SecondaryLeading);
            this.panel_Additional.Controls.Add(this.textBox_SecondaryWidth);
            this.panel_Additional.Controls.Add(this.textBox_SecondaryDelay);
            this.panel_Additional.Controls.Add(this.textBox_SecondaryPeak);
            this.panel_Additional.Controls.Add(this.textBox_SecondaryBase);
            this.panel_Additional.Location = new System.Drawing.Point(328, 0);
            this.panel_Additional.Name = "panel_Additional";
            this.panel_Additional.Size = new System.Drawing.Size(120, 170);
            this.panel_Additional.TabIndex = 95;
            // 
            // label_Additional
            // 
            this.label_Additional.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Additional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Additional.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Additional.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Additional.Location = new System.Drawing.Point(-1, 0);
            this.label_Additional.Name = "label_Additional";
            this.label_Additional.Size = new System.Drawing.Size(120, 22);
            this.label_Additional.TabIndex = 119;
            this.label_Additional.Text = "Additional Pulse";
            this.label_Additional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_SecondaryTrailing
            // 
            this.textBox_SecondaryTrailing.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_SecondaryTrailing.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_SecondaryTrailing.Location = new System.Drawing.Point(0, 144);
            this.textBox_SecondaryTrailing.Name = "textBox_SecondaryTrailing";
            this.textBox_SecondaryTrailing.ReadOnly = false;
            this.textBox_SecondaryTrailing.Size = new System.Drawing.Size(120, 24);
            this.textBox_SecondaryTrailing.TabIndex = 16;
            this.textBox_SecondaryTrailing.ToggledNumericKeyPadButton = false;
            // 
            // textBox_SecondaryLeading
            // 
            this.textBox_SecondaryLeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_SecondaryLeading.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_SecondaryLeading.Location = new System.Drawing.Point(0, 120);
            this.textBox_SecondaryLeading.Name = "textBox_SecondaryLeading";
            this.textBox_SecondaryLeading.ReadOnly = false;
            this.textBox_SecondaryLeading.Size = new System.Drawing.Size(120, 24);
            this.textBox_SecondaryLeading.TabIndex = 15;
            this.textBox_SecondaryLeading.ToggledNumericKeyPadButton = false;
            // 
            // textBox_SecondaryWidth
            // 
            this.textBox_SecondaryWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_SecondaryWidth.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_SecondaryWidth.Location = new System.Drawing.Point(0, 96);
            this.textBox_SecondaryWidth.Name = "textBox_SecondaryWidth";
            this.textBox_SecondaryWidth.ReadOnly = false;
            this.textBox_SecondaryWidth.Size = new System.Drawing.Size(120, 24);
            this.textBox_SecondaryWidth.TabIndex = 14;
            this.textBox_SecondaryWidth.ToggledNumericKeyPadButton = false;
            // 
            // textBox_SecondaryDelay
            // 
            this.textBox_SecondaryDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_SecondaryDelay.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_SecondaryDelay.Location = new System.Drawing.Point(0, 72);
            this.textBox_SecondaryDelay.Name = "textBox_SecondaryDelay";
            this.textBox_SecondaryDelay.ReadOnly = false;
            this.textBox_SecondaryDelay.Size = new System.Drawing.Size(120, 24);
            this.textBox_SecondaryDelay.TabIndex = 13;
            this.textBox_SecondaryDelay.ToggledNumericKeyPadButton = false;
            // 
            // textBox_SecondaryPeak
            // 
            this.textBox_SecondaryPeak.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_SecondaryPeak.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_SecondaryPeak.Location = new System.Drawing.Point(0, 48);
            this.textBox_SecondaryPeak.Name = "textBox_SecondaryPeak";
            this.textBox_SecondaryPeak.ReadOnly = false;
            this.textBox_SecondaryPeak.Size = new System.Drawing.Size(120, 24);
            this.textBox_SecondaryPeak.TabIndex = 12;
            this.textBox_SecondaryPeak.ToggledNumericKeyPadButton = false;
            // 
            // textBox_SecondaryBase
            // 
            this.textBox_SecondaryBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_SecondaryBase.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_SecondaryBase.Location = new System.Drawing.Point(0, 24);
            this.textBox_SecondaryBase.Name = "textBox_SecondaryBase";
            this.textBox_SecondaryBase.ReadOnly = false;
            this.textBox_SecondaryBase.Size = new System.Drawing.Size(120, 24);
            this.textBox_SecondaryBase.TabIndex = 11;
            this.textBox_SecondaryBase.ToggledNumericKeyPadButton = false;
            // 
            // panel_Primary
            // 
            this.panel_Primary.Controls.Add(this.label_Primary);
            this.panel_Primary.Controls.Add(this.textBox_PrimaryTrailing);
            this.panel_Primary.Controls.Add(this.label_PrimaryTrailing);
            this.panel_Primary.Controls.Add(this.textBox_PrimaryLeading);
            this.panel_Primary.Controls.Add(this.label_PrimaryLeading);
            this.panel_Primary.Controls.Add(this.textBox_PrimaryWidth);
            this.panel_Primary.Controls.Add(this.label_PrimaryWidth);
            this.panel_Primary.Controls.Add(this.textBox_PrimaryDelay);
            this.panel_Primary.Controls.Add(this.label_PrimaryDelay);
            this.panel_Primary.Controls.Add(this.textBox_PrimaryPeak);
            this.panel_Primary.Controls.Add(this.label_PrimaryPeak);
            this.panel_Primary.Controls.Add(this.textBox_PrimaryBase);
            this.panel_Primary.Controls.Add(this.label_PrimaryBase);
            this.panel_Primary.Location = new System.Drawing.Point(128, 0);
            this.panel_Primary.Name = "panel_Primary";
            this.panel_Primary.Size = new System.Drawing.Size(200, 170);
            this.panel_Primary.TabIndex = 94;
            // 
            // label_Primary
            // 
            this.label_Primary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Primary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Primary.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Primary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Primary.Location = new System.Drawing.Point(0, 0);
            this.label_Primary.Name = "label_Primary";
            this.label_Primary.Size = new System.Drawing.Size(200, 22);
            this.label_Primary.TabIndex = 113;
            this.label_Primary.Text = "Primary Pulse";
            this.label_Primary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_PrimaryTrailing
            // 
            this.textBox_PrimaryTrailing.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_PrimaryTrailing.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_PrimaryTrailing.Location = new System.Drawing.Point(80, 144);
            this.textBox_PrimaryTrailing.Name = "textBox_PrimaryTrailing";
            this.textBox_PrimaryTrailing.ReadOnly = false;
            this.textBox_PrimaryTrailing.Size = new System.Drawing.Size(120, 24);
            this.textBox_PrimaryTrailing.TabIndex = 10;
            this.textBox_PrimaryTrailing.ToggledNumericKeyPadButton = false;
            // 
            // label_PrimaryTrailing
            // 
            this.label_PrimaryTrailing.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PrimaryTrailing.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PrimaryTrailing.Location = new System.Drawing.Point(0, 144);
            this.label_PrimaryTrailing.Name = "label_PrimaryTrailing";
            this.label_PrimaryTrailing.Size = new System.Drawing.Size(75, 23);
            this.label_PrimaryTrailing.TabIndex = 104;
            this.label_PrimaryTrailing.Text = "Trailing :";
            this.label_PrimaryTrailing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_PrimaryLeading
            // 
            this.textBox_PrimaryLeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_PrimaryLeading.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_PrimaryLeading.Location = new System.Drawing.Point(80, 120);
            this.textBox_PrimaryLeading.Name = "textBox_PrimaryLeading";
            this.textBox_PrimaryLeading.ReadOnly = false;
            this.textBox_PrimaryLeading.Size = new System.Drawing.Size(120, 24);
            this.textBox_PrimaryLeading.TabIndex = 9;
            this.textBox_PrimaryLeading.ToggledNumericKeyPadButton = false;
            // 
            // label_PrimaryLeading
            // 
            this.label_PrimaryLeading.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PrimaryLeading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PrimaryLeading.Location = new System.Drawing.Point(0, 120);
            this.label_PrimaryLeading.Name = "label_PrimaryLeading";
            this.label_PrimaryLeading.Size = new System.Drawing.Size(75, 23);
            this.label_PrimaryLeading.TabIndex = 102;
            this.label_PrimaryLeading.Text = "Leading :";
            this.label_PrimaryLeading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_PrimaryWidth
            // 
            this.textBox_PrimaryWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_PrimaryWidth.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_PrimaryWidth.Location = new System.Drawing.Point(80, 96);
            this.textBox_PrimaryWidth.Name = "textBox_PrimaryWidth";
            this.textBox_PrimaryWidth.ReadOnly = false;
            this.textBox_PrimaryWidth.Size = new System.Drawing.Size(120, 24);
            this.textBox_PrimaryWidth.TabIndex = 8;
            this.textBox_PrimaryWidth.ToggledNumericKeyPadButton = false;
            // 
            // label_PrimaryWidth
            // 
            this.label_PrimaryWidth.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PrimaryWidth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PrimaryWidth.Location = new System.Drawing.Point(0, 96);
            this.label_PrimaryWidth.Name = "label_PrimaryWidth";
            this.label_PrimaryWidth.Size = new System.Drawing.Size(75, 23);
            this.label_PrimaryWidth.TabIndex = 100;
            this.label_PrimaryWidth.Text = "Width :";
            this.label_PrimaryWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_PrimaryDelay
            // 
            this.textBox_PrimaryDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_PrimaryDelay.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_PrimaryDelay.Location = new System.Drawing.Point(80, 72);
            this.textBox_PrimaryDelay.Name = "textBox_PrimaryDelay";
            this.textBox_PrimaryDelay.ReadOnly = false;
            this.textBox_PrimaryDelay.Size = new System.Drawing.Size(120, 24);
            this.textBox_PrimaryDelay.TabIndex = 7;
            this.textBox_PrimaryDelay.ToggledNumericKeyPadButton = false;
            // 
            // label_PrimaryDelay
            // 
            this.label_PrimaryDelay.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PrimaryDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PrimaryDelay.Location = new System.Drawing.Point(0, 72);
            this.label_PrimaryDelay.Name = "label_PrimaryDelay";
            this.label_PrimaryDelay.Size = new System.Drawing.Size(75, 23);
            this.label_PrimaryDelay.TabIndex = 98;
            this.label_PrimaryDelay.Text = "Delay :";
            this.label_PrimaryDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_PrimaryPeak
            // 
            this.textBox_PrimaryPeak.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_PrimaryPeak.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_PrimaryPeak.Location = new System.Drawing.Point(80, 48);
            this.textBox_PrimaryPeak.Name = "textBox_PrimaryPeak";
            this.textBox_PrimaryPeak.ReadOnly = false;
            this.textBox_PrimaryPeak.Size = new System.Drawing.Size(120, 24);
            this.textBox_PrimaryPeak.TabIndex = 6;
            this.textBox_PrimaryPeak.ToggledNumericKeyPadButton = false;
            // 
            // label_PrimaryPeak
            // 
            this.label_PrimaryPeak.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PrimaryPeak.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PrimaryPeak.Location = new System.Drawing.Point(0, 48);
            this.label_PrimaryPeak.Name = "label_PrimaryPeak";
            this.label_PrimaryPeak.Size = new System.Drawing.Size(75, 23);
            this.label_PrimaryPeak.TabIndex = 96;
            this.label_PrimaryPeak.Text = "Peak :";
            this.label_PrimaryPeak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_PrimaryBase
            // 
            this.textBox_PrimaryBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_PrimaryBase.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_PrimaryBase.Location = new System.Drawing.Point(80, 24);
            this.textBox_PrimaryBase.Name = "textBox_PrimaryBase";
            this.textBox_PrimaryBase.ReadOnly = false;
            this.textBox_PrimaryBase.Size = new System.Drawing.Size(120, 24);
            this.textBox_PrimaryBase.TabIndex = 5;
            this.textBox_PrimaryBase.ToggledNumericKeyPadButton = false;
            // 
            // label_PrimaryBase
            // 
            this.label_PrimaryBase.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PrimaryBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PrimaryBase.Location = new System.Drawing.Point(0, 24);
            this.label_PrimaryBase.Name = "label_PrimaryBase";
            this.label_PrimaryBase.Size = new System.Drawing.Size(75, 23);
            this.label_PrimaryBase.TabIndex = 94;
            this.label_PrimaryBase.Text = "Base :";
            this.label_PrimaryBase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Unit.Location = new System.Drawing.Point(8, 24);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(120, 24);
            this.textBox_Unit.TabIndex = 2;
            this.textBox_Unit.TabStop = false;
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Type.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_Type.Items = new object[0];
            this.comboBox_Type.Location = new System.Drawing.Point(8, 136);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.SelectedIndex = -1;
            this.comboBox_Type.SelectionLength = ((ushort)(0));
            this.comboBox_Type.SelectionOnly = false;
            this.comboBox_Type.SelectionStart = ((ushort)(0));
            this.comboBox_Type.Size = new System.Drawing.Size(120, 22);
            this.comboBox_Type.TabIndex = 4;
            // 
            // label_Type
            // 
            this.label_Type.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Type.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Type.Location = new System.Drawing.Point(8, 112);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(112, 23);
            this.label_Type.TabIndex = 71;
            this.label_Type.Text = "Type :";
            this.label_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_VName
            // 
            this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VName.Location = new System.Drawing.Point(8, 56);
            this.label_VName.Name = "label_VName";
            this.label_VName.Size = new System.Drawing.Size(112, 24);
            this.label_VName.TabIndex = 70;
            this.label_VName.Text = "VName :";
            this.label_VName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_VName
            // 
            this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_VName.Location = new System.Drawing.Point(8, 80);
            this.textBox_VName.Name = "textBox_VName";
            this.textBox_VName.ReadOnly = true;
            this.textBox_VName.Size = new System.Drawing.Size(120, 24);
            this.textBox_VName.TabIndex = 3;
            this.textBox_VName.TabStop = false;
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(8, 0);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(112, 23);
            this.label_Unit.TabIndex = 68;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 100);
            this.panel4.TabIndex = 0;
            // 
            // SpguPulseParamEditor
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.radioButton_Selected);
            this.Controls.Add(this.panel1);
            this.Name = "SpguPulseParamEditor";
            this.Size = new System.Drawing.Size(870, 176);
            this.panel2.ResumeLayout(false);
            this.panel_Additional.ResumeLayout(false);
            this.panel_Primary.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
