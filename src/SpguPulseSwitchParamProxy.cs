/*
 * Adapts one SPGU pulse-switch script entry to the GUI. It wraps the unit, variable name, mode,
 * delay, width and normal value in separate sub-proxies that the editor binds to its fields. Each
 * sub-proxy is built lazily on first property read from getter and setter delegates. These read or
 * write the ISpguPulseSwitchScript taken from the script at construction. Unit and name are
 * read-only, with setters that do nothing. Changing the mode, either by value or by script text,
 * calls UpdateValues, so every sub-proxy reports changed values and candidates.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

public class SpguPulseSwitchParamProxy : ParamProxy
{
    // constructor ///////////////////////////////////////////////////////////

    public SpguPulseSwitchParamProxy (int index, ISpguPulseScript script)
      : base (new object [] { script })
    {
        this.script = script;
        this.index = index;
        // Reads script.PulseSwitch once, keeps it in pulseSwitch and registers it with AddAutoRef.
        // Later changes to script.PulseSwitch are not picked up by this proxy.
        AddAutoRef( pulseSwitch = script.PulseSwitch );
        // Sub-proxies start null and are created by their property getters on first access.
        unitProxy = null;
        nameProxy = null;
        modeProxy = null;
        delayProxy = null;
        widthProxy = null;
        normalProxy = null;
    }

    public void UpdateValues()
    {
        // Uses the fields directly, so all six proxy properties must have been read first. The
        // editor's binding reads every one of them.
        unitProxy.AssertCandidatesChange();
        unitProxy.AssertValueChange();
        nameProxy.AssertValueChange();
        modeProxy.AssertCandidatesChange();
        modeProxy.AssertValueChange();
        delayProxy.AssertCandidatesChange();
        delayProxy.AssertValueChange();
        widthProxy.AssertCandidatesChange();
        widthProxy.AssertValueChange();
        normalProxy.AssertValueChange();
        normalProxy.AssertCandidatesChange();
    }

    // property //////////////////////////////////////////////////////////////

    public bool Enabled
    {
        // Reflects the pulse switch's current state. The editor re-reads it after each mode change
        // to enable or disable its Initial, Delay and Width fields.
        get { return pulseSwitch.Enabled; }
    }
    // SpguPulseSwitchParamEditor.Unit property //////////////////////////////

    public IDescriptorProxy UnitProxy
    {
        get 
        {
            if (unitProxy == null)
            {
                // Has no script accessors and no candidate set: EnumUnit returns null, and the
                // unit shown is always script.SpguDscr.
                unitProxy = new DescriptorProxy( SetUnitValue, GetUnitValue, null, null, EnumUnit );
            }
            return unitProxy;
        }
    }
    /// <summary>
    /// The empty setter keeps the unit read-only even if a value is pushed in.
    /// </summary>
    private void SetUnitValue(IDescriptor dsc) {}
    private IDescriptor GetUnitValue() { return script.SpguDscr; }
    private IDescriptorSet EnumUnit() { return null; }

    // SpguPulseSwitchParamEditor.VariableName property //////////////////////

    public IStringProxy NameProxy
    {
        get 
        {
            if (nameProxy == null)
            {
                // Name has neither script accessors nor candidates. Its value is always
                // script.VName, and SetNameValue discards any write.
                nameProxy = new StringProxy( SetNameValue, GetNameValue, null, null, null );
            }
            return nameProxy;
        }
    }
    private void SetNameValue( String value ) {}
    private String GetNameValue() { return script.VName; }

    // SpguPulseSwitchParamEditor.Mode property //////////////////////////////

    public IDescriptorProxy ModeProxy
    {
        get 
        {
            if (modeProxy == null)
            {
                // The only proxy whose setters call UpdateValues, so the other fields re-read
                // their values and candidates after a mode change.
                modeProxy = new DescriptorProxy( 
                    SetModeValue, GetModeValue, SetModeScript, GetModeScript, EnumMode );
            }
            return modeProxy;
        }
    }
    private void SetModeValue(IDescriptor value) 
    {
        pulseSwitch.Mode = value;
        // Writes first and then refreshes, so every sub-proxy reports state read after the new
        // mode is in place.
        UpdateValues();
    }
    private IDescriptor GetModeValue() { return pulseSwitch.Mode; }
    private void SetModeScript(String value) 
    { 
        pulseSwitch.ModeScript = value;
        // Script text takes the same refresh path as a direct value.
        UpdateValues();
    }
    private String GetModeScript() { return pulseSwitch.ModeScript; }
    private IDescriptorSet EnumMode() { return pulseSwitch.Modes; }

    // SpguPulseSwitchParamEditor.Delay property /////////////////////////////

    public INumericProxy DelayProxy
    {
        get 
        {
            if (delayProxy == null)
            {
                delayProxy = new NumericProxy( 
                    SetDelayValue, GetDelayValue, SetDelayScript, GetDelayScript, GetDelayCandidates, GetDelayUnit );
            }
            return delayProxy;
        }
    }
    private void SetDelayValue(IQualifiedDouble value) 
    {
        // Unlike mode, setting the delay does not refresh the other proxies.
        pulseSwitch.Delay = value;
    }
    private IQualifiedDouble GetDelayValue() { return pulseSwitch.Delay; }
    private void SetDelayScript(String value)
    {
        pulseSwitch.DelayScript = value;
    }
    private String GetDelayScript() { return pulseSwitch.DelayScript; }
    private IQualifiedDouble[] GetDelayCandidates()
    {
        // Candidates are read from pulseSwitch.Delays on every call and are not cached here.
        return pulseSwitch.Delays;
    }
    private String GetDelayUnit()
    {
        // Delay and width both report PhysicalUnit.Time as their unit string.
        return PhysicalUnit.Time.ToString(); 
    }

    // SpguPulseSwitchParamEditor.Width property /////////////////////////////

    public INumericProxy WidthProxy
    {
        get 
        {
            if (widthProxy == null)
            {
                widthProxy = new NumericProxy( 
                    SetWidthValue, GetWidthValue, SetWidthScript, GetWidthScript, GetWidthCandidates, GetWidthUnit );
            }
            return widthProxy;
        }
    }
    private void SetWidthValue(IQualifiedDouble value) 
    {
        // Follows the delay pattern: writes through to the pulse switch without a refresh.
        pulseSwitch.Width = value;
    }
    private IQualifiedDouble GetWidthValue() { return pulseSwitch.Width; }
    private void SetWidthScript(String value)
    {
        pulseSwitch.WidthScript = value;
    }
    private String GetWidthScript() { return pulseSwitch.WidthScript; }
    private IQualifiedDouble[] GetWidthCandidates()
    { 
        return pulseSwitch.Widths;
    }
    private String GetWidthUnit()
    { 
        return PhysicalUnit.Time.ToString(); 
    }


    // SpguPulseSwitchParamEditor.Normal property /////////////////////////////

    public IDescriptorProxy NormalProxy
    {
        get 
        {
            if (normalProxy == null)
            {
                // Normal is shown in the editor's Initial combo box, and its candidates come from
                // pulseSwitch.Normals.
                normalProxy = new DescriptorProxy( 
                    SetNormalValue, GetNormalValue, SetNormalScript, GetNormalScript, GetNormalCandidates );
            }
            return normalProxy;
        }
    }
    private void SetNormalValue(IDescriptor value) 
    {
        pulseSwitch.Normal = value;
    }
    private IDescriptor GetNormalValue() { return pulseSwitch.Normal; }
    private void SetNormalScript(String value)
    {
        pulseSwitch.NormalScript = value;
    }
    private String GetNormalScript() { return pulseSwitch.NormalScript; }
    private IDescriptorSet GetNormalCandidates() { return pulseSwitch.Normals; }

    // fields ////////////////////////////////////////////////////////////////

    private ISpguPulseScript script;
    private int index;
    /// <summary>
    /// The pulse switch that every mode, delay, width and normal accessor reads and writes.
    /// </summary>
    private ISpguPulseSwitchScript pulseSwitch;
    private IDescriptorProxy unitProxy;
    private IStringProxy nameProxy;
    private IDescriptorProxy modeProxy;
    private INumericProxy delayProxy;
    private INumericProxy widthProxy;
    private IDescriptorProxy normalProxy;
}
}
