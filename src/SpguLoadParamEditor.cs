/*
 * Shows one row of three text fields for a single load entry: unit, name and load value. Each
 * field is bound through its coordinator to the matching sub-proxy of a SpguLoadParamProxy.
 * Binding happens in the proxy constructor or whenever Proxy is assigned. The itemizer and
 * messenger go to all three fields, while the keypad goes only to the load field. Unit and name
 * are read-only in the designer setup, and only the load field accepts input.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using TRC = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SpguLoadParamEditor
        : Agilent.B1500.GuiModels.Composition.ParamEditor
        , Agilent.B1500.Test.Operation.PrimitiveTest.ISpguLoadParamEditor
        , Agilent.B1500.Test.Operation.PrimitiveTest.ISpguLoadParamEditorManip
        , Agilent.B1500.GuiModels.Composition.IParamEditorUIManipulator
        , Agilent.B1500.GuiModels.IItemizing
        , Agilent.B1500.GuiModels.IMessaging
    {
        private SpguLoadParamProxy proxy = null;
        private System.ComponentModel.IContainer components;
        private TextBoxDescriptorField textBoxDescriptorField_Unit;
        private TextBoxStringField textBoxStringField_VName;
        private TextBoxNumericField textBoxNumericField_Load;

        public SpguLoadParamEditor()
        {
            InitializeComponent();
            // An editor made this way has no proxy and no field bindings until Proxy is assigned.
            this.proxy = null;
        }

        public SpguLoadParamEditor(SpguLoadParamProxy proxy)
            : this()
        {
            // The proxy's sub-proxy properties are read right after this check, so a null proxy is
            // rejected first.
            Throw.ForNull(proxy);
            this.proxy = proxy;
            // Reading UnitProxy, NameProxy and LoadProxy creates those sub-proxies on first
            // access.
            this.textBoxDescriptorField_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            this.textBoxStringField_VName.Coordinator.Proxy = this.proxy.NameProxy;
            this.textBoxNumericField_Load.Coordinator.Proxy = this.proxy.LoadProxy;
        }

        public SpguLoadParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }

            set
            {
                // Null is rejected, so once an editor is bound it cannot be unbound through this
                // setter.
                Throw.ForNull(value);
                this.proxy = value;
                // Rebinds all three fields, so assigning a new proxy replaces what every column
                // displays and edits.
                this.textBoxDescriptorField_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
                this.textBoxStringField_VName.Coordinator.Proxy = this.proxy.NameProxy;
                this.textBoxNumericField_Load.Coordinator.Proxy = this.proxy.LoadProxy;
            }
        }

        #region バインドして親から指定してもらえるItemizerを指定する / 指定します。

        /// <summary>
        /// The same itemizer is shared by all three field coordinators.
        /// </summary>
        public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer)
        {
            this.textBoxDescriptorField_Unit.Coordinator.Itemizer = itemizer;
            this.textBoxStringField_VName.Coordinator.Itemizer = itemizer;
            this.textBoxNumericField_Load.Coordinator.Itemizer = itemizer;
        }

        #endregion

        #region バインドして親から指定してもらえるMessenger先を指定する / 指定します。

         public void SetMessenger(Agilent.B1500.GuiModels.IMessenger messenger)
        {
            this.textBoxDescriptorField_Unit.Coordinator.Messenger = messenger;
            this.textBoxStringField_VName.Coordinator.Messenger = messenger;
            this.textBoxNumericField_Load.Coordinator.Messenger = messenger;
        }

        #endregion

        #region バインドして親から指定してもらえるKeyPadを指定する / 指定します。

        public void SetKeypad(Agilent.B1500.GuiModels.NumericKeyPad keypad)
        {
            // Only the numeric load field takes a keypad, because unit and name are read-only
            // text.
            this.textBoxNumericField_Load.Coordinator.SetKeypad(keypad);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three fields, each 120 wide, sit at x 0, 120 and 240 and fill a 360 by 26 row. Field
        /// height is 22.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxDescriptorField_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.textBoxStringField_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.textBoxNumericField_Load = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.SuspendLayout();
            // 
            // textBoxDescriptorField_Unit
            // 
            this.textBoxDescriptorField_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxDescriptorField_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBoxDescriptorField_Unit.Location = new System.Drawing.Point(0, 0);
            this.textBoxDescriptorField_Unit.Name = "textBoxDescriptorField_Unit";
            this.textBoxDescriptorField_Unit.ReadOnly = true;
            this.textBoxDescriptorField_Unit.Size = new System.Drawing.Size(120, 22);
            this.textBoxDescriptorField_Unit.TabIndex = 1;
            // 
            // textBoxStringField_VName
            // 
            this.textBoxStringField_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxStringField_VName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBoxStringField_VName.Location = new System.Drawing.Point(120, 0);
            this.textBoxStringField_VName.Name = "textBoxStringField_VName";
            this.textBoxStringField_VName.ReadOnly = true;
            this.textBoxStringField_VName.Size = new System.Drawing.Size(120, 22);
            this.textBoxStringField_VName.TabIndex = 2;
            // 
            // textBoxNumericField_Load
            // 
            this.textBoxNumericField_Load.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxNumericField_Load.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBoxNumericField_Load.Location = new System.Drawing.Point(240, 0);
            this.textBoxNumericField_Load.Name = "textBoxNumericField_Load";
            this.textBoxNumericField_Load.ReadOnly = false;
            this.textBoxNumericField_Load.Size = new System.Drawing.Size(120, 22);
            this.textBoxNumericField_Load.TabIndex = 3;
            this.textBoxNumericField_Load.ToggledNumericKeyPadButton = false;
            // 
            // SpguLoadParamEditor
            // 
            this.Controls.Add(this.textBoxNumericField_Load);
            this.Controls.Add(this.textBoxStringField_VName);
            this.Controls.Add(this.textBoxDescriptorField_Unit);
            this.Name = "SpguLoadParamEditor";
            this.Size = new System.Drawing.Size(360, 26);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
