/*
 * Adapts one SMU monitor entry of the IV monitor setup for the parameter editors. It exposes the
 * SMU name and the ranging mode, range boundary, range rating and rating coefficient, each
 * readable as a value and as script text, and all but the coefficient also as a candidate list.
 * The constructor casts the setup's monitor to one of two script interfaces, and every accessor
 * forwards to whichever cast succeeded. Lazily built sub-proxies wrap these accessors in set, get
 * and enumerate delegates. Setting one field tells the proxies after it in the chain mode, range,
 * rule, rate to re-read, and range, rule and rate accessors also update matching enable flags.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using STS = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using GEN = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using SPA = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using B2900A = Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;

public class AgB2900ASmuRangeParamProxy
	:ParamProxy {
	private STS.IAgB2900ASmuIvMonitorScript setup = null;

	private int index = 0;
	/// <summary>
	/// These flags start false and are written only as side effects of the Range, Rule and Rate
	/// accessors and their Script getters.
	/// </summary>
	private bool rangeEnabled = false;
	private bool ruleEnabled = false;
	private bool rateEnabled = false;

	/// <summary>
	/// The monitor is cast once, at construction, into iMonitor and vMonitor; every property below
	/// tests iMonitor first and falls back to vMonitor.
	/// </summary>
	private SPA.ISmuMonitorSetup monitor = null;
	private STS.ISmuIMonitorScript iMonitor = null;
	private STS.IAgB2900ASmuVMonitorScript vMonitor = null;

	/// <summary>
	/// Each sub-proxy stays null until its public property is first read; UpdateValues and the Set
	/// cascades call these fields directly.
	/// </summary>
	private DescriptorProxy unitProxy = null;
	private StringProxy nameProxy = null;
	private DescriptorProxy modeProxy = null;
	private DescriptorProxy rangeProxy = null;
	private DescriptorProxy ruleProxy = null;
	private NumericProxy rateProxy = null;

	/// <summary>
	/// If the monitor implements both script interfaces, the iMonitor path wins everywhere because
	/// each branch checks it first.
	/// </summary>
	public AgB2900ASmuRangeParamProxy(int argIndex, STS.IAgB2900ASmuIvMonitorScript argSetup)
	:base(argSetup) {
		this.index = argIndex;
		this.setup = argSetup;
		this.AddAutoRef(this.monitor = this.setup.Monitor);
		this.iMonitor = this.monitor as STS.ISmuIMonitorScript;
		this.vMonitor = this.monitor as STS.IAgB2900ASmuVMonitorScript;
		this.unitProxy = null;
		this.nameProxy = null;
		this.modeProxy = null;
		this.rangeProxy = null;
		this.ruleProxy = null;
		this.rateProxy = null;
	}

	public int Index {
		get {
			return this.index;
		}
		set {
			this.index = value;
		}
	}

	public STS.IAgB2900ASmuIvMonitorScript Setup {
		get {
			return this.setup;
		}
	}

	public bool RangeEnabled {
		get {
			return this.rangeEnabled;
		}
	}

	public bool RuleEnabled {
		get {
			return this.ruleEnabled;
		}
	}

	public bool RateEnabled {
		get {
			return this.rateEnabled;
		}
	}

	public GEN.IResourceDescriptor Unit {
		get {
			return this.setup.SmuDscr;
		}
		set {
		}
	}

	public GEN.IResourceDescriptorSet Units {
		get {
			return null;
		}
		set {
		}
	}

	public string Name {
		get {
			// Takes the descriptor's IName when an I-monitor is present, otherwise its VName.
			return (this.iMonitor != null) ? this.setup.SmuDscr.IName : this.setup.SmuDscr.VName;
		}
		set {
		}
	}

	public IDescriptor Mode {
		get {
			return (this.iMonitor != null) ? this.iMonitor.RangingMode : this.vMonitor.RangingMode;
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangingMode = value;
			} else {
				this.vMonitor.RangingMode = value;
			}
		}
	}

	public string ModeScript {
		get {
			return (this.iMonitor != null) ? this.iMonitor.RangingModeScript : this.vMonitor.RangingModeScript;
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangingModeScript = value;
			} else {
				this.vMonitor.RangingModeScript = value;
			}
		}
	}

	public IDescriptorSet Modes {
		get {
			return (this.iMonitor != null) ? this.iMonitor.RangingModes : this.vMonitor.RangingModes;
		}
		set {
		}
	}

	public IDescriptor Range {
		get {
			// Reading also refreshes rangeEnabled: a descriptor name of length zero marks the
			// range disabled, and any other name marks it enabled. Setting a range always enables
			// it.
			IDescriptor dsc;
			if (this.iMonitor != null) {
				dsc = this.iMonitor.RangeBoundary;
				this.rangeEnabled = dsc.Name.Length != 0;
			} else {
				dsc = this.vMonitor.RangeBoundary;
				this.rangeEnabled = dsc.Name.Length != 0;
			}
			return dsc;
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangeBoundary = value;
			} else {
				this.vMonitor.RangeBoundary = value;
			}
			this.rangeEnabled = true;
		}
	}

	public string RangeScript {
		get {
			// Reading the script enables the range unconditionally, unlike Range, which checks the
			// descriptor name; setting the script leaves the flag unchanged.
			this.rangeEnabled = true;
			return (this.iMonitor != null) ? this.iMonitor.RangeBoundaryScript : this.vMonitor.RangeBoundaryScript;
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangeBoundaryScript = value;
			} else {
				this.vMonitor.RangeBoundaryScript = value;
			}
		}
	}

	public IDescriptorSet Ranges {
		get {
			return (this.iMonitor != null) ? this.iMonitor.RangeBoundaries : this.vMonitor.RangeBoundaries;
		}
		set {
		}
	}

	public IDescriptor Rule {
		get {
			// Same rule as Range: the flag follows whether the rating descriptor's name is
			// non-empty, and a write always enables it.
			IDescriptor dsc;
			if (this.iMonitor != null) {
				dsc = this.iMonitor.RangeRating;
				this.ruleEnabled = dsc.Name.Length != 0;
			} else {
				dsc = this.vMonitor.RangeRating;
				this.ruleEnabled = dsc.Name.Length != 0;
			}
			return dsc;
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangeRating = value;
				this.ruleEnabled = true;
			} else {
				this.vMonitor.RangeRating = value;
				this.ruleEnabled = true;
			}
		}
	}

	public string RuleScript {
		get {
			if (this.iMonitor != null) {
				this.ruleEnabled = true;
				return this.iMonitor.RangeRatingScript;
			} else {
				this.ruleEnabled = true;
				return this.vMonitor.RangeRatingScript;
			}
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangeRatingScript = value;
			} else {
				this.vMonitor.RangeRatingScript = value;
			}
		}
	}

	public IDescriptorSet Rules {
		get {
			return (this.iMonitor != null) ? this.iMonitor.RangeRatings : this.vMonitor.RangeRatings;
		}
		set {
		}
	}

	public IQualifiedDouble Rate {
		get {
			// rateEnabled follows the Validity of the coefficient just read; any write enables it.
			IQualifiedDouble qd;
			if (this.iMonitor != null) {
				qd = this.iMonitor.RangeRatingCoeff;
				this.rateEnabled = qd.Validity.Valid;
			} else {
				qd = this.vMonitor.RangeRatingCoeff;
				this.rateEnabled = qd.Validity.Valid;
			}
			return qd;
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangeRatingCoeff = value;
				this.rateEnabled = true;
			} else {
				this.vMonitor.RangeRatingCoeff = value;
				this.rateEnabled = true;
			}
		}
	}

	public string RateScript {
		get {
			if (this.iMonitor != null) {
				this.rateEnabled = true;
				return this.iMonitor.RangeRatingCoeffScript;
			} else {
				this.rateEnabled = true;
				return this.vMonitor.RangeRatingCoeffScript;
			}
		}
		set {
			if (this.iMonitor != null) {
				this.iMonitor.RangeRatingCoeffScript = value;
			} else {
				this.vMonitor.RangeRatingCoeffScript = value;
			}
		}
	}

	/// <summary>
	/// Re-announces every sub-proxy, refreshing candidates before values for the list-backed ones;
	/// the name and rate proxies only refresh their values. All five sub-proxy properties must have
	/// been read before this runs, since the fields start null.
	/// </summary>
	public void UpdateValues() {
		this.unitProxy.AssertCandidatesChange();
		this.unitProxy.AssertValueChange();
		this.nameProxy.AssertValueChange();
		this.modeProxy.AssertCandidatesChange();
		this.modeProxy.AssertValueChange();
		this.rangeProxy.AssertCandidatesChange();
		this.rangeProxy.AssertValueChange();
		this.ruleProxy.AssertCandidatesChange();
		this.ruleProxy.AssertValueChange();
		this.rateProxy.AssertValueChange();
	}

	/// <summary>
	/// Built without script delegates (the two nulls), unlike the mode, range and rule proxies.
	/// </summary>
	public IDescriptorProxy UnitProxy {
		get {
			if (null == this.unitProxy) {
				this.unitProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod(this.SetUnitValue),
					new DescriptorProxy.GetValueMethod(this.GetUnitValue),
					null, null,
					new DescriptorProxy.EnumeratingMethod(this.EnumUnit)
				);
			}
			return this.unitProxy;
		}
	}

	private void SetUnitValue(IDescriptor dsc) {
		GEN.IResourceDescriptorSet units = this.Units;
		try {
			// A lookup that throws ArgumentOutOfRangeException is ignored, and all sub-proxies are
			// refreshed in either case.
			this.Unit = units[units.IndexOf(dsc)];
		} catch (ArgumentOutOfRangeException) {}
		this.UpdateValues();
	}

	private IDescriptor GetUnitValue() {
		return this.Unit;
	}

	private IDescriptorSet EnumUnit() {
		return this.Units;
	}

	/// <summary>
	/// Only value delegates are supplied; the remaining three delegate slots are null.
	/// </summary>
	public IStringProxy NameProxy {
		get {
			if (null == this.nameProxy) {
				this.nameProxy = new StringProxy(
					new StringProxy.SetValueMethod(this.SetNameValue),
					new StringProxy.GetValueMethod(this.GetNameValue),
					null, null, null
				);
			}
			return this.nameProxy;
		}
	}

	private void SetNameValue(string text) {
		this.Name = text;
	}

	private string GetNameValue() {
		return this.Name;
	}

	public IDescriptorProxy ModeProxy {
		get {
			if (null == this.modeProxy) {
				this.modeProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod(this.SetModeValue),
					new DescriptorProxy.GetValueMethod(this.GetModeValue),
					new DescriptorProxy.SetScriptMethod(this.SetModeScript),
					new DescriptorProxy.GetScriptMethod(this.GetModeScript),
					new DescriptorProxy.EnumeratingMethod(this.EnumMode)
				);
			}
			return this.modeProxy;
		}
	}

	/// <summary>
	/// Re-announces range candidates and value, rule candidates and value, then the rate value, in
	/// that order. SetRangeValue and SetRuleValue repeat the tail of this chain, so each level
	/// refreshes only what follows it.
	/// </summary>
	private void SetModeValue(IDescriptor dsc) {
		this.Mode = dsc;
		this.rangeProxy.AssertCandidatesChange();
		this.rangeProxy.AssertValueChange();
		this.ruleProxy.AssertCandidatesChange();
		this.ruleProxy.AssertValueChange();
		this.rateProxy.AssertValueChange();
	}

	private IDescriptor GetModeValue() {
		return this.Mode;
	}

	/// <summary>
	/// Same downstream refresh as SetModeValue, applied when the mode is entered as script text.
	/// </summary>
	private void SetModeScript(string text) {
		this.ModeScript = text;
		this.rangeProxy.AssertCandidatesChange();
		this.rangeProxy.AssertValueChange();
		this.ruleProxy.AssertCandidatesChange();
		this.ruleProxy.AssertValueChange();
		this.rateProxy.AssertValueChange();
	}

	private string GetModeScript() {
		return this.ModeScript;
	}

	private IDescriptorSet EnumMode() {
		return this.Modes;
	}

	public IDescriptorProxy RangeProxy {
		get {
			if (this.rangeProxy == null) {
				this.rangeProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod(this.SetRangeValue),
					new DescriptorProxy.GetValueMethod(this.GetRangeValue),
					new DescriptorProxy.SetScriptMethod(this.SetRangeScript),
					new DescriptorProxy.GetScriptMethod(this.GetRangeScript),
					new DescriptorProxy.EnumeratingMethod(this.EnumRange)
				);
			}
			return this.rangeProxy;
		}
	}

	/// <summary>
	/// A range change refreshes only the rule and rate proxies, which follow it in the chain.
	/// </summary>
	private void SetRangeValue(IDescriptor dsc) {
		this.Range = dsc;
		this.ruleProxy.AssertCandidatesChange();
		this.ruleProxy.AssertValueChange();
		this.rateProxy.AssertValueChange();
	}

	private IDescriptor GetRangeValue() {
		return this.Range;
	}

	private void SetRangeScript(string text) {
		this.RangeScript = text;
		this.ruleProxy.AssertCandidatesChange();
		this.ruleProxy.AssertValueChange();
		this.rateProxy.AssertValueChange();
	}

	private string GetRangeScript() {
		return this.RangeScript;
	}

	private IDescriptorSet EnumRange() {
		return this.Ranges;
	}

	public IDescriptorProxy RuleProxy {
		get {
			if (null == this.ruleProxy) {
				this.ruleProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod(this.SetRuleValue),
					new DescriptorProxy.GetValueMethod(this.GetRuleValue),
					new DescriptorProxy.SetScriptMethod(this.SetRuleScript),
					new DescriptorProxy.GetScriptMethod(this.GetRuleScript),
					new DescriptorProxy.EnumeratingMethod(this.EnumRule)
				);
			}
			return this.ruleProxy;
		}
	}

	/// <summary>
	/// Rule is followed only by the rate, so only the rate value is re-announced.
	/// </summary>
	private void SetRuleValue(IDescriptor dsc) {
		this.Rule = dsc;
		this.rateProxy.AssertValueChange();
	}

	private IDescriptor GetRuleValue() {
		return this.Rule;
	}

	private void SetRuleScript(string text) {
		this.RuleScript = text;
		this.rateProxy.AssertValueChange();
	}

	private string GetRuleScript() {
		return this.RuleScript;
	}

	private IDescriptorSet EnumRule() {
		return this.Rules;
	}

	public INumericProxy RateProxy {
		get {
			if (null == this.rateProxy) {
				this.rateProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(this.SetRateValue),
					new NumericProxy.GetValueMethod(this.GetRateValue),
					new NumericProxy.SetScriptMethod(this.SetRateScript),
					new NumericProxy.GetScriptMethod(this.GetRateScript),
					null,
					new NumericProxy.GettingUnitMethod(this.GetRateUnit)
				);
			}
			return this.rateProxy;
		}
	}

	/// <summary>
	/// The rate ends the chain, so setting it refreshes no other proxy.
	/// </summary>
	private void SetRateValue(IQualifiedDouble value) {
		this.Rate = value;
	}

	private IQualifiedDouble GetRateValue() {
		return this.Rate;
	}

	/// <summary>
	/// Steps the coefficient by whole resolutions: with Resolution 0.01 and steps 5, Value rises by
	/// 0.05, is written back through Rate, and Rate is read again.
	/// </summary>
	private IQualifiedDouble IncRate(uint steps) {
		IQualifiedDouble qd = this.Rate;
		qd.Value += qd.Resolution * steps;
		this.Rate = qd;
		return this.Rate;
	}

	private IQualifiedDouble DecRate(uint steps) {
		IQualifiedDouble qd = this.Rate;
		qd.Value -= qd.Resolution * steps;
		this.Rate = qd;
		return this.Rate;
	}

	private void SetRateScript(string text) {
		this.RateScript = text;
	}

	private string GetRateScript() {
		return this.RateScript;
	}

	/// <summary>
	/// The rating coefficient is reported with no physical unit.
	/// </summary>
	private string GetRateUnit() {
		return PhysicalUnit.None.ToString();
	}
}
}
