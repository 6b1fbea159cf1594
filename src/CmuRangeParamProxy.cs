/*
 * Adapts one ICmuCMonitorScript setup to three GUI proxies (unit, ranging mode and range boundary)
 * that editors bind to. Each proxy is created lazily on first read of its property. It gets
 * delegates to protected methods that read and write the matching setup properties, or their
 * script text. The unit is effectively read-only here: its setter is empty and its candidate set
 * is null. Setting a unit refreshes candidates and values of all three proxies through
 * UpdateValues, so all three proxy properties must have been read before that happens.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class CmuRangeParamProxy : ParamProxy {
		/// <summary>
		/// Holds the same setup object that the constructor also hands to the base class. Every
		/// property below reads or writes through it.
		/// </summary>
		private ICmuCMonitorScript	setup;
		private int	index;

		/// <summary>
		/// The delegate fields keep references to the delegates handed to each proxy for the
		/// lifetime of this object. Each group is filled together on first access of its proxy
		/// property.
		/// </summary>
		protected DescriptorProxy	unitProxy;
		protected DescriptorProxy.SetValueMethod unitSetValueMethod;
		protected DescriptorProxy.GetValueMethod unitGetValueMethod;
		protected DescriptorProxy.EnumeratingMethod unitEnumMethod;
		protected DescriptorProxy	modeProxy;
		protected DescriptorProxy.SetValueMethod modeSetValueMethod;
		protected DescriptorProxy.GetValueMethod modeGetValueMethod;
		protected DescriptorProxy.SetScriptMethod modeSetScriptMethod;
		protected DescriptorProxy.GetScriptMethod modeGetScriptMethod;
		protected DescriptorProxy.EnumeratingMethod modeEnumMethod;
		protected NumericProxy	rangeProxy;
		protected NumericProxy.SetValueMethod rangeSetValueMethod;
		protected NumericProxy.GetValueMethod rangeGetValueMethod;
		protected NumericProxy.SetScriptMethod rangeSetScriptMethod;
		protected NumericProxy.GetScriptMethod rangeGetScriptMethod;
		protected NumericProxy.EnumeratingMethod rangeEnumMethod;
		protected NumericProxy.GettingUnitMethod rangeGetUnitMethod;

		/// <summary>
		/// The setup is passed both to the base and kept here.
		/// </summary>
		public CmuRangeParamProxy(int argIndex, ICmuCMonitorScript argSetup) : base(new object[]{argSetup}) {
			index = argIndex;
			setup = argSetup; 
		}

		/// <summary>
		/// Stored and exposed only; nothing in this class reads it.
		/// </summary>
		public int Index {
			get {return index;}
			set {index = value;}
		}

		public IResourceDescriptor Unit {
			get {
				return setup.CmuDscr;
			}
			// Writes are discarded, so the unit shown always comes from the setup's CmuDscr.
			set {}
		}

		public IResourceDescriptorSet Units {
			get {
				return null;
			}
			set {}
		}

		public IDescriptor Mode {
			get {
				return setup.RangingMode;
			}
			set {
				setup.RangingMode = value;
			}
		}
		public string ModeScript {
			get {
				return setup.RangingModeScript;
			}
			set {
				setup.RangingModeScript = value;
			}
		}
		public IDescriptorSet Modes {
			get {
				return setup.RangingModes;
			}
			set {}
		}

		public IQualifiedDouble RangeBoundary {
			get {
				return setup.RangeBoundary;
			}
			set {
				setup.RangeBoundary = value;
			}
		}
		public string RangeBoundaryScript {
			get {
				return setup.RangeBoundaryScript;
			}
			set {
				setup.RangeBoundaryScript = value;
			}
		}
		public IQualifiedDouble[] RangeBoundaries {
			get {
				return setup.RangeBoundaries;
			}
			set {}
		}

		/// <summary>
		/// Notifies each proxy that its candidate list and then its value may have changed. Each
		/// field is null until its proxy property has been read, so all three must be read before
		/// this runs.
		/// </summary>
		public void UpdateValues() {
			unitProxy.AssertCandidatesChange();
			unitProxy.AssertValueChange();
			modeProxy.AssertCandidatesChange();
			modeProxy.AssertValueChange();
			rangeProxy.AssertCandidatesChange();
			rangeProxy.AssertValueChange();
		}

		protected void SetUnitValue(IDescriptor dsc) {
			IResourceDescriptorSet set = Units;
			try {
				// If this lookup throws ArgumentOutOfRangeException, the exception is ignored, the
				// unit is left as it was, and the proxies are still refreshed.
				Unit = set[set.IndexOf(dsc)];
			} catch(ArgumentOutOfRangeException) {}
			UpdateValues();
		}

		protected IDescriptor GetUnitValue() {
			return Unit;
		}

		protected IDescriptorSet EnumUnit() {
			return Units;
		}

		public IDescriptorProxy UnitProxy {
			get {
				if (unitProxy == null) {
					unitSetValueMethod = new DescriptorProxy.SetValueMethod(SetUnitValue);
					unitGetValueMethod = new DescriptorProxy.GetValueMethod(GetUnitValue);
					unitEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumUnit);
					// The two null arguments leave the unit proxy without script get and set,
					// unlike the mode and range proxies.
					unitProxy = new DescriptorProxy(unitSetValueMethod, unitGetValueMethod, 
							null, null, unitEnumMethod);
				}
				return unitProxy;
			}
		}

		protected void SetModeValue(IDescriptor dsc) {
			Mode = dsc;
		}

		protected IDescriptor GetModeValue() {
			return Mode;
		}

		protected void SetModeScript(string text) {
			ModeScript = text;
		}

		protected string GetModeScript() {
			return ModeScript;
		}

		protected IDescriptorSet EnumMode() {
			return Modes;
		}

		public IDescriptorProxy ModeProxy {
			get {
				if (modeProxy == null) {
					modeSetValueMethod = new DescriptorProxy.SetValueMethod(SetModeValue);
					modeGetValueMethod = new DescriptorProxy.GetValueMethod(GetModeValue);
					modeSetScriptMethod = new DescriptorProxy.SetScriptMethod(SetModeScript);
					modeGetScriptMethod = new DescriptorProxy.GetScriptMethod(GetModeScript);
					modeEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumMode);
					modeProxy = new DescriptorProxy(modeSetValueMethod, modeGetValueMethod, 
						modeSetScriptMethod, modeGetScriptMethod, modeEnumMethod);
				}
				return modeProxy;
			}
		}

		protected void SetRangeValue(IQualifiedDouble value) {
			RangeBoundary = value;
		}

		protected IQualifiedDouble GetRangeValue() {
			return RangeBoundary;
		}

		protected void SetRangeScript(string text) {
			RangeBoundaryScript = text;
		}

		protected string GetRangeScript() {
			return RangeBoundaryScript;
		}

		protected IQualifiedDouble[] EnumRange() {
			return RangeBoundaries;
		}

		/// <summary>
		/// The range proxy reports its values in impedance, named by the PhysicalUnit enum member's
		/// text.
		/// </summary>
		protected string GetRangeUnit() {
			return PhysicalUnit.Impedance.ToString();
		}

		public INumericProxy RangeProxy {
			get {
				if (rangeProxy == null) {
					rangeSetValueMethod = new NumericProxy.SetValueMethod(SetRangeValue);
					rangeGetValueMethod = new NumericProxy.GetValueMethod(GetRangeValue);
					rangeSetScriptMethod = new NumericProxy.SetScriptMethod(SetRangeScript);
					rangeGetScriptMethod = new NumericProxy.GetScriptMethod(GetRangeScript);
					rangeEnumMethod = new NumericProxy.EnumeratingMethod(EnumRange);
					rangeGetUnitMethod = new NumericProxy.GettingUnitMethod(GetRangeUnit);
					// Unlike the descriptor proxies, this numeric proxy also receives the unit
					// delegate, so editors can label the boundary values.
					rangeProxy = new NumericProxy(rangeSetValueMethod, rangeGetValueMethod, 
						rangeSetScriptMethod, rangeGetScriptMethod, rangeEnumMethod, rangeGetUnitMethod);
				}
				return rangeProxy;
			}
		}
    }
}
