/*
 * Adapts one SMU monitor entry of a monitor script into GUI proxies for unit, name, ranging mode,
 * range boundary, range rating and rating coefficient. The constructor takes the monitor from the
 * setup once and keeps it as an ISmuIMonitorScript or an ISmuVMonitorScript. Every property
 * forwards to the I-monitor script when present and otherwise to the V-monitor script; the rating
 * members fall back to empty or invalid values on the V side. Each XxxProxy getter lazily builds a
 * proxy whose delegates call those properties. Setting mode, range or rule makes the later proxies
 * in that chain re-read their candidates and values. The enabled flags are not kept in the model:
 * they change as side effects whenever the range, rule or rate values or scripts are read or
 * written.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;

using MethodScriptModel = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ISmuIvMonitorScript;
using IPropertySetup = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.ISmuIvMonitorSetup;

using ISmuMonitor = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.ISmuMonitorSetup;
using ISmuMonitorScript = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ISmuMonitorScript;
using ISmuIMonitorScript = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ISmuIMonitorScript;
using ISmuVMonitorScript = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ISmuVMonitorScript;

using DataModels = Agilent.B1500.DataModels;

using Models = Agilent.B1500.Instrumentation.Models.Spa;
using DeviceModels = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

using GuiModels = Agilent.B1500.GuiModels;

using AlwgEditor = Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;

//## package INVARIANT SmuRangeSetup::Editor

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SmuRangeParamProxy : GuiModels.Composition.ParamProxy
    {
        // proxy key
		private MethodScriptModel              setup;
        /// <summary>
        /// Position of this entry, settable from outside; nothing in this class reads it except the
        /// Index property.
        /// </summary>
        private int                            index;

        // dynamic situations
		private bool                           rangeEnabled;
		/// <summary>
		/// Like rangeEnabled above and rateEnabled below, this flag is never written directly by
		/// callers. It is true after a value or script is written or a script is read, and a plain
		/// value read recomputes it from the model: a non-empty descriptor name for range and rule,
		/// a valid coefficient for rate.
		/// </summary>
		private bool                           ruleEnabled;
		private bool                           rateEnabled;

        // setup
        private ISmuMonitor                    monitor;
        /// <summary>
        /// When the monitor casts to ISmuIMonitorScript that path wins, even if it would also cast
        /// to ISmuVMonitorScript; vMonitor is only consulted when iMonitor is null.
        /// </summary>
        private ISmuIMonitorScript             iMonitor;
        private ISmuVMonitorScript             vMonitor;
        
        // proxy source
        private Agilent.B1500.GuiModels.DescriptorProxy unitProxy;
        /// <summary>
        /// Proxy fields start null and are built on the first read of the matching XxxProxy
        /// property. UpdateValues and the Set* cascades cast these fields directly, so all six
        /// proxy properties must have been read before any of those run.
        /// </summary>
        private Agilent.B1500.GuiModels.StringProxy     nameProxy;
        private Agilent.B1500.GuiModels.DescriptorProxy modeProxy;
        private Agilent.B1500.GuiModels.DescriptorProxy rangeProxy;
        private Agilent.B1500.GuiModels.DescriptorProxy ruleProxy;
        private Agilent.B1500.GuiModels.NumericProxy    rateProxy;
        
        //## operation SmuSetupParam(Measurement)
        public SmuRangeParamProxy( int argIndex, MethodScriptModel argSetup ) : base( argSetup )
        {
            index     = argIndex;
            setup     = argSetup;
            monitor   = setup.Monitor;
            base.AddAutoRef( monitor );
        
            // Chosen once for the lifetime of this proxy. A monitor later replaced on the setup is
            // not picked up, because monitor, iMonitor and vMonitor are never reassigned.
            iMonitor  = monitor as ISmuIMonitorScript;
            vMonitor  = monitor as ISmuVMonitorScript;
            
            // The GUI proxies are created lazily by their getters, not here.
            unitProxy = null;
            nameProxy = null;
            modeProxy = null;
            rangeProxy = null;
            ruleProxy = null;
            rateProxy = null;
        }

        // ## get set Index(Param)
        public int Index{ get{ return index; } set{ index = value; } }

        //## get set Module(Param)
		public MethodScriptModel Setup{ get{ return setup; } }

        //## get set RangeEnabled(Param)
        public bool RangeEnabled{ get{ return rangeEnabled; } }

        //## get set RuleEnabled(Param)
        public bool RuleEnabled{ get{ return ruleEnabled; } }

        //## get set RateEnabled(Param)
        public bool RateEnabled{ get{ return rateEnabled; } }


        //## get set Unit(Param)
        public DeviceModels.IResourceDescriptor Unit
        {
            get{
                // The unit is always the setup's own SMU descriptor, and the setter below discards
                // any value, so the unit proxy can display it but not change it.
                return setup.SmuDscr;
            }
            set{
                // nothing to do
            }
        }

        public DeviceModels.IResourceDescriptorSet Units
        {
            get{ return null; }
            set{} // do nothing
        }
        
        //## get set Name(Param)
        public string Name
        {
            get{
                // Both names come from the same SMU descriptor; which one is shown depends only on
                // which monitor script type was found in the constructor.
                if( iMonitor != null )
                    return setup.SmuDscr.IName;
                else
                    return setup.SmuDscr.VName;
            }
            set{
                // nothing to do
            }
        }


        //## get set Mode(Param)
        public DataModels.IDescriptor Mode
        {
            // Like the other two-way accessors below, this picks the I-monitor script when it is
            // present and otherwise the V-monitor script.
            get{
                if( iMonitor != null )
                    return iMonitor.RangingMode;
                else
                    return vMonitor.RangingMode;
            }
            set{
                if( iMonitor != null )
                    iMonitor.RangingMode  = value;
                else
                    vMonitor.RangingMode  = value;
            }
        }

        /// <summary>
        /// The script text is stored next to the descriptor on the same monitor script; the mode
        /// proxy reaches it through SetModeScript and GetModeScript.
        /// </summary>
        public string ModeScript  // spot script
        {
            get{
                if( iMonitor != null )
                    return iMonitor.RangingModeScript;
                else
                    return vMonitor.RangingModeScript;
            }
            set{
                if( iMonitor != null )
                    iMonitor.RangingModeScript = value;
                else
                    vMonitor.RangingModeScript = value;
            }
        }

        public DataModels.IDescriptorSet Modes
        {
            get{
                if( iMonitor != null )
                    return iMonitor.RangingModes;
                else
                    return vMonitor.RangingModes;
            }
            set
            {
                // nothing to do
            }
        }
        


        //## get set Range(Param)
        public DataModels.IDescriptor Range
        {
            get{
                if( iMonitor != null )
                {
                    DataModels.IDescriptor dscr = iMonitor.RangeBoundary;
                    // A descriptor whose name has length 0 counts as no range chosen. For example,
                    // a boundary named with one or more characters sets rangeEnabled to true, and
                    // one with a zero-length name sets it to false.
                    rangeEnabled = ( dscr.Name.Length != 0 );
                    return dscr;
                }
                else
                    {
                        DataModels.IDescriptor dscr = vMonitor.RangeBoundary;
                        rangeEnabled = ( dscr.Name.Length != 0 );
                        return dscr;
                    }
            }
            set{
                if( iMonitor != null )
                    iMonitor.RangeBoundary  = value;
                else
                    vMonitor.RangeBoundary  = value;
                // Set after either branch writes, so any written range marks the range enabled,
                // even one with a zero-length name; the next Range read recomputes the flag.
                rangeEnabled = true;
            }
        }

        public string RangeScript  // spot script
        {
            get{
                // Reading the script always marks the range enabled, unlike a value read, which
                // checks the descriptor name.
                rangeEnabled = true;
                if( iMonitor != null )
                    return iMonitor.RangeBoundaryScript;
                else
                    return vMonitor.RangeBoundaryScript;
            }
            set{
                if( iMonitor != null )
                    iMonitor.RangeBoundaryScript = value;
                else
                    vMonitor.RangeBoundaryScript = value;
            }
        }

        public DataModels.IDescriptorSet Ranges
        {
            get{
                if( iMonitor != null )
                    return iMonitor.RangeBoundaries;
                else
                    return vMonitor.RangeBoundaries;
            }
            set
            {
                // nothing to do
            }
        }

        //## get set Rule(Param)
        public DataModels.IDescriptor Rule
        {
            get{
                // Rating exists only on the I-monitor script. For a V-monitor a fresh empty
                // Descriptor is returned on each read and ruleEnabled is cleared.
                if( iMonitor != null )
                {
                    DataModels.IDescriptor dscr = iMonitor.RangeRating;
                    ruleEnabled = ( dscr.Name.Length != 0 );
                    return dscr;
                }
                ruleEnabled = false;
                return new DataModels.Descriptor();
            }
            set{
                // On a V-monitor the write is dropped and ruleEnabled is left as it was.
                if( iMonitor != null )
                {
                    iMonitor.RangeRating = value;
                    ruleEnabled = true;
                }
            }
        }

        public string RuleScript  // spot script
        {
            get{
                // The V side returns an empty script and clears the flag, so the rule never reads
                // as enabled there.
                if( iMonitor != null )
                {
                    ruleEnabled = true;
                    return iMonitor.RangeRatingScript;
                }
                ruleEnabled = false;
                return String.Empty;
            }
            set{
                if( iMonitor != null )
                    iMonitor.RangeRatingScript = value;
            }
        }

        public DataModels.IDescriptorSet Rules
        {
            get{
                // A new empty set on the V side leaves the rule proxy with no candidates to
                // enumerate.
                if( iMonitor != null )
                    return iMonitor.RangeRatings;
                else
                    return new DataModels.DescriptorSet();
            }
            set
            {
                // nothing to do
            }
        }

        //## get set Rate(Param)
        public DataModels.IQualifiedDouble Rate
        {
            get{
                // rateEnabled follows the validity of the stored coefficient. On the V side a new
                // QualifiedDouble carrying an InvalidValidityQualifier is returned, so callers see
                // an invalid value and rateEnabled becomes false.
                if( iMonitor != null )
                {
                    DataModels.IQualifiedDouble dbl    = iMonitor.RangeRatingCoeff;
                    rateEnabled = dbl.Validity.Valid;
                    return dbl;
                }
                rateEnabled = false;
                return new DataModels.QualifiedDouble( 0.0, Int32.MaxValue, 0.0, new DataModels.InvalidValidityQualifier() );
            }
            set{
                if( iMonitor != null )
                {
                    iMonitor.RangeRatingCoeff = value;
                    rateEnabled = true;
                }
            }
        }

        public string RateScript  // spot script
        {
            get{
                if( iMonitor != null )
                {
                    rateEnabled = true;
                    return iMonitor.RangeRatingCoeffScript;
                }
                rateEnabled = false;
                return String.Empty;
            }
            set{
                if( iMonitor != null )
                    iMonitor.RangeRatingCoeffScript = value;
            }
        }
        
        //## operation UpdateValues()
        public void UpdateValues(){
			((GuiModels.IDescriptorProxyManip)unitProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)unitProxy).AssertValueChange();
            ((GuiModels.IStringProxyManip)nameProxy).AssertValueChange();
            ((GuiModels.IDescriptorProxyManip)modeProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)modeProxy).AssertValueChange();
            ((GuiModels.IDescriptorProxyManip)rangeProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)rangeProxy).AssertValueChange();
            ((GuiModels.IDescriptorProxyManip)ruleProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)ruleProxy).AssertValueChange();
        	((GuiModels.INumericProxyManip)rateProxy).AssertValueChange();
        }

        //## get set UnitProxy(Source)
        public GuiModels.IDescriptorProxy UnitProxy
        {
            get{
                // Built once; later reads return the same instance, so the notifications in
                // UpdateValues reach the proxy the GUI is bound to. The two null slots leave the
                // unit with no script form.
                if( unitProxy == null )
                    unitProxy = new GuiModels.DescriptorProxy(
                        new GuiModels.DescriptorProxy.SetValueMethod(SetUnitValue),
                        new GuiModels.DescriptorProxy.GetValueMethod(GetUnitValue),
                        null,
                        null,
                        new GuiModels.DescriptorProxy.EnumeratingMethod(EnumUnit)
                    );
                return unitProxy;
            }
        }
        
        private void SetUnitValue( DataModels.IDescriptor dsc ){
            DeviceModels.IResourceDescriptorSet units = Units;
            try{
                Unit = units[ units.IndexOf( dsc ) ];
            }
            catch( ArgumentOutOfRangeException ){
            }
            // Pushes candidate and value change notices to all six proxies, so every widget
            // re-reads the model and shows what was actually stored rather than what was entered.
            UpdateValues();  // since it may be different from gui value
        }
        
        private DataModels.IDescriptor GetUnitValue(){
            return Unit;
        }

        private DataModels.IDescriptorSet EnumUnit( ){
            return Units;
        }

        //## get set NameProxy(Source)
        public GuiModels.IStringProxy NameProxy
        {
            get{
                // The three null slots give the name no script, enumeration or unit; edits go to
                // Name, whose setter discards them.
                if( nameProxy == null )
                    nameProxy = new GuiModels.StringProxy(
                        new GuiModels.StringProxy.SetValueMethod(SetNameValue),
                        new GuiModels.StringProxy.GetValueMethod(GetNameValue),
                        null, null, null
                    );
                return nameProxy;
            }
        }
        
        private void SetNameValue( string text ){
            Name = text;
        }

        private string GetNameValue(){
            return Name;
        }

        //## get set ModeProxy(Source)
        public GuiModels.IDescriptorProxy ModeProxy
        {
            get{
                // Unlike the unit and name proxies, the mode proxy gets all five delegates: value,
                // script and candidate enumeration.
                if( modeProxy == null )
                    modeProxy = new GuiModels.DescriptorProxy(
                        new GuiModels.DescriptorProxy.SetValueMethod(SetModeValue),
                        new GuiModels.DescriptorProxy.GetValueMethod(GetModeValue),
                        new GuiModels.DescriptorProxy.SetScriptMethod(SetModeScript),
                        new GuiModels.DescriptorProxy.GetScriptMethod(GetModeScript),
                        new GuiModels.DescriptorProxy.EnumeratingMethod(EnumMode)
                    );
                return modeProxy;
            }
        }
        
        private void SetModeValue( DataModels.IDescriptor dsc ){
            // Mode heads the chain mode, range, rule, rate. After the write, range and rule
            // re-read their candidates and values and rate re-reads its value, because all of them
            // are read back from the same monitor script this write just changed.
            Mode = dsc;
            ((GuiModels.IDescriptorProxyManip)rangeProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)rangeProxy).AssertValueChange();
        	((GuiModels.IDescriptorProxyManip)ruleProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)ruleProxy).AssertValueChange();
            ((GuiModels.INumericProxyManip)rateProxy).AssertValueChange();
        }

        private DataModels.IDescriptor GetModeValue(){
            return Mode;
        }

        private void SetModeScript( string text ){
            // Same cascade as SetModeValue, triggered by a script edit instead of a descriptor
            // pick.
            ModeScript = text;
            ((GuiModels.IDescriptorProxyManip)rangeProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)rangeProxy).AssertValueChange();
        	((GuiModels.IDescriptorProxyManip)ruleProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)ruleProxy).AssertValueChange();
            ((GuiModels.INumericProxyManip)rateProxy).AssertValueChange();
        }

        private string GetModeScript(){
            return ModeScript;
        }

        private DataModels.IDescriptorSet EnumMode( ){
            return Modes;
        }


        //## get set RangePoxy(Source)
        public GuiModels.IDescriptorProxy RangeProxy
        {
            get{
                if( rangeProxy == null )
                    rangeProxy = new GuiModels.DescriptorProxy(
                        new GuiModels.DescriptorProxy.SetValueMethod(SetRangeValue),
                        new GuiModels.DescriptorProxy.GetValueMethod(GetRangeValue),
                        new GuiModels.DescriptorProxy.SetScriptMethod(SetRangeScript),
                        new GuiModels.DescriptorProxy.GetScriptMethod(GetRangeScript),
                        new GuiModels.DescriptorProxy.EnumeratingMethod(EnumRange)
                    );
                return rangeProxy;
            }
        }
        
        private void SetRangeValue( DataModels.IDescriptor dsc ){
            // Only the proxies after range in the chain are notified; the mode proxy is upstream
            // and left untouched.
            Range = dsc;
        	((GuiModels.IDescriptorProxyManip)ruleProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)ruleProxy).AssertValueChange();
            ((GuiModels.INumericProxyManip)rateProxy).AssertValueChange();
        }

        private DataModels.IDescriptor GetRangeValue(){
            return Range;
        }

        private void SetRangeScript( string text ){
            // Same downstream notices as SetRangeValue, for a script edit.
            RangeScript = text;
        	((GuiModels.IDescriptorProxyManip)ruleProxy).AssertCandidatesChange();
            ((GuiModels.IDescriptorProxyManip)ruleProxy).AssertValueChange();
            ((GuiModels.INumericProxyManip)rateProxy).AssertValueChange();
        }

        private string GetRangeScript(){
            return RangeScript;
        }

        private DataModels.IDescriptorSet EnumRange( ){
            return Ranges;
        }

        //## get set RulePoxy(Source)
        public GuiModels.IDescriptorProxy RuleProxy
        {
            get{
                if( ruleProxy == null )
                    ruleProxy = new GuiModels.DescriptorProxy(
                        new GuiModels.DescriptorProxy.SetValueMethod(SetRuleValue),
                        new GuiModels.DescriptorProxy.GetValueMethod(GetRuleValue),
                        new GuiModels.DescriptorProxy.SetScriptMethod(SetRuleScript),
                        new GuiModels.DescriptorProxy.GetScriptMethod(GetRuleScript),
                        new GuiModels.DescriptorProxy.EnumeratingMethod(EnumRule)
                    );
                return ruleProxy;
            }
        }
        
        private void SetRuleValue( DataModels.IDescriptor dsc ){
            // Only the rate value is re-read, since the rate proxy has no candidate list.
            Rule = dsc;
        	((GuiModels.INumericProxyManip)rateProxy).AssertValueChange();
        }

        private DataModels.IDescriptor GetRuleValue(){
            return Rule;
        }

        private void SetRuleScript( string text ){
            // A script edit on the rule refreshes only the rate value, as a rule value edit does.
            RuleScript = text;
        	((GuiModels.INumericProxyManip)rateProxy).AssertValueChange();
        }

        private string GetRuleScript(){
            return RuleScript;
        }

        private DataModels.IDescriptorSet EnumRule( ){
            return Rules;
        }

        //## get set RatePoxy(Source)
        public GuiModels.INumericProxy RateProxy
        {
            get{
                // GetRateUnit supplies the unit text as PhysicalUnit.None, so the coefficient is
                // shown without a physical unit.
                if( rateProxy == null )
                    rateProxy = new GuiModels.NumericProxy(
                        new GuiModels.NumericProxy.SetValueMethod(SetRateValue),
                        new GuiModels.NumericProxy.GetValueMethod(GetRateValue),
                        new GuiModels.NumericProxy.SetScriptMethod(SetRateScript),
                        new GuiModels.NumericProxy.GetScriptMethod(GetRateScript),
                        null,
                        new GuiModels.NumericProxy.GettingUnitMethod(GetRateUnit)
                    );
                return rateProxy;
            }
        }
        
        private void SetRateValue( DataModels.IQualifiedDouble value ){
            // Rate ends the chain, so no other proxy is notified.
            Rate = value;
        }

        private DataModels.IQualifiedDouble GetRateValue(){
            return Rate;
        }

        private DataModels.IQualifiedDouble IncRate( uint steps ){
            DataModels.IQualifiedDouble rte = Rate;
            rte.Value += rte.Resolution * steps;
            Rate   = rte;
            return Rate;
        }

        private DataModels.IQualifiedDouble DecRate( uint steps ){
            DataModels.IQualifiedDouble rte = Rate;
            rte.Value -= rte.Resolution * steps;
            Rate   = rte;
            return Rate;
        }

        private void SetRateScript( string text ){
            RateScript = text;
        }

        private string GetRateScript(){
            return RateScript;
        }

        private string GetRateUnit(){
            return DataModels.PhysicalUnit.None.ToString();
        }
    }
}
