/*
 * Binds the secondary sweep variable of an IV sweep setup to its UI fields. A base editor pairs
 * each UI coordinator with a proxy whose delegates read and write the sweep script object, and two
 * subclasses only choose the units shown for current or voltage sweeps. The constructor fetches
 * the coordinators and sets whether power compliance is editable; Refresh builds the proxies once
 * and then attaches them to the coordinators on every call. Writes to start, step or number of
 * steps go to the script first, and then the other linked sweep fields are re-asserted so the UI
 * re-reads them.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Holds the script and UI plus one coordinator and one proxy per field; derived classes
    /// override the unit getters and may override the name getter.
    /// </summary>
    public class IvSweepMeasurementSetupVar2EditorBase : SingleAutoRefHolder, IItemizing, IMessaging
    {
        private ISmuSecondarySweepScript   abs;
        private IIvSweepVar2SetupUI        gui;

        /// <summary>
        /// Coordinators come from the UI once, in the constructor, and are not replaced afterward,
        /// so the itemizer, messenger and keypad setters can use them at any time after
        /// construction.
        /// </summary>
        private IDescriptorFieldCoordinator var2Unit;
        private IStringTextFieldCoordinator var2Name;
        private INumericTextFieldCoordinator var2Start;
        private INumericTextFieldCoordinator var2Stop;
        private INumericTextFieldCoordinator var2Step;
        private INumericTextFieldCoordinator var2NoOfStep;
        private INumericTextFieldCoordinator var2Compliance;
        private INumericTextFieldCoordinator var2PwrComp;

        /// <summary>
        /// These stay null until CreateProxies runs; they are protected so derived classes can
        /// reach them.
        /// </summary>
        protected IDescriptorProxy    unitProxy;
        protected IStringProxy        nameProxy;
        protected INumericProxy       startProxy;
        protected INumericProxy       stopProxy;
        protected INumericProxy       stepProxy;
        protected INumericProxy       noOfStepProxy;
        protected INumericProxy       complianceProxy;
        protected INumericProxy       pwrCompProxy;

        /// <summary>
        /// Records whether CreateProxies has already run, so that Refresh builds the proxies only
        /// on its first call.
        /// </summary>
        private bool                  refreshed;

        public IvSweepMeasurementSetupVar2EditorBase(
            ISmuSecondarySweepScript   abs,
            IIvSweepVar2SetupUI gui,
            int MainFrameType) : base(abs)
        {
            // Both arguments are checked before anything is stored, because GetCoordinators and
            // the PwrCompEnabled assignment below dereference gui straight away.
            if (abs == null || gui == null) throw new System.ArgumentNullException();

            this.abs     = abs;
            this.gui     = gui;

            GetCoordinators();
            // A mainframe type of 2 turns the power-compliance field off, and any other value
            // turns it on. This is set only here, and Refresh does not change it.
            if (MainFrameType == 2) {
                this.gui.PwrCompEnabled = false;
            }
            else {
                this.gui.PwrCompEnabled = true;
            }

            this.refreshed = false;
        }

        /// <summary>
        /// The first call builds the proxies. Every call then reattaches them and resets visibility
        /// from abs.Enabled, so later calls reuse the same proxy objects and their delegates.
        /// </summary>
        public void Refresh()
        {
            if (!this.refreshed) {
                CreateProxies();
                this.refreshed = true;
            }
            SetProxies();
        }

        public void SetItemizer(IItemizer itemizer)
        {
            // One chained assignment gives all eight coordinators the same itemizer.
            this.var2Unit.Itemizer         =
            this.var2Name.Itemizer         =
            this.var2Start.Itemizer        =
            this.var2Stop.Itemizer         =
            this.var2Step.Itemizer         =
            this.var2NoOfStep.Itemizer     =
            this.var2Compliance.Itemizer   =
            this.var2PwrComp.Itemizer      = itemizer;
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.var2Unit.Messenger         =
            this.var2Name.Messenger         =
            this.var2Start.Messenger        =
            this.var2Stop.Messenger         =
            this.var2Step.Messenger         =
            this.var2NoOfStep.Messenger     =
            this.var2Compliance.Messenger   =
            this.var2PwrComp.Messenger      = messenger;
        }

        /// <summary>
        /// Only the five editable numeric fields get the keypad. Stop has no setter, and unit and
        /// name are not numeric fields.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.var2Start.SetKeypad(keypad);
            this.var2Step.SetKeypad(keypad);
            this.var2NoOfStep.SetKeypad(keypad);
            this.var2Compliance.SetKeypad(keypad);
            this.var2PwrComp.SetKeypad(keypad);
        }

        private void GetCoordinators()
        {
            this.var2Unit         = this.gui.UnitCoordinator;
            this.var2Name         = this.gui.NameCoordinator;
            this.var2Start        = this.gui.StartCoordinator;
            this.var2Stop         = this.gui.StopCoordinator;
            this.var2Step         = this.gui.StepCoordinator;
            this.var2NoOfStep     = this.gui.NoOfStepCoordinator;
            this.var2Compliance   = this.gui.ComplianceCoordinator;
            this.var2PwrComp      = this.gui.PwrCompCoordinator;
        }

        /// <summary>
        /// When the sweep is enabled, each field's proxy is told its value changed so the
        /// coordinator re-reads it, and the UI is shown. When the sweep is disabled, the UI is only
        /// hidden and no field is refreshed. SetProxies must have run first, because this reads
        /// each coordinator's Proxy.
        /// </summary>
        protected void UpdateFields()
        {
            if (this.abs.Enabled) {
                this.var2Unit.Proxy.AssertValueChange();
                this.var2Name.Proxy.AssertValueChange();
                this.var2Start.Proxy.AssertValueChange();
                this.var2Stop.Proxy.AssertValueChange();
                this.var2Step.Proxy.AssertValueChange();
                this.var2NoOfStep.Proxy.AssertValueChange();
                this.var2Compliance.Proxy.AssertValueChange();
                this.var2PwrComp.Proxy.AssertValueChange();
                this.gui.Visible = true;
            }
            else {
                this.gui.Visible = false;
            }
        }

        /// <summary>
        /// After start changes, stop, step and step count are re-asserted in case the script
        /// altered them. Start itself is left out because the edit came from it.
        /// </summary>
        protected void UpdateFieldsForStart()
        {
            this.var2Stop.Proxy.AssertValueChange();
            this.var2Step.Proxy.AssertValueChange();
            this.var2NoOfStep.Proxy.AssertValueChange();
        }

        /// <summary>
        /// Same pattern for step width: the three other sweep fields are re-asserted, but step
        /// itself is not.
        /// </summary>
        protected void UpdateFieldsForStep()
        {
            this.var2Start.Proxy.AssertValueChange();
            this.var2Stop.Proxy.AssertValueChange();
            this.var2NoOfStep.Proxy.AssertValueChange();
        }

        protected void UpdateFieldsForNoOfStep()
        {
            this.var2Start.Proxy.AssertValueChange();
            this.var2Stop.Proxy.AssertValueChange();
            this.var2Step.Proxy.AssertValueChange();
        }

        /// <summary>
        /// The field is enabled exactly when the value's Validity reports Valid, so an invalid
        /// qualified double disables its field.
        /// </summary>
        protected void DisableInvalidField(ITextFieldCoordinator coordinator, IQualifiedDouble qd)
        {
            coordinator.FieldEnabled = qd.Validity.Valid;
        }

        private void SetVar2UnitValue(IDescriptor dsc)
        {

        }

        /// <summary>
        /// The unit field shows the SMU descriptor held by the script.
        /// </summary>
        private IDescriptor GetVar2UnitValue()
        {
            return this.abs.SmuDscr;
        }

        private IDescriptorSet GetVar2UnitCandidates()
        {
            return null;
        }

        private void SetVar2NameValue(string text)
        {

        }

        /// <summary>
        /// Virtual so that derived editors can show a different name; by default it shows the
        /// script's DatumName.
        /// </summary>
        protected virtual string GetVar2NameValue()
        {
            return this.abs.DatumName;
        }

        private string [] GetVar2NameCandidates()
        {
            return null;
        }

        /// <summary>
        /// The value is stored in the script before the linked fields are refreshed, so those
        /// fields read the updated state.
        /// </summary>
        private void SetVar2StartValue(IQualifiedDouble value)
        {
            this.abs.Start = value;
            UpdateFieldsForStart();
        }

        private IQualifiedDouble GetVar2StartValue()
        {
            return this.abs.Start;
        }

        /// <summary>
        /// A script-text edit triggers the same refresh as a direct value edit.
        /// </summary>
        private void SetVar2StartScript(string value)
        {
            this.abs.StartScript = value;
            UpdateFieldsForStart();
        }

        private string GetVar2StartScript()
        {
            return this.abs.StartScript;
        }

        private IQualifiedDouble [] GetVar2StartCandidates()
        {
            return this.abs.Starts;
        }

        protected virtual string GetVar2StartUnit()
        {
            return string.Empty;
        }

        /// <summary>
        /// Stop has a getter only, and the stop proxy below uses nothing else from this section.
        /// </summary>
        private IQualifiedDouble GetVar2StopValue()
        {
            return this.abs.Stop;
        }

        protected virtual string GetVar2StopUnit()
        {
            return string.Empty;
        }

        private void SetVar2StepValue(IQualifiedDouble value)
        {
            this.abs.StepWidth = value;
            UpdateFieldsForStep();
        }

        private IQualifiedDouble GetVar2StepValue()
        {
            return this.abs.StepWidth;
        }

        private void SetVar2StepScript(string value)
        {
            this.abs.StepWidthScript = value;
            UpdateFieldsForStep();
        }

        private string GetVar2StepScript()
        {
            return this.abs.StepWidthScript;
        }

        private IQualifiedDouble [] GetVar2StepCandidates()
        {
            return this.abs.StepWidths;
        }

        protected virtual string GetVar2StepUnit()
        {
            return string.Empty;
        }

        private void SetVar2NoOfStepValue(IQualifiedDouble value)
        {
            this.abs.StepCount = value;
            UpdateFieldsForNoOfStep();
        }

        private IQualifiedDouble GetVar2NoOfStepValue()
        {
            return this.abs.StepCount;
        }

        private void SetVar2NoOfStepScript(string value)
        {
            this.abs.StepCountScript = value;
            UpdateFieldsForNoOfStep();
        }

        private string GetVar2NoOfStepScript()
        {
            return this.abs.StepCountScript;
        }

        private IQualifiedDouble [] GetVar2NoOfStepCandidates()
        {
            return this.abs.StepCounts;
        }

        /// <summary>
        /// The step count is shown with no physical unit.
        /// </summary>
        private string GetVar2NoOfStepUnit()
        {
            return PhysicalUnit.None.ToString();
        }

        /// <summary>
        /// Unlike start, step and step count, a compliance write does not refresh any other field.
        /// </summary>
        private void SetVar2ComplianceValue(IQualifiedDouble value)
        {
            this.abs.Compliance = value;
        }

        private IQualifiedDouble GetVar2ComplianceValue()
        {
            return this.abs.Compliance;
        }

        private void SetVar2ComplianceScript(string value)
        {
            this.abs.ComplianceScript = value;
        }

        private string GetVar2ComplianceScript()
        {
            return this.abs.ComplianceScript;
        }

        private IQualifiedDouble [] GetVar2ComplianceCandidates()
        {
            return this.abs.Compliances;
        }

        protected virtual string GetVar2ComplianceUnit()
        {
            return string.Empty;
        }

        /// <summary>
        /// Power compliance follows the compliance pattern: it is stored directly with no linked
        /// refresh and is shown in watts.
        /// </summary>
        private void SetVar2PwrCompValue(IQualifiedDouble value)
        {
            this.abs.PowerCompliance = value;
        }

        private IQualifiedDouble GetVar2PwrCompValue()
        {
            return this.abs.PowerCompliance;
        }

        private void SetVar2PwrCompScript(string value)
        {
            this.abs.PowerComplianceScript = value;
        }

        private string GetVar2PwrCompScript()
        {
            return this.abs.PowerComplianceScript;
        }

        private IQualifiedDouble [] GetVar2PwrCompCandidates()
        {
            return this.abs.PowerCompliances;
        }

        private string GetVar2PwrCompUnit()
        {
            return PhysicalUnit.Wattage.ToString();
        }

        /// <summary>
        /// Each numeric proxy receives, in order, a value setter, value getter, script setter,
        /// script getter, candidate getter and unit getter; null is passed where this editor
        /// supplies none. The delegates are made from virtual methods, so subclass overrides of the
        /// unit and name getters take effect through them.
        /// </summary>
        public void CreateProxies()
        {
             this.unitProxy = new DescriptorProxy(
                         SetVar2UnitValue,
                         GetVar2UnitValue,
                         null, 
                         null,
                         GetVar2UnitCandidates); 		 

            this.nameProxy = new StringProxy(
                         SetVar2NameValue,
                         GetVar2NameValue,
                         null, 
                         null,
                         GetVar2NameCandidates); 		 

            this.startProxy = new NumericProxy(
                         SetVar2StartValue,
                         GetVar2StartValue,
                         SetVar2StartScript,
                         GetVar2StartScript,
                         GetVar2StartCandidates,
                         GetVar2StartUnit); 		 
			 
            // Stop is bound to only a value getter and a unit getter. The UI can therefore show
            // abs.Stop, but this editor gives it no delegate for writing a value or script, or for
            // listing candidates.
            this.stopProxy = new NumericProxy(
                         null,
                         GetVar2StopValue,
                         null,
                         null,
                         null,
                         GetVar2StopUnit); 		 
			 
            this.stepProxy = new NumericProxy(
                         SetVar2StepValue,
                         GetVar2StepValue,
                         SetVar2StepScript,
                         GetVar2StepScript,
                         GetVar2StepCandidates,
                         GetVar2StepUnit); 		 
			
            this.noOfStepProxy = new NumericProxy(
                         SetVar2NoOfStepValue,
                         GetVar2NoOfStepValue,
                         SetVar2NoOfStepScript,
                         GetVar2NoOfStepScript,
                         GetVar2NoOfStepCandidates,
                         GetVar2NoOfStepUnit); 		 
			
            this.complianceProxy = new NumericProxy(
                         SetVar2ComplianceValue,
                         GetVar2ComplianceValue,
                         SetVar2ComplianceScript,
                         GetVar2ComplianceScript,
                         GetVar2ComplianceCandidates,
                         GetVar2ComplianceUnit); 		 
			
            this.pwrCompProxy = new NumericProxy(
                         SetVar2PwrCompValue,
                         GetVar2PwrCompValue,
                         SetVar2PwrCompScript,
                         GetVar2PwrCompScript,
                         GetVar2PwrCompCandidates,
                         GetVar2PwrCompUnit); 		 
			
        }

        /// <summary>
        /// This assumes CreateProxies has already run; called earlier, it would give every
        /// coordinator a null proxy, and Refresh keeps the right order. Visibility follows
        /// abs.Enabled, the same rule as UpdateFields.
        /// </summary>
        public void SetProxies()
        {
            this.gui.Visible                      = this.abs.Enabled;
            this.var2Unit.Proxy                   = this.unitProxy;
            this.var2Name.Proxy                   = this.nameProxy;
            this.var2Start.Proxy                  = this.startProxy;
            this.var2Stop.Proxy                   = this.stopProxy;
            this.var2Step.Proxy                   = this.stepProxy;
            this.var2NoOfStep.Proxy               = this.noOfStepProxy;
            this.var2Compliance.Proxy             = this.complianceProxy;
            this.var2PwrComp.Proxy                = this.pwrCompProxy;
        }
    }

    /// <summary>
    /// Current-sweep variant: start, stop and step are in current and compliance is in voltage. Its
    /// ISmuSecondaryISweepScript argument is passed to the base as the general script.
    /// </summary>
    public class IvSweepMeasurementSetupVar2IEditor : IvSweepMeasurementSetupVar2EditorBase
    {
        public IvSweepMeasurementSetupVar2IEditor(
                    ISmuSecondaryISweepScript abs,
                    IIvSweepVar2SetupUI gui, int MainFrameType) : base(abs, gui, MainFrameType)
        {
        }

        protected override string GetVar2StartUnit()
        {
            return PhysicalUnit.Current.ToString();
        }

        protected override string GetVar2StopUnit()
        {
            return PhysicalUnit.Current.ToString();
        }

        protected override string GetVar2StepUnit()
        {
            return PhysicalUnit.Current.ToString();
        }

        protected override string GetVar2ComplianceUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }
    }

    /// <summary>
    /// Voltage-sweep variant that mirrors the current editor: start, stop and step are in voltage
    /// and compliance is in current.
    /// </summary>
    public class IvSweepMeasurementSetupVar2VEditor : IvSweepMeasurementSetupVar2EditorBase
    {
        public IvSweepMeasurementSetupVar2VEditor(
                    ISmuSecondaryVSweepScript abs,
                    IIvSweepVar2SetupUI gui, int MainFrameType) : base(abs, gui, MainFrameType)
        {
        }

        protected override string GetVar2StartUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }

        protected override string GetVar2StopUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }

        protected override string GetVar2StepUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }

        protected override string GetVar2ComplianceUnit()
        {
            return PhysicalUnit.Current.ToString();
        }
    }
}
