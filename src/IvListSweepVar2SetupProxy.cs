/*
 * Adapts a secondary IV list sweep script to five GUI parameter proxies (unit, name, sources,
 * compliance, power compliance), each built lazily on its first property read and bound to private
 * getter and setter delegates in this class. Most accessors route reads and writes to the script's
 * ISweep when the active Sweep is that object, and to VSweep otherwise. Refresh and a unit change
 * both run UpdateValues, which notifies all five proxies, so every proxy property must have been
 * read before either is called, as the editor's constructor does.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using TstSsi  = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
/// <summary>
/// Proxy class for secondary IV-list sweep  variation named 'Setup with power in 2nd column'.
/// </summary>
public class IvListSweepVar2SetupProxy : ParamProxy
{
    // secondary IV-list sweep script instance
    private TstSsi.ISecondaryIvListSweepScript setup; 
    // parameter proxies
    private IDescriptorProxy unitProxy;
    /// <summary>
    /// Read-only from the GUI side, because SetNameValue discards the text.
    /// </summary>
    private IStringProxy nameProxy;
    private IVectorProxy sourcesProxy;
    private INumericProxy complianceProxy;
    private INumericProxy powerComplianceProxy;

    /// <summary>
    /// Default ctor.
    /// </summary>
    public IvListSweepVar2SetupProxy(TstSsi.ISecondaryIvListSweepScript setup)
        : base(setup) // abstraction for automatical refresh
    {
        if (setup == null)
            throw new ArgumentNullException();

        // The proxy fields start null and are filled by their properties on first access.
        this.setup = setup;
        this.unitProxy = null;
        this.nameProxy = null;
        this.sourcesProxy = null;
        this.complianceProxy = null;
        this.powerComplianceProxy = null;
    }

    /// <summary>
    /// Constructor of 'UnitProxy'.
    /// </summary>
    public IDescriptorProxy UnitProxy
    {
        // Lazy creation: the first read builds the proxy and stores it, and later reads return
        // that same instance, so GUI coordinators and UpdateValues share one object.
        get { return unitProxy == null ? (unitProxy = 
            new DescriptorProxy(SetUnitValue, GetUnitValue, null, null, null)) : unitProxy; }
    }

    /// <summary>
    /// Constructor of 'NameProxy'.
    /// </summary>
    public IStringProxy NameProxy
    {
        get { return nameProxy == null ? (nameProxy = 
            new StringProxy(SetNameValue, GetNameValue, null, null, null)) : nameProxy; }
    }

    /// <summary>
    /// Constructor of 'SourcesProxy'.
    /// </summary>
    public IVectorProxy SourcesProxy 
    {
        // Only the delegates passed here reach the script; the slots given null are left unset.
        get { return sourcesProxy == null ? (sourcesProxy = 
            new VectorProxy(SetSourcesValue, null, 
            SetSourcesScript, GetSourcesScript, null, 
            SetSourcesData, GetSourcesData, GetSourcesRange, 
            GetSourcesUnit, GetSourcesDim1, GetSourcesDim2)) : sourcesProxy; }
    }

    /// <summary>
    /// Constructor of 'ComplianceProxy'.
    /// </summary>
    public INumericProxy ComplianceProxy
    {
        get { return complianceProxy == null ? (complianceProxy = new NumericProxy(
            SetComplianceValue, GetComplianceValue, SetComplianceScript, 
            GetComplianceScript, EnumerateComplianceValues, GetComplianceUnit))
                : complianceProxy; }
    }

    /// <summary>
    /// Constructor of 'PwrCompProxy'.
    /// </summary>
    public INumericProxy PwrCompProxy
    {
        get { return powerComplianceProxy == null ? (powerComplianceProxy = new NumericProxy(
            SetPowerComplianceValue, GetPowerComplianceValue, SetPowerComplianceScript,
            GetPowerComplianceScript, EnumeratePowerComplianceValues, 
            GetPowerComplianceUnit))
                : powerComplianceProxy; }
    }

    /// <summary>
    /// Refresher.
    /// </summary>
    public void Refresh()
    {
        // Refresh does no reading itself; it tells each proxy that its value changed so the proxy
        // can pull fresh values through the getters.
        UpdateValues();
    }

    // Action accessor for unit parameter
    private void SetUnitValue(IDescriptor dsc) { UpdateValues(); }
    /// <summary>
    /// Selecting a unit writes nothing to the script; it only re-notifies all proxies, since the
    /// unit can change which sweep and units apply.
    /// </summary>
    private IDescriptor GetUnitValue() { return setup.Sweep.SmuDscr; }

    // Action accessor for name parameter
    private void SetNameValue(string text) { return; } // read-only
    private string GetNameValue() { return setup.Sweep.DatumName; }

    // Action accessor for compliance parameter
    private void SetComplianceValue(IQualifiedDouble value) { setup.Sweep.Compliance = value; }
    private IQualifiedDouble GetComplianceValue() { return setup.Sweep.Compliance; }
    /// <summary>
    /// The same ISweep-or-VSweep test is used by every script accessor, so the script lands on
    /// whichever sweep is currently active.
    /// </summary>
    private void SetComplianceScript(string script)
    {
        if (setup.Sweep.Equals(setup.ISweep))
            setup.ISweep.ComplianceScript = script;
        else
            setup.VSweep.ComplianceScript = script;
    }
    private string GetComplianceScript()
    {
        if(setup.Sweep.Equals(setup.ISweep))
            return setup.ISweep.ComplianceScript;
        else
            return setup.VSweep.ComplianceScript;
    }
    private IQualifiedDouble[] EnumerateComplianceValues() { return setup.Sweep.Compliances; }
    /// <summary>
    /// The compliance unit is the opposite quantity of the sweep: a current sweep (ISweep) is
    /// limited in voltage, a voltage sweep in current.
    /// </summary>
    private string GetComplianceUnit()
    {
        if (setup.Sweep.Equals(setup.ISweep))
            return PhysicalUnit.Voltage.ToString();
        else
            return PhysicalUnit.Current.ToString();
    }

    // Action accessor for power compliance parameter
    private void SetPowerComplianceValue(IQualifiedDouble value) { setup.Sweep.PowerCompliance = value; }
    private IQualifiedDouble GetPowerComplianceValue() { return setup.Sweep.PowerCompliance; }
    private void SetPowerComplianceScript(string script)
    {
        if (setup.Sweep.Equals(setup.ISweep))
            setup.ISweep.PowerComplianceScript = script;
        else
            setup.VSweep.PowerComplianceScript = script;
    }
    private string GetPowerComplianceScript()
    {
        if (setup.Sweep.Equals(setup.ISweep))
            return setup.ISweep.PowerComplianceScript;
        else
            return setup.VSweep.PowerComplianceScript;
    }
    private IQualifiedDouble[] EnumeratePowerComplianceValues()
    {
        return setup.Sweep.PowerCompliances;
    }
    /// <summary>
    /// Power compliance is in watts whichever sweep is active.
    /// </summary>
    private string GetPowerComplianceUnit() { return PhysicalUnit.Wattage.ToString(); }

    // Action accessor for sources parameter
    public void SetSourcesValue(IDescriptor value)
    {
        // Only a descriptor with an empty name is accepted; any other name throws
        // ArgumentException before anything changes.
        if (value.Name != string.Empty)
            throw new ArgumentException();

        // secondary sweep
        if (setup.Sweep == setup.ISweep)
            setup.ISweep.SourcesScript = null;
        else setup.VSweep.SourcesScript = null;
    }
    /// <summary>
    /// Stores raw script text on the active sweep; SetSourcesValue clears it by assigning null.
    /// </summary>
    public void SetSourcesScript(string text)
    {
        // secondary sweep
        if (setup.Sweep == setup.ISweep)
            setup.ISweep.SourcesScript = text;
        else setup.VSweep.SourcesScript = text;
    }
    public string GetSourcesScript()
    {
       // secondary sweep
        if (setup.Sweep.Equals(setup.ISweep))
            return setup.ISweep.SourcesScript;
        else
            return setup.VSweep.SourcesScript;
    }

    /// <summary>
    /// Action accessor for 'Sources' parameter.
    /// </summary>
    private void SetSourcesData(QualifiedDoubleTable value) // secondary sweep
    {
        // Replaces the whole sources table of the active sweep rather than editing it in place.
        if (setup.Sweep == setup.ISweep) setup.ISweep.Sources = value; // I
        else  setup.VSweep.Sources = value; // V
    }
    private QualifiedDoubleTable GetSourcesData()
    {
        if (setup.Sweep.Equals(setup.ISweep)) // I
            return setup.ISweep.Sources;
        else // V
        return setup.VSweep.Sources;
    }
    /// <summary>
    /// Values themselves are unbounded here, from negative to positive infinity.
    /// </summary>
    private IQualifiedDoubleRange GetSourcesRange() 
    {
        return new QualifiedDoubleRange(
            new QualifiedDouble(double.NegativeInfinity),
            new QualifiedDouble(double.PositiveInfinity));
    }
    /// <summary>
    /// Sources are voltages for VSweep and currents for ISweep, mirroring the compliance units
    /// above.
    /// </summary>
    private string GetSourcesUnit() 
    {
        if (!setup.Sweep.Equals(setup.ISweep)) 
            return PhysicalUnit.Voltage.ToString();
        
        return PhysicalUnit.Current.ToString();
    }
    private IQualifiedDoubleRange GetSourcesDim1()
    {
        // The first dimension's limits come from the active sweep itself.
        return setup.Sweep.SourcesRange;
    }
    private IQualifiedDoubleRange GetSourcesDim2()
    {
        // Both bounds are built from identical arguments with a valid qualifier, so the second
        // dimension does not depend on which sweep is active.
        return new QualifiedDoubleRange(
            new QualifiedDouble(1, int.MaxValue, 1, new ValidValidityQualifier()),
            new QualifiedDouble(1, int.MaxValue, 1, new ValidValidityQualifier()));
    }

    /// <summary>
    /// Updater of values.
    /// </summary>
    private void UpdateValues()
    {
        ((IDescriptorProxyManip)unitProxy).AssertValueChange();
        ((IStringProxyManip)nameProxy).AssertValueChange();
        ((IVectorProxyManip)sourcesProxy).AssertValueChange();
        ((INumericProxyManip)complianceProxy).AssertValueChange();
        ((INumericProxyManip)powerComplianceProxy).AssertValueChange();
    }
}
}
