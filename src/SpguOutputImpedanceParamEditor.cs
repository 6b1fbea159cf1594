/*
 * One row of the output impedance editor: a read-only unit box, a read-only name box and an
 * impedance combo box placed at x 0, 120 and 240. Each field's coordinator is pointed at the
 * matching sub-proxy of a SpguOutputImpedanceParamProxy, either by the proxy constructor or later
 * by the Proxy setter. The controller uses that setter to rebind rows on refresh. Itemizer and
 * messenger are pushed to all three coordinators, while the keypad is accepted and ignored.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SPGU出力インピーダンス・パラメータ編集UI
    /// </summary>
    public class SpguOutputImpedanceParamEditor : ParamEditor, ISpguOutputImpedanceParamEditor
    {
        private SpguOutputImpedanceParamProxy proxy;

        private System.ComponentModel.IContainer components;
        private Agilent.B1500.GuiModels.TextBoxStringField textBoxStringField_VName;
        private Agilent.B1500.GuiModels.TextBoxDescriptorField textBoxDescriptorField_Unit;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBoxDescriptorField_Impedance;

        public SpguOutputImpedanceParamEditor()
        {
            InitializeComponent();

            // The parameterless form leaves the row unbound, and Proxy returns null until one is
            // assigned.
            this.proxy = null;
        }

        public SpguOutputImpedanceParamEditor(SpguOutputImpedanceParamProxy proxy)
            : this()
        {
            Throw.ForNull(proxy);
            this.proxy = proxy;

            // Reading these sub-proxy getters is what creates them on first use, so binding a row
            // builds the proxy's field proxies.
            this.textBoxDescriptorField_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            this.textBoxStringField_VName.Coordinator.Proxy = this.proxy.NameProxy;
            this.comboBoxDescriptorField_Impedance.Coordinator.Proxy = this.proxy.ImpedanceProxy;
        }


        #region Implementations of ISpguOutputImpedanceParamEditor

        public SpguOutputImpedanceParamProxy Proxy
        {
            get { return this.proxy; }
            set
            {
                Throw.ForNull(value);
                this.proxy = value;
                // Rebinding repeats the constructor's wiring, so a row can be reused for a
                // different channel without being recreated.
                this.textBoxDescriptorField_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
                this.textBoxStringField_VName.Coordinator.Proxy = this.proxy.NameProxy;
                this.comboBoxDescriptorField_Impedance.Coordinator.Proxy = this.proxy.ImpedanceProxy;
            }
        }

        #endregion

        #region Implementations of IItemizing

        public void SetItemizer(IItemizer itemizer)
        {
            this.textBoxDescriptorField_Unit.Coordinator.Itemizer = itemizer;
            this.textBoxStringField_VName.Coordinator.Itemizer = itemizer;
            this.comboBoxDescriptorField_Impedance.Coordinator.Itemizer = itemizer;
        }

        #endregion

        #region Implementations of IMessaging

        public void SetMessenger(IMessenger messenger)
        {
            this.textBoxDescriptorField_Unit.Coordinator.Messenger = messenger;
            this.textBoxStringField_VName.Coordinator.Messenger = messenger;
            this.comboBoxDescriptorField_Impedance.Coordinator.Messenger = messenger;
        }

        #endregion

        /// <summary>
        /// Does nothing, because none of the row's three fields takes numeric keypad input.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxStringField_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.textBoxDescriptorField_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.comboBoxDescriptorField_Impedance = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.SuspendLayout();
            // 
            // textBoxStringField_VName
            // 
            this.textBoxStringField_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxStringField_VName.Font = new System.Drawing.Font("Tahoma", 9.0F);
            this.textBoxStringField_VName.Location = new System.Drawing.Point(120, 0);
            this.textBoxStringField_VName.Name = "textBoxStringField_VName";
            this.textBoxStringField_VName.ReadOnly = true;
            this.textBoxStringField_VName.Size = new System.Drawing.Size(120, 22);
            this.textBoxStringField_VName.TabIndex = 2;
            // 
            // textBoxDescriptorField_Unit
            // 
            this.textBoxDescriptorField_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxDescriptorField_Unit.Font = new System.Drawing.Font("Tahoma", 9.0F);
            this.textBoxDescriptorField_Unit.Location = new System.Drawing.Point(0, 0);
            this.textBoxDescriptorField_Unit.Name = "textBoxDescriptorField_Unit";
            this.textBoxDescriptorField_Unit.ReadOnly = true;
            this.textBoxDescriptorField_Unit.Size = new System.Drawing.Size(120, 22);
            this.textBoxDescriptorField_Unit.TabIndex = 1;
            // 
            // comboBoxDescriptorField_Impedance
            // 
            this.comboBoxDescriptorField_Impedance.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBoxDescriptorField_Impedance.Font = new System.Drawing.Font("Tahoma", 9.0F);
            this.comboBoxDescriptorField_Impedance.Items = new object[0];
            this.comboBoxDescriptorField_Impedance.Location = new System.Drawing.Point(240, 0);
            this.comboBoxDescriptorField_Impedance.Name = "comboBoxDescriptorField_Impedance";
            this.comboBoxDescriptorField_Impedance.SelectedIndex = -1;
            this.comboBoxDescriptorField_Impedance.SelectionLength = 0;
            this.comboBoxDescriptorField_Impedance.SelectionOnly = false;
            this.comboBoxDescriptorField_Impedance.SelectionStart = 0;
            this.comboBoxDescriptorField_Impedance.Size = new System.Drawing.Size(120, 22);
            this.comboBoxDescriptorField_Impedance.TabIndex = 3;
            // 
            // SpguOutputImpedanceParamEditor
            // 
            this.Controls.Add(this.comboBoxDescriptorField_Impedance);
            this.Controls.Add(this.textBoxStringField_VName);
            this.Controls.Add(this.textBoxDescriptorField_Unit);
            this.Name = "SpguOutputImpedanceParamEditor";
            this.Size = new System.Drawing.Size(360, 26);
            this.ResumeLayout(false);
        }
    }
}
