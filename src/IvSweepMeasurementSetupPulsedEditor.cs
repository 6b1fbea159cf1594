/*
 * Connects a pulse-bias script object to the four editing fields of a pulsed-sweep setup panel:
 * pulse unit, period, width and base. The constructor reads the panel's field coordinators once.
 * Refresh builds one proxy per field, whose delegates read and write the script's values, script
 * texts and candidate lists, and then attaches the proxies to the coordinators, so edits in the
 * fields reach the script through these delegates. Writing the base value also raises
 * BaseValueChanged. UpdateFields sends value-change notices through the attached proxies and shows
 * or hides the panel according to the script's Enabled flag. The current and voltage subclasses
 * differ only in the unit they report for the base value.
 */
using System;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Keeps one script and one panel for its whole lifetime. The coordinator fields are filled in
    /// the constructor and the proxy fields on the first Refresh, so the itemizer, messenger and
    /// keypad setters can run before Refresh, but UpdateFields cannot.
    /// </summary>
    public class IvSweepMeasurementSetupPulsedEditorBase
        : SingleAutoRefHolder, IItemizing, IMessaging
    {
        private ISmuPulseScript abs = null;
        private IIvSweepPulsedBiasSetupUI gui = null;

        // pulsed sweep
        private IDescriptorFieldCoordinator pulsedBiasUnit = null;
        private INumericTextFieldCoordinator pulsedBiasPeriod = null;
        private INumericTextFieldCoordinator pulsedBiasWidth = null;
        private INumericTextFieldCoordinator pulsedBiasBase = null;

        /// <summary>
        /// These stay null until CreateProxies runs, and every later SetProxies call reuses the
        /// same instances. They are protected so subclasses can reach them.
        /// </summary>
        protected IDescriptorProxy unitProxy = null;
        protected INumericProxy periodProxy = null;
        protected INumericProxy widthProxy = null;
        protected INumericProxy baseProxy = null;

        /// <summary>
        /// Guards Refresh so that the proxies are built only on its first call.
        /// </summary>
        private bool refreshed = false;

        /// <summary>
        /// Always holds at least the private Fallback handler, which outside code cannot remove, so
        /// raising the event in the base setter never meets a null delegate.
        /// </summary>
        private event EventHandler onBaseValueChanged;

        public IvSweepMeasurementSetupPulsedEditorBase(ISmuPulseScript abs,
                                                       IIvSweepPulsedBiasSetupUI gui)
            : base(abs)
        {
            // Both arguments are required, and the exception carries no parameter name, so a null
            // script and a null panel give the same error.
            if (abs == null || gui == null)
            {
                throw new ArgumentNullException();
            }

            this.abs = abs;
            this.gui = gui;

            // The coordinators are read from the panel only here, so if the panel later swaps
            // them, this editor keeps using the old ones.
            this.GetCoordinators();

            this.refreshed = false;

            this.onBaseValueChanged += new EventHandler(Fallback);
        }

        /// <summary>
        /// The explicit accessors forward to the private field, so subscribers are added alongside
        /// the Fallback handler instead of replacing it.
        /// </summary>
        public event EventHandler BaseValueChanged
        {
            add
            {
                this.onBaseValueChanged += value;
            }
            remove
            {
                this.onBaseValueChanged -= value;
            }
        }

        /// <summary>
        /// The first call creates the proxies. Every call, including the first, then rebinds them
        /// to the coordinators and syncs the panel's visibility with the script's Enabled flag.
        /// </summary>
        public void Refresh()
        {
            if (!this.refreshed)
            {
                this.CreateProxies();
                this.refreshed = true;
            }

            this.SetProxies();
        }

        /// <summary>
        /// A coordinator that is null causes a NullReferenceException rather than being skipped.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.pulsedBiasUnit.Itemizer = itemizer;
            this.pulsedBiasPeriod.Itemizer = itemizer;
            this.pulsedBiasWidth.Itemizer = itemizer;
            this.pulsedBiasBase.Itemizer = itemizer;
        }

        /// <summary>
        /// Like SetItemizer, this gives the same messenger to every coordinator, including the unit
        /// descriptor field.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.pulsedBiasUnit.Messenger = messenger;
            this.pulsedBiasPeriod.Messenger = messenger;
            this.pulsedBiasWidth.Messenger = messenger;
            this.pulsedBiasBase.Messenger = messenger;
        }

        /// <summary>
        /// Only the three numeric fields take a keypad; the unit field is a descriptor choice and
        /// is left out.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.pulsedBiasPeriod.SetKeypad(keypad);
            this.pulsedBiasWidth.SetKeypad(keypad);
            this.pulsedBiasBase.SetKeypad(keypad);
        }

        // coordinators
        private void GetCoordinators()
        {
            this.pulsedBiasUnit = this.gui.UnitCoordinator;
            this.pulsedBiasPeriod = this.gui.PeriodCoordinator;
            this.pulsedBiasWidth = this.gui.WidthCoordinator;
            this.pulsedBiasBase = this.gui.BaseCoordinator;
        }

        /// <summary>
        /// Requires that Refresh has already attached the proxies, because each coordinator's proxy
        /// is cast to its manipulation interface and called directly. When the script is disabled,
        /// no notices are sent and the panel is only hidden.
        /// </summary>
        public void UpdateFields()
        {
            if (this.abs.Enabled)
            {
                (this.pulsedBiasUnit.Proxy as IDescriptorProxyManip).AssertValueChange();
                (this.pulsedBiasPeriod.Proxy as INumericProxyManip).AssertValueChange();
                (this.pulsedBiasWidth.Proxy as INumericProxyManip).AssertValueChange();
                (this.pulsedBiasBase.Proxy as INumericProxyManip).AssertValueChange();

                this.gui.Visible = true;
            }
            else
            {
                this.gui.Visible = false;
            }
        }

        /// <summary>
        /// Ties a field's enabled state to the value's validity: an invalid qualified value
        /// disables the field, and a valid one enables it again.
        /// </summary>
        protected void DisableInvalidField(ITextFieldCoordinator coordinator,
                                           IQualifiedDouble qd)
        {
            coordinator.FieldEnabled = qd.Validity.Valid;
        }

        // pulsedbias source
        private void SetPulsedUnitValue(IDescriptor dsc)
        {
        }
        private IDescriptor GetPulsedUnitValue()
        {
            // The unit field shows the script's SMU descriptor.
            return this.abs.SmuDscr;
        }
        private IDescriptorSet GetPulsedUnitCandidates()
        {
            return null;
        }

        // period
        private void SetPulsedPeriodValue(IQualifiedDouble value)
        {
            // The period, width and base accessors below map straight onto the script's
            // properties, so any range or resolution checks happen inside the script.
            this.abs.Period = value;
        }
        private IQualifiedDouble GetPulsedPeriodValue()
        {
            return this.abs.Period;
        }
        private IQualifiedDouble IncPulsedPeriod(uint step)
        {
            var value = this.abs.Period;
            value.Value += this.abs.Period.Resolution * step;
            this.abs.Period = value;

            return this.abs.Period;
        }
        private IQualifiedDouble DecPulsedPeriod(uint step)
        {
            var value = this.abs.Period;
            value.Value -= this.abs.Period.Resolution * step;
            this.abs.Period = value;

            return this.abs.Period;
        }
        private void SetPulsedPeriodScript(string value)
        {
            this.abs.PeriodScript = value;
        }
        private string GetPulsedPeriodScript()
        {
            return this.abs.PeriodScript;
        }
        private IQualifiedDouble[] GetPulsedPeriodCandidates()
        {
            return this.abs.Periods;
        }
        /// <summary>
        /// Virtual so a subclass can report a different unit. Width reports the same time unit, but
        /// its method is private and cannot be overridden.
        /// </summary>
        protected virtual string GetPulsedPeriodUnit()
        {
            return PhysicalUnit.Time.ToString();
        }

        // width
        private void SetPulsedWidthValue(IQualifiedDouble value)
        {
            this.abs.Duration = value;
        }
        private IQualifiedDouble GetPulsedWidthValue()
        {
            return this.abs.Duration;
        }
        private IQualifiedDouble IncPulsedWidth(uint step)
        {
            var value = this.abs.Duration;
            value.Value += this.abs.Duration.Resolution * step;
            this.abs.Duration = value;

            return this.abs.Duration;
        }
        private IQualifiedDouble DecPulsedWidth(uint step)
        {
            var value = this.abs.Duration;
            value.Value -= this.abs.Duration.Resolution * step;
            this.abs.Duration = value;

            return this.abs.Duration;
        }
        private void SetPulsedWidthScript(string value)
        {
            this.abs.DurationScript = value;
        }
        private string GetPulsedWidthScript()
        {
            return this.abs.DurationScript;
        }
        private IQualifiedDouble[] GetPulsedWidthCandidates()
        {
            return this.abs.Durations;
        }
        private string GetPulsedWidthUnit()
        {
            return PhysicalUnit.Time.ToString();
        }

        // base
        private void SetPulsedBaseValue(IQualifiedDouble value)
        {
            // The script is updated before the event fires, so handlers that read PulseBase see
            // the new value.
            this.abs.PulseBase = value;

            this.onBaseValueChanged(this, EventArgs.Empty);
        }
        private IQualifiedDouble GetPulsedBaseValue()
        {
            return this.abs.PulseBase;
        }
        private IQualifiedDouble IncPulsedBase(uint step)
        {
            var value = this.abs.PulseBase;
            value.Value += this.abs.PulseBase.Resolution * step;
            this.abs.PulseBase = value;

            return this.abs.PulseBase;
        }
        private IQualifiedDouble DecPulsedBase(uint step)
        {
            var value = this.abs.PulseBase;
            value.Value -= this.abs.PulseBase.Resolution * step;
            this.abs.PulseBase = value;

            return this.abs.PulseBase;
        }
        private void SetPulsedBaseScript(string value)
        {
            this.abs.PulseBaseScript = value;
        }
        private string GetPulsedBaseScript()
        {
            return this.abs.PulseBaseScript;
        }
        private IQualifiedDouble[] GetPulsedBaseCandidates()
        {
            return this.abs.PulseBases;
        }
        protected virtual string GetPulsedBaseUnit()
        {
            return string.Empty;
        }

        /// <summary>
        /// Each proxy is built from this editor's own accessor methods, so it reads and writes the
        /// script on every call instead of holding a snapshot. The unit proxy passes null in its
        /// two script-text slots.
        /// </summary>
        public void CreateProxies()
        {
            this.unitProxy = new DescriptorProxy(this.SetPulsedUnitValue,
                                                 this.GetPulsedUnitValue,
                                                 null, null,
                                                 this.GetPulsedUnitCandidates);
            this.periodProxy = new NumericProxy(this.SetPulsedPeriodValue,
                                                this.GetPulsedPeriodValue,
                                                this.SetPulsedPeriodScript,
                                                this.GetPulsedPeriodScript,
                                                this.GetPulsedPeriodCandidates,
                                                this.GetPulsedPeriodUnit);
            this.widthProxy = new NumericProxy(this.SetPulsedWidthValue,
                                               this.GetPulsedWidthValue,
                                               this.SetPulsedWidthScript,
                                               this.GetPulsedWidthScript,
                                               this.GetPulsedWidthCandidates,
                                               this.GetPulsedWidthUnit);
            this.baseProxy = new NumericProxy(this.SetPulsedBaseValue,
                                              this.GetPulsedBaseValue,
                                              this.SetPulsedBaseScript,
                                              this.GetPulsedBaseScript,
                                              this.GetPulsedBaseCandidates,
                                              this.GetPulsedBaseUnit);
        }

        /// <summary>
        /// Calling this before CreateProxies attaches null proxies to every coordinator. Refresh
        /// runs the two methods in the right order.
        /// </summary>
        public void SetProxies()
        {
            this.gui.Visible = this.abs.Enabled;

            this.pulsedBiasUnit.Proxy = this.unitProxy;
            this.pulsedBiasPeriod.Proxy = this.periodProxy;
            this.pulsedBiasWidth.Proxy = this.widthProxy;
            this.pulsedBiasBase.Proxy = this.baseProxy;
        }

        /// <summary>
        /// No-op handler added in the constructor so that the event never has an empty invocation
        /// list.
        /// </summary>
        private static void Fallback(object sender, EventArgs args)
        {
            // do nothing
        }
    }

    /// <summary>
    /// Accepts only current-pulse scripts and reports the pulse base in current units; period and
    /// width still report time.
    /// </summary>
    public class IvSweepMeasurementSetupPulsedIEditor
        : IvSweepMeasurementSetupPulsedEditorBase
    {
        public IvSweepMeasurementSetupPulsedIEditor(ISmuIPulseScript abs,
                                                    IIvSweepPulsedBiasSetupUI gui)
            : base(abs, gui)
        {
        }

        protected override string GetPulsedBaseUnit()
        {
            return PhysicalUnit.Current.ToString();
        }
    }

    /// <summary>
    /// Accepts only voltage-pulse scripts and reports the pulse base in voltage units; all other
    /// behaviour comes from the base editor.
    /// </summary>
    public class IvSweepMeasurementSetupPulsedVEditor
        : IvSweepMeasurementSetupPulsedEditorBase
    {
        public IvSweepMeasurementSetupPulsedVEditor(ISmuVPulseScript abs,
                                                    IIvSweepPulsedBiasSetupUI gui)
            : base(abs, gui)
        {
        }

        protected override string GetPulsedBaseUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }
    }
}
