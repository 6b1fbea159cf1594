/*
 * Binds the variable-1 fields of a sweep setup screen (unit, name, offset, ratio, compliance and
 * power compliance) to a sweep script object. The gui supplies one coordinator per field. The
 * editor gives each coordinator a proxy whose delegates read or write the matching property on
 * abs, so an edit in a field goes straight to the script. Refresh must run before the coordinators
 * are used: the first call builds the proxies, and every call attaches them again and sets gui
 * visibility from abs.Enabled. The current and voltage subclasses differ only in the unit strings
 * they report for offset and compliance.
 */
using System;

using Agilent.B1500.Nls;
using Agilent.B1500.Profile;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Represents a common variable-1 UI composote backend performing edit operations for independent and dependent current or voltage sweep measurement.
    /// </summary>
    public class IvSweepMeasurementSetupVar1DashEditorBase : InterOpModels.SingleAutoRefHolder, IItemizing, IMessaging
    {
        /// <summary>
        /// Value_Changed is fired whenever a value associated with this variable-1 UI is modofied.
        /// </summary>
        public EventHandler Value_Changed;
        /// <summary>
        /// Script script object
        /// </summary>
        private ISmuSynchronousSweepScript abs;
        /// <summary>
        /// Gui object
        /// </summary>
        private IIvSweepVar1DashSetupUI gui;

        #region Declarations of coordinators

        /// <summary>
        /// Filled from the gui by GetCoordinators during construction. The constructor subscribes
        /// to var1DashPwrComp right after fetching it, so the gui must supply that coordinator.
        /// </summary>
        private IDescriptorFieldCoordinator var1DashUnit;
        private IStringTextFieldCoordinator var1DashName;
        private INumericTextFieldCoordinator var1DashOffset;
        private INumericTextFieldCoordinator var1DashRatio;
        private INumericTextFieldCoordinator var1DashCompliance;
        private INumericTextFieldCoordinator var1DashPwrComp;
        #endregion

        #region Declarations of proxies
        /// <summary>
        /// These stay null until CreateProxies runs, which Refresh does on its first call. They are
        /// protected so subclasses can reach them.
        /// </summary>
        protected IDescriptorProxy unitProxy;
        protected IStringProxy nameProxy;
        protected INumericProxy offsetProxy;
        protected INumericProxy ratioProxy;
        protected INumericProxy complianceProxy;
        protected INumericProxy pwrCompProxy;
        #endregion

        /// <summary>
        /// Whatever the composite has been refreshed
        /// </summary>
        private bool refreshed;

        /// <summary>
        /// Event fired when the offset is modified
        /// </summary>
        private event EventHandler onOffsetValueChanged;

        /// <summary>
        /// Event fired when the ratio is modified
        /// </summary>
        private event EventHandler onRatioValueChanged;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="abs">IVsweep Spa UI composite object</param>
        /// <param name="gui">IVsweep gui object</param>
        public IvSweepMeasurementSetupVar1DashEditorBase(ISmuSynchronousSweepScript abs, IIvSweepVar1DashSetupUI gui)
          : base(abs)
        {
            // The base constructor has already received abs before this check runs, because
            // base(abs) executes before the constructor body.
            if (abs == null || gui == null) { throw new ArgumentNullException(); }

            this.abs = abs;
            this.gui = gui;

            // This must come before the subscription below, which needs var1DashPwrComp to be
            // filled.
            GetCoordinators();

            {
                // The no-op delegate lets var1DashPwrComp_ValueChanged invoke Value_Changed
                // without a null check. Because Value_Changed is a public field, assigning it with
                // = replaces every handler, including this fallback.
                Value_Changed = new EventHandler(Fallback);
                // Only changes from the power-compliance coordinator are forwarded as
                // Value_Changed. Changes in the other five coordinators are not wired to it here.
                var1DashPwrComp.ValueChanged += new EventHandler(var1DashPwrComp_ValueChanged);
            }
            {
                // Seeding both private events with Fallback lets the offset and ratio setters
                // invoke them without a null check. Outside callers do not hold Fallback, so the
                // remove accessors cannot take it away.
                onOffsetValueChanged = new EventHandler(Fallback);
                onRatioValueChanged = new EventHandler(Fallback);
            }
        }
        #endregion

        /// <summary>
        /// OffsetValueChanged callback list
        /// </summary>
        public event EventHandler OffsetValueChanged
        {
            // The accessors forward to a private delegate. Outside code can only add or remove
            // handlers, while SetVar1DashOffsetValue invokes the delegate directly.
            add { onOffsetValueChanged += value; }
            remove { onOffsetValueChanged -= value; }
        }
        /// <summary>
        /// RationValueChanged callback list
        /// </summary>
        public event EventHandler RationValueChanged
        {
            // Handlers added here run after each ratio write to abs.
            add { onRatioValueChanged += value; }
            remove { onRatioValueChanged -= value; }
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public void Refresh()
        {
            // The proxies are built only once. Later calls reuse the same instances: the first
            // Refresh creates six proxies and attaches them, and a second Refresh attaches those
            // same six again.
            if (!refreshed)
            {
                CreateProxies();
                refreshed = true;
            }

            // Runs on every call, so each Refresh also brings gui visibility in line with
            // abs.Enabled.
            SetProxies();
        }

        /// <summary>
        /// Set Itemizer
        /// </summary>
        /// <param name="itemizer">Itemizer</param>
        public void SetItemizer(IItemizer itemizer)
        {
            // All six coordinators share one itemizer. This touches only the coordinators, so it
            // does not depend on Refresh.
            var1DashUnit.Itemizer = itemizer;
            var1DashName.Itemizer = itemizer;
            var1DashOffset.Itemizer = itemizer;
            var1DashRatio.Itemizer = itemizer;
            var1DashCompliance.Itemizer = itemizer;
            var1DashPwrComp.Itemizer = itemizer;
        }

        /// <summary>
        /// Set Messenger
        /// </summary>
        /// <param name="messenger">Messenger</param>
        public void SetMessenger(IMessenger messenger)
        {
            // All six coordinators share one messenger, in the same way as the itemizer.
            var1DashUnit.Messenger = messenger;
            var1DashName.Messenger = messenger;
            var1DashOffset.Messenger = messenger;
            var1DashRatio.Messenger = messenger;
            var1DashCompliance.Messenger = messenger;
            var1DashPwrComp.Messenger = messenger;
        }

        /// <summary>
        /// set keypad
        /// </summary>
        /// <param name="keypad"></param>
        public void SetKeypad(NumericKeyPad keypad)
        {
            // Only the four numeric coordinators take the keypad. The unit and name coordinators
            // are not numeric text fields and get none.
            var1DashOffset.SetKeypad(keypad);
            var1DashRatio.SetKeypad(keypad);
            var1DashCompliance.SetKeypad(keypad);
            var1DashPwrComp.SetKeypad(keypad);
        }

        
        /// <summary>
        /// Set the values to SPA
        /// </summary>
        public void UpdateFields()
        {
            // This relies on Refresh having attached proxies to the coordinators, since it goes
            // through each coordinator's Proxy. When abs is disabled, no proxy is touched and the
            // UI is simply hidden.
            if (abs.Enabled)
            {
                var1DashUnit.Proxy.AssertValueChange();
                var1DashName.Proxy.AssertValueChange();
                var1DashOffset.Proxy.AssertValueChange();
                var1DashRatio.Proxy.AssertValueChange();
                var1DashCompliance.Proxy.AssertValueChange();
                var1DashPwrComp.Proxy.AssertValueChange();
                gui.Visible = true;
            }
            else
            {
                gui.Visible = false;
            }
        }

        /// <summary>
        /// Get coordinrators for composite UI part
        /// </summary>
        private void GetCoordinators()
        {
            // The coordinators are read from the gui once. If the gui later exposes different
            // coordinator objects, this editor keeps using the ones it fetched here.
            var1DashUnit = gui.UnitCoordinator;
            var1DashName = gui.NameCoordinator;
            var1DashOffset = gui.OffsetCoordinator;
            var1DashRatio = gui.RatioCoordinator;
            var1DashCompliance = gui.ComplianceCoordinator;
            var1DashPwrComp = gui.PwrCompCoordinator;
        }

        /// <summary>
        /// disable coordinator in case of invalid value
        /// </summary>
        /// <param name="coordinator">coordinator</param>
        /// <param name="qd">qualified value</param>
        protected void DisableInvalidField(ITextFieldCoordinator coordinator, IQualifiedDouble qd)
        {
            // Enables the field exactly when the qualified value is valid, so an invalid
            // compliance value leaves the compliance field disabled.
            coordinator.FieldEnabled = qd.Validity.Valid;
        }

        #region Violent trigger handlers
        /// <summary>
        /// Callback for IV sweep UI has been modified
        /// </summary>
        /// <param name="sender">Modified UI</param>
        /// <param name="e">Event type</param>
        private void var1DashPwrComp_ValueChanged(object sender, EventArgs e)
        {
            // The event is raised again with this editor as the sender, not the coordinator that
            // changed, and with empty arguments.
            Value_Changed(this, EventArgs.Empty);
        }
        #endregion

        #region Callbacks for individual UIs
        private void SetVar1DashUnitValue(IDescriptor dsc)
        {
        }
        /// <summary>
        /// The unit field displays the script's SmuDscr descriptor.
        /// </summary>
        private IDescriptor GetVar1DashUnitValue()
        {
            return abs.SmuDscr;
        }
        private IDescriptorSet GetVar1DashUnitCandidates()
        {
            return null;
        }

        private void SetVar1DashNameValue(string text)
        {
        }
        /// <summary>
        /// This is virtual so subclasses can change the displayed name. By default it shows
        /// abs.DatumName.
        /// </summary>
        protected virtual string GetVar1DashNameValue()
        {
            return abs.DatumName;
        }
        private string[] GetVar1DashNameCandidates()
        {
            return null;
        }

        /// <summary>
        /// The value is written to abs before the event fires, so OffsetValueChanged handlers that
        /// read abs.Offset already see the new value.
        /// </summary>
        private void SetVar1DashOffsetValue(IQualifiedDouble value)
        {
            abs.Offset = value;
            onOffsetValueChanged(this, EventArgs.Empty);
        }
        private IQualifiedDouble GetVar1DashOffsetValue()
        {
            return abs.Offset;
        }
        /// <summary>
        /// The script text is kept in its own property, separate from the numeric Offset. The proxy
        /// routes value edits and script edits to these two different places.
        /// </summary>
        private void SetVar1DashOffsetScript(string value)
        {
            abs.OffsetScript = value;
        }
        private string GetVar1DashOffsetScript()
        {
            return abs.OffsetScript;
        }
        /// <summary>
        /// The candidate list comes straight from abs.Offsets.
        /// </summary>
        private IQualifiedDouble[] GetVar1DashOffsetCandidates()
        {
            return abs.Offsets;
        }
        /// <summary>
        /// The base class reports no unit. The current and voltage subclasses override this to
        /// report the offset unit for their sweep kind.
        /// </summary>
        protected virtual string GetVar1DashOffsetUnit()
        {
            return String.Empty;
        }

        /// <summary>
        /// Same order as the offset setter: write to abs first, then notify the ratio subscribers.
        /// </summary>
        private void SetVar1DashRatioValue(IQualifiedDouble value)
        {
            abs.Ratio = value;
            onRatioValueChanged(this, EventArgs.Empty);
        }
        private IQualifiedDouble GetVar1DashRatioValue()
        {
            return abs.Ratio;
        }
        private void SetVar1DashRatioScript(string value)
        {
            abs.RatioScript = value;
        }
        private string GetVar1DashRatioScript()
        {
            return abs.RatioScript;
        }
        private IQualifiedDouble[] GetVar1DashRatioCandidates()
        {
            return abs.Ratios;
        }
        protected virtual string GetVar1DashRatioUnit()
        {
            return String.Empty;
        }

        /// <summary>
        /// Writing compliance raises no event from this editor.
        /// </summary>
        private void SetVar1DashComplianceValue(IQualifiedDouble value)
        {
            abs.Compliance = value;
        }
        private IQualifiedDouble GetVar1DashComplianceValue()
        {
            return abs.Compliance;
        }
        private void SetVar1DashComplianceScript(string value)
        {
            abs.ComplianceScript = value;
        }
        private string GetVar1DashComplianceScript()
        {
            return abs.ComplianceScript;
        }
        private IQualifiedDouble[] GetVar1DashComplianceCandidates()
        {
            return abs.Compliances;
        }
        protected virtual String GetVar1DashComplianceUnit()
        {
            return String.Empty;
        }

        /// <summary>
        /// This setter does not raise Value_Changed. That event comes from the coordinator's
        /// ValueChanged subscription made in the constructor.
        /// </summary>
        private void SetVar1DashPwrCompValue(IQualifiedDouble value)
        {
            abs.PowerCompliance = value;
        }
        private IQualifiedDouble GetVar1DashPwrCompValue()
        {
            return abs.PowerCompliance;
        }
        private void SetVar1DashPwrCompScript(string value)
        {
            abs.PowerComplianceScript = value;
        }
        private string GetVar1DashPwrCompScript()
        {
            return abs.PowerComplianceScript;
        }
        private IQualifiedDouble[] GetVar1DashPwrCompCandidates()
        {
            return abs.PowerCompliances;
        }
        /// <summary>
        /// This method is not virtual, so the power-compliance unit is watts in both subclasses.
        /// </summary>
        private String GetVar1DashPwrCompUnit()
        {
            return PhysicalUnit.Wattage.ToString();
        }
        #endregion

        #region IProxy factory
        /// <summary>
        /// Create individual value proxies
        /// </summary>
        public void CreateProxies()
        {
            // The unit and name proxies pass null in the two slots that the numeric proxies fill
            // with script getters and setters, and they take no unit method.
            unitProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetVar1DashUnitValue),
                    new DescriptorProxy.GetValueMethod(GetVar1DashUnitValue),
                    null,
                    null,
                    new DescriptorProxy.EnumeratingMethod(GetVar1DashUnitCandidates));

            nameProxy = new StringProxy(new StringProxy.SetValueMethod(SetVar1DashNameValue),
                    new StringProxy.GetValueMethod(GetVar1DashNameValue),
                    null,
                    null,
                    new StringProxy.EnumeratingMethod(GetVar1DashNameCandidates));

            // Each numeric proxy receives its delegates in this order: set value, get value, set
            // script, get script, candidates, unit. All of them target one abs property group.
            offsetProxy = new NumericProxy(new NumericProxy.SetValueMethod(SetVar1DashOffsetValue),
                    new NumericProxy.GetValueMethod(GetVar1DashOffsetValue),
                    new NumericProxy.SetScriptMethod(SetVar1DashOffsetScript),
                    new NumericProxy.GetScriptMethod(GetVar1DashOffsetScript),
                    new NumericProxy.EnumeratingMethod(GetVar1DashOffsetCandidates),
                    new NumericProxy.GettingUnitMethod(GetVar1DashOffsetUnit));

            ratioProxy = new NumericProxy(new NumericProxy.SetValueMethod(SetVar1DashRatioValue),
                    new NumericProxy.GetValueMethod(GetVar1DashRatioValue),
                    new NumericProxy.SetScriptMethod(SetVar1DashRatioScript),
                    new NumericProxy.GetScriptMethod(GetVar1DashRatioScript),
                    new NumericProxy.EnumeratingMethod(GetVar1DashRatioCandidates),
                    new NumericProxy.GettingUnitMethod(GetVar1DashRatioUnit));

            complianceProxy = new NumericProxy(new NumericProxy.SetValueMethod(SetVar1DashComplianceValue),
                    new NumericProxy.GetValueMethod(GetVar1DashComplianceValue),
                    new NumericProxy.SetScriptMethod(SetVar1DashComplianceScript),
                    new NumericProxy.GetScriptMethod(GetVar1DashComplianceScript),
                    new NumericProxy.EnumeratingMethod(GetVar1DashComplianceCandidates),
                    new NumericProxy.GettingUnitMethod(GetVar1DashComplianceUnit));

            // CreateProxies is public. Calling it again replaces the proxy fields, but the
            // coordinators keep the previous proxies until SetProxies runs.
            pwrCompProxy = new NumericProxy(new NumericProxy.SetValueMethod(SetVar1DashPwrCompValue),
                    new NumericProxy.GetValueMethod(GetVar1DashPwrCompValue),
                    new NumericProxy.SetScriptMethod(SetVar1DashPwrCompScript),
                    new NumericProxy.GetScriptMethod(GetVar1DashPwrCompScript),
                    new NumericProxy.EnumeratingMethod(GetVar1DashPwrCompCandidates),
                    new NumericProxy.GettingUnitMethod(GetVar1DashPwrCompUnit));
        }

        /// <summary>
        /// Tell all coordinators to use their works
        /// </summary>
        public void SetProxies()
        {
            // Visibility is reset from abs.Enabled each time the proxies are attached, so a script
            // that was disabled in the meantime hides the UI here too.
            gui.Visible = abs.Enabled;
            var1DashUnit.Proxy = unitProxy;
            var1DashName.Proxy = nameProxy;
            var1DashOffset.Proxy = offsetProxy;
            var1DashRatio.Proxy = ratioProxy;
            var1DashCompliance.Proxy = complianceProxy;
            var1DashPwrComp.Proxy = pwrCompProxy;
        }
        #endregion

        /// <summary>
        /// A static no-op used as the starting handler for all three events, so invoking them never
        /// meets a null delegate.
        /// </summary>
        private static void Fallback(Object sender, EventArgs args) {}
    }

    /// <summary>
    /// Editor for a current sweep. It reports current for the offset field and voltage for the
    /// compliance field, and inherits all other behaviour from the base class.
    /// </summary>
    public class IvSweepMeasurementSetupVar1DashIEditor
      : IvSweepMeasurementSetupVar1DashEditorBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IvSweepMeasurementSetupVar1DashIEditor(ISmuSynchronousISweepScript abs, IIvSweepVar1DashSetupUI gui)
          : base(abs, gui) {}

        /// <summary>
        /// The offset of a current sweep is reported in current units.
        /// </summary>
        protected override string GetVar1DashOffsetUnit()
        {
            return PhysicalUnit.Current.ToString();
        }
        /// <summary>
        /// The compliance of a current sweep is reported in voltage units, the opposite quantity to
        /// the offset.
        /// </summary>
        protected override String GetVar1DashComplianceUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }
    }
    /// <summary>
    /// Mirror of the current editor for a voltage sweep: offset in voltage, compliance in current.
    /// </summary>
    public class IvSweepMeasurementSetupVar1DashVEditor
      : IvSweepMeasurementSetupVar1DashEditorBase
    {
        public IvSweepMeasurementSetupVar1DashVEditor(ISmuSynchronousVSweepScript abs, IIvSweepVar1DashSetupUI gui)
          : base(abs, gui) {}

        /// <summary>
        /// The offset of a voltage sweep is reported in voltage units.
        /// </summary>
        protected override string GetVar1DashOffsetUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }
        /// <summary>
        /// The compliance of a voltage sweep is reported in current units.
        /// </summary>
        protected override String GetVar1DashComplianceUnit()
        {
            return PhysicalUnit.Current.ToString();
        }
    }
}
