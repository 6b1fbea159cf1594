/*
 * Edits one channel's settings as a single row inside a docked panel: a read-only unit box and two
 * read-only name boxes, followed by filter, low-state and high-cap combo boxes. Each field is a
 * GuiModels control driven through its Coordinator. Assigning Proxy hands each coordinator its
 * sub-proxy from the ChannelSettingParamProxy. SetItemizer and SetMessenger give every field
 * coordinator the same shared itemizer and messenger. The string properties work on the controls'
 * Text rather than on the proxy.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using TextBoxDescriptorField = Agilent.B1500.GuiModels.TextBoxDescriptorField ;
    using TextBoxStringField = Agilent.B1500.GuiModels.TextBoxStringField ;
    using ComboBoxDescriptorField = Agilent.B1500.GuiModels.ComboBoxDescriptorField ;
    using TextBoxNumericField = Agilent.B1500.GuiModels.TextBoxNumericField ;
    public class AgB2900AChannelSettingParamEditor : ParamEditor, IChannelSettingParamEditor, IChannelSettingParamEditorManip
    {
        private ChannelSettingParamProxy proxy;
        public AgB2900AChannelSettingParamEditor()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The proxy is only stored here; the field coordinators stay unbound until the Proxy
        /// setter runs.
        /// </summary>
        public AgB2900AChannelSettingParamEditor(ChannelSettingParamProxy argProxy) : this()
        {
            this.proxy = argProxy;
        }
        #region IChannelSettingParamEditor メンバ

        /// <summary>
        /// Unit, VName and IName have no setters; each returns the text currently shown in its
        /// read-only, non-tab-stop box.
        /// </summary>
        public string Unit
        {
            get { return this.textBox_Unit.Text; }
        }

        public string VName
        {
            get { return this.textBox_VName.Text; }
        }

        public string IName
        {
            get { return this.textBox_IName.Text; }
        }
        /// <summary>
        /// Resister returns null and ignores writes, so it never touches comboBox_Resister.
        /// </summary>
        public string Resister
        {
            get { return null; }
            set {  }
        }

        public string SmuFilter
        {
            get { return this.comboBox_SmuFilter.Text; }
            set { this.comboBox_SmuFilter.Text = value; }
        }
        public string LowState
        {
            get { return this.comboBox_LowState.Text; }
            set { this.comboBox_LowState.Text = value; }
        }
        public string HighCap
        {
            get { return this.comboBox_HighCap.Text; }
            set { this.comboBox_HighCap.Text = value; }
        }
        #endregion

        #region IParamEditorManip メンバ

        public ChannelSettingParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }
            set
            {
                // value must not be null: the field is replaced first, and every following line
                // then reads a sub-proxy from value, which would throw partway through.
                this.proxy = value;
                this.textBox_Unit.Coordinator.Proxy = value.UnitProxy;
                this.textBox_VName.Coordinator.Proxy = value.VNameProxy;
                this.textBox_IName.Coordinator.Proxy = value.INameProxy;
                this.comboBox_Resister.Coordinator.Proxy = value.RegisterProxy;
                this.comboBox_SmuFilter.Coordinator.Proxy = value.FilterProxy;
                this.outputVCompTextBox.Coordinator.Proxy = value.OutputVCompProxy;
                this.comboBox_LowState.Coordinator.Proxy = value.LowStateProxy;
                this.comboBox_HighCap.Coordinator.Proxy = value.HighCapProxy;
            }
        }
        /// <summary>
        /// Fans one itemizer out to all eight field coordinators, so they share it.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.textBox_Unit.Coordinator.Itemizer = itemizer;
            this.textBox_VName.Coordinator.Itemizer = itemizer;
            this.textBox_IName.Coordinator.Itemizer = itemizer;
            this.comboBox_Resister.Coordinator.Itemizer = itemizer;
            this.comboBox_SmuFilter.Coordinator.Itemizer = itemizer;
            this.outputVCompTextBox.Coordinator.Itemizer = itemizer;
            this.comboBox_LowState.Coordinator.Itemizer = itemizer;
            this.comboBox_HighCap.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Same fan-out as SetItemizer, for the messenger.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.textBox_Unit.Coordinator.Messenger = messenger;
            this.textBox_VName.Coordinator.Messenger = messenger;
            this.textBox_IName.Coordinator.Messenger = messenger;
            this.comboBox_Resister.Coordinator.Messenger = messenger;
            this.comboBox_SmuFilter.Coordinator.Messenger = messenger;
            this.outputVCompTextBox.Coordinator.Messenger = messenger;
            this.comboBox_LowState.Coordinator.Messenger = messenger;
            this.comboBox_HighCap.Coordinator.Messenger = messenger;
        }
        #endregion
	protected override void Dispose(bool disposing)
	{
	    if (disposing && (components != null))
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}
	/// <summary>
	/// Places the fields left to right at y=1, each starting 6 pixels past the previous box's right
	/// edge. For example, 16+120+6 gives 142, then 142+140+6 gives 288, and the last combo box ends
	/// at 636+95=731, inside the 750-wide row.
	/// </summary>
	private void InitializeComponent()
	{
            this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.textBox_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.textBox_IName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.comboBox_SmuFilter = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.outputVCompTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.comboBox_Resister = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.panel = new System.Windows.Forms.Panel();
            this.comboBox_LowState = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_HighCap = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.panel.SuspendLayout();
            this.SuspendLayout();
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
            // textBox_VName
            //
            this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VName.Location = new System.Drawing.Point(142, 1);
            this.textBox_VName.Name = "textBox_VName";
            this.textBox_VName.PasswordChar = '\0';
            this.textBox_VName.ReadOnly = true;
            this.textBox_VName.Size = new System.Drawing.Size(140, 22);
            this.textBox_VName.TabIndex = 1;
            this.textBox_VName.TabStop = false;
            //
            // textBox_IName
            //
            this.textBox_IName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_IName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_IName.Location = new System.Drawing.Point(288, 1);
            this.textBox_IName.Name = "textBox_IName";
            this.textBox_IName.PasswordChar = '\0';
            this.textBox_IName.ReadOnly = true;
            this.textBox_IName.Size = new System.Drawing.Size(140, 22);
            this.textBox_IName.TabIndex = 2;
            this.textBox_IName.TabStop = false;
            //
            // comboBox_SmuFilter
            //
            this.comboBox_SmuFilter.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_SmuFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_SmuFilter.Items = new object[0];
            this.comboBox_SmuFilter.Location = new System.Drawing.Point(434, 1);
            this.comboBox_SmuFilter.Name = "comboBox_SmuFilter";
            this.comboBox_SmuFilter.SelectedIndex = -1;
            this.comboBox_SmuFilter.SelectionLength = 0;
            this.comboBox_SmuFilter.SelectionOnly = false;
            this.comboBox_SmuFilter.SelectionStart = 0;
            this.comboBox_SmuFilter.Size = new System.Drawing.Size(95, 22);
            this.comboBox_SmuFilter.TabIndex = 3;
            //
            // outputVCompTextBox
            //
            this.outputVCompTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.outputVCompTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputVCompTextBox.Location = new System.Drawing.Point(0, 0);
            this.outputVCompTextBox.Name = "outputVCompTextBox";
            this.outputVCompTextBox.PasswordChar = '\0';
            this.outputVCompTextBox.ReadOnly = false;
            this.outputVCompTextBox.Size = new System.Drawing.Size(120, 24);
            this.outputVCompTextBox.TabIndex = 0;
            this.outputVCompTextBox.ToggledNumericKeyPadButton = false;
            //
            // comboBox_Resister
            //
            this.comboBox_Resister.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Resister.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Resister.Items = new object[0];
            this.comboBox_Resister.Location = new System.Drawing.Point(0, 0);
            this.comboBox_Resister.Name = "comboBox_Resister";
            this.comboBox_Resister.SelectedIndex = -1;
            this.comboBox_Resister.SelectionLength = 0;
            this.comboBox_Resister.SelectionOnly = false;
            this.comboBox_Resister.SelectionStart = 0;
            this.comboBox_Resister.Size = new System.Drawing.Size(120, 22);
            this.comboBox_Resister.TabIndex = 0;
            //
            // panel
            //
            this.panel.Controls.Add(this.comboBox_HighCap);
            this.panel.Controls.Add(this.comboBox_LowState);
            this.panel.Controls.Add(this.textBox_Unit);
            this.panel.Controls.Add(this.comboBox_SmuFilter);
            this.panel.Controls.Add(this.textBox_VName);
            this.panel.Controls.Add(this.textBox_IName);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(750, 26);
            this.panel.TabIndex = 4;
            //
            // comboBox_LowState
            //
            this.comboBox_LowState.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_LowState.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_LowState.Items = new object[0];
            this.comboBox_LowState.Location = new System.Drawing.Point(535, 1);
            this.comboBox_LowState.Name = "comboBox_LowState";
            this.comboBox_LowState.SelectedIndex = -1;
            this.comboBox_LowState.SelectionLength = 0;
            this.comboBox_LowState.SelectionOnly = false;
            this.comboBox_LowState.SelectionStart = 0;
            this.comboBox_LowState.Size = new System.Drawing.Size(95, 22);
            this.comboBox_LowState.TabIndex = 4;
            //
            // comboBox_HighCap
            //
            this.comboBox_HighCap.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_HighCap.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_HighCap.Items = new object[0];
            this.comboBox_HighCap.Location = new System.Drawing.Point(636, 1);
            this.comboBox_HighCap.Name = "comboBox_HighCap";
            this.comboBox_HighCap.SelectedIndex = -1;
            this.comboBox_HighCap.SelectionLength = 0;
            this.comboBox_HighCap.SelectionOnly = false;
            this.comboBox_HighCap.SelectionStart = 0;
            this.comboBox_HighCap.Size = new System.Drawing.Size(95, 22);
            this.comboBox_HighCap.TabIndex = 5;
            //
            // AgB2900AChannelSettingParamEditor
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel);
            this.Name = "AgB2900AChannelSettingParamEditor";
            this.Size = new System.Drawing.Size(750, 26);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
	}
	private System.ComponentModel.IContainer components;
        private TextBoxDescriptorField textBox_Unit;
        private TextBoxStringField textBox_VName;
        private TextBoxStringField textBox_IName;
        private ComboBoxDescriptorField comboBox_SmuFilter;
        private ComboBoxDescriptorField comboBox_Resister;
	private Agilent.B1500.GuiModels.TextBoxNumericField outputVCompTextBox;
        private System.Windows.Forms.Panel panel;
        private ComboBoxDescriptorField comboBox_LowState;
        private ComboBoxDescriptorField comboBox_HighCap;
    }
}
