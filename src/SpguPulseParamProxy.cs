/*
 * Presents one pulse script's settings to the GUI as proxy objects. These cover the unit, the
 * name, the pulse type, and the base, peak, delay, width, leading and trailing values of a primary
 * source and an optional secondary source. Each proxy is built the first time its property is
 * read, from private getter and setter delegates that read and write the script or one of its
 * cached source scripts. The pulse-type and source setters write first and then call
 * AssertValueChange on the proxy that owns them. The period proxy is never stored; it is fetched
 * from a supplied delegate on every read.
 */
using System;

using Agilent.B1500.Nls;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Holds the script and its two source scripts for the object's lifetime. All proxy fields stay
	/// null until their property is first read.
	/// </summary>
	public class SpguPulseParamProxy : ParamProxy {
  		/// <summary>
  		/// Supplies the period proxy on demand. PeriodProxy invokes it on every read, so whether
  		/// callers get the same proxy back depends on the supplier.
  		/// </summary>
  		public delegate INumericProxy PeriodProxyQuery();

		private ISpguPulseScript script;
		private int index;
		/// <summary>
		/// Taken from script.Primary once, in the constructor; later changes to script.Primary are
		/// not seen by the primary proxies.
		/// </summary>
		private ISpguPulseSourceScript primary;
		/// <summary>
		/// Null when the script had no secondary at construction. The secondary proxy getters test
		/// this field, not script.Secondary, to choose between a wired and an empty proxy.
		/// </summary>
		private ISpguPulseSourceScript secondary;
	 	/// <summary>
	 	/// Lazily built proxy cache. A null field means the matching property has not been read
	 	/// yet, and each getter fills its field at most once.
	 	/// </summary>
	 	private IDescriptorProxy unitProxy;
    	private IStringProxy nameProxy;
    	private IDescriptorProxy typeProxy;
	 	private INumericProxy primaryBaseProxy;
    	private INumericProxy primaryPeakProxy;
    	private INumericProxy primaryDelayProxy;
    	private INumericProxy primaryWidthProxy;
    	private INumericProxy primaryLeadingProxy;
    	private INumericProxy primaryTrailingProxy;
	 	private INumericProxy secondaryBaseProxy;
    	private INumericProxy secondaryPeakProxy;
    	private INumericProxy secondaryDelayProxy;
    	private INumericProxy secondaryWidthProxy;
    	private INumericProxy secondaryLeadingProxy;
    	private INumericProxy secondaryTrailingProxy;
		/// <summary>
		/// Never null after construction, because the constructor checks it with Throw.ForNull
		/// before storing it.
		/// </summary>
		private PeriodProxyQuery queryPeriod;

		#region SpguPulseParamProxy
		/// <summary>
		/// Uses Fallback as the period supplier, so PeriodProxy yields a fresh empty NumericProxy
		/// on each read.
		/// </summary>
		public SpguPulseParamProxy(int index, ISpguPulseScript script) : this(index, script, new PeriodProxyQuery(Fallback)) { }
		/// <summary>
		/// The check on queryPeriod runs before any field is set, so nothing is stored for a
		/// rejected supplier.
		/// </summary>
		public SpguPulseParamProxy(int index, ISpguPulseScript script, PeriodProxyQuery queryPeriod) : base(script) {
			// assertion
			Throw.ForNull(queryPeriod);
			// activation
			this.script = script;
			this.index = index;
			// referencing
			this.AddAutoRef(primary = script.Primary);
			// The secondary is registered only when present; otherwise the field is left null,
			// which fixes every secondary proxy of this instance as an empty NumericProxy.
			if (script.Secondary != null) {
				this.AddAutoRef(secondary = script.Secondary);
			} else {
				secondary = null;
			}
			// proxies
			this.unitProxy = null;
			this.nameProxy = null;
			this.typeProxy = null;
			this.primaryBaseProxy = null;
			this.primaryPeakProxy = null;
			this.primaryDelayProxy = null;
			this.primaryWidthProxy = null;
			this.primaryLeadingProxy = null;
			this.primaryTrailingProxy = null;
			this.secondaryBaseProxy = null;
			this.secondaryPeakProxy = null;
			this.secondaryDelayProxy = null;
			this.secondaryWidthProxy = null;
			this.secondaryLeadingProxy = null;
			this.secondaryTrailingProxy = null;
			// queries
			this.queryPeriod = queryPeriod;
		}
		/// <summary>
		/// Not cached. With the default Fallback supplier, two reads return two distinct empty
		/// proxies, so a binding made to one read does not carry over to the next.
		/// </summary>
		public INumericProxy PeriodProxy {
			get { return queryPeriod();}
		}
		/// <summary>
		/// Reads script.Secondary live rather than the cached field. It can therefore disagree with
		/// the secondary proxies if the script's secondary changes after construction. For example,
		/// it is false when no secondary exists or when the secondary exists with Enabled false.
		/// </summary>
		public bool SecondaryEnabled {
			get { return (script.Secondary != null) && script.Secondary.Enabled;}
		}
		#endregion

		#region Unit
		public IDescriptorProxy UnitProxy {
      		get{
   				if (this.unitProxy == null) {
        			// The two nulls leave the unit proxy with no script-text form. The enumerator
        			// returns null, so no candidate units are offered.
        			this.unitProxy = new DescriptorProxy(this.SetUnitValue, this.GetUnitValue,
            			null, 
            			null, 
            			enumerating: this.EnumUnit 
      				);
   				}
      			return this.unitProxy;
			}
		} 
		/// <summary>
		/// Discards the descriptor, so the unit cannot be changed through this proxy; reads always
		/// come from script.SpguDscr.
		/// </summary>
		private void SetUnitValue(IDescriptor dsc) {
		}
		private IDescriptor GetUnitValue() {
			return script.SpguDscr;
		}
		/// <summary>
		/// Returns no candidate set, matching the read-only unit.
		/// </summary>
		private IDescriptorSet EnumUnit(){
			return null;
		}
		#endregion

		#region Name
		public IStringProxy NameProxy {
      		get{
   				if (this.nameProxy == null) {
        			// Only a value getter and setter are passed, so the name proxy has no
        			// script-text form.
        			this.nameProxy = new StringProxy(SetNameValue, GetNameValue);
   				}
      			return this.nameProxy;
			}
		} 
		/// <summary>
		/// Discards the value, so the name is read-only through the proxy; GetNameValue always
		/// returns script.VName.
		/// </summary>
		private void SetNameValue(String value) {
		}
		private String GetNameValue() {
			return script.VName;
		}
		#endregion

		#region Type
		public IDescriptorProxy TypeProxy {
      		get{
   				if (this.typeProxy == null) {
        			// Unlike the unit proxy, the type proxy is wired for both descriptor values
        			// and script text, with script.PulseTypes as candidates.
        			this.typeProxy = new DescriptorProxy(this.SetTypeValue, this.GetTypeValue,
            			this.SetTypeScript, 
            			this.GetTypeScript, 
            			enumerating: this.GetTypeCandidates 
      				);
   				}
      			return this.typeProxy;
			}
		} 
		/// <summary>
		/// typeProxy is non-null here, because this private delegate is reachable only through the
		/// proxy that TypeProxy assigns to that field. The write must precede AssertValueChange so
		/// the notification sees the new type.
		/// </summary>
		private void SetTypeValue(IDescriptor dsc) {
			script.PulseType = dsc;
			typeProxy.AssertValueChange();
		}
		private IDescriptor GetTypeValue() {
			return script.PulseType;
		}
		/// <summary>
		/// Sets the pulse type from script text instead of a descriptor, then notifies through the
		/// same proxy as the descriptor setter.
		/// </summary>
		private void SetTypeScript(String value) {
			script.PulseTypeScript = value;
			typeProxy.AssertValueChange();
		}
		private String GetTypeScript() {
			return script.PulseTypeScript;
		}
		private IDescriptorSet GetTypeCandidates(){
			return script.PulseTypes;
		}
		#endregion

		#region Primary Base
		public INumericProxy PrimaryBaseProxy {
      		get{
   				if (this.primaryBaseProxy == null) {
        			// The wiring pattern used by every source value below: a value setter and
        			// getter, a script-text setter and getter, a candidate list from the source,
        			// and a unit-name getter.
        			this.primaryBaseProxy = new NumericProxy(
						this.SetPrimaryBaseValue, this.GetPrimaryBaseValue,
            			this.SetPrimaryBaseScript, 
            			this.GetPrimaryBaseScript, 
            			enumerating: this.GetPrimaryBaseCandidates, 
						getUntil: this.GetPrimaryBaseUnit
      				);
   				}
      			return this.primaryBaseProxy;
			}
		} 
		/// <summary>
		/// Writes the primary base, then calls AssertValueChange; reversing the order would notify
		/// before the value changed.
		/// </summary>
		private void SetPrimaryBaseValue(IQualifiedDouble value) {
			primary.Base = value;
			primaryBaseProxy.AssertValueChange();
		}
		private IQualifiedDouble GetPrimaryBaseValue() {
			return primary.Base;
		}
		/// <summary>
		/// The text form of the base goes to primary.BaseScript, and the proxy is notified the same
		/// way as for a numeric value.
		/// </summary>
		private void SetPrimaryBaseScript(String value) {
			primary.BaseScript = value;
			primaryBaseProxy.AssertValueChange();
		}
		private String GetPrimaryBaseScript() {
			return primary.BaseScript;
		}
		private IQualifiedDouble[] GetPrimaryBaseCandidates(){
			return primary.Bases;
		}
		/// <summary>
		/// The unit is the PhysicalUnit enum name, Voltage, turned into text with ToString.
		/// </summary>
		private String GetPrimaryBaseUnit() {
			return PhysicalUnit.Voltage.ToString();
		}
		#endregion

		#region Primary Peak
		public INumericProxy PrimaryPeakProxy {
      		get{
   				if (this.primaryPeakProxy == null) {
        			// Peak is wired like Base and also uses the voltage unit.
        			this.primaryPeakProxy = new NumericProxy(
						this.SetPrimaryPeakValue, this.GetPrimaryPeakValue,
            			this.SetPrimaryPeakScript, 
            			this.GetPrimaryPeakScript, 
            			enumerating: this.GetPrimaryPeakCandidates, 
						getUntil: this.GetPrimaryPeakUnit
      				);
   				}
      			return this.primaryPeakProxy;
			}
		} 
		private void SetPrimaryPeakValue(IQualifiedDouble value) {
			primary.Peak = value;
			primaryPeakProxy.AssertValueChange();
		}
		private IQualifiedDouble GetPrimaryPeakValue() {
			return primary.Peak;
		}
		private void SetPrimaryPeakScript(String value) {
			primary.PeakScript = value;
			primaryPeakProxy.AssertValueChange();
		}
		private String GetPrimaryPeakScript() {
			return primary.PeakScript;
		}
		private IQualifiedDouble[] GetPrimaryPeakCandidates(){
			return primary.Peaks;
		}
		/// <summary>
		/// Base and peak are the only source values reported in voltage; delay, width, leading and
		/// trailing use Time.
		/// </summary>
		private String GetPrimaryPeakUnit() {
			return PhysicalUnit.Voltage.ToString();
		}
		#endregion

		#region Primary Delay
		public INumericProxy PrimaryDelayProxy {
      		get{
   				if (this.primaryDelayProxy == null) {
        			// Delay is read from and written to the primary source, with primary.Delays as
        			// the candidate list.
        			this.primaryDelayProxy = new NumericProxy(
						this.SetPrimaryDelayValue, this.GetPrimaryDelayValue,
            			this.SetPrimaryDelayScript, 
            			this.GetPrimaryDelayScript, 
            			enumerating: this.GetPrimaryDelayCandidates, 
						getUntil: this.GetPrimaryDelayUnit
      				);
   				}
      			return this.primaryDelayProxy;
			}
		} 
		private void SetPrimaryDelayValue(IQualifiedDouble value) {
			primary.Delay = value;
			primaryDelayProxy.AssertValueChange();
		}
		private IQualifiedDouble GetPrimaryDelayValue() {
			return primary.Delay;
		}
		private void SetPrimaryDelayScript(String value) {
			primary.DelayScript = value;
			primaryDelayProxy.AssertValueChange();
		}
		private String GetPrimaryDelayScript() {
			return primary.DelayScript;
		}
		private IQualifiedDouble[] GetPrimaryDelayCandidates(){
			return primary.Delays;
		}
		/// <summary>
		/// Delay reports the Time unit name.
		/// </summary>
		private String GetPrimaryDelayUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region Primary Width
		public INumericProxy PrimaryWidthProxy {
      		get{
   				if (this.primaryWidthProxy == null) {
        			// Width follows the same wiring, with primary.Widths as candidates and the
        			// Time unit.
        			this.primaryWidthProxy = new NumericProxy(
						this.SetPrimaryWidthValue, this.GetPrimaryWidthValue,
            			this.SetPrimaryWidthScript, 
            			this.GetPrimaryWidthScript, 
            			enumerating: this.GetPrimaryWidthCandidates, 
						getUntil: this.GetPrimaryWidthUnit
      				);
   				}
      			return this.primaryWidthProxy;
			}
		} 
		private void SetPrimaryWidthValue(IQualifiedDouble value) {
			primary.Width = value;
			primaryWidthProxy.AssertValueChange();
		}
		private IQualifiedDouble GetPrimaryWidthValue() {
			return primary.Width;
		}
		private void SetPrimaryWidthScript(String value) {
			primary.WidthScript = value;
			primaryWidthProxy.AssertValueChange();
		}
		private String GetPrimaryWidthScript() {
			return primary.WidthScript;
		}
		private IQualifiedDouble[] GetPrimaryWidthCandidates(){
			return primary.Widths;
		}
		private String GetPrimaryWidthUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region Primary Leading
		public INumericProxy PrimaryLeadingProxy {
      		get{
   				if (this.primaryLeadingProxy == null) {
        			// Leading follows the same wiring, with primary.Leadings as candidates and the
        			// Time unit.
        			this.primaryLeadingProxy = new NumericProxy(
						this.SetPrimaryLeadingValue, this.GetPrimaryLeadingValue,
            			this.SetPrimaryLeadingScript, 
            			this.GetPrimaryLeadingScript, 
            			enumerating: this.GetPrimaryLeadingCandidates, 
						getUntil: this.GetPrimaryLeadingUnit
      				);
   				}
      			return this.primaryLeadingProxy;
			}
		} 
		private void SetPrimaryLeadingValue(IQualifiedDouble value) {
			primary.Leading = value;
			primaryLeadingProxy.AssertValueChange();
		}
		private IQualifiedDouble GetPrimaryLeadingValue() {
			return primary.Leading;
		}
		private void SetPrimaryLeadingScript(String value) {
			primary.LeadingScript = value;
			primaryLeadingProxy.AssertValueChange();
		}
		private String GetPrimaryLeadingScript() {
			return primary.LeadingScript;
		}
		private IQualifiedDouble[] GetPrimaryLeadingCandidates(){
			return primary.Leadings;
		}
		private String GetPrimaryLeadingUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region Primary Trailing
		public INumericProxy PrimaryTrailingProxy {
      		get{
   				if (this.primaryTrailingProxy == null) {
        			// Trailing follows the same wiring, with primary.Trailings as candidates and
        			// the Time unit.
        			this.primaryTrailingProxy = new NumericProxy(
						this.SetPrimaryTrailingValue, this.GetPrimaryTrailingValue,
            			this.SetPrimaryTrailingScript, 
            			this.GetPrimaryTrailingScript, 
            			enumerating: this.GetPrimaryTrailingCandidates, 
						getUntil: this.GetPrimaryTrailingUnit
      				);
   				}
      			return this.primaryTrailingProxy;
			}
		} 
		private void SetPrimaryTrailingValue(IQualifiedDouble value) {
			primary.Trailing = value;
			primaryTrailingProxy.AssertValueChange();
		}
		private IQualifiedDouble GetPrimaryTrailingValue() {
			return primary.Trailing;
		}
		private void SetPrimaryTrailingScript(String value) {
			primary.TrailingScript = value;
			primaryTrailingProxy.AssertValueChange();
		}
		private String GetPrimaryTrailingScript() {
			return primary.TrailingScript;
		}
		private IQualifiedDouble[] GetPrimaryTrailingCandidates(){
			return primary.Trailings;
		}
		private String GetPrimaryTrailingUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region Secondary Base
		public INumericProxy SecondaryBaseProxy {
      		get{
				if (this.secondaryBaseProxy == null) {
					// The branch is taken only on the first read, and the secondary field never
					// changes after construction, so the result is fixed per instance. The empty
					// NumericProxy has no delegates wired, so the secondary setters and getters
					// below are never handed out when secondary is null.
					if (secondary != null) {
        				this.secondaryBaseProxy = new NumericProxy(
							this.SetSecondaryBaseValue, this.GetSecondaryBaseValue,
            				this.SetSecondaryBaseScript, 
            				this.GetSecondaryBaseScript, 
            				enumerating: this.GetSecondaryBaseCandidates, 
							getUntil: this.GetSecondaryBaseUnit
      					);
					} else {
        				this.secondaryBaseProxy = new NumericProxy();
					}
   				}
      			return this.secondaryBaseProxy;
			}
		} 
		/// <summary>
		/// secondary is non-null whenever this runs, because the delegate is given only to a proxy
		/// built in the non-null branch.
		/// </summary>
		private void SetSecondaryBaseValue(IQualifiedDouble value) {
			secondary.Base = value;
			secondaryBaseProxy.AssertValueChange();
		}
		private IQualifiedDouble GetSecondaryBaseValue() {
			return secondary.Base;
		}
		private void SetSecondaryBaseScript(String value) {
			secondary.BaseScript = value;
			secondaryBaseProxy.AssertValueChange();
		}
		private String GetSecondaryBaseScript() {
			return secondary.BaseScript;
		}
		private IQualifiedDouble[] GetSecondaryBaseCandidates(){
			return secondary.Bases;
		}
		private String GetSecondaryBaseUnit() {
			return PhysicalUnit.Voltage.ToString();
		}
		#endregion

		#region Secondary Peak
		public INumericProxy SecondaryPeakProxy {
      		get{
				if (this.secondaryPeakProxy == null) {
					// Same choice as the secondary base: a wired proxy when a secondary existed at
					// construction, otherwise a cached empty NumericProxy.
					if (secondary != null) {
        				this.secondaryPeakProxy = new NumericProxy(
							this.SetSecondaryPeakValue, this.GetSecondaryPeakValue,
            				this.SetSecondaryPeakScript, 
            				this.GetSecondaryPeakScript, 
            				enumerating: this.GetSecondaryPeakCandidates, 
							getUntil: this.GetSecondaryPeakUnit
      					);
					} else {
        				this.secondaryPeakProxy = new NumericProxy();
					}
				}
      			return this.secondaryPeakProxy;
			}
		} 
		private void SetSecondaryPeakValue(IQualifiedDouble value) {
			secondary.Peak = value;
			secondaryPeakProxy.AssertValueChange();
		}
		private IQualifiedDouble GetSecondaryPeakValue() {
			return secondary.Peak;
		}
		private void SetSecondaryPeakScript(String value) {
			secondary.PeakScript = value;
			secondaryPeakProxy.AssertValueChange();
		}
		private String GetSecondaryPeakScript() {
			return secondary.PeakScript;
		}
		private IQualifiedDouble[] GetSecondaryPeakCandidates(){
			return secondary.Peaks;
		}
		/// <summary>
		/// Secondary peak uses the voltage unit, like the primary peak.
		/// </summary>
		private String GetSecondaryPeakUnit() {
			return PhysicalUnit.Voltage.ToString();
		}
		#endregion

		#region Secondary Delay
		public INumericProxy SecondaryDelayProxy {
      		get{
				if (this.secondaryDelayProxy == null) {
					// Same choice for delay. The secondary values use the same units as their
					// primary counterparts.
					if (secondary != null) {
        				this.secondaryDelayProxy = new NumericProxy(
							this.SetSecondaryDelayValue, this.GetSecondaryDelayValue,
            				this.SetSecondaryDelayScript, 
            				this.GetSecondaryDelayScript, 
            				enumerating: this.GetSecondaryDelayCandidates, 
							getUntil: this.GetSecondaryDelayUnit
      					);
					} else {
        				this.secondaryDelayProxy = new NumericProxy();
					}
				}
      			return this.secondaryDelayProxy;
			}
		} 
		private void SetSecondaryDelayValue(IQualifiedDouble value) {
			secondary.Delay = value;
			secondaryDelayProxy.AssertValueChange();
		}
		private IQualifiedDouble GetSecondaryDelayValue() {
			return secondary.Delay;
		}
		private void SetSecondaryDelayScript(String value) {
			secondary.DelayScript = value;
			secondaryDelayProxy.AssertValueChange();
		}
		private String GetSecondaryDelayScript() {
			return secondary.DelayScript;
		}
		private IQualifiedDouble[] GetSecondaryDelayCandidates(){
			return secondary.Delays;
		}
		private String GetSecondaryDelayUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region Secondary Width
		public INumericProxy SecondaryWidthProxy {
      		get{
				if (this.secondaryWidthProxy == null) {
					// Same choice for width; the empty proxy is kept for the object's lifetime.
					if (secondary != null) {
        				this.secondaryWidthProxy = new NumericProxy(
							this.SetSecondaryWidthValue, this.GetSecondaryWidthValue,
            				this.SetSecondaryWidthScript, 
            				this.GetSecondaryWidthScript, 
            				enumerating: this.GetSecondaryWidthCandidates, 
							getUntil: this.GetSecondaryWidthUnit
      					);
					} else {
        				this.secondaryWidthProxy = new NumericProxy();
					}
				}
      			return this.secondaryWidthProxy;
			}
		} 
		private void SetSecondaryWidthValue(IQualifiedDouble value) {
			secondary.Width = value;
			secondaryWidthProxy.AssertValueChange();
		}
		private IQualifiedDouble GetSecondaryWidthValue() {
			return secondary.Width;
		}
		private void SetSecondaryWidthScript(String value) {
			secondary.WidthScript = value;
			secondaryWidthProxy.AssertValueChange();
		}
		private String GetSecondaryWidthScript() {
			return secondary.WidthScript;
		}
		private IQualifiedDouble[] GetSecondaryWidthCandidates(){
			return secondary.Widths;
		}
		private String GetSecondaryWidthUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region Secondary Leading
		public INumericProxy SecondaryLeadingProxy {
      		get{
				if (this.secondaryLeadingProxy == null) {
					// Same choice for leading; the empty proxy is kept for the object's lifetime.
					if (secondary != null) {
        				this.secondaryLeadingProxy = new NumericProxy(
							this.SetSecondaryLeadingValue, this.GetSecondaryLeadingValue,
            				this.SetSecondaryLeadingScript, 
            				this.GetSecondaryLeadingScript, 
            				enumerating: this.GetSecondaryLeadingCandidates, 
							getUntil: this.GetSecondaryLeadingUnit
      					);
					} else {
        				this.secondaryLeadingProxy = new NumericProxy();
					}
				}
      			return this.secondaryLeadingProxy;
			}
		} 
		private void SetSecondaryLeadingValue(IQualifiedDouble value) {
			secondary.Leading = value;
			secondaryLeadingProxy.AssertValueChange();
		}
		private IQualifiedDouble GetSecondaryLeadingValue() {
			return secondary.Leading;
		}
		private void SetSecondaryLeadingScript(String value) {
			secondary.LeadingScript = value;
			secondaryLeadingProxy.AssertValueChange();
		}
		private String GetSecondaryLeadingScript() {
			return secondary.LeadingScript;
		}
		private IQualifiedDouble[] GetSecondaryLeadingCandidates(){
			return secondary.Leadings;
		}
		private String GetSecondaryLeadingUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region Secondary Trailing
		public INumericProxy SecondaryTrailingProxy {
      		get{
				if (this.secondaryTrailingProxy == null) {
					// Same choice for trailing, the last of the six secondary values.
					if (secondary != null) {
        				this.secondaryTrailingProxy = new NumericProxy(
							this.SetSecondaryTrailingValue, this.GetSecondaryTrailingValue,
            				this.SetSecondaryTrailingScript, 
            				this.GetSecondaryTrailingScript, 
            				enumerating: this.GetSecondaryTrailingCandidates, 
							getUntil: this.GetSecondaryTrailingUnit
      					);
					} else {
        				this.secondaryTrailingProxy = new NumericProxy();
					}
				}
      			return this.secondaryTrailingProxy;
			}
		} 
		/// <summary>
		/// Reached only through a wired proxy, so secondary is non-null. The trailing value is
		/// written before its proxy is notified.
		/// </summary>
		private void SetSecondaryTrailingValue(IQualifiedDouble value) {
			secondary.Trailing = value;
			secondaryTrailingProxy.AssertValueChange();
		}
		private IQualifiedDouble GetSecondaryTrailingValue() {
			return secondary.Trailing;
		}
		private void SetSecondaryTrailingScript(String value) {
			secondary.TrailingScript = value;
			secondaryTrailingProxy.AssertValueChange();
		}
		private String GetSecondaryTrailingScript() {
			return secondary.TrailingScript;
		}
		private IQualifiedDouble[] GetSecondaryTrailingCandidates(){
			return secondary.Trailings;
		}
		private String GetSecondaryTrailingUnit() {
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		/// <summary>
		/// Default period supplier. It creates a new empty NumericProxy per call and keeps no
		/// reference to it.
		/// </summary>
		private static INumericProxy Fallback() {
			return new NumericProxy();
		}
	}
}
