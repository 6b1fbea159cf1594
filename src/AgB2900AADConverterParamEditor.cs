/*
 * Builds one row of A/D converter settings and a container that stacks such rows. A row has four
 * fields: a read-only unit box, a read-only name box, an ADC combo box and a measurement combo
 * box. Each field reaches the data through its Coordinator. Assigning Proxy gives each coordinator
 * the matching sub-proxy, and SetItemizer and SetMessenger give all four the same itemizer and
 * messenger. The collection keeps the last itemizer and messenger it received and pushes them into
 * existing rows, and into each row AddEditor creates before that row's Proxy is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for AgB2900AADConverterParamEditor.
	/// </summary>
	public class AgB2900AADConverterParamEditor : GuiModels.Composition.ParamEditor, IAgB2900AADConverterParamEditor, IAgB2900AADConverterParamEditorManip
	{
        /// <summary>
        /// Set by the proxy constructor or by Proxy, but only the Proxy setter also hands
        /// sub-proxies to the fields' coordinators.
        /// </summary>
        private AgB2900AADConverterParamProxy proxy;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GuiModels.TextBoxStringField textBox_Name;
        private System.Windows.Forms.Panel panel;
        private GuiModels.ComboBoxDescriptorField comboBox_Adc;
        private GuiModels.TextBoxDescriptorField textBox_Unit;
        private GuiModels.ComboBoxDescriptorField comboBox_Measurement;

		public AgB2900AADConverterParamEditor() : base()
		{
			// this call is required for the Windows.Forms Designer.
			InitializeComponent();
		}

        public AgB2900AADConverterParamEditor(AgB2900AADConverterParamProxy argProxy) : this()
        {
            this.proxy = argProxy;
        }

        /// <summary>
        /// Unit and IVName return whatever text the read-only boxes currently show, and neither has
        /// a setter.
        /// </summary>
        public string Unit
        {
            get { return this.textBox_Unit.Text; }
        }

        public string IVName
        {
            get { return this.textBox_Name.Text; }
        }

        /// <summary>
        /// Adc and Measurement pass the combo boxes' Text both ways, so the value is the shown
        /// string, not the descriptor object the proxy holds.
        /// </summary>
        public string Adc
        {
            get { return this.comboBox_Adc.Text; }
            set { this.comboBox_Adc.Text = value; }
        }

        public string Measurement
        {
            get { return this.comboBox_Measurement.Text; }
            set { this.comboBox_Measurement.Text = value; }
        }

        public AgB2900AADConverterParamProxy Proxy
        {
            get { return this.proxy; }
            // Precondition: value must not be null, because its four sub-proxies are read here.
            // Reading them also makes the proxy build its lazily created sub-proxies, which its
            // UpdateValues dereferences.
            set
            {
                this.proxy = value;
                this.textBox_Unit.Coordinator.Proxy = value.UnitProxy;
                this.textBox_Name.Coordinator.Proxy = value.NameProxy;
                this.comboBox_Adc.Coordinator.Proxy = value.AdcProxy;
                this.comboBox_Measurement.Coordinator.Proxy = value.MeasurementProxy;
            }
        }

        /// <summary>
        /// All four fields share one itemizer.
        /// </summary>
        public void SetItemizer(GuiModels.IItemizer itemizer)
        {
            this.textBox_Unit.Coordinator.Itemizer = itemizer;
            this.textBox_Name.Coordinator.Itemizer = itemizer;
            this.comboBox_Adc.Coordinator.Itemizer = itemizer;
            this.comboBox_Measurement.Coordinator.Itemizer = itemizer;
        }

        public void SetMessenger(GuiModels.IMessenger messenger)
        {
            this.textBox_Unit.Coordinator.Messenger = messenger;
            this.textBox_Name.Coordinator.Messenger = messenger;
            this.comboBox_Adc.Coordinator.Messenger = messenger;
            this.comboBox_Measurement.Coordinator.Messenger = messenger;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the base call disposes the child
			// controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.comboBox_Adc = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.panel = new System.Windows.Forms.Panel();
            this.comboBox_Measurement = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            panel.SuspendLayout();
            SuspendLayout();
            // 
            // textBox_Name
            // 
            this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox_Name.Location = new System.Drawing.Point(133, 1);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.PasswordChar = '\0';
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(80, 22);
            this.textBox_Name.TabIndex = 1;
            this.textBox_Name.TabStop = false;
            // 
            // comboBox_Adc
            // 
            this.comboBox_Adc.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Adc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboBox_Adc.Items = new object[0];
            this.comboBox_Adc.Location = new System.Drawing.Point(213, 1);
            this.comboBox_Adc.Name = "comboBox_Adc";
            this.comboBox_Adc.SelectedIndex = -1;
            this.comboBox_Adc.SelectionLength = 0;
            this.comboBox_Adc.SelectionOnly = false;
            this.comboBox_Adc.SelectionStart = 0;
            this.comboBox_Adc.Size = new System.Drawing.Size(122, 22);
            this.comboBox_Adc.TabIndex = 2;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.comboBox_Measurement);
            this.panel.Controls.Add(this.textBox_Unit);
            this.panel.Controls.Add(this.textBox_Name);
            this.panel.Controls.Add(this.comboBox_Adc);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(517, 26);
            this.panel.TabIndex = 8;
            // 
            // comboBox_Measurement
            // 
            this.comboBox_Measurement.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Measurement.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboBox_Measurement.Items = new object[0];
            this.comboBox_Measurement.Location = new System.Drawing.Point(336, 1);
            this.comboBox_Measurement.Name = "comboBox_Measurement";
            this.comboBox_Measurement.SelectedIndex = -1;
            this.comboBox_Measurement.SelectionLength = 0;
            this.comboBox_Measurement.SelectionOnly = false;
            this.comboBox_Measurement.SelectionStart = 0;
            this.comboBox_Measurement.Size = new System.Drawing.Size(178, 22);
            this.comboBox_Measurement.TabIndex = 3;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox_Unit.Location = new System.Drawing.Point(13, 1);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.PasswordChar = '\0';
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(120, 22);
            this.textBox_Unit.TabIndex = 0;
            this.textBox_Unit.TabStop = false;
            // 
            // AgB2900AADConverterParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "AgB2900AADConverterParamEditor";
            this.Size = new System.Drawing.Size(517, 26);
            panel.ResumeLayout(false);
            ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Explicit interface member that returns the control's own Name from InitializeComponent,
        /// not IVName, which is the text of the name box.
        /// </summary>
        string IAgB2900AADConverterParamEditorManip.Name
        {
            get { return base.Name; }
        }
    }

    /// <summary>
    /// Every child in Controls is expected to be an AgB2900AADConverterParamEditor, because the
    /// indexer and the loops below cast each one to that type and throw InvalidCastException on any
    /// other child.
    /// </summary>
    public class AgB2900AADConverterParamEditorCollection : GuiModels.Composition.ParamEditorCollection, IAgB2900AADConverterParamEditorCollection
    {
        /// <summary>
        /// Kept so rows added later by AddEditor get the same itemizer and messenger. They stay
        /// null until SetItemizer or SetMessenger is called, and rows added before then receive
        /// null.
        /// </summary>
        private GuiModels.IItemizer itemizer;
        private GuiModels.IMessenger messenger;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AgB2900AADConverterParamEditorCollection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        public IAgB2900AADConverterParamEditor this[int index]
        {
            get { return (IAgB2900AADConverterParamEditor)this.Controls[index]; }
        }

        public void SetItemizer(GuiModels.IItemizer itemizer)
        {
            this.itemizer = itemizer;
            foreach (AgB2900AADConverterParamEditor editor in this.Controls)
            {
                editor.SetItemizer(itemizer);
            }
        }

        public void SetMessenger(GuiModels.IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (AgB2900AADConverterParamEditor editor in this.Controls)
            {
                editor.SetMessenger(messenger);
            }
        }


        /// <summary>
		/// 上位よりProxyが与えられ、AgB2900AADConverterParamEditorを追加する
		/// </summary>
		public override int AddEditor(GuiModels.Composition.ParamProxy argProxy)
		{
			// Rejects a missing proxy with ArgumentNullException, or a proxy of another type with
			// ArgumentException, before any control is created.
			if(argProxy == null)
				throw new System.ArgumentNullException();

			if(!(argProxy is AgB2900AADConverterParamProxy))
				throw new System.ArgumentException();

			AgB2900AADConverterParamEditor newEditor = new AgB2900AADConverterParamEditor(argProxy as AgB2900AADConverterParamProxy);
            newEditor.SetItemizer(this.itemizer);
            newEditor.SetMessenger(this.messenger);
			// The constructor only stores the proxy, so this assignment is what connects the four
			// fields to it. It runs after the itemizer and messenger are already in place.
			newEditor.Proxy = argProxy as AgB2900AADConverterParamProxy;
			this.Controls.Add(newEditor);
			return newEditor.Index;
		}

		/// <summary>
		/// 該当するParamEditorを削除する
		/// </summary>
		public override void RemoveEditor(int argIndex)
		{
			// Valid indices run from 0 to Count - 1; with 3 rows, for example, 3 is rejected.
			if((argIndex < 0) || (argIndex >= this.Count))
				throw new System.ArgumentOutOfRangeException();

			// Disposing a WinForms control removes it from its parent's Controls, so this frees
			// the row, removes it, and raises ControlRemoved for the pane.
			this.Controls[argIndex].Dispose();
		}

        public void Clear()
        {
            // Walks backward because each Dispose removes a control and shifts later indices;
            // walking forward would skip every other row. Controls.Clear then empties anything
            // still left.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
                this.Controls[i].Dispose();
            this.Controls.Clear();
        }

        #region Component Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // AgB2900AADConverterParamEditorCollection
            // 
            this.Name = "AgB2900AADConverterParamEditorCollection";
            this.ResumeLayout(false);

        }
		#endregion
    }
}
