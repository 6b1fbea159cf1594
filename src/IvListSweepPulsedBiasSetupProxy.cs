using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>Sweep pulsed bias setup proxy</summary>
	/// <remarks>A proxy for setting parameters of pulsed bias source</remarks>
	public class IvListSweepPulsedBiasSetupProxy: ParamProxy {
		// Member
		private ISmuIvPulseScript setup= null;
		/// <summary>
		/// These proxies are created lazily by their properties and stay null until first read.
		/// </summary>
		protected IDescriptorProxy unitProxy;
		protected INumericProxy periodProxy;
		protected INumericProxy widthProxy;
		protected INumericProxy baseProxy;

		/// <summary>Constructor</summary>
		/// <param name="setup">Pulse setting object</param>
		public IvListSweepPulsedBiasSetupProxy(ISmuIvPulseScript setup) : base(setup) {
			if(setup== null) throw new ArgumentNullException();
			this.setup= setup;
			unitProxy= null;
			periodProxy= null;
			widthProxy= null;
			baseProxy = null;
		}
		///<summary>RO. Returns UNIT proxy.</summary>
		public IDescriptorProxy UnitProxy {
			get {
				if(unitProxy!= null) return unitProxy;
				// Only the set and get callbacks are supplied, so the unit selector has no script,
				// enumeration or unit support.
				return unitProxy= new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetUnitValue),
					new DescriptorProxy.GetValueMethod(GetUnitValue), null,null,
					null);
			}
		}
		/// <summary>RO. Period proxy</summary>
		public INumericProxy PeriodProxy {
			get {
				if(periodProxy!= null) return periodProxy;
				// No setter is given, so the period is display-only through this proxy.
				return periodProxy= new NumericProxy(
					null,
					new NumericProxy.GetValueMethod(GetPeriodValue),
					null,null,
					null,null);
			}
		}
		///<summary>RO. Returns WIDTH proxy.</summary>
		public INumericProxy WidthProxy {
			get {
				if(widthProxy!= null) return widthProxy;
				return widthProxy= new NumericProxy(
					new NumericProxy.SetValueMethod(SetWidthValue),
					new NumericProxy.GetValueMethod(GetWidthValue),
					new NumericProxy.SetScriptMethod(SetWidthScript),
					new NumericProxy.GetScriptMethod(GetWidthScript),
					new NumericProxy.EnumeratingMethod(EnumerateWidthValues),
					new NumericProxy.GettingUnitMethod(GetWidthUnit));
			}
		}
		/// <summary>RO. Creates the BASE proxy</summary>
		public INumericProxy BaseProxy {
			get {
				if(baseProxy!= null) return baseProxy;
				return baseProxy= new NumericProxy(
					new NumericProxy.SetValueMethod(SetBaseValue),
					new NumericProxy.GetValueMethod(GetBaseValue),
					new NumericProxy.SetScriptMethod(SetBaseScript),
					new NumericProxy.GetScriptMethod(GetBaseScript),
					new NumericProxy.EnumeratingMethod(EnumerateBaseValues),
					new NumericProxy.GettingUnitMethod(GetBaseUnit));
			}
		}
		/// <summary>Refreshes the SWEEP PULSED BIAS SETUP settings.</summary>
		public void Refresh() { this.UpdateValues(); }
		#region PULSE DESCRIPTOR
		/// <summary>Handles a PULSE DESCRIPTOR change by updating the values.</summary>
		/// <param name="value">The selected PULSE DESCRIPTOR.</param>
		private void SetUnitValue(IDescriptor value) {
			// Changing the unit can switch the pulse between the current and voltage kinds. All
			// four fields are re-read so that width, base and units follow the new kind.
			this.UpdateValues();
		}
		/// <summary>Gets the PULSE DESCRIPTOR.</summary>
		/// <returns>IDescriptor object of PULSE DESCRIPTOR.</returns>
		private IDescriptor GetUnitValue() {
			// The descriptor of whichever pulse is current decides which kind the other fields
			// reflect.
			return setup.Pulse.SmuDscr;
		}
		#endregion
		#region PERIOD
		/// <summary>Gets the PERIOD</summary>
		/// <returns>Period of pulse.</returns>
		private IQualifiedDouble GetPeriodValue() { return setup.Pulse.Period; }
		#endregion
		#region WIDTH
		/// <summary>Sets the PULSE WIDTH.</summary>
		/// <param name="value">Pulse width.</param>
		private void SetWidthValue(IQualifiedDouble value) {
			setup.Pulse.Duration= value;
		}
		/// <summary>Gets the PULSE WIDTH.</summary>
		/// <returns>Pulse width.</returns>
		private IQualifiedDouble GetWidthValue() { 
			return setup.Pulse.Duration;
		}
		/// <summary>Sets the WIDTH script.</summary>
		/// <param name="script">WIDTH script to be set.</param>
		private void SetWidthScript(string script) {
			// Scripts are stored on the concrete IPulse or VPulse object. Reference equality with
			// Pulse picks the one that is active.
			if(setup.Pulse == setup.IPulse)
				setup.IPulse.DurationScript= script;
			else
				setup.VPulse.DurationScript= script;
		}
		/// <summary>Gets the WIDTH script.</summary>
		/// <returns>A script string of the WIDTH.</returns>
		private string GetWidthScript() {
			// Must pick the same object as SetWidthScript, or the script read back would differ
			// from the one written.
			if(setup.Pulse != setup.IPulse)
				return setup.VPulse.DurationScript;
			else
				return setup.IPulse.DurationScript;
		}
		/// <summary>Enumerates the WIDTH</summary>
		/// <returns>All WIDTH.</returns>
		private IQualifiedDouble[] EnumerateWidthValues() {
			return setup.Pulse.Durations;
		}
		/// <summary>Gets the WIDTH unit</summary>
		/// <returns>A string of time unit.</returns>
		private string GetWidthUnit() { return PhysicalUnit.Time.ToString(); }
		#endregion
		#region BASE
		/// <summary>Sets the PULSE BASE.</summary>
		/// <param name="value">Pulse base.</param>
		private void SetBaseValue(IQualifiedDouble value) {
			setup.Pulse.PulseBase= value;

		}
		/// <summary>Gets the PULSE BASE.</summary>
		/// <returns>BASE of pulse.</returns>
		private IQualifiedDouble GetBaseValue() {
			return setup.Pulse.PulseBase;
		}
		/// <summary>Sets the PULSE BASE script.</summary>
		/// <param name="script">A script string of BASE to be set.</param>
		private void SetBaseScript(string script) {
			if(setup.Pulse== setup.IPulse)
				setup.IPulse.PulseBaseScript= script;
			else
				setup.VPulse.PulseBaseScript= script;
		}
		/// <summary>Gets the PULSE BASE script</summary>
		/// <returns>A scipt string of BASE.</returns>
		private string GetBaseScript() {
			if(setup.Pulse!= setup.IPulse)
				return setup.VPulse.PulseBaseScript;
			else
				return setup.IPulse.PulseBaseScript;
		}
		/// <summary>Enumerates the BASE.</summary>
		/// <returns>All BASE.</returns>
		private IQualifiedDouble[] EnumerateBaseValues() {
			return setup.Pulse.PulseBases;
		}
		/// <summary>Gets the BASE unit.</summary>
		/// <returns>A string of a vlues's unit.</returns>
		private string GetBaseUnit() {
			// The base is a current when the active pulse is IPulse and a voltage otherwise. This
			// matches the branch used by the base scripts.
			if(setup.Pulse != setup.IPulse)
				return PhysicalUnit.Voltage.ToString();
			else
				return PhysicalUnit.Current.ToString();
		}
		#endregion
		/// <summary>Updates the values of the SWEEP PULSE BIAS SETUP.</summary>
		private void UpdateValues() {
			((IDescriptorProxyManip)unitProxy).AssertValueChange();
			((INumericProxyManip)periodProxy).AssertValueChange();
			((INumericProxyManip)widthProxy).AssertValueChange();
			((INumericProxyManip)baseProxy).AssertValueChange();
		}
	}
}
