using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest {

  /// <summary>
  /// ParamProxy for multi channel iv pulse voltage
  /// </summary>
  public class MultiChannelIvPulseParamProxy : ParamProxy {

    /// <summary>
    /// Iv pulse voltage setup
    /// </summary>
    ISmuIvPulseChannelScript setup;
    /// <summary>
    /// UnitProxy
    /// </summary>
    IDescriptorProxy unitProxy;
    /// <summary>
    /// NameProxy
    /// </summary>
    IDescriptorProxy nameProxy;
    /// <summary>
    /// DelayProxy
    /// </summary>
    INumericProxy delayProxy;
    /// <summary>
    /// WidthProxy
    /// </summary>
    INumericProxy widthProxy;
    /// <summary>
    /// BaseProxy
    /// </summary>
    INumericProxy baseProxy;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Iv pulse voltage setup</param>
    public MultiChannelIvPulseParamProxy(ISmuIvPulseChannelScript setup)
      : base(setup) {
      // Proxies start null and are built lazily by their properties. UpdateValues casts all five
      // fields, so each property must have been read before the unit is set.
      this.setup = setup;
      unitProxy = null;
      nameProxy = null;
      delayProxy = null;
      widthProxy = null;
      baseProxy = null;
    }

    /// <summary>
    /// Unit proxy
    /// </summary>
    public IDescriptorProxy UnitProxy {
      get {
        if (unitProxy != null) return unitProxy;

        // Proxies are built on first access and cached, so every caller gets the same instance,
        // and the change notifications raised in UpdateValues reach the instance the editors hold.
        return unitProxy = new DescriptorProxy(
          new DescriptorProxy.SetValueMethod(SetUnit),
          new DescriptorProxy.GetValueMethod(GetUnit),
          null, null, null);
      }
    }

    /// <summary>
    /// Name proxy
    /// </summary>
    public IDescriptorProxy NameProxy {
      get {
        if (nameProxy != null) return nameProxy;

        // No setter is passed, so the name is display-only and follows the pulse mode through
        // GetName.
        return nameProxy = new DescriptorProxy(
          null,
          new DescriptorProxy.GetValueMethod(GetName),
          null, null, null);
      }
    }

    /// <summary>
    /// Delay proxy
    /// </summary>
    public INumericProxy DelayProxy {
      get {
        if (delayProxy != null) return delayProxy;

        return delayProxy = new NumericProxy(
          new NumericProxy.SetValueMethod(SetDelay),
          new NumericProxy.GetValueMethod(GetDelay),
          new NumericProxy.SetScriptMethod(SetDelayScript),
          new NumericProxy.GetScriptMethod(GetDelayScript),
          new NumericProxy.EnumeratingMethod(EnumDelay),
          new NumericProxy.GettingUnitMethod(GetDelayUnit));
      }
    }

    /// <summary>
    /// Width proxy
    /// </summary>
    public INumericProxy WidthProxy {
      get {
        if (widthProxy != null) return widthProxy;

        return widthProxy = new NumericProxy(
          new NumericProxy.SetValueMethod(SetWidth),
          new NumericProxy.GetValueMethod(GetWidth),
          new NumericProxy.SetScriptMethod(SetWidthScript),
          new NumericProxy.GetScriptMethod(GetWidthScript),
          new NumericProxy.EnumeratingMethod(EnumWidth),
          new NumericProxy.GettingUnitMethod(GetWidthUnit));
      }
    }

    /// <summary>
    /// Base proxy
    /// </summary>
    public INumericProxy BaseProxy {
      get {
        if (baseProxy != null) return baseProxy;

        return baseProxy = new NumericProxy(
          new NumericProxy.SetValueMethod(SetBase),
          new NumericProxy.GetValueMethod(GetBase),
          new NumericProxy.SetScriptMethod(SetBaseScript),
          new NumericProxy.GetScriptMethod(GetBaseScript),
          new NumericProxy.EnumeratingMethod(EnumBase),
          new NumericProxy.GettingUnitMethod(GetBaseUnit));
      }
    }

    /// <summary>
    /// Set unit
    /// </summary>
    /// <param name="value">Unit</param>
    void SetUnit(IDescriptor value) {
      // Changing the unit can change which pulse is active and so the name, the base unit and
      // every value, so all five proxies are told to refresh, not just the unit.
      UpdateValues();
    }

    /// <summary>
    /// Get unit
    /// </summary>
    /// <returns>Unit</returns>
    IDescriptor GetUnit() {
      return setup.Pulse.SmuDscr;
    }

    /// <summary>
    /// Get name
    /// </summary>
    /// <returns>Name</returns>
    IDescriptor GetName() {
      // The name comes from the pulse currently selected: the current-side name when Pulse is
      // IPulse, otherwise the voltage-side name. It is rebuilt on every call, so it follows a mode
      // change without extra state.
      return new Descriptor(setup.Pulse == setup.IPulse ? setup.Pulse.SmuDscr.IName : setup.Pulse.SmuDscr.VName);
    }

    /// <summary>
    /// Set delay time
    /// </summary>
    /// <param name="value">Delay time</param>
    void SetDelay(IQualifiedDouble value) {
      // Delay, width and base values go through Pulse, the active pulse, so a value set in one
      // mode is not carried into the other.
      setup.Pulse.DelayTime = value;
    }

    /// <summary>
    /// Get delay time
    /// </summary>
    /// <returns>Delay time</returns>
    IQualifiedDouble GetDelay() {
      return setup.Pulse.DelayTime;
    }

    /// <summary>
    /// Set delay time script
    /// </summary>
    /// <param name="script">Delay time script</param>
    void SetDelayScript(string script) {
      if (setup.Pulse == setup.IPulse) {
        setup.IPulse.DelayTimeScript = script;
      }
      else {
        setup.VPulse.DelayTimeScript = script;
      }
    }

    /// <summary>
    /// Get delay time script
    /// </summary>
    /// <returns>Delay time script</returns>
    string GetDelayScript() {
      // Tests the same condition as the setter with the branches swapped; both resolve to the
      // active pulse, so a script written in one mode reads back only in that mode.
      if (setup.Pulse != setup.IPulse) {
        return setup.VPulse.DelayTimeScript;
      }
      else {
        return setup.IPulse.DelayTimeScript;
      }
    }

    /// <summary>
    /// Enumerating delay times
    /// </summary>
    /// <returns>Delay times</returns>
    IQualifiedDouble[] EnumDelay() {
      return setup.Pulse.DelayTimes;
    }

    /// <summary>
    /// Get delay time unit
    /// </summary>
    /// <returns>Unit String</returns>
    string GetDelayUnit() {
      return PhysicalUnit.Time.ToString();
    }

    /// <summary>
    /// Set pulse width
    /// </summary>
    /// <param name="value">Pulse width</param>
    void SetWidth(IQualifiedDouble value) {
      setup.Pulse.Duration = value;
    }

    /// <summary>
    /// Get pulse width
    /// </summary>
    /// <returns>Pulse width</returns>
    IQualifiedDouble GetWidth() {
      return setup.Pulse.Duration;
    }

    /// <summary>
    /// Set pulse width script
    /// </summary>
    /// <param name="script">Pulse width script</param>
    void SetWidthScript(string script) {
      if (setup.Pulse == setup.IPulse) {
        setup.IPulse.DurationScript = script;
      }
      else {
        setup.VPulse.DurationScript = script;
      }
    }

    /// <summary>
    /// Get pulse width script
    /// </summary>
    /// <returns>Pulse width script</returns>
    string GetWidthScript() {
      if (setup.Pulse != setup.IPulse) {
        return setup.VPulse.DurationScript;
      }
      else {
        return setup.IPulse.DurationScript;
      }
    }

    /// <summary>
    /// Enumerating pulse widths
    /// </summary>
    /// <returns>Pulse widths</returns>
    IQualifiedDouble[] EnumWidth() {
      return setup.Pulse.Durations;
    }

    /// <summary>
    /// Get pulse width unit
    /// </summary>
    /// <returns>Unit String</returns>
    string GetWidthUnit() {
      return PhysicalUnit.Time.ToString();
    }

    /// <summary>
    /// Set base
    /// </summary>
    /// <param name="value">Base</param>
    void SetBase(IQualifiedDouble value) {
      setup.Pulse.PulseBase = value;
    }

    /// <summary>
    /// Get base
    /// </summary>
    /// <returns>Base</returns>
    IQualifiedDouble GetBase() {
      return setup.Pulse.PulseBase;
    }

    /// <summary>
    /// Set base script
    /// </summary>
    /// <param name="script">Base script</param>
    void SetBaseScript(string script) {
      if (setup.Pulse == setup.IPulse) {
        setup.IPulse.PulseBaseScript = script;
      }
      else {
        setup.VPulse.PulseBaseScript = script;
      }
    }

    /// <summary>
    /// Get base script
    /// </summary>
    /// <returns>Base script</returns>
    string GetBaseScript() {
      if (setup.Pulse != setup.IPulse) {
        return setup.VPulse.PulseBaseScript;
      }
      else {
        return setup.IPulse.PulseBaseScript;
      }
    }

    /// <summary>
    /// Enumerating bases
    /// </summary>
    /// <returns>Bases</returns>
    IQualifiedDouble[] EnumBase() {
      return setup.Pulse.PulseBases;
    }

    /// <summary>
    /// Get pulse base unit
    /// </summary>
    /// <returns>Unit String</returns>
    string GetBaseUnit() {
      return setup.Pulse == setup.IPulse ? PhysicalUnit.Current.ToString() : PhysicalUnit.Voltage.ToString();
    }

    /// <summary>
    /// Update values
    /// </summary>
    void UpdateValues() {
      ((IDescriptorProxyManip)unitProxy).AssertValueChange();
      ((IDescriptorProxyManip)nameProxy).AssertValueChange();
      ((INumericProxyManip)delayProxy).AssertValueChange();
      ((INumericProxyManip)widthProxy).AssertValueChange();
      ((INumericProxyManip)baseProxy).AssertValueChange();
    }
  }
}
