using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest{
/// <summary>Represents a param editor of measurement method for test generation integrated UI.</summary>
/// <example>A measurement method can be VNormalization object, UnitTask object, MeasurementOfVI object or MeasurementOfVV object.</example>


public class ChannelSettingParamEditor: ParamEditor, IChannelSettingParamEditor
{
	/// <summary>
	/// Set either by the proxy constructor, which does not bind the fields, or by the Proxy setter,
	/// which also binds them.
	/// </summary>
	private ChannelSettingParamProxy proxy;

	#region proxy accessor to UI

	/// <summary>
	/// These accessors read the text the fields show, not the proxy values; Resister and SmuFilter
	/// can also overwrite the combo text directly.
	/// </summary>
	public string Unit{get{return textBox_Unit.Text;}}
	public string VName{get{return textBox_VName.Text;}}
	public string IName{get{return textBox_IName.Text;}}
	public string Resister{get{return comboBox_Resister.Text;}set{comboBox_Resister.Text=value;}}
	public string SmuFilter{get{return comboBox_SmuFilter.Text;}set{comboBox_SmuFilter.Text=value;}}

	
	#endregion
	//--- ctor ---
	
	/// <summary>Constructs a param editor.</summary>
	public ChannelSettingParamEditor()
	{
		InitializeComponent();
	}

	//--- test generator assitant specific operations ---

	/// <summary>Constructs a param editor from the specified proxy object.</summary>
	/// <param name="argProxy"></param>
    public ChannelSettingParamEditor(ChannelSettingParamProxy argProxy)
        : this()
    { 
        // Only stores the proxy; the fields stay unbound until Proxy is assigned.
        this.proxy = argProxy;
    }

	/// <summary>Gets a proxied object related this parameter editor.</summary>
	public ChannelSettingParamProxy Proxy
	{
		get{return  proxy;}
		// The field is stored first, then each of the six fields gets its matching sub-proxy; a
		// null value throws when UnitProxy is read.
		set{
            proxy = value;
            textBox_Unit.Coordinator.Proxy = value.UnitProxy;
            textBox_VName.Coordinator.Proxy = value.VNameProxy;
            textBox_IName.Coordinator.Proxy = value.INameProxy;
            comboBox_Resister.Coordinator.Proxy = value.RegisterProxy;
            comboBox_SmuFilter.Coordinator.Proxy = value.FilterProxy;
            outputVCompTextBox.Coordinator.Proxy = value.OutputVCompProxy;
		}
	}

	/// <summary>
	/// Covers the same six fields as Proxy and SetMessenger, so a field added to the row must be
	/// wired in all three places.
	/// </summary>
	public void SetItemizer(IItemizer itemizer)
    {
		textBox_Unit.Coordinator.Itemizer = itemizer;
		textBox_VName.Coordinator.Itemizer = itemizer;
		textBox_IName.Coordinator.Itemizer = itemizer;
		comboBox_Resister.Coordinator.Itemizer = itemizer;
		comboBox_SmuFilter.Coordinator.Itemizer = itemizer;
		outputVCompTextBox.Coordinator.Itemizer = itemizer;
    }

    public void SetMessenger(IMessenger messenger)
    {
		textBox_Unit.Coordinator.Messenger = messenger;
		textBox_VName.Coordinator.Messenger = messenger;
		textBox_IName.Coordinator.Messenger = messenger;
		comboBox_Resister.Coordinator.Messenger = messenger;
		comboBox_SmuFilter.Coordinator.Messenger = messenger;
		outputVCompTextBox.Coordinator.Messenger = messenger;
	}
	//--- designer components ---
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// The panel fills the control and holds the fields left to right in tab order 0 to 5; each x
	/// position is the previous one plus its width (16+100=116, ... 446+110=556), so the row fits
	/// the 560-pixel width.
	/// </summary>
	private System.Windows.Forms.Panel panel;
	private Agilent.B1500.GuiModels.TextBoxStringField textBox_IName;
	private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_SmuFilter;
	private Agilent.B1500.GuiModels.TextBoxStringField textBox_VName;
	private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Resister;
	private Agilent.B1500.GuiModels.TextBoxDescriptorField textBox_Unit;
    private TextBoxNumericField outputVCompTextBox;

	//--- system generated environment ---
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Only designer components are released here; the child fields go with the control's own
		// Controls in base.Dispose.
		if(disposing) if(components != null) components.Dispose();
		base.Dispose(disposing);
	}

	#region Component Designer generated code
	/// <summary>Initializes panel.</summary>
	private void InitializeComponent()
	{
		this.panel = new System.Windows.Forms.Panel();
		this.outputVCompTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
		this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
		this.textBox_IName = new Agilent.B1500.GuiModels.TextBoxStringField();
		this.comboBox_SmuFilter = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
		this.comboBox_Resister = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
		this.textBox_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
		this.panel.SuspendLayout();
		this.SuspendLayout();
		// 
		// panel
		// 
		this.panel.Controls.Add(this.outputVCompTextBox);
		this.panel.Controls.Add(this.textBox_Unit);
		this.panel.Controls.Add(this.textBox_IName);
		this.panel.Controls.Add(this.comboBox_SmuFilter);
		this.panel.Controls.Add(this.comboBox_Resister);
		this.panel.Controls.Add(this.textBox_VName);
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
		this.outputVCompTextBox.Location = new System.Drawing.Point(446, 1);
		this.outputVCompTextBox.Name = "outputVCompTextBox";
		this.outputVCompTextBox.ReadOnly = false;
		this.outputVCompTextBox.Size = new System.Drawing.Size(110, 22);
		this.outputVCompTextBox.TabIndex = 5;
		this.outputVCompTextBox.ToggledNumericKeyPadButton = false;
		// 
		// textBox_Unit
		// 
		this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.textBox_Unit.Location = new System.Drawing.Point(16, 1);
		this.textBox_Unit.Name = "textBox_Unit";
		this.textBox_Unit.ReadOnly = true;
		this.textBox_Unit.Size = new System.Drawing.Size(100, 22);
		this.textBox_Unit.TabIndex = 0;
		this.textBox_Unit.TabStop = false;
		// 
		// textBox_IName
		// 
		this.textBox_IName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.textBox_IName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.textBox_IName.Location = new System.Drawing.Point(196, 1);
		this.textBox_IName.Name = "textBox_IName";
		this.textBox_IName.ReadOnly = true;
		this.textBox_IName.Size = new System.Drawing.Size(80, 22);
		this.textBox_IName.TabIndex = 2;
		this.textBox_IName.TabStop = false;
		// 
		// comboBox_SmuFilter
		// 
		this.comboBox_SmuFilter.DrawMode = System.Windows.Forms.DrawMode.Normal;
		this.comboBox_SmuFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.comboBox_SmuFilter.Items = new object[0];
		this.comboBox_SmuFilter.Location = new System.Drawing.Point(361, 1);
		this.comboBox_SmuFilter.Name = "comboBox_SmuFilter";
		this.comboBox_SmuFilter.SelectedIndex = -1;
		this.comboBox_SmuFilter.SelectionLength = 0;
		this.comboBox_SmuFilter.SelectionOnly = false;
		this.comboBox_SmuFilter.SelectionStart = 0;
		this.comboBox_SmuFilter.Size = new System.Drawing.Size(85, 22);
		this.comboBox_SmuFilter.TabIndex = 4;
		// 
		// comboBox_Resister
		// 
		this.comboBox_Resister.DrawMode = System.Windows.Forms.DrawMode.Normal;
		this.comboBox_Resister.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.comboBox_Resister.Items = new object[0];
		this.comboBox_Resister.Location = new System.Drawing.Point(276, 1);
		this.comboBox_Resister.Name = "comboBox_Resister";
		this.comboBox_Resister.SelectedIndex = -1;
		this.comboBox_Resister.SelectionLength = 0;
		this.comboBox_Resister.SelectionOnly = false;
		this.comboBox_Resister.SelectionStart = 0;
		this.comboBox_Resister.Size = new System.Drawing.Size(85, 22);
		this.comboBox_Resister.TabIndex = 3;
		// 
		// textBox_VName
		// 
		this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.textBox_VName.Location = new System.Drawing.Point(116, 1);
		this.textBox_VName.Name = "textBox_VName";
		this.textBox_VName.ReadOnly = true;
		this.textBox_VName.Size = new System.Drawing.Size(80, 22);
		this.textBox_VName.TabIndex = 1;
		this.textBox_VName.TabStop = false;
		// 
		// ChannelSettingParamEditor
		// 
		this.Controls.Add(this.panel);
		this.Name = "ChannelSettingParamEditor";
		this.Size = new System.Drawing.Size(560, 26);
		this.panel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
}
}
