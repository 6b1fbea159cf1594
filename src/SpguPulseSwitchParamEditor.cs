/*
 * Shows one SPGU pulse-switch parameter as a single 720-pixel row of six fields, and binds each
 * field's coordinator to the matching sub-proxy of a SpguPulseSwitchParamProxy. The proxy can be
 * passed to the constructor or assigned later through Proxy. Both paths do the same binding and
 * also hook the mode proxy's ValueChanged event. The Initial, Delay and Width fields are enabled
 * or disabled from proxy.Enabled, first when bound and again in ModeProxy_ValueChanged whenever
 * the mode changes. Itemizer, messenger and keypad are not stored on the editor but pushed
 * straight into the field coordinators; the owning collection supplies them to each new row.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

public class SpguPulseSwitchParamEditor : ParamEditor, ISpguPulseSwitchParamEditor, ISpguPulseSwitchParamEditorManip
{
    public SpguPulseSwitchParamEditor()
    { 
        // Builds and positions the six child fields before any binding happens. The proxy-taking
        // constructor chains here, so the fields already exist when it assigns their coordinators.
        InitializeComponent(); 
        // Stays null when the editor is created without a proxy. Until Proxy is set, no field has
        // a data source and ModeProxy_ValueChanged is never subscribed, so that handler cannot
        // meet a null this.proxy.
        proxy = null; 
    }
    public SpguPulseSwitchParamEditor (SpguPulseSwitchParamProxy proxy)
      : this()
    {
        // The argument goes through Throw.ForNull before this.proxy is used to bind any field.
        Throw.ForNull(proxy);
        this.proxy = proxy;
        // Each field gets its own sub-proxy. The proxy's getters create those sub-proxies on first
        // read, and this binding reads all six of them.
        textBoxDescriptorField_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
        textBoxStringField_VName.Coordinator.Proxy = this.proxy.NameProxy;
        comboBoxDescriptorField_Mode.Coordinator.Proxy = this.proxy.ModeProxy;
        // Subscribed so that a mode change re-evaluates which of the later fields can be edited.
        this.proxy.ModeProxy.ValueChanged += new EventHandler(ModeProxy_ValueChanged);
        comboBoxDescriptorField_Initial.Coordinator.Proxy = this.proxy.NormalProxy;
        textBoxNumericField_Delay.Coordinator.Proxy = this.proxy.DelayProxy;
        textBoxNumericField_Width.Coordinator.Proxy = this.proxy.WidthProxy;
        // Only Initial, Delay and Width follow proxy.Enabled, which reads the pulse switch's
        // current state. Unit, name and mode keep whatever Enabled value they already have.
        comboBoxDescriptorField_Initial.Enabled = this.proxy.Enabled;
        textBoxNumericField_Delay.Enabled = this.proxy.Enabled;
        textBoxNumericField_Width.Enabled = this.proxy.Enabled;
    }

    // ISpguPulseSwitchParamEditor ///////////////////////////////////////////

    public SpguPulseSwitchParamProxy Proxy
    {
        get { return this.proxy; }
        // Repeats the constructor's binding for a replacement proxy, including a new ValueChanged
        // subscription on that proxy's mode field.
        set 
        { 
            Throw.ForNull(value);
            this.proxy = value;
            textBoxDescriptorField_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            textBoxStringField_VName.Coordinator.Proxy = this.proxy.NameProxy;
            comboBoxDescriptorField_Mode.Coordinator.Proxy = this.proxy.ModeProxy;
            this.proxy.ModeProxy.ValueChanged += new EventHandler(ModeProxy_ValueChanged);
            comboBoxDescriptorField_Initial.Coordinator.Proxy = this.proxy.NormalProxy;
            textBoxNumericField_Delay.Coordinator.Proxy = this.proxy.DelayProxy;
            textBoxNumericField_Width.Coordinator.Proxy = this.proxy.WidthProxy;
            comboBoxDescriptorField_Initial.Enabled = this.proxy.Enabled;
            textBoxNumericField_Delay.Enabled = this.proxy.Enabled;
            textBoxNumericField_Width.Enabled = this.proxy.Enabled;
        }
    }


    /// inherited from IItemizing.

    public void SetItemizer (IItemizer itemizer)
    {
        // The itemizer is passed to all six coordinators and nothing is kept on the editor, so a
        // later call replaces it field by field.
        textBoxDescriptorField_Unit.Coordinator.Itemizer = itemizer;
        textBoxStringField_VName.Coordinator.Itemizer = itemizer;
        comboBoxDescriptorField_Mode.Coordinator.Itemizer = itemizer;
        comboBoxDescriptorField_Initial.Coordinator.Itemizer = itemizer;
        textBoxNumericField_Delay.Coordinator.Itemizer = itemizer;
        textBoxNumericField_Width.Coordinator.Itemizer = itemizer;
    }
    public void SetMessenger (IMessenger messenger)
    {
        // Same fan-out as SetItemizer, but for the messenger.
        textBoxDescriptorField_Unit.Coordinator.Messenger = messenger;
        textBoxStringField_VName.Coordinator.Messenger = messenger;
        comboBoxDescriptorField_Mode.Coordinator.Messenger = messenger;
        comboBoxDescriptorField_Initial.Coordinator.Messenger = messenger;
        textBoxNumericField_Delay.Coordinator.Messenger = messenger;
        textBoxNumericField_Width.Coordinator.Messenger = messenger;
    }
    public void SetKeypad (NumericKeyPad keypad)
    {
        // Only the Delay and Width fields take numeric entry, so only their coordinators receive
        // the keypad.
        textBoxNumericField_Delay.Coordinator.SetKeypad (keypad);
        textBoxNumericField_Width.Coordinator.SetKeypad (keypad);
    }

    // Event Response Method /////////////////////////////////////////////////

    private void ModeProxy_ValueChanged(object sender, EventArgs e)
    {
        // Re-reads proxy.Enabled after the mode changes. For example, if the new mode leaves the
        // pulse switch disabled, Initial, Delay and Width are all disabled together.
        comboBoxDescriptorField_Initial.Enabled = this.proxy.Enabled;
        textBoxNumericField_Delay.Enabled = this.proxy.Enabled;
        textBoxNumericField_Width.Enabled = this.proxy.Enabled;
    }

    // fields ////////////////////////////////////////////////////////////////

    private SpguPulseSwitchParamProxy proxy;
    /// <summary>
    /// Designer component container. Dispose releases it only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    protected override void Dispose (bool disposing)
    {
        // Managed resources are released only on an explicit Dispose (disposing is true), not from
        // a finalizer. The base call runs in both cases.
        if (disposing && components != null)
        {
            components.Dispose ();
        }
        base.Dispose (disposing);
    }
    private void InitializeComponent ()
    {
      this.textBoxDescriptorField_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField ();
      this.textBoxStringField_VName = new Agilent.B1500.GuiModels.TextBoxStringField ();
      this.comboBoxDescriptorField_Mode = new Agilent.B1500.GuiModels.ComboBoxDescriptorField ();
      this.comboBoxDescriptorField_Initial = new Agilent.B1500.GuiModels.ComboBoxDescriptorField ();
      this.textBoxNumericField_Delay = new Agilent.B1500.GuiModels.TextBoxNumericField ();
      this.textBoxNumericField_Width = new Agilent.B1500.GuiModels.TextBoxNumericField ();
      // Layout is suspended while the six fields are configured and added. It is then resumed with
      // false, so no immediate layout pass is forced.
      this.SuspendLayout();
      // 
      // textBoxDescriptorField_Unit
      // 
      this.textBoxDescriptorField_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.textBoxDescriptorField_Unit.Font = new System.Drawing.Font ("Tahoma", 9F);
      // The fields sit side by side, each 120 wide: Unit at 0, VName at 120, Mode at 240, Delay at
      // 360, Width at 480 and Initial at 600. The row therefore ends at 720, the control width set
      // below.
      this.textBoxDescriptorField_Unit.Location = new System.Drawing.Point(0, 0);
      this.textBoxDescriptorField_Unit.Name = "textBoxDescriptorField_Unit";
      // Unit and variable name are display-only; their proxies' setters also ignore any value
      // written to them.
      this.textBoxDescriptorField_Unit.ReadOnly = true;
      this.textBoxDescriptorField_Unit.Size = new System.Drawing.Size(120, 22);
      this.textBoxDescriptorField_Unit.TabIndex = 1;
      // 
      // textBoxStringField_VName
      // 
      this.textBoxStringField_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.textBoxStringField_VName.Font = new System.Drawing.Font ("Tahoma", 9F);
      this.textBoxStringField_VName.Location = new System.Drawing.Point(120, 0);
      this.textBoxStringField_VName.Name = "textBoxStringField_VName";
      this.textBoxStringField_VName.ReadOnly = true;
      this.textBoxStringField_VName.Size = new System.Drawing.Size(120, 22);
      this.textBoxStringField_VName.TabIndex = 2;
      // 
      // comboBoxDescriptorField_Mode
      // 
      this.comboBoxDescriptorField_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.comboBoxDescriptorField_Mode.Font = new System.Drawing.Font ("Tahoma", 9F);
      // Starts with no items and no selection. The mode proxy, whose candidates are
      // pulseSwitch.Modes, is attached only after InitializeComponent returns.
      this.comboBoxDescriptorField_Mode.Items = new object[0];
      this.comboBoxDescriptorField_Mode.Location = new System.Drawing.Point(240, 0);
      this.comboBoxDescriptorField_Mode.Name = "comboBoxDescriptorField_Mode";
      this.comboBoxDescriptorField_Mode.SelectedIndex = -1;
      this.comboBoxDescriptorField_Mode.SelectionLength = 0;
      this.comboBoxDescriptorField_Mode.SelectionOnly = false;
      this.comboBoxDescriptorField_Mode.SelectionStart = 0;
      this.comboBoxDescriptorField_Mode.Size = new System.Drawing.Size(120, 22);
      this.comboBoxDescriptorField_Mode.TabIndex = 3;
      // 
      // comboBoxDescriptorField_Initial
      // 
      this.comboBoxDescriptorField_Initial.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.comboBoxDescriptorField_Initial.Font = new System.Drawing.Font ("Tahoma", 9F);
      this.comboBoxDescriptorField_Initial.Items = new object[0];
      // Declared fourth but placed last at x 600 with tab index 6, so tab order matches the visual
      // left-to-right order: Unit, VName, Mode, Delay, Width, Initial.
      this.comboBoxDescriptorField_Initial.Location = new System.Drawing.Point(600, 0);
      this.comboBoxDescriptorField_Initial.Name = "comboBoxDescriptorField_Initial";
      this.comboBoxDescriptorField_Initial.SelectedIndex = -1;
      this.comboBoxDescriptorField_Initial.SelectionLength = 0;
      this.comboBoxDescriptorField_Initial.SelectionOnly = false;
      this.comboBoxDescriptorField_Initial.SelectionStart = 0;
      this.comboBoxDescriptorField_Initial.Size = new System.Drawing.Size(120, 22);
      this.comboBoxDescriptorField_Initial.TabIndex = 6;
      // 
      // textBoxNumericField_Delay
      // 
      this.textBoxNumericField_Delay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.textBoxNumericField_Delay.Font = new System.Drawing.Font ("Tahoma", 9F);
      this.textBoxNumericField_Delay.Location = new System.Drawing.Point(360, 0);
      this.textBoxNumericField_Delay.Name = "textBoxNumericField_Delay";
      this.textBoxNumericField_Delay.ReadOnly = false;
      this.textBoxNumericField_Delay.Size = new System.Drawing.Size(120, 22);
      this.textBoxNumericField_Delay.TabIndex = 4;
      this.textBoxNumericField_Delay.ToggledNumericKeyPadButton = false;
      // 
      // textBoxNumericField_Width
      // 
      this.textBoxNumericField_Width.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.textBoxNumericField_Width.Font = new System.Drawing.Font ("Tahoma", 9F);
      this.textBoxNumericField_Width.Location = new System.Drawing.Point(480, 0);
      this.textBoxNumericField_Width.Name = "textBoxNumericField_Width";
      this.textBoxNumericField_Width.ReadOnly = false;
      this.textBoxNumericField_Width.Size = new System.Drawing.Size(120, 22);
      this.textBoxNumericField_Width.TabIndex = 5;
      this.textBoxNumericField_Width.ToggledNumericKeyPadButton = false;
      // 
      // SpguPulseSwitchParamEditor
      // 
      this.Controls.Add(this.textBoxNumericField_Width);
      this.Controls.Add(this.textBoxNumericField_Delay);
      this.Controls.Add(this.comboBoxDescriptorField_Initial);
      this.Controls.Add(this.comboBoxDescriptorField_Mode);
      this.Controls.Add(this.textBoxStringField_VName);
      this.Controls.Add(this.textBoxDescriptorField_Unit);
      this.Name = "SpguPulseSwitchParamEditor";
      // 720 wide holds six 120-wide fields, and 26 high leaves a margin around the 22-high fields.
      this.Size = new System.Drawing.Size(720, 26);
      this.ResumeLayout(false);
    }
    private TextBoxDescriptorField textBoxDescriptorField_Unit;
    private TextBoxStringField textBoxStringField_VName;
    private ComboBoxDescriptorField comboBoxDescriptorField_Mode;
    private ComboBoxDescriptorField comboBoxDescriptorField_Initial;
    private TextBoxNumericField textBoxNumericField_Delay;
    private TextBoxNumericField textBoxNumericField_Width;
}

}
