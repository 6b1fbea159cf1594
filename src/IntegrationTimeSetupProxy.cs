/*
 * Exposes the high-resolution (HrAdc) and high-speed (HsAdc) ADC settings of an IAdcScript as GUI
 * proxy objects. Each public property builds its descriptor or numeric proxy on first read and
 * returns the same instance afterwards. The proxy is wired to private callbacks that read and
 * write the setup directly. Mode setters also notify the matching factor proxy so it re-reads its
 * coefficient. Coefficient scripts are routed by comparing the current IntegTime or Averaging
 * object with Auto, Manual, Plc and, for HS only, Time. Enumerating HS modes and reading the HS
 * factor also call the caller's Toggle delegates.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {

public class IntegrationTimeSetupProxy : ParamProxy {

    /// <summary>
    /// Signature of the caller's callbacks; the flag passed is whether any HS mode exists, or
    /// whether the HS factor is valid.
    /// </summary>
    public delegate void Toggle(bool enable);
    
    
    /// <summary>
    /// Script whose HrAdc and HsAdc members every callback below reads or writes; the constructor
    /// rejects null, so it is never null afterwards.
    /// </summary>
    private IAdcScript setup;
    /// <summary>
    /// The five proxy fields start null and are filled by the matching property on first access.
    /// </summary>
    private IDescriptorProxy hrModeProxy;
    private INumericProxy   hrFactorProxy;
    private IDescriptorProxy hrAutoProxy;
    private IDescriptorProxy hsModeProxy;
    private INumericProxy   hsFactorProxy;

    /// <summary>
    /// Called from EnumHsMode and GetHsFactor each time those run, not from any setter.
    /// </summary>
    private Toggle hsMode;
    private Toggle hsFactor;

    /// <summary>
    /// A null setup or a null delegate throws ArgumentNullException; the setup is also handed to
    /// the base constructor as its only element.
    /// </summary>
    public IntegrationTimeSetupProxy(IAdcScript setup, Toggle hsMode, Toggle hsFactor) : 
        base(new object[]{setup} ){

        if(setup == null || 
            hsMode == null || 
            hsFactor == null )  {
            throw new ArgumentNullException();       
        }
        this.setup = setup;
        hrModeProxy = null;
        hrFactorProxy = null;
        hrAutoProxy = null;
        hsModeProxy = null;
        hsFactorProxy = null;

        this.hsMode   = hsMode;
        this.hsFactor = hsFactor;
    }

    /// <summary>
    /// The mode setter casts this cached instance to IDescriptorProxyManip to raise change notices,
    /// so the same object must be reused.
    /// </summary>
    public IDescriptorProxy HrModeProxy {
        get{
            if(hrModeProxy != null) return hrModeProxy;
            return hrModeProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetHrMode),
                                                   new DescriptorProxy.GetValueMethod(GetHrMode), 
                                                   new DescriptorProxy.SetScriptMethod(SetHrModeScript),
                                                   new DescriptorProxy.GetScriptMethod(GetHrModeScript), 
                                                   new DescriptorProxy.EnumeratingMethod(EnumHrMode) ); 
        }
    }
    public INumericProxy HrFactorProxy {
        get {
            if(hrFactorProxy != null) return hrFactorProxy;
            // No enumeration or unit callback is supplied for the HR factor; both slots are null.
            return hrFactorProxy = new NumericProxy(new NumericProxy.SetValueMethod(SetHrFactor),
                                                  new NumericProxy.GetValueMethod(GetHrFactor), 
                                                  new NumericProxy.SetScriptMethod(SetHrFactorScript),
                                                  new NumericProxy.GetScriptMethod(GetHrFactorScript), null, null);
        }
    }
    public IDescriptorProxy HrAutoProxy {
        get{
            if(hrAutoProxy != null) return hrAutoProxy;
            // Auto-zero has value and candidate callbacks only; both script slots are null.
            return hrAutoProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetHrAuto),
                                                   new DescriptorProxy.GetValueMethod(GetHrAuto), null, null,
                                                   new DescriptorProxy.EnumeratingMethod(EnumHrAuto) ); 
        }
    }
    public IDescriptorProxy HsModeProxy {
        get{
            if(hsModeProxy != null) return hsModeProxy;
            return hsModeProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetHsMode),
                                                   new DescriptorProxy.GetValueMethod(GetHsMode), 
                                                   new DescriptorProxy.SetScriptMethod(SetHsModeScript),
                                                   new DescriptorProxy.GetScriptMethod(GetHsModeScript), 
                                                   new DescriptorProxy.EnumeratingMethod(EnumHsMode) ); 
        }
    }
    public INumericProxy HsFactorProxy {
        get {
            if(hsFactorProxy != null) return hsFactorProxy;
            // Unlike the HR factor, this supplies a unit getter that reads the current Averaging
            // object's Unit.
            return hsFactorProxy = new NumericProxy(new NumericProxy.SetValueMethod(SetHsFactor),
                                                  new NumericProxy.GetValueMethod(GetHsFactor), 
                                                  new NumericProxy.SetScriptMethod(SetHsFactorScript),
                                                  new NumericProxy.GetScriptMethod(GetHsFactorScript), null,
                                                  new NumericProxy.GettingUnitMethod(GetHsFactorUnit));
        }
    }

    /// <summary>
    /// Sends a value-change notice through all proxies; the two mode proxies are created here if
    /// their properties were never read.
    /// </summary>
    public void Refresh() {
        UpdateFields();
    }

    private void SetHrMode(IDescriptor value) {
        setup.HrAdc.Mode = value;
        // Notices are sent only once the mode proxy exists; the factor proxy is told as well so it
        // re-reads Coeff after the mode changes.
        if(hrModeProxy != null){
            ((IDescriptorProxyManip)hrModeProxy).AssertValueChange();
            ((INumericProxyManip)hrFactorProxy).AssertValueChange();
        }
    }
    private IDescriptor GetHrMode() {
        return setup.HrAdc.Mode;
    }

    private void SetHrModeScript(string script) {
        setup.HrAdc.ModeScript = script;
    }
    private string GetHrModeScript() {
        return setup.HrAdc.ModeScript;
    }

    private IDescriptorSet EnumHrMode() {
        return setup.HrAdc.Modes;
    }

    private void SetHrFactor(IQualifiedDouble value) {
        // Writes to whichever IntegTime object the setup exposes at the moment of the call.
        setup.HrAdc.IntegTime.Coeff =  value;
    }
    private IQualifiedDouble GetHrFactor() {
        return setup.HrAdc.IntegTime.Coeff;
    }

    private void SetHrFactorScript(string script) {
        // The script goes to whichever of Auto, Manual or Plc equals the current IntegTime; if
        // none matches, it is discarded.
        if(setup.HrAdc.IntegTime.Equals(setup.HrAdc.Auto)) {
            setup.HrAdc.Auto.CoeffScript = script;
        } else if(setup.HrAdc.IntegTime.Equals(setup.HrAdc.Manual)) {
            setup.HrAdc.Manual.CoeffScript = script;
        } else if(setup.HrAdc.IntegTime.Equals(setup.HrAdc.Plc)) {
            setup.HrAdc.Plc.CoeffScript = script;
        } 
    }
    private string GetHrFactorScript() {
        // Stays null, and null is returned, when IntegTime matches none of the three.
        string script = null;
        if(setup.HrAdc.IntegTime.Equals(setup.HrAdc.Auto)) {
            script = setup.HrAdc.Auto.CoeffScript;
        } else if(setup.HrAdc.IntegTime.Equals(setup.HrAdc.Manual)) {
            script = setup.HrAdc.Manual.CoeffScript;
        } else if(setup.HrAdc.IntegTime.Equals(setup.HrAdc.Plc)) {
            script = setup.HrAdc.Plc.CoeffScript ;
        } 
        return script;
    }

    private void SetHrAuto(IDescriptor value) {
        setup.HrAdc.AutoZeroSwitch = value;
    }

    private IDescriptor GetHrAuto() {
        return setup.HrAdc.AutoZeroSwitch;
    }

    private IDescriptorSet EnumHrAuto() {
        return setup.HrAdc.AutoZeroSwitches;
    }

    private void SetHsMode(IDescriptor value) {
        setup.HsAdc.Mode = value;
        if(hsModeProxy != null){
            ((IDescriptorProxyManip)hsModeProxy).AssertValueChange();
            ((INumericProxyManip)hsFactorProxy).AssertValueChange();
        }
    }

    private IDescriptor GetHsMode() {
        return setup.HsAdc.Mode;
    }

    private void SetHsModeScript(string script) {
        setup.HsAdc.ModeScript = script;
    }
    private string GetHsModeScript() {
        return setup.HsAdc.ModeScript;
    }

    private IDescriptorSet EnumHsMode() {
        IDescriptorSet modes = setup.HsAdc.Modes;
        // Reports on every enumeration whether any HS mode exists; for example, an empty set leads
        // to hsMode(false).
        hsMode(modes.Count > 0);
        return modes;
    }

    private void SetHsFactor(IQualifiedDouble value) {
        setup.HsAdc.Averaging.Coeff = value;
    }
    private IQualifiedDouble GetHsFactor() {
        IQualifiedDouble factor = setup.HsAdc.Averaging.Coeff ;
        // Each read reports the coefficient's validity to the caller before returning the value.
        hsFactor(factor.Validity.Valid);
        return factor;
    }

    private void SetHsFactorScript(string script) {
        // Same routing as the HR factor script, with Time as a fourth choice.
        if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Auto)) {
            setup.HsAdc.Auto.CoeffScript = script;
        } else if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Manual)) {
            setup.HsAdc.Manual.CoeffScript = script;
        } else if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Plc)) {
            setup.HsAdc.Plc.CoeffScript = script;
        } else if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Time)) {
            setup.HsAdc.Time.CoeffScript = script;
        }
    }
    private string GetHsFactorScript() {
        string script = null;
        if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Auto)) {
            script = setup.HsAdc.Auto.CoeffScript;
        } else if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Manual)) {
            script = setup.HsAdc.Manual.CoeffScript;
        } else if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Plc)) {
            script = setup.HsAdc.Plc.CoeffScript;
        } else if(setup.HsAdc.Averaging.Equals(setup.HsAdc.Time)) {
            script = setup.HsAdc.Time.CoeffScript;
        }
        return script;
    }

    private string GetHsFactorUnit() {
        return setup.HsAdc.Averaging.Unit;
    }

    /// <summary>
    /// HR and HS modes go through their properties, so those proxies are created if needed; the
    /// other three are used from their fields as they stand.
    /// </summary>
    private void UpdateFields()
    {
        ((IDescriptorProxyManip)HrModeProxy).AssertValueChange();
        ((INumericProxyManip)hrFactorProxy).AssertValueChange();

        ((IDescriptorProxyManip)hrAutoProxy).AssertValueChange();

        ((IDescriptorProxyManip)HsModeProxy).AssertValueChange();
        ((INumericProxyManip)hsFactorProxy).AssertValueChange();
    }
}
}
