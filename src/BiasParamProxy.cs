/*
 * Adapts one bias entry of an ISmuIvBiasScript for GUI binding, sending each read or write to
 * either the current-bias or the voltage-bias part of the setup. The branch depends on whether
 * setup.Bias currently equals setup.IBias. Small GUI proxy objects (DescriptorProxy, StringProxy,
 * NumericProxy) are built lazily, each wrapping delegates to this class's protected get/set
 * methods. Those methods go back through the public properties, so every edit made through a proxy
 * lands on the shared setup object. UpdateValues and SetModeValue push change notifications to
 * proxies that are expected to exist already.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Every property under "Exposed Script Setup Properties" checks setup.Bias.Equals(setup.IBias)
    /// on each call, so switching the setup's active bias immediately redirects all later reads and
    /// writes.
    /// </summary>
    public class BiasParamProxy : ParamProxy
    {
        private ISmuIvBiasScript setup;
            // the pair of forcing/compliance values
        private int index;
            // the GUI index of this pair
        private IDescriptor resDscr;
            // temporary resource descriptor
        private bool baseEnabled;
            // do setting trigger enabled state
        private IDescriptorSet units;
    
        /// <summary>
        /// The same setup object goes to the base ParamProxy and to the local field, so both refer
        /// to one script.
        /// </summary>
        public BiasParamProxy(int argIndex, ISmuIvBiasScript argSetup) : base(argSetup)
        {
            index = argIndex;
            setup = argSetup;
        }


        // regular properties

        public int Index
        {
            set { index = value; }
            get { return index; }
        }

        /// <summary>
        /// Changed as a side effect: the Base setter and the BaseScript getter set it to true, and
        /// the Base getter sets it to the validity of the value it just read. It therefore reflects
        /// the most recent of those accesses.
        /// </summary>
        public bool BaseEnabled
        { get { return baseEnabled; } }

        public ISmuIvBiasScript Setup
        { get { return setup; } }

        #region Exposed Script Setup Properties

        public IDescriptor Unit
        {
            // The setter ignores its value: the unit comes from the setup's own ResDscr. A choice
            // made from the unit list is kept separately in ResDscr (resDscr) and never written to
            // the setup.
            set { }
            get { return setup.ResDscr; }
        }

        /// <summary>
        /// Supplied from outside and returned as-is by EnumUnit as the unit proxy's candidates; it
        /// stays null until it is set.
        /// </summary>
        public IDescriptorSet Units
        {
            set { units = value; }
            get { return units; }
        }

        /// <summary>
        /// The setter discards its value, so SetVNameValue leaves setup.VName unchanged and the
        /// string proxy only ever shows the setup's name.
        /// </summary>
        public string VName
        {
            set { }
            get { return setup.VName; }
        }

        public string IName
        {
            set { }
            get { return setup.IName; }
        }

        /// <summary>
        /// Unlike Unit, VName and IName, this setter writes straight to the setup's SourceMode.
        /// </summary>
        public IDescriptor Mode
        {
            set { setup.SourceMode = value; }
            get { return setup.SourceMode; }
        }

        /// <summary>
        /// The setter marks the base as enabled whatever value is passed. The value goes to IBias
        /// when that is the active bias and to VBias in every other case.
        /// </summary>
        public IQualifiedDouble Base
        {
            set
            {
                baseEnabled = true;
                if (setup.Bias.Equals(setup.IBias))
                {
                    setup.IBias.Base = value;
                }
                else
                {
                    setup.VBias.Base = value;
                }
            }
            // Reading also refreshes baseEnabled from Validity.Valid, so an invalid base read by
            // the GUI turns BaseEnabled off.
            get
            {
                if (setup.Bias.Equals(setup.IBias))
                {
                    IQualifiedDouble bas = setup.IBias.Base;
                    baseEnabled = bas.Validity.Valid;
                    return bas;
                }
                else
                {
                    IQualifiedDouble bas = setup.VBias.Base;
                    baseEnabled = bas.Validity.Valid;
                    return bas;
                }
            }
        }

        /// <summary>
        /// Candidate list for the base proxy, taken from whichever bias part is active at the time
        /// of the call.
        /// </summary>
        public IQualifiedDouble[] Bases
        { get { return setup.Bias.Equals(setup.IBias) ? setup.IBias.Bases : setup.VBias.Bases; } }

        public string BaseScript
        {
            set
            {
                if (setup.Bias.Equals(setup.IBias))
                {
                    setup.IBias.BaseScript = value;
                }
                else
                {
                    setup.VBias.BaseScript = value;
                }
            }
            // Reading the script turns BaseEnabled on, even though writing it through the setter
            // does not change the flag.
            get
            {
                baseEnabled = true;
                return setup.Bias.Equals(setup.IBias) ? setup.IBias.BaseScript : setup.VBias.BaseScript;
            }
        }

        /// <summary>
        /// Value and script setters in this region follow the same routing: IBias when it is the
        /// active bias, otherwise VBias.
        /// </summary>
        public IQualifiedDouble Source
        {
            set
            {
                if (setup.Bias.Equals(setup.IBias))
                {
                    setup.IBias.Source = value;
                }
                else
                {
                    setup.VBias.Source = value;
                }
            }
            get
            {
                return setup.Bias.Equals(setup.IBias) ? setup.IBias.Source : setup.VBias.Source;
            }
        }

        public IQualifiedDouble[] Sources
        { get { return setup.Bias.Equals(setup.IBias) ? setup.IBias.Sources : setup.VBias.Sources; } }

        public string SourceScript
        {
            set
            {
                if (setup.Bias.Equals(setup.IBias))
                {
                    setup.IBias.SourceScript = value;
                }
                else
                {
                    setup.VBias.SourceScript = value;
                }
            }
            get
            { return setup.Bias.Equals(setup.IBias) ? setup.IBias.SourceScript : setup.VBias.SourceScript; }
        }

        /// <summary>
        /// Compliance goes to the same bias part as Source. Its unit is the opposite physical
        /// quantity (see GetComplianceUnit).
        /// </summary>
        public IQualifiedDouble Compliance
        {
            set
            {
                if (setup.Bias.Equals(setup.IBias))
                {
                    setup.IBias.Compliance = value;
                }
                else
                {
                    setup.VBias.Compliance = value;
                }
            }
            get
            {
                return setup.Bias.Equals(setup.IBias) ? setup.IBias.Compliance : setup.VBias.Compliance;
            }
        }

        public IQualifiedDouble[] Compliances
        { get { return setup.Bias.Equals(setup.IBias) ? setup.IBias.Compliances : setup.VBias.Compliances; } }

        public string ComplianceScript
        {
            set
            {
                if (setup.Bias.Equals(setup.IBias))
                {
                    setup.IBias.ComplianceScript = value;
                }
                else
                {
                    setup.VBias.ComplianceScript = value;
                }
            }
            get
            { return setup.Bias.Equals(setup.IBias) ? setup.IBias.ComplianceScript : setup.VBias.ComplianceScript; }
        }

        #endregion

        /// <summary>
        /// Holds a unit chosen in the unit list that differed from the setup's unit when chosen.
        /// Nothing in this class writes it into the setup.
        /// </summary>
        public IDescriptor ResDscr
        {
            set { resDscr = value; }
            get { return resDscr; }
        }

        /// <summary>
        /// Each proxy field is filled only when its public property (UnitProxy, VNameProxy and so
        /// on) is first read. Every one of those properties must therefore have been read before
        /// this call, or the member calls below hit a null reference.
        /// </summary>
        public void UpdateValues()
        {
            unitProxy.AssertCandidatesChange();
            unitProxy.AssertValueChange();
            vNameProxy.AssertValueChange();
            iNameProxy.AssertValueChange();
            // Candidates are announced for the mode as well, although EnumMode supplies none.
            modeProxy.AssertCandidatesChange();
            modeProxy.AssertValueChange();
            baseProxy.AssertValueChange();
            sourceProxy.AssertValueChange();
            complianceProxy.AssertValueChange();
        }


        // auxiliary proxy components

        #region Unit descriptor proxy

        protected void SetUnitValue(IDescriptor dsc)
        {
            // A choice equal to the current unit is ignored, so resDscr only ever holds a unit
            // that differs from the setup's one at the time of the call.
            if (!dsc.Equals(Unit)) ResDscr = dsc;
        }

        /// <summary>
        /// Returns the setup's unit, not resDscr, so a pick stored through SetUnitValue does not
        /// change what the proxy shows.
        /// </summary>
        protected IDescriptor GetUnitValue()
        {
            return Unit;
        }

        protected IDescriptorSet EnumUnit()
        {
            return Units;
        }

        /// <summary>
        /// The delegate instances are kept in fields next to the proxy they were passed to, one set
        /// per proxy.
        /// </summary>
        protected DescriptorProxy unitProxy;
        protected DescriptorProxy.SetValueMethod unitSetValueMethod;
        protected DescriptorProxy.GetValueMethod unitGetValueMethod;
        protected DescriptorProxy.EnumeratingMethod unitEnumMethod;

        public IDescriptorProxy UnitProxy
        {
            get
            {
                if (unitProxy == null)
                {
                    unitSetValueMethod = new DescriptorProxy.SetValueMethod(SetUnitValue);
                    unitGetValueMethod = new DescriptorProxy.GetValueMethod(GetUnitValue);
                    unitEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumUnit);
                    // The two nulls fill the script get/set slots, which a descriptor value does
                    // not use here.
                    unitProxy = new DescriptorProxy(unitSetValueMethod, unitGetValueMethod, null, null, unitEnumMethod);
                }
                return unitProxy;
            }
        }
        #endregion

        #region Measurement ID proxy Vsrc

        /// <summary>
        /// Goes through the VName property, whose setter has no effect.
        /// </summary>
        protected void SetVNameValue(string text)
        {
            VName = text;
        }

        protected string GetVNameValue()
        {
            return VName;
        }

        protected StringProxy vNameProxy;
        protected StringProxy.SetValueMethod vNameSetValueMethod;
        protected StringProxy.GetValueMethod vNameGetValueMethod;

        public IStringProxy VNameProxy
        {
            get
            {
                if (vNameProxy == null)
                {
                    vNameSetValueMethod = new StringProxy.SetValueMethod(SetVNameValue);
                    vNameGetValueMethod = new StringProxy.GetValueMethod(GetVNameValue);
                    // Only the value get/set slots are used; the remaining three are null.
                    vNameProxy = new StringProxy(vNameSetValueMethod, vNameGetValueMethod, null, null, null);
                }
                return vNameProxy;
            }
        }
        #endregion

        #region Measurement ID proxy Isrc

        protected void SetINameValue(string text)
        {
            IName = text;
        }

        protected string GetINameValue()
        {
            return IName;
        }

        protected StringProxy iNameProxy;
        protected StringProxy.SetValueMethod iNameSetValueMethod;
        protected StringProxy.GetValueMethod iNameGetValueMethod;

        public IStringProxy INameProxy
        {
            get
            {
                if (iNameProxy == null)
                {
                    iNameSetValueMethod = new StringProxy.SetValueMethod(SetINameValue);
                    iNameGetValueMethod = new StringProxy.GetValueMethod(GetINameValue);
                    iNameProxy = new StringProxy(iNameSetValueMethod, iNameGetValueMethod, null, null, null);
                }
                return iNameProxy;
            }
        }
        #endregion

        #region Source mode proxy

        /// <summary>
        /// Writing the mode can change what Source and Compliance report, so both numeric proxies
        /// are told to refresh. Both sourceProxy and complianceProxy must already exist.
        /// </summary>
        protected void SetModeValue(IDescriptor dsc)
        {
            Mode = dsc;
            sourceProxy.AssertValueChange();
            complianceProxy.AssertValueChange();
        }

        protected IDescriptor GetModeValue()
        {
            return Mode;
        }

        /// <summary>
        /// Offers no candidate set for the mode.
        /// </summary>
        protected IDescriptorSet EnumMode()
        {
            return null;
        }

        protected DescriptorProxy modeProxy;
        protected DescriptorProxy.SetValueMethod modeSetValueMethod;
        protected DescriptorProxy.GetValueMethod modeGetValueMethod;
        protected DescriptorProxy.EnumeratingMethod modeEnumMethod;

        public IDescriptorProxy ModeProxy
        {
            get
            {
                if (modeProxy == null)
                {
                    modeSetValueMethod = new DescriptorProxy.SetValueMethod(SetModeValue);
                    modeGetValueMethod = new DescriptorProxy.GetValueMethod(GetModeValue);
                    modeEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumMode);
                    modeProxy = new DescriptorProxy(modeSetValueMethod, modeGetValueMethod, null, null, modeEnumMethod);
                }
                return modeProxy;
            }
        }
        #endregion

        #region Base value/script/candidate/unit proxy

        protected void SetBaseValue(IQualifiedDouble value)
        {
            Base = value;
        }

        protected IQualifiedDouble GetBaseValue()
        {
            return Base;
        }

        protected void SetBaseScript(string text)
        {
            BaseScript = text;
        }

        protected string GetBaseScript()
        {
            return BaseScript;
        }

        protected IQualifiedDouble[] GetBaseCandidates()
        {
            return Bases;
        }

        /// <summary>
        /// Current bias active gives a base in current units. Every other case gives voltage units,
        /// matching the branch used by Base.
        /// </summary>
        protected string GetBaseUnit()
        {
            return setup.Bias.Equals(setup.IBias) ? PhysicalUnit.Current.ToString() : PhysicalUnit.Voltage.ToString();
        }

        protected NumericProxy baseProxy;
        protected NumericProxy.SetValueMethod baseSetValMethod;
        protected NumericProxy.GetValueMethod baseGetValMethod;
        protected NumericProxy.SetScriptMethod baseSetScrMethod;
        protected NumericProxy.GetScriptMethod baseGetScrMethod;
        protected NumericProxy.EnumeratingMethod baseGetCandidatesMethod;
        protected NumericProxy.GettingUnitMethod baseUnitMethod;

        /// <summary>
        /// Built on first read with all six callbacks, so the GUI can set and read the value and
        /// the script, list candidates and ask for the unit.
        /// </summary>
        public INumericProxy BaseProxy
        {
            get
            {
                if (baseProxy == null)
                {
                    baseSetValMethod = new NumericProxy.SetValueMethod(SetBaseValue);
                    baseGetValMethod = new NumericProxy.GetValueMethod(GetBaseValue);
                    baseSetScrMethod = new NumericProxy.SetScriptMethod(SetBaseScript);
                    baseGetScrMethod = new NumericProxy.GetScriptMethod(GetBaseScript);
                    baseGetCandidatesMethod = new NumericProxy.EnumeratingMethod(GetBaseCandidates);
                    baseUnitMethod = new NumericProxy.GettingUnitMethod(GetBaseUnit);
                    baseProxy = new NumericProxy(baseSetValMethod, baseGetValMethod, baseSetScrMethod, baseGetScrMethod, baseGetCandidatesMethod, baseUnitMethod);
                }
                return baseProxy;
            }
        }
        #endregion

        #region Source valule/script/candidate/unit proxy

        protected void SetSourceValue(IQualifiedDouble value)
        {
            Source = value;
        }

        protected IQualifiedDouble GetSourceValue()
        {
            return Source;
        }

        /// <summary>
        /// Moves the source by whole resolution steps. Example: resolution 0.001 and steps 5 add
        /// 0.005 to the value. The result is written back through the Source setter and read again,
        /// so the returned value comes from the setup after the write.
        /// </summary>
        protected IQualifiedDouble IncSource(uint steps)
        {
            IQualifiedDouble src = Source;
            // Source is read a second time here only for its Resolution, and uint steps converts
            // to double in the product.
            src.Value += Source.Resolution * steps;
            Source = src;
            return Source;
        }

        /// <summary>
        /// Mirror of IncSource: resolution 0.01 and steps 3 subtract 0.03. steps is unsigned, so
        /// the direction comes only from which method is called.
        /// </summary>
        protected IQualifiedDouble DecSource(uint steps)
        {
            IQualifiedDouble src = Source;
            src.Value -= Source.Resolution * steps;
            Source = src;
            return Source;
        }

        protected void SetSourceScript(string text)
        {
            SourceScript = text;
        }

        protected string GetSourceScript()
        {
            return SourceScript;
        }

        protected IQualifiedDouble[] GetSourceCandidates()
        {
            return Sources;
        }

        /// <summary>
        /// Same rule as GetBaseUnit: the source is in current units when IBias is active, otherwise
        /// in voltage units.
        /// </summary>
        protected string GetSourceUnit()
        {
            return setup.Bias.Equals(setup.IBias) ? PhysicalUnit.Current.ToString() : PhysicalUnit.Voltage.ToString();
        }

        protected NumericProxy sourceProxy;
        protected NumericProxy.SetValueMethod sourceSetValMethod;
        protected NumericProxy.GetValueMethod sourceGetValMethod;
        protected NumericProxy.SetScriptMethod sourceSetScrMethod;
        protected NumericProxy.GetScriptMethod sourceGetScrMethod;
        protected NumericProxy.EnumeratingMethod sourceGetCandidatesMethod;
        protected NumericProxy.GettingUnitMethod sourceUnitMethod;

        public INumericProxy SourceProxy
        {
            get
            {
                if (sourceProxy == null)
                {
                    sourceSetValMethod = new NumericProxy.SetValueMethod(SetSourceValue);
                    sourceGetValMethod = new NumericProxy.GetValueMethod(GetSourceValue);
                    sourceSetScrMethod = new NumericProxy.SetScriptMethod(SetSourceScript);
                    sourceGetScrMethod = new NumericProxy.GetScriptMethod(GetSourceScript);
                    sourceGetCandidatesMethod = new NumericProxy.EnumeratingMethod(GetSourceCandidates);
                    sourceUnitMethod = new NumericProxy.GettingUnitMethod(GetSourceUnit);
                    sourceProxy = new NumericProxy(sourceSetValMethod, sourceGetValMethod, sourceSetScrMethod, sourceGetScrMethod, sourceGetCandidatesMethod, sourceUnitMethod);
                }
                return sourceProxy;
            }
        }
        #endregion

        #region Compliance valule/script/candidate/unit proxy

        protected void SetComplianceValue(IQualifiedDouble value)
        {
            Compliance = value;
        }

        protected IQualifiedDouble GetComplianceValue()
        {
            return Compliance;
        }

        /// <summary>
        /// Same stepping as IncSource, applied to the compliance value and its own resolution, then
        /// written back through Compliance.
        /// </summary>
        protected IQualifiedDouble IncCompliance(uint steps)
        {
            IQualifiedDouble cmp = Compliance;
            cmp.Value += Compliance.Resolution * steps;
            Compliance = cmp;
            return Compliance;
        }

        /// <summary>
        /// Subtracts resolution times steps from the compliance and returns the value re-read from
        /// the setup.
        /// </summary>
        protected IQualifiedDouble DecCompliance(uint steps)
        {
            IQualifiedDouble cmp = Compliance;
            cmp.Value -= Compliance.Resolution * steps;
            Compliance = cmp;
            return Compliance;
        }

        protected void SetComplianceScript(string text)
        {
            ComplianceScript = text;
        }

        protected string GetComplianceScript()
        {
            return ComplianceScript;
        }

        protected IQualifiedDouble[] GetComplianceCandidates()
        {
            return Compliances;
        }

        /// <summary>
        /// Reversed from the source unit: a current source gets a voltage compliance, and a voltage
        /// source gets a current compliance.
        /// </summary>
        protected string GetComplianceUnit()
        {
            return setup.Bias.Equals(setup.IBias) ? PhysicalUnit.Voltage.ToString() : PhysicalUnit.Current.ToString();
        }

        protected NumericProxy complianceProxy;
        protected NumericProxy.SetValueMethod complianceSetValMethod;
        protected NumericProxy.GetValueMethod complianceGetValMethod;
        protected NumericProxy.SetScriptMethod complianceSetScrMethod;
        protected NumericProxy.GetScriptMethod complianceGetScrMethod;
        protected NumericProxy.EnumeratingMethod complianceGetCandidatesMethod;
        protected NumericProxy.GettingUnitMethod complianceUnitMethod;

        /// <summary>
        /// Created lazily like the other numeric proxies. SetModeValue and UpdateValues both depend
        /// on this property having been read first.
        /// </summary>
        public INumericProxy ComplianceProxy
        {
            get
            {
                if (complianceProxy == null)
                {
                    complianceSetValMethod = new NumericProxy.SetValueMethod(SetComplianceValue);
                    complianceGetValMethod = new NumericProxy.GetValueMethod(GetComplianceValue);
                    complianceSetScrMethod = new NumericProxy.SetScriptMethod(SetComplianceScript);
                    complianceGetScrMethod = new NumericProxy.GetScriptMethod(GetComplianceScript);
                    complianceGetCandidatesMethod = new NumericProxy.EnumeratingMethod(GetComplianceCandidates);
                    complianceUnitMethod = new NumericProxy.GettingUnitMethod(GetComplianceUnit);
                    complianceProxy = new NumericProxy(complianceSetValMethod, complianceGetValMethod, complianceSetScrMethod, complianceGetScrMethod, complianceGetCandidatesMethod, complianceUnitMethod);
                }
                return complianceProxy;
            }
        }
        #endregion
    }
}
