/*
 * Binds the primary (VAR1) sweep settings of a CV sweep script function to the fields of a setup
 * UI. The constructor takes one field coordinator per setting from the UI. Refresh builds one
 * proxy per setting on its first call and attaches the proxies to their coordinators on every
 * call. Each proxy wraps getter and setter delegates that read or write the function's sweep or
 * impedance-mode properties. Setters for linked sweep values call AssertValueChange on related
 * proxies so dependent fields re-read, and the step and compliance fields are enabled only while
 * their current value is valid.
 */
using System;
using Agilent.B1500.GuiModels;
using AbsTest = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using AbsInstr = Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Keeps each setting as a pair of fields: a coordinator for the UI field and a proxy for the
	/// data binding.
	/// </summary>
	public class CvSweepMeasurementSetupVar1Editor : Agilent.B1500.InterOpModels.SingleAutoRefHolder
	{
		// The method acts as edit target
		private AbsTest.ICvSweepScriptFunction abs;

		// The editing gui in which new parameters are displayed
		private ICvSweepVar1SetupUI gui;

		//coordinators for editor
		private IStringTextFieldCoordinator var1VName;
		private IDescriptorFieldCoordinator var1Model;
		private IStringLabelFieldCoordinator nameLabelA;
		private IStringTextFieldCoordinator var1NameA;
		private IStringLabelFieldCoordinator nameLabelB;
		private IStringTextFieldCoordinator var1NameB;
		private IDescriptorFieldCoordinator var1Direction;
		private IDescriptorFieldCoordinator var1LinearLog;
		private INumericTextFieldCoordinator var1Start;
		private INumericTextFieldCoordinator var1Stop;
        private INumericTextFieldCoordinator var1Step;
        private INumericTextFieldCoordinator var1Compliance;
        private INumericTextFieldCoordinator var1NoOfStep;
        /// <summary>
        /// Created by CreateProxies and paired by SetProxies with the coordinator of the same
        /// setting; the two label proxies are read-only.
        /// </summary>
        private IStringProxy vNameProxy;
        private IDescriptorProxy modelProxy; 
        private IStringReadProxy nameLabelAProxy;
        private IStringProxy nameAProxy;
        private IStringReadProxy nameLabelBProxy;
        private IStringProxy nameBProxy;
        private IDescriptorProxy directionProxy;
        private IDescriptorProxy linearLogProxy;
        private INumericProxy startProxy;
        private INumericProxy stopProxy;
        private INumericProxy stepProxy;
        private INumericProxy complianceProxy;
        private INumericProxy noOfStepProxy;

        /// <summary>
        /// Becomes true after the first Refresh, so later refreshes reattach the same proxy
        /// instances instead of building new ones.
        /// </summary>
        private bool refreshed;

		public CvSweepMeasurementSetupVar1Editor(AbsTest.ICvSweepScriptFunction abs, ICvSweepVar1SetupUI gui)
			: base(abs)
		{
			// Both arguments are required: gui supplies every coordinator and abs backs every
			// value read or written.
			if (abs == null || gui == null)
				throw new ArgumentNullException();
			this.abs = abs;
			this.gui = gui;

			// The coordinators are fetched here rather than in Refresh, so SetItemizer,
			// SetMessenger and SetKeypad work before the first Refresh.
			GetCoordinators();
			refreshed = false;
		}

		public void Refresh()
		{
            if (!refreshed) 
            {
            	CreateProxies();
            	refreshed = true;
            }
            
			// Runs on every call, not only the first, so each coordinator always ends up holding
			// this editor's proxy.
			SetProxies();
		}

		/// <summary>
		/// The two label coordinators are skipped; only the eleven coordinators backed by values
		/// get the itemizer, and SetMessenger below follows the same pattern.
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
			var1VName.Itemizer = itemizer;
			var1Model.Itemizer = itemizer;
			var1NameA.Itemizer = itemizer;
			var1NameB.Itemizer = itemizer;
			var1Direction.Itemizer = itemizer;
			var1LinearLog.Itemizer = itemizer;
			var1Start.Itemizer = itemizer;
			var1Stop.Itemizer = itemizer;
			var1Step.Itemizer = itemizer;
			var1Compliance.Itemizer = itemizer;
			var1NoOfStep.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			var1VName.Messenger = messenger;
			var1Model.Messenger = messenger;
			var1NameA.Messenger = messenger;
			var1NameB.Messenger = messenger;
			var1Direction.Messenger = messenger;
			var1LinearLog.Messenger = messenger;
			var1Start.Messenger = messenger;
			var1Stop.Messenger = messenger;
			var1Step.Messenger = messenger;
			var1Compliance.Messenger = messenger;
			var1NoOfStep.Messenger = messenger;
		}

		/// <summary>
		/// Only the four numeric fields with setters get the keypad; the step-count field has no
		/// setter and cannot be typed into.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
        	var1Start.SetKeypad(keypad);
            var1Stop.SetKeypad(keypad);
            var1Step.SetKeypad(keypad);
            var1Compliance.SetKeypad(keypad);
		}

		private void GetCoordinators()
		{
			var1VName = gui.VNameACoordinator;
			var1Model = gui.ModelCoordinator;
			nameLabelA = gui.NameALabelCoordinator;
			var1NameA = gui.NameACoordinator;
			nameLabelB = gui.NameBLabelCoordinator;
			var1NameB = gui.NameBCoordinator;
			var1Direction = gui.DirectionCoordinator;
			var1LinearLog = gui.LinearLogCoordinator;
			var1Start = gui.StartCoordinator;
			var1Stop = gui.StopCoordinator;
			var1Step = gui.StepCoordinator;
			var1NoOfStep = gui.NoOfStepCoordinator;
			var1Compliance = gui.ComplianceCoordinator;
		}

		/// <summary>
		/// Makes every proxy, the labels included, report a value change so every field re-reads.
		/// Each cast expects the proxy kind SetProxies attached, so this needs Refresh to have run
		/// first.
		/// </summary>
		protected void UpdateFields()
		{
        	((IStringProxyManip)var1VName.Proxy).AssertValueChange();
        	((IDescriptorProxyManip)var1Model.Proxy).AssertValueChange();
        	((IStringReadProxyManip)nameLabelA.Proxy).AssertValueChange();
        	((IStringProxyManip)var1NameA.Proxy).AssertValueChange();
        	((IStringReadProxyManip)nameLabelB.Proxy).AssertValueChange();
        	((IStringProxyManip)var1NameB.Proxy).AssertValueChange();
        	((IDescriptorProxyManip)var1Direction.Proxy).AssertValueChange();
        	((IDescriptorProxyManip)var1LinearLog.Proxy).AssertValueChange();
        	((INumericProxyManip)var1Start.Proxy).AssertValueChange();
        	((INumericProxyManip)var1Stop.Proxy).AssertValueChange();
        	((INumericProxyManip)var1Step.Proxy).AssertValueChange();
        	((INumericProxyManip)var1Compliance.Proxy).AssertValueChange();
        	((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();	
		}

		/// <summary>
		/// Start, stop, step and step count are linked, so a start change refreshes the other
		/// three; the edited field is left out because it already shows the new value.
		/// </summary>
		protected void UpdateFieldsForStart()
		{
        	((INumericProxyManip)var1Stop.Proxy).AssertValueChange();
        	((INumericProxyManip)var1Step.Proxy).AssertValueChange();
        	((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
		}

		/// <summary>
		/// Same linked refresh as for start, this time leaving out stop.
		/// </summary>
		protected void UpdateFieldsForStop()
		{
			((INumericProxyManip)var1Start.Proxy).AssertValueChange();
			((INumericProxyManip)var1Step.Proxy).AssertValueChange();
			((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
		}

		/// <summary>
		/// Same linked refresh, this time leaving out step.
		/// </summary>
		protected void UpdateFieldsForStep()
		{
			((INumericProxyManip)var1Start.Proxy).AssertValueChange();
			((INumericProxyManip)var1Stop.Proxy).AssertValueChange();
			((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
		}

		/// <summary>
		/// Switching between linear and log refreshes only step and step count; start and stop keep
		/// their values.
		/// </summary>
		protected void UpdateFieldsForLinearLog()
		{
			((INumericProxyManip)var1Step.Proxy).AssertValueChange();
			((INumericProxyManip)var1NoOfStep.Proxy).AssertValueChange();
		}

		/// <summary>
		/// For example, a step width whose Validity.Valid is false greys out the step field; a
		/// later call with a valid value enables it again.
		/// </summary>
		protected void DisableInvalidField(ITextFieldCoordinator coordinator, IQualifiedDouble qd)
		{
			coordinator.FieldEnabled = qd.Validity.Valid;
		}
        
        private void SetVar1VNameValue(string text)
        {
        }

        /// <summary>
        /// The displayed name is the sweep's source datum name; SetVar1VNameValue above stores
        /// nothing, so edits to this field never reach the function.
        /// </summary>
        private string GetVar1VNameValue()
        {
            return abs.Sweep.Primary.Sweep.SrcDatumName;
        }

        /// <summary>
        /// Changing the model calls UpdateFields, which refreshes all fields, including labels A
        /// and B read from the same impedance mode.
        /// </summary>
        private void SetVar1ModelValue(IDescriptor dsc)
        {
            abs.ImpedanceMode.Model = dsc;
            UpdateFields();
        }

        private IDescriptor GetVar1ModelValue()
        {
            return abs.ImpedanceMode.Model;
        }

        /// <summary>
        /// Supplies the choices for the model field's candidate list.
        /// </summary>
        private IDescriptorSet GetVar1ModelCandidates()
        {
            return abs.ImpedanceMode.Models;
        }

        private string GetLabelNameAValue()
        {
            return abs.ImpedanceMode.MeasDatumLabelA;
        }

        /// <summary>
        /// Name A and name B setters trigger no refresh of other fields.
        /// </summary>
        private void SetVar1NameAValue(string text)
        {
            abs.ImpedanceMode.MeasDatumNameA = text;
        }

        private string GetVar1NameAValue()
        {
            return abs.ImpedanceMode.MeasDatumNameA;
        }

        private string GetLabelNameBValue()
        {
            return abs.ImpedanceMode.MeasDatumLabelB;
        }

        private void SetVar1NameBValue(string text)
        {
            abs.ImpedanceMode.MeasDatumNameB = text;
        }

        private string GetVar1NameBValue()
        {
            return abs.ImpedanceMode.MeasDatumNameB;
        }

        /// <summary>
        /// Direction changes affect no other field, so neither the value setter nor the script
        /// setter refreshes anything.
        /// </summary>
        private void SetVar1DirectionValue(IDescriptor dsc)
        {
            abs.Sweep.Primary.Sweep.Locus = dsc;
        }

        private IDescriptor GetVar1DirectionValue()
        {
            return abs.Sweep.Primary.Sweep.Locus;
        }

        private void SetVar1DirectionScript(string text)
        {
            abs.Sweep.Primary.Sweep.LocusScript = text;
        }

        private string GetVar1DirectionScript()
        {
            return abs.Sweep.Primary.Sweep.LocusScript;
        }

        private IDescriptorSet GetVar1DirectionCandidates()
        {
            return abs.Sweep.Primary.Sweep.Loci;
        }

        /// <summary>
        /// Both the value path and the script path of the scale refresh step and step count.
        /// </summary>
        private void SetVar1LinearLogValue(IDescriptor dsc)
        {
            abs.Sweep.Primary.Sweep.Scale = dsc;
            UpdateFieldsForLinearLog();
        }

        private IDescriptor GetVar1LinearLogValue()
        {
            return abs.Sweep.Primary.Sweep.Scale;
        }

        private void SetVar1LinearLogScript(string text)
        {
            abs.Sweep.Primary.Sweep.ScaleScript = text;
            UpdateFieldsForLinearLog();
        }

        private string GetVar1LinearLogScript()
        {
            return abs.Sweep.Primary.Sweep.ScaleScript;
        }

        private IDescriptorSet GetVar1LinearLogCandidates()
        {
            return abs.Sweep.Primary.Sweep.Scales;
        }

        /// <summary>
        /// Start can be set as a value or as a script; both paths refresh the same linked fields.
        /// </summary>
        private void SetVar1StartValue(IQualifiedDouble value)
        {
            abs.Sweep.Primary.Sweep.Start = value;
			UpdateFieldsForStart();
        }

        private IQualifiedDouble GetVar1StartValue()
        {
            return abs.Sweep.Primary.Sweep.Start;
        }

        private void SetVar1StartScript(string value)
        {
            abs.Sweep.Primary.Sweep.StartScript = value;
			UpdateFieldsForStart();
        }

        private string GetVar1StartScript()
        {
            return abs.Sweep.Primary.Sweep.StartScript;
        }

        private IQualifiedDouble[] GetVar1StartCandidates()
        {
            return abs.Sweep.Primary.Sweep.Starts;
        }

        /// <summary>
        /// Start, stop and step are all reported in the voltage unit.
        /// </summary>
        private string GetVar1StartUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }

        private void SetVar1StopValue(IQualifiedDouble value)
        {
            abs.Sweep.Primary.Sweep.Stop = value;
			UpdateFieldsForStop();
        }

        private IQualifiedDouble GetVar1StopValue()
        {
            return abs.Sweep.Primary.Sweep.Stop;
        }

        private void SetVar1StopScript(string value)
        {
            abs.Sweep.Primary.Sweep.StopScript = value;
			UpdateFieldsForStop();
        }

        private string GetVar1StopScript()
        {
            return abs.Sweep.Primary.Sweep.StopScript;
        }

        private IQualifiedDouble[] GetVar1StopCandidates()
        {
            return abs.Sweep.Primary.Sweep.Stops;
        }

        private string GetVar1StopUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }

        /// <summary>
        /// Validity is checked on the width read back from the sweep rather than on the argument,
        /// so the enabled state matches what the sweep holds.
        /// </summary>
        private void SetVar1StepValue(IQualifiedDouble value)
        {
            abs.Sweep.Primary.Sweep.StepWidth = value;
			DisableInvalidField(var1Step, abs.Sweep.Primary.Sweep.StepWidth);
			UpdateFieldsForStep();
        }

        private IQualifiedDouble GetVar1StepValue()
        {
			// Reading the value also updates the enabled state, so a field can be greyed out just
			// by being displayed.
			DisableInvalidField(var1Step, abs.Sweep.Primary.Sweep.StepWidth);
            return abs.Sweep.Primary.Sweep.StepWidth;
        }

        /// <summary>
        /// The script path does not call DisableInvalidField; the enabled state catches up the next
        /// time GetVar1StepValue runs.
        /// </summary>
        private void SetVar1StepScript(string value)
        {
            abs.Sweep.Primary.Sweep.StepWidthScript = value;
			UpdateFieldsForStep();
        }

        private string GetVar1StepScript()
        {
            return abs.Sweep.Primary.Sweep.StepWidthScript;
        }

        private IQualifiedDouble[] GetVar1StepCandidates()
        {
            return abs.Sweep.Primary.Sweep.StepWidths;
        }

        private string GetVar1StepUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }

        /// <summary>
        /// Compliance is not linked to the other sweep values, so its setters refresh nothing and
        /// only update the field's enabled state.
        /// </summary>
        private void SetVar1ComplianceValue(IQualifiedDouble value)
        {
			var s = abs.Sweep.Primary.Sweep;
            s.Compliance = value;
			DisableInvalidField(var1Compliance, s.Compliance);
        }

        private IQualifiedDouble GetVar1ComplianceValue()
        {
			var s = abs.Sweep.Primary.Sweep;
			DisableInvalidField(var1Compliance, s.Compliance);
            return s.Compliance;
        }

        /// <summary>
        /// Unlike the step script, the compliance script path re-checks validity right after the
        /// assignment.
        /// </summary>
        private void SetVar1ComplianceScript(string script)
        {
			var s = abs.Sweep.Primary.Sweep;
            s.ComplianceScript = script;
			DisableInvalidField(var1Compliance, s.Compliance);
        }

        private string GetVar1ComplianceScript()
        {
			var s = abs.Sweep.Primary.Sweep;
			DisableInvalidField(var1Compliance, s.Compliance);
            return s.ComplianceScript;
        }

        private IQualifiedDouble[] GetVar1ComplianceCandidates()
        {
            return abs.Sweep.Primary.Sweep.Compliances;
        }

        /// <summary>
        /// Compliance is reported in the current unit, unlike the voltage-based sweep values.
        /// </summary>
        private string GetVar1ComplianceUnit()
        {
            return PhysicalUnit.Current.ToString();
        }

        /// <summary>
        /// Step count is only read here; its value changes through the linked refreshes after
        /// start, stop, step or scale edits.
        /// </summary>
        private IQualifiedDouble GetVar1NoOfStepValue()
        {
            return abs.Sweep.Primary.Sweep.StepCount;
        }

        private string GetVar1NoOfStepUnit()
        {
            return PhysicalUnit.None.ToString();
        }

        /// <summary>
        /// Calling this again replaces every proxy with a new instance; Refresh calls it only once.
        /// </summary>
        public void CreateProxies()
        {
            // The null delegates mean these text fields accept no script and offer no candidate
            // list.
            vNameProxy = new
                StringProxy(SetVar1VNameValue, GetVar1VNameValue,
                null,
                null,
                null);

            // The model field has a value and candidate list but no script.
            modelProxy = new
                DescriptorProxy(SetVar1ModelValue, GetVar1ModelValue,
                null,
                null,
                GetVar1ModelCandidates);

            // Read-only label proxies take just a getter.
            nameLabelAProxy = new
                StringReadProxy(GetLabelNameAValue);

            nameAProxy = new
                StringProxy(SetVar1NameAValue, GetVar1NameAValue,
                null,
                null,
                null);

            nameLabelBProxy = new
                StringReadProxy(GetLabelNameBValue);

            nameBProxy = new
                StringProxy(SetVar1NameBValue, GetVar1NameBValue,
                null,
                null,
                null);

            // Direction and scale accept a script as well as a value and offer candidate lists.
            directionProxy = new
                DescriptorProxy(SetVar1DirectionValue, GetVar1DirectionValue,
                SetVar1DirectionScript,
                GetVar1DirectionScript,
                GetVar1DirectionCandidates);

            linearLogProxy = new
                DescriptorProxy(SetVar1LinearLogValue, GetVar1LinearLogValue,
                SetVar1LinearLogScript,
                GetVar1LinearLogScript,
                GetVar1LinearLogCandidates);

            // Numeric proxies also take a unit getter, used for start, stop, step, compliance and
            // step count.
            startProxy = new
                NumericProxy(SetVar1StartValue, GetVar1StartValue,
                SetVar1StartScript,
                GetVar1StartScript,
                GetVar1StartCandidates,
                GetVar1StartUnit);

            stopProxy = new
                NumericProxy(SetVar1StopValue, GetVar1StopValue,
                SetVar1StopScript,
                GetVar1StopScript,
                GetVar1StopCandidates,
                GetVar1StopUnit);

            stepProxy = new
                NumericProxy(SetVar1StepValue, GetVar1StepValue,
                SetVar1StepScript,
                GetVar1StepScript,
                GetVar1StepCandidates,
                GetVar1StepUnit);

            complianceProxy = new
                NumericProxy(SetVar1ComplianceValue, GetVar1ComplianceValue,
                SetVar1ComplianceScript,
                GetVar1ComplianceScript,
                GetVar1ComplianceCandidates,
                GetVar1ComplianceUnit);

            // Only a getter and a unit are given, so the step-count field displays StepCount and
            // cannot be edited.
            noOfStepProxy = new
                NumericProxy(null, GetVar1NoOfStepValue,
                null,
                null,
                null,
                GetVar1NoOfStepUnit);
        }

        /// <summary>
        /// If CreateProxies has not run, every coordinator is given a null proxy, and UpdateFields
        /// would then fail on its casts.
        /// </summary>
        public void SetProxies()
        {
            var1VName.Proxy = vNameProxy;
            var1Model.Proxy = modelProxy;
            nameLabelA.Proxy = nameLabelAProxy;
            var1NameA.Proxy = nameAProxy;
            nameLabelB.Proxy = nameLabelBProxy;
            var1NameB.Proxy = nameBProxy;
            var1Direction.Proxy = directionProxy;
            var1LinearLog.Proxy = linearLogProxy;
            var1Start.Proxy = startProxy;
            var1Stop.Proxy = stopProxy;
            var1Step.Proxy = stepProxy;
            var1Compliance.Proxy = complianceProxy;
            var1NoOfStep.Proxy = noOfStepProxy;
        }
	}
}
