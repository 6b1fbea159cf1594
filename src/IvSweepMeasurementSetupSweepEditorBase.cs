/*
 * Binds the var1 sweep fields of an IV sweep setup GUI to a sweep script, giving each GUI
 * coordinator a proxy built from delegates that read and write the script's start, stop, step,
 * compliance, direction and scale. The constructor takes the coordinators from the GUI, and
 * Refresh must then run to create the proxies once and attach them. UpdateFields and the per-field
 * update methods cast those attached proxies to their manip interfaces. Editing start, stop, step,
 * scale or power compliance asserts value changes on the dependent fields, and start and stop
 * value edits also raise StartValueChanged and StopValueChanged.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Analysis.Methods.ServiceInterface;



namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class IvSweepMeasurementSetupSweepEditorBase : SingleAutoRefHolder, IItemizing, IMessaging {
		/// <summary>
		/// Public delegate field that is raised when the power compliance coordinator reports a
		/// change. The constructor sets it to Fallback so that var1PwrComp_ValueChanged can invoke
		/// it without a null check. Plain assignment replaces the current handler, while += adds to
		/// it.
		/// </summary>
		public EventHandler Value_Changed;
		/// <summary>
		/// Backing delegates for StartValueChanged and StopValueChanged. Both start as Fallback so
		/// the value setters can invoke them without null checks, and the custom accessors append
		/// or remove subscribers.
		/// </summary>
		private event EventHandler onStartValueChanged;
		private event EventHandler onStopValueChanged;

		private ISmuPrimarySweepScript abs;
		private IIvSweepVar1SetupUI gui;
		protected IDescriptorFieldCoordinator var1Unit, var1Direction, var1LinearLog;
		protected IStringTextFieldCoordinator var1Name;
		protected INumericTextFieldCoordinator var1Start, var1Stop, var1Step, var1NoOfStep, var1Compliance, var1PwrComp;
		protected IDescriptorProxy unitProxy, directionProxy, linearLogProxy;
		protected IStringProxy nameProxy;
		protected INumericProxy startProxy, stopProxy, stepProxy, noOfStepProxy, complianceProxy, pwrCompProxy;
		/// <summary>
		/// Set by the first Refresh, so later refreshes reuse the same proxy instances instead of
		/// building new ones.
		/// </summary>
		private bool refreshed;

		public IvSweepMeasurementSetupSweepEditorBase(ISmuPrimarySweepScript abs, IIvSweepVar1SetupUI gui, int MainFrameType) : base(abs) {
			// Both arguments are checked before GetCoordinators dereferences gui.
			if (abs == null || gui == null) {
				throw new ArgumentNullException();
			}
			this.abs = abs;
			this.gui = gui;
			// Coordinators must be fetched before the subscription below, which needs var1PwrComp.
			GetCoordinators();
			// A MainFrameType of 2 disables the power compliance field, and every other value
			// enables it.
			if(MainFrameType == 2) {
				this.gui.PwrCompEnabled = false;
			} else {
				this.gui.PwrCompEnabled = true;
			}
			refreshed = false;

			Value_Changed = Fallback;
			// Only the power compliance coordinator's change is forwarded to Value_Changed; edits
			// to the other fields do not raise it.
			var1PwrComp.ValueChanged += var1PwrComp_ValueChanged;

			onStartValueChanged = Fallback;
			onStopValueChanged = Fallback;
		}

		public event EventHandler StartValueChanged {
			add {
				onStartValueChanged += value;
			}
			remove {
				onStartValueChanged -= value;
			}
		}

		public event EventHandler StopValueChanged {
			add {
				onStopValueChanged += value;
			}
			remove {
				onStopValueChanged -= value;
			}
		}

		/// <summary>
		/// Proxies are built on the first call only, but every call reassigns them to the
		/// coordinators. Refresh should therefore run before UpdateFields or any UpdateFieldsFor
		/// method casts a coordinator's Proxy.
		/// </summary>
		public void Refresh() {
			if (!refreshed) {
				CreateProxies();
				refreshed = true;
			}
			SetProxies();
		}

		/// <summary>
		/// The chained assignment gives all ten coordinators the same itemizer instance.
		/// </summary>
		public void SetItemizer(IItemizer itemizer) {
			var1Unit.Itemizer = 
			var1Name.Itemizer = 
			var1Direction.Itemizer = 
			var1LinearLog.Itemizer = 
			var1Start.Itemizer = 
			var1Stop.Itemizer = 
			var1Step.Itemizer = 
			var1NoOfStep.Itemizer = 
			var1Compliance.Itemizer = 
			var1PwrComp.Itemizer = itemizer;
		}

		/// <summary>
		/// As in SetItemizer, all ten coordinators share one messenger instance.
		/// </summary>
		public void SetMessenger(IMessenger messenger) {
			var1Unit.Messenger = 
			var1Name.Messenger = 
			var1Direction.Messenger = 
			var1LinearLog.Messenger = 
			var1Start.Messenger = 
			var1Stop.Messenger = 
			var1Step.Messenger = 
			var1NoOfStep.Messenger = 
			var1Compliance.Messenger = 
			var1PwrComp.Messenger = messenger;
		}

		/// <summary>
		/// Only the five editable numeric fields get the keypad; the step count field is left out
		/// because its proxy has no setter.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad) {
			var1Start.SetKeypad(keypad);
			var1Stop.SetKeypad(keypad);
			var1Step.SetKeypad(keypad);
			var1Compliance.SetKeypad(keypad);
			var1PwrComp.SetKeypad(keypad);
		}

		/// <summary>
		/// Asserts a value change on every field's proxy. A cast throws InvalidCastException if a
		/// coordinator holds a proxy lacking the matching manip interface, and a null Proxy throws
		/// NullReferenceException.
		/// </summary>
		public void UpdateFields() {
			((IDescriptorProxyManip)var1Unit.Proxy).AssertValueChange();
			((IStringProxyManip)var1Name.Proxy).AssertValueChange();
			((IDescriptorProxyManip)var1Direction.Proxy).AssertValueChange();
			((IDescriptorProxyManip)var1LinearLog.Proxy).AssertValueChange();
			((INumericProxyManip)var1Start.Proxy).AssertValueChange();
			((INumericProxyManip)var1Stop.Proxy).AssertValueChange();
			((INumericProxyManip)var1Step.Proxy).AssertValueChange();
			((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
			((INumericProxyManip)var1Compliance.Proxy).AssertValueChange();
			((INumericProxyManip)var1PwrComp.Proxy).AssertValueChange();
		}

		/// <summary>
		/// Copies the ten coordinators from gui once, so later changes to gui's coordinator
		/// properties are not seen.
		/// </summary>
		private void GetCoordinators() {
			var1Unit = gui.UnitCoordinator;
			var1Name = gui.NameCoordinator;
			var1Direction = gui.DirectionCoordinator;
			var1LinearLog = gui.LinearLogCoordinator;
			var1Start = gui.StartCoordinator;
			var1Stop = gui.StopCoordinator;
			var1Step = gui.StepCoordinator;
			var1NoOfStep = gui.NoOfStepCoordinator;
			var1Compliance = gui.ComplianceCoordinator;
			var1PwrComp = gui.PwrCompCoordinator;
		}

		/// <summary>
		/// Each UpdateFieldsFor method asserts changes on the fields an edit can affect and leaves
		/// out the edited field. A new start touches stop, step and step count; a new stop touches
		/// start, step and step count; and a new step touches start, stop and step count.
		/// </summary>
		protected void UpdateFieldsForStart() {
			((INumericProxyManip)var1Stop.Proxy).AssertValueChange();
			((INumericProxyManip)var1Step.Proxy).AssertValueChange();
			((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
		}
		protected void UpdateFieldsForStop() {
			((INumericProxyManip)var1Start.Proxy).AssertValueChange();
			((INumericProxyManip)var1Step.Proxy).AssertValueChange();
			((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
		}
		protected void UpdateFieldsForStep() {
			((INumericProxyManip)var1Start.Proxy).AssertValueChange();
			((INumericProxyManip)var1Stop.Proxy).AssertValueChange();
			((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
		}
		/// <summary>
		/// Power compliance edits touch start, stop and step, but not the step count or compliance.
		/// </summary>
		protected void UpdateFieldsForPowerCompliance() {
			((INumericProxyManip)var1Start.Proxy).AssertValueChange();
			((INumericProxyManip)var1Stop.Proxy).AssertValueChange();
			((INumericProxyManip)var1Step.Proxy).AssertValueChange();
		}
		/// <summary>
		/// Enables the field only while qd's validity reports valid; for example, an invalid step
		/// width greys out the step field.
		/// </summary>
		protected void DisableInvalidField(ITextFieldCoordinator coordinator, IQualifiedDouble qd) {
			coordinator.FieldEnabled = qd.Validity.Valid;
		}

		/// <summary>
		/// Re-raises the power compliance change as Value_Changed, with this editor as the sender
		/// instead of the coordinator.
		/// </summary>
		void var1PwrComp_ValueChanged(object sender, EventArgs e) { 
			Value_Changed(this, EventArgs.Empty);
		}
		/// <summary>
		/// Unit and name have empty setters and null candidate lists, so their proxies only show
		/// the script's SMU descriptor and datum name, and writes through them are discarded.
		/// </summary>
		private void SetVar1UnitValue(IDescriptor dsc) { }
		private IDescriptor GetVar1UnitValue() { return abs.SmuDscr; }
		private IDescriptorSet GetVar1UnitCandidates() { return null; }

		private void SetVar1NameValue(string text) { }
		/// <summary>
		/// Virtual so that a subclass can show a name other than the script's DatumName.
		/// </summary>
		protected virtual string GetVar1NameValue() { return abs.DatumName; }
		private string[] GetVar1NameCandidates() { return null; }

		private void SetVar1DirectionValue(IDescriptor dsc) { abs.Locus = dsc; }
		private IDescriptor GetVar1DirectionValue() { return abs.Locus; }
		private IDescriptorSet GetVar1DirectionCandidates() { return abs.Loci; }

		/// <summary>
		/// Changing the scale, by value or by script, reasserts all ten fields rather than a
		/// subset.
		/// </summary>
		private void SetVar1LinearLogValue(IDescriptor dsc) { abs.Scale = dsc; UpdateFields(); }
		private IDescriptor GetVar1LinearLogValue() { return abs.Scale; }
		private void SetVar1LinearLogScript(string value) { abs.ScaleScript = value; UpdateFields(); }
		private string GetVar1LinearLogScript() { return abs.ScaleScript; }
		private IDescriptorSet GetVar1LinearLogCandidates() { return abs.Scales; }

		/// <summary>
		/// Only the value setter raises StartValueChanged; setting the start by script updates the
		/// dependent fields but raises no event.
		/// </summary>
		private void SetVar1StartValue(IQualifiedDouble value) { abs.Start = value; UpdateFieldsForStart(); onStartValueChanged(this, EventArgs.Empty); ;}
		private IQualifiedDouble GetVar1StartValue() { return abs.Start; }
		private void SetVar1StartScript(string value) { abs.StartScript = value; UpdateFieldsForStart(); }
		private string GetVar1StartScript() { return abs.StartScript; }
		private IQualifiedDouble[] GetVar1StartCandidates() { return abs.Starts; }
		/// <summary>
		/// Returns empty here; the start, stop, step and compliance unit methods are virtual for
		/// subclasses to override.
		/// </summary>
		protected virtual string GetVar1StartUnit() { return string.Empty; }

		/// <summary>
		/// As with start, only the value setter raises StopValueChanged.
		/// </summary>
		private void SetVar1StopValue(IQualifiedDouble value) { abs.Stop = value; UpdateFieldsForStop(); onStopValueChanged(this,EventArgs.Empty); }
		private IQualifiedDouble GetVar1StopValue() { return abs.Stop; }
		private void SetVar1StopScript(string value) { abs.StopScript = value; UpdateFieldsForStop(); }
		private string GetVar1StopScript() { return abs.StopScript; }
		private IQualifiedDouble[] GetVar1StopCandidates() { return abs.Stops; }
		protected virtual string GetVar1StopUnit() { return string.Empty; }

		/// <summary>
		/// The step field's enabled state is updated after a write and on every read, so the field
		/// follows the script's step width validity whenever the proxy reads it, not just after a
		/// step edit.
		/// </summary>
		private void SetVar1StepValue(IQualifiedDouble value) { abs.StepWidth = value; DisableInvalidField(var1Step, abs.StepWidth); UpdateFieldsForStep(); }
		private IQualifiedDouble GetVar1StepValue() { DisableInvalidField(var1Step, abs.StepWidth); return abs.StepWidth; }
		private void SetVar1StepScript(string value) { abs.StepWidthScript = value; UpdateFieldsForStep(); }
		private string GetVar1StepScript() { return abs.StepWidthScript; }
		private IQualifiedDouble[] GetVar1StepCandidates() { return abs.StepWidths; }
		protected virtual string GetVar1StepUnit() { return string.Empty; }

		/// <summary>
		/// Step count is read-only: its proxy gets only this getter and a unitless unit string,
		/// with no setter, script or candidate methods.
		/// </summary>
		private IQualifiedDouble GetVar1NoOfStepValue() { return abs.StepCount; }
		private string GetVar1NoOfStepUnit() { return PhysicalUnit.None.ToString(); }

		/// <summary>
		/// Unlike start, stop, step and power compliance, compliance writes do not reassert other
		/// fields.
		/// </summary>
		private void SetVar1ComplianceValue(IQualifiedDouble value) { abs.Compliance = value; }
		private IQualifiedDouble GetVar1ComplianceValue() { return abs.Compliance; }
		private void SetVar1ComplianceScript(string value) { abs.ComplianceScript = value; }
		private string GetVar1ComplianceScript() { return abs.ComplianceScript; }
		private IQualifiedDouble[] GetVar1ComplianceCandidates() { return abs.Compliances; }
		protected virtual string GetVar1ComplianceUnit() { return string.Empty; }

		/// <summary>
		/// A power compliance value write reasserts start, stop and step, while the script setter
		/// below only writes the script.
		/// </summary>
		private void SetVar1PwrCompValue(IQualifiedDouble value) { abs.PowerCompliance = value; UpdateFieldsForPowerCompliance(); }
		private IQualifiedDouble GetVar1PwrCompValue() { return abs.PowerCompliance; }
		private void SetVar1PwrCompScript(string value) { abs.PowerComplianceScript = value; }
		private string GetVar1PwrCompScript() { return abs.PowerComplianceScript; }
		private IQualifiedDouble[] GetVar1PwrCompCandidates() { return abs.PowerCompliances; }
		/// <summary>
		/// The power compliance unit is fixed to watts and is not virtual, unlike the start, stop,
		/// step and compliance units.
		/// </summary>
		private string GetVar1PwrCompUnit() { return PhysicalUnit.Wattage.ToString(); }

		/// <summary>
		/// Because this method is public, calling it directly replaces the proxy fields without
		/// attaching them, and the coordinators keep the old proxies until SetProxies runs. The
		/// unit, name and direction proxies pass null for both script methods.
		/// </summary>
		public void CreateProxies() {
			unitProxy = new DescriptorProxy(
				new DescriptorProxy.SetValueMethod(SetVar1UnitValue),
				new DescriptorProxy.GetValueMethod(GetVar1UnitValue),
				null,
				null,
				new DescriptorProxy.EnumeratingMethod(GetVar1UnitCandidates)
			);
			nameProxy = new StringProxy(
				new StringProxy.SetValueMethod(SetVar1NameValue),
				new StringProxy.GetValueMethod(GetVar1NameValue),
				null,
				null,
				new StringProxy.EnumeratingMethod(GetVar1NameCandidates)
			);
			directionProxy = new DescriptorProxy(
				new DescriptorProxy.SetValueMethod(SetVar1DirectionValue),
				new DescriptorProxy.GetValueMethod(GetVar1DirectionValue),
				null,
				null,
				new DescriptorProxy.EnumeratingMethod(GetVar1DirectionCandidates)
			);
			linearLogProxy = new DescriptorProxy(
				new DescriptorProxy.SetValueMethod(SetVar1LinearLogValue),
				new DescriptorProxy.GetValueMethod(GetVar1LinearLogValue),
				new DescriptorProxy.SetScriptMethod(SetVar1LinearLogScript),
				new DescriptorProxy.GetScriptMethod(GetVar1LinearLogScript),
				new DescriptorProxy.EnumeratingMethod(GetVar1LinearLogCandidates)
			);
			startProxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetVar1StartValue),
				new NumericProxy.GetValueMethod(GetVar1StartValue),
				new NumericProxy.SetScriptMethod(SetVar1StartScript),
				new NumericProxy.GetScriptMethod(GetVar1StartScript),
				new NumericProxy.EnumeratingMethod(GetVar1StartCandidates),
				new NumericProxy.GettingUnitMethod(GetVar1StartUnit)
			);
			stopProxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetVar1StopValue),
				new NumericProxy.GetValueMethod(GetVar1StopValue),
				new NumericProxy.SetScriptMethod(SetVar1StopScript),
				new NumericProxy.GetScriptMethod(GetVar1StopScript),
				new NumericProxy.EnumeratingMethod(GetVar1StopCandidates),
				new NumericProxy.GettingUnitMethod(GetVar1StopUnit)
			);
			stepProxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetVar1StepValue),
				new NumericProxy.GetValueMethod(GetVar1StepValue),
				new NumericProxy.SetScriptMethod(SetVar1StepScript),
				new NumericProxy.GetScriptMethod(GetVar1StepScript),
				new NumericProxy.EnumeratingMethod(GetVar1StepCandidates),
				new NumericProxy.GettingUnitMethod(GetVar1StepUnit)
			);
			noOfStepProxy = new NumericProxy(
				null,
				new NumericProxy.GetValueMethod(GetVar1NoOfStepValue),
				null,
				null,
				null,
				new NumericProxy.GettingUnitMethod(GetVar1NoOfStepUnit)
			);
			complianceProxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetVar1ComplianceValue),
				new NumericProxy.GetValueMethod(GetVar1ComplianceValue),
				new NumericProxy.SetScriptMethod(SetVar1ComplianceScript),
				new NumericProxy.GetScriptMethod(GetVar1ComplianceScript),
				new NumericProxy.EnumeratingMethod(GetVar1ComplianceCandidates),
				new NumericProxy.GettingUnitMethod(GetVar1ComplianceUnit)
			);
			pwrCompProxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetVar1PwrCompValue),
				new NumericProxy.GetValueMethod(GetVar1PwrCompValue),
				new NumericProxy.SetScriptMethod(SetVar1PwrCompScript),
				new NumericProxy.GetScriptMethod(GetVar1PwrCompScript),
				new NumericProxy.EnumeratingMethod(GetVar1PwrCompCandidates),
				new NumericProxy.GettingUnitMethod(GetVar1PwrCompUnit)
			);
		}

		/// <summary>
		/// Assigns the current proxy fields to their coordinators; before CreateProxies has run,
		/// those fields are null.
		/// </summary>
		public void SetProxies() {
			var1Unit.Proxy       = unitProxy;
			var1Name.Proxy       = nameProxy;
			var1Direction.Proxy  = directionProxy;
			var1LinearLog.Proxy  = linearLogProxy;
			var1Start.Proxy      = startProxy;
			var1Stop.Proxy       = stopProxy;
			var1Step.Proxy       = stepProxy;
			var1NoOfStep.Proxy   = noOfStepProxy;
			var1Compliance.Proxy = complianceProxy;
			var1PwrComp.Proxy    = pwrCompProxy;
		}
		/// <summary>
		/// No-op handler used as the initial target of each of the three event delegates in this
		/// class.
		/// </summary>
		private static void Fallback(object sender, EventArgs args) { }
	}
}
