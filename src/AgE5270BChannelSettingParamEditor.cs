using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region Channel setting editor (Single channel)
    /// <summary>
    /// Control to handle the param of the measurement conditions.<P>
    /// Use this through the interface IChannelSettingParamEditor.
    /// </summary>
    public class AgE5270BChannelSettingParamEditor : ParamEditor, IChannelSettingParamEditor, IChannelSettingParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
    {
        #region Field

        /// <summary>
        /// Both the proxy constructor and the Proxy setter assign this field, but only the setter
        /// also binds the field coordinators.
        /// </summary>
        private ChannelSettingParamProxy proxy;

        
        #region Freezed region

        private IContainer components;
        private System.Windows.Forms.Panel panel;
     	private TextBoxDescriptorField textBox_Unit;
        private TextBoxStringField textBox_VName;
        private TextBoxStringField textBox_IName;
       	private ComboBoxDescriptorField comboBox_Resister;
     	private ComboBoxDescriptorField comboBox_SmuFilter;
        /// <summary>
        /// This box is hidden (Visible is false in InitializeComponent), yet it is still bound to
        /// OutputVCompProxy and gets the itemizer and messenger like the visible fields.
        /// </summary>
        private TextBoxNumericField outputVCompTextBox;
        
        // Freezed region
        #endregion
        #endregion

        #region Constructor

        public AgE5270BChannelSettingParamEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the proxy without binding it to the fields. Assign Proxy afterwards, as the
        /// collection's AddEditor does, so the coordinators receive their sub-proxies.
        /// </summary>
        public AgE5270BChannelSettingParamEditor(ChannelSettingParamProxy argProxy) : this()
        {
            this.proxy = argProxy;
        }
        #endregion

        #region Param

        /// <summary>
        /// Channel SMU unit name.
        /// </summary>
        public string Unit
        {
            // Returns the displayed text. Unit, VName and IName have no setter, and their boxes
            // are ReadOnly with TabStop off.
            get { return textBox_Unit.Text; }
        }

        public string VName
        {
            get { return textBox_VName.Text; }
        }

        public string IName
        {
            get { return textBox_IName.Text; }
        }

        /// <summary>
        /// Get Resistor ID
        /// </summary>
        public string Resister
        {
            // Unlike the name properties, Resister and SmuFilter can be written through this
            // property as well as read.
            get { return comboBox_Resister.Text; }
            set { comboBox_Resister.Text = value; }
        }

        /// <summary>
        /// Set/Get 200kHz filter of SMU settings
        /// </summary>
        public string SmuFilter
        {
            get { return comboBox_SmuFilter.Text; }
            set { comboBox_SmuFilter.Text = value; }
        }

        #endregion

        #region Proxy

        public ChannelSettingParamProxy Proxy
        {
            get { return proxy; }
            set
            {
                // The field is replaced first. A null value is therefore stored and then throws
                // NullReferenceException at the first sub-proxy read, which leaves the fields
                // bound to their earlier proxies.
                proxy = value;
                this.textBox_Unit.Coordinator.Proxy = value.UnitProxy;
                this.textBox_VName.Coordinator.Proxy = value.VNameProxy;
                this.textBox_IName.Coordinator.Proxy = value.INameProxy;
                this.comboBox_Resister.Coordinator.Proxy = value.RegisterProxy;
                this.comboBox_SmuFilter.Coordinator.Proxy = value.FilterProxy;
                this.outputVCompTextBox.Coordinator.Proxy = value.OutputVCompProxy;
            }
        }
        #endregion

        #region IItemizing, IMessaging Members

        /// <summary>
        /// Set IItemizer object.
        /// </summary>
        /// <param name="itemizer"></param>
        public void SetItemizer(IItemizer itemizer)
        {
            // Passes one shared itemizer to all six coordinators, including the hidden one. A
            // later call replaces it on each.
            this.textBox_Unit.Coordinator.Itemizer = itemizer;
            this.textBox_VName.Coordinator.Itemizer = itemizer;
            this.textBox_IName.Coordinator.Itemizer = itemizer;
            this.comboBox_Resister.Coordinator.Itemizer = itemizer;
            this.comboBox_SmuFilter.Coordinator.Itemizer = itemizer;
            this.outputVCompTextBox.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Set IMessenger object.
        /// </summary>
        /// <param name="messenger"></param>
        public void SetMessenger(IMessenger messenger)
        {
            // Same pattern as SetItemizer, applied to the messenger.
            this.textBox_Unit.Coordinator.Messenger = messenger;
            this.textBox_VName.Coordinator.Messenger = messenger;
            this.textBox_IName.Coordinator.Messenger = messenger;
            this.comboBox_Resister.Coordinator.Messenger = messenger;
            this.comboBox_SmuFilter.Coordinator.Messenger = messenger;
            this.outputVCompTextBox.Coordinator.Messenger = messenger;
        }
        #endregion

        #region Component Designer

        /// <summary>
        /// Dispose the resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.outputVCompTextBox = new TextBoxNumericField();
            this.comboBox_SmuFilter = new GuiModels.ComboBoxDescriptorField();
            this.comboBox_Resister = new GuiModels.ComboBoxDescriptorField();
            this.textBox_IName = new GuiModels.TextBoxStringField();
            this.textBox_VName = new GuiModels.TextBoxStringField();
            this.textBox_Unit = new GuiModels.TextBoxDescriptorField();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.outputVCompTextBox);
            this.panel.Controls.Add(this.comboBox_SmuFilter);
            this.panel.Controls.Add(this.comboBox_Resister);
            this.panel.Controls.Add(this.textBox_IName);
            this.panel.Controls.Add(this.textBox_VName);
            this.panel.Controls.Add(this.textBox_Unit);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(560, 26);
            this.panel.TabIndex = 0;
            // 
            // outputVCompTextBox
            // 
            this.outputVCompTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.outputVCompTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputVCompTextBox.Location = new System.Drawing.Point(533, 1);
            this.outputVCompTextBox.Name = "outputVCompTextBox";
            this.outputVCompTextBox.PasswordChar = '\0';
            this.outputVCompTextBox.ReadOnly = false;
            this.outputVCompTextBox.Size = new System.Drawing.Size(23, 22);
            this.outputVCompTextBox.TabIndex = 5;
            this.outputVCompTextBox.ToggledNumericKeyPadButton = false;
            this.outputVCompTextBox.Visible = false;
            // 
            // comboBox_SmuFilter
            // 
            this.comboBox_SmuFilter.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_SmuFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_SmuFilter.Items = new object[0];
            this.comboBox_SmuFilter.Location = new System.Drawing.Point(438, 1);
            this.comboBox_SmuFilter.Name = "comboBox_SmuFilter";
            this.comboBox_SmuFilter.SelectedIndex = -1;
            this.comboBox_SmuFilter.SelectionLength = 0;
            this.comboBox_SmuFilter.SelectionOnly = false;
            this.comboBox_SmuFilter.SelectionStart = 0;
            this.comboBox_SmuFilter.Size = new System.Drawing.Size(95, 22);
            this.comboBox_SmuFilter.TabIndex = 4;
            // 
            // comboBox_Resister
            // 
            this.comboBox_Resister.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Resister.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Resister.Items = new object[0];
            this.comboBox_Resister.Location = new System.Drawing.Point(337, 1);
            this.comboBox_Resister.Name = "comboBox_Resister";
            this.comboBox_Resister.SelectedIndex = -1;
            this.comboBox_Resister.SelectionLength = 0;
            this.comboBox_Resister.SelectionOnly = false;
            this.comboBox_Resister.SelectionStart = 0;
            this.comboBox_Resister.Size = new System.Drawing.Size(95, 22);
            this.comboBox_Resister.TabIndex = 3;
            // 
            // textBox_IName
            // 
            this.textBox_IName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_IName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_IName.Location = new System.Drawing.Point(240, 1);
            this.textBox_IName.Name = "textBox_IName";
            this.textBox_IName.PasswordChar = '\0';
            this.textBox_IName.ReadOnly = true;
            this.textBox_IName.Size = new System.Drawing.Size(90, 22);
            this.textBox_IName.TabIndex = 2;
            this.textBox_IName.TabStop = false;
            // 
            // textBox_VName
            // 
            this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VName.Location = new System.Drawing.Point(142, 1);
            this.textBox_VName.Name = "textBox_VName";
            this.textBox_VName.PasswordChar = '\0';
            this.textBox_VName.ReadOnly = true;
            this.textBox_VName.Size = new System.Drawing.Size(90, 22);
            this.textBox_VName.TabIndex = 1;
            this.textBox_VName.TabStop = false;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Unit.Location = new System.Drawing.Point(16, 1);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.PasswordChar = '\0';
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(120, 22);
            this.textBox_Unit.TabIndex = 0;
            this.textBox_Unit.TabStop = false;
            // 
            // AgE5270BChannelSettingParamEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel);
            this.Name = "AgE5270BChannelSettingParamEditor";
            this.Size = new System.Drawing.Size(560, 26);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
    #endregion
}
