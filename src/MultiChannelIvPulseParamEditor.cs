/*
 * Edits one SMU I-V pulse channel as a row of five text fields in a flow panel. Unit and name are
 * read-only descriptor fields, while delay, width and base are editable numeric fields. Each
 * field's coordinator is bound to the matching sub-proxy of a MultiChannelIvPulseParamProxy,
 * either in the proxy-taking constructor or through the Proxy setter. SetItemizer and SetMessenger
 * pass their argument to all five coordinators, but SetKeypad only to the three numeric ones. An
 * editor built with the parameterless constructor has no proxy bound until Proxy is set.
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
    /// Parameter editor for SMU I-V Pulse Bias setup.
    /// </summary>
    public class MultiChannelIvPulseParamEditor : ParamEditor, IItemizing, IMessaging
    {
        /// <summary>
        /// Null until a proxy is given through the constructor or the Proxy setter.
        /// </summary>
        private MultiChannelIvPulseParamProxy proxy;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel;
        private TextBoxDescriptorField textBox_Unit;
        private TextBoxNumericField textBox_Delay;
        private TextBoxNumericField textBox_Width;
        private TextBoxNumericField textBox_Base;
        private TextBoxDescriptorField textBox_Name;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MultiChannelIvPulseParamEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxy">An instance of MultiChannelIvPulseParamProxy.</param>
        /// <exception cref="System.ArgumentException">Occurs when passed proxy is null pointer.</exception>
        public MultiChannelIvPulseParamEditor(MultiChannelIvPulseParamProxy proxy): this()
        {
            // The check runs after this(), so the fields already exist. A null proxy raises
            // ArgumentException, not ArgumentNullException.
            if (proxy == null)
            {
                throw new ArgumentException();
            }

            this.proxy = proxy;

            // Same bindings as AssignProxy, so both ways of setting a proxy leave the fields in
            // the same state.
            textBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
            textBox_Name.Coordinator.Proxy = proxy.NameProxy;
            textBox_Delay.Coordinator.Proxy = proxy.DelayProxy;
            textBox_Width.Coordinator.Proxy = proxy.WidthProxy;
            textBox_Base.Coordinator.Proxy = proxy.BaseProxy;
        }

        /// <summary>
        /// Gets or sets the original parameter proxy.
        /// </summary>
        /// <exception cref="ArgumentException">Occurs when passed value is null pointer.</exception>
        public MultiChannelIvPulseParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }
            set
            {
                // A null value is rejected before the field is overwritten, so the previous proxy
                // and its bindings stay in place.
                if (value == null)
                {
                    throw new ArgumentException();
                }

                this.proxy = value;
                // Rebinds all five fields to the new proxy, which lets an existing row be reused
                // for a different sequence entry without being recreated.
                this.AssignProxy();
            }
        }

        /// <summary>
        /// Sets the itemizer to the sub parts.
        /// </summary>
        /// <param name="itemizer">the itemizer</param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.textBox_Unit.Coordinator.Itemizer = itemizer;
            this.textBox_Name.Coordinator.Itemizer = itemizer;
            this.textBox_Delay.Coordinator.Itemizer = itemizer;
            this.textBox_Width.Coordinator.Itemizer = itemizer;
            this.textBox_Base.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Sets the messenger to the sub parts.
        /// </summary>
        /// <param name="messenger">the messenger</param>
        public void SetMessenger(IMessenger messenger)
        {
            this.textBox_Unit.Coordinator.Messenger = messenger;
            this.textBox_Name.Coordinator.Messenger = messenger;
            this.textBox_Delay.Coordinator.Messenger = messenger;
            this.textBox_Width.Coordinator.Messenger = messenger;
            this.textBox_Base.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// Only the numeric fields get the keypad; unit and name are read-only and take no numeric
        /// input.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.textBox_Delay.Coordinator.SetKeypad(keypad);
            this.textBox_Width.Coordinator.SetKeypad(keypad);
            this.textBox_Base.Coordinator.SetKeypad(keypad);
        }

        /// <summary>
        /// Assigns the original parameter proxy to the sub parts.
        /// </summary>
        private void AssignProxy()
        {
            textBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            textBox_Name.Coordinator.Proxy = this.proxy.NameProxy;
            textBox_Delay.Coordinator.Proxy = this.proxy.DelayProxy;
            textBox_Width.Coordinator.Proxy = this.proxy.WidthProxy;
            textBox_Base.Coordinator.Proxy = this.proxy.BaseProxy;
        }

        /// <summary>
        /// Release the resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initializes components by InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.textBox_Unit = new TextBoxDescriptorField();
            this.textBox_Name = new TextBoxDescriptorField();
            this.textBox_Delay = new TextBoxNumericField();
            this.textBox_Width = new TextBoxNumericField();
            this.textBox_Base = new TextBoxNumericField();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.textBox_Unit);
            this.flowLayoutPanel.Controls.Add(this.textBox_Name);
            this.flowLayoutPanel.Controls.Add(this.textBox_Delay);
            this.flowLayoutPanel.Controls.Add(this.textBox_Width);
            this.flowLayoutPanel.Controls.Add(this.textBox_Base);
            this.flowLayoutPanel.Dock = DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(563, 30);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.BorderStyle = BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Unit.Location = new System.Drawing.Point(0, 3);
            this.textBox_Unit.Margin = new Padding(0, 3, 1, 3);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(105, 24);
            this.textBox_Unit.TabIndex = 1;
            this.textBox_Unit.TabStop = false;
            // 
            // textBox_Name
            // 
            this.textBox_Name.BorderStyle = BorderStyle.Fixed3D;
            this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Name.Location = new System.Drawing.Point(106, 3);
            this.textBox_Name.Margin = new Padding(0, 3, 1, 3);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(105, 24);
            this.textBox_Name.TabIndex = 2;
            this.textBox_Name.TabStop = false;
            // 
            // textBox_Delay
            // 
            this.textBox_Delay.BorderStyle = BorderStyle.Fixed3D;
            this.textBox_Delay.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Delay.Location = new System.Drawing.Point(212, 3);
            this.textBox_Delay.Margin = new Padding(0, 3, 1, 3);
            this.textBox_Delay.Name = "textBox_Delay";
            this.textBox_Delay.ReadOnly = false;
            this.textBox_Delay.Size = new System.Drawing.Size(131, 24);
            this.textBox_Delay.TabIndex = 3;
            this.textBox_Delay.ToggledNumericKeyPadButton = false;
            // 
            // textBox_Width
            // 
            this.textBox_Width.BorderStyle = BorderStyle.Fixed3D;
            this.textBox_Width.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Width.Location = new System.Drawing.Point(344, 3);
            this.textBox_Width.Margin = new Padding(0, 3, 1, 3);
            this.textBox_Width.Name = "textBox_Width";
            this.textBox_Width.ReadOnly = false;
            this.textBox_Width.Size = new System.Drawing.Size(105, 24);
            this.textBox_Width.TabIndex = 4;
            this.textBox_Width.ToggledNumericKeyPadButton = false;
            // 
            // textBox_Base
            // 
            this.textBox_Base.BorderStyle = BorderStyle.Fixed3D;
            this.textBox_Base.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Base.Location = new System.Drawing.Point(450, 3);
            this.textBox_Base.Margin = new Padding(0, 3, 3, 3);
            this.textBox_Base.Name = "textBox_Base";
            this.textBox_Base.ReadOnly = false;
            this.textBox_Base.Size = new System.Drawing.Size(105, 24);
            this.textBox_Base.TabIndex = 5;
            this.textBox_Base.ToggledNumericKeyPadButton = false;
            // 
            // MultiChannelIvPulseParamEditor
            // 
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "MultiChannelIvPulseParamEditor";
            this.Size = new System.Drawing.Size(563, 30);
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
