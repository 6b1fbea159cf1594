/*
 * Connects a multi-channel IV sweep test setup model to its setup UI. The constructor builds
 * sub-editors for the primary and secondary sweeps, the bias sequence and several option forms,
 * and subscribes to the option button clicks. Refresh must run before the page is used: its first
 * call attaches proxies to the timing and condition coordinators and hands the itemizer, messenger
 * and keypad to every sub-editor, and each call then refreshes the fields. Whether the pulse
 * script's sequence is empty decides pulsed mode, and the SPGU editor is replaced by a pulse or
 * ALWG editor to match the SPGU data.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

using System;
using System.Windows.Forms;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;
using UAC = Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// IMC-IV Setup GUI controller class.
    /// </summary>
    public class MultiChannelIvSweepMeasurementSetupEditor : MultiAutoRefHolder, ISetupPageEditor
    {
        #region primitive service interface references

        /// <summary>
        /// Setup model; its Function property supplies every sub-script that the sub-editors and
        /// proxy callbacks read and write.
        /// </summary>
        private IMultiChannelIvSweepTestSetup abs;

        /// <summary>
        /// Sub-scripts taken from abs.Function in the constructor and each registered with
        /// AddAutoRef.
        /// </summary>
        private IMultiChannelIvSweepSourceScript sweepScript;
        /// <summary>
        /// Its Sequence count decides pulsed mode in UpdateFileds and which ADC form opens.
        /// </summary>
        private IMultiChannelIvPulseScript pulseScript;

        private IIvSweepTimingScript timingScript;
 
        #endregion

        #region gui references

        private IMultiChannelIvSweepMeasurementSetupUI gui;
        /// <summary>
        /// Only the runtime type of this object is used, to pick the flag handed to the
        /// sub-editors.
        /// </summary>
        private IPrimitiveTestSetupEditorConfiguration configuration;

        #endregion

        #region settings editors

        private MultiChannelIvSweepVar1SetupEditor var1SetupEditor;
        private MultiChannelIvSweepVar2SetupEditor var2SetupEditor;

        private BiasParamCollectionEditController biasParamController;

        #region option form editors

        private SmuRangeSetupFormEditor rangeSetupEditor;
        private AdcIntegrationTimeSetupFormEditor adcIntegTimeSetupEditor;
        private AdvancedSetupFormEditor advancedSetupEditor;
        /// <summary>
        /// Declared as the base editor type because UpdateSpguSetupButton swaps between pulse and
        /// ALWG editor instances.
        /// </summary>
        private SpguSetupFormEditor spguSetupEditor;
        private MultiChannelIvPulseSetupEditor pulseEditor;

        #endregion

        #region coordinator instances

        /// <summary>
        /// Coordinators come from the UI already built; they get proxies only in SetProxies on the
        /// first Refresh.
        /// </summary>
        private INumericTextFieldCoordinator timingHold;
        private INumericTextFieldCoordinator timingDelay;
        private IDescriptorFieldCoordinator conditionSweep;

        /// <summary>
        /// Defaults created in the constructor; SetItemizer and SetMessenger can replace the first
        /// two later.
        /// </summary>
        private IItemizer itemizer;
        private IMessenger messenger;
        private NumericKeyPad keypad;

        #endregion

        #endregion

        #region private fields

        /// <summary>
        /// False until the first Refresh; gates the one-time wiring and whether SetItemizer or
        /// SetMessenger push a new object straight away.
        /// </summary>
        private bool refreshed;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="abs"></param>
        /// <param name="gui"></param>
        /// <param name="configuration"></param>
        public MultiChannelIvSweepMeasurementSetupEditor(IMultiChannelIvSweepTestSetup abs, IMultiChannelIvSweepMeasurementSetupUI gui, IPrimitiveTestSetupEditorConfiguration configuration)
            : base(abs)
        {
            // Both abs and gui are dereferenced below, so a null in either raises
            // ArgumentNullException with no parameter name.
            if (abs == null || gui == null)
            {
                throw new ArgumentNullException();
            }

            this.abs = abs;
            this.AddAutoRef(sweepScript = abs.Function.Sweep);
            this.AddAutoRef(pulseScript = abs.Function.Pulse);

            this.AddAutoRef(timingScript = abs.Function.Timing);
            this.gui = gui;
            this.configuration = configuration;

            int configurationFlag;
            // Exact type comparison, so a subclass of either configuration type gets 0. The flag
            // (0, 1 or 2) goes unchanged to the var1, var2, range, ADC, advanced and pulse
            // editors.
            if (configuration.GetType() == typeof(AgE5270BPrimitiveTestSetupEditorConfiguration)) configurationFlag = 1;
            else if (configuration.GetType() == typeof(AgB2900APrimitiveTestSetupEditorConfiguration)) configurationFlag = 2;
            else configurationFlag = 0;

            this.var1SetupEditor = new MultiChannelIvSweepVar1SetupEditor(abs.Function.Sweep.Primary, gui.Var1SetupUI, configurationFlag);
            // A power compliance change in the primary sweep re-asserts the stop condition field
            // through var1SetupEditor_PwrCompChanged.
            var1SetupEditor.PwrCompChanged += new EventHandler(var1SetupEditor_PwrCompChanged);
            this.var2SetupEditor = new MultiChannelIvSweepVar2SetupEditor(abs.Function.Sweep.Secondary, gui.Var2SetupUI, configurationFlag);
            this.biasParamController = new BiasParamCollectionEditController(abs.Function.Bias, gui.BiasSequenceSetupUI);

            this.rangeSetupEditor = new SmuRangeSetupFormEditor(abs.Function.Monitor, configurationFlag);
            // Option forms are only built here; each opens when its button raises the click event
            // subscribed to.
            gui.OptionButtonsUI.RangeClicked += new EventHandler(OptionButtonsUI_RangeClicked);

            this.adcIntegTimeSetupEditor = new AdcIntegrationTimeSetupFormEditor(abs.Function.Monitor, abs.Function.Adc, abs.Function.Pulse, configurationFlag);
            gui.OptionButtonsUI.AdcIntegClicked += new EventHandler(OptionButtonsUI_AdcIntegClicked);

            this.advancedSetupEditor = new AdvancedSetupFormEditor(abs.Function.Wait, abs.Function.Port, abs.Function.SelectorRelay, abs.Function.Sweep.Primary, configurationFlag);
            gui.OptionButtonsUI.AdvancedClicked += new EventHandler(OptionButtonsUI_AdvancedClicked);

            this.pulseEditor = new MultiChannelIvPulseSetupEditor(abs.Function.Adc, abs.Function.Pulse, configurationFlag);
            gui.OptionButtonsUI.PulseSetupClicked += new EventHandler(OptionButtonsUI_PulseSetupClicked);

            // The SPGU click handler is subscribed whatever the data; the button starts enabled
            // only when Spgu.Pulse exists, and the parameterless editor is later replaced by
            // UpdateSpguSetupButton if SPGU data appears.
            gui.OptionButtonsUI.SpguSetupClicked += new EventHandler(OptionButtonsUI_SpguSetupClicked);
            if (abs.Function.Spgu.Pulse != null)
            {
                spguSetupEditor = new SpguPulseSetupFormEditor(abs.Function.Spgu);
                gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
            }
            else
            {
                spguSetupEditor = new SpguPulseSetupFormEditor();
                gui.OptionButtonsUI.SpguSetupButtonEnabled = false;
            }

            this.timingHold = gui.TimingSetupUI.HoldCoordinator;
            this.timingDelay = gui.TimingSetupUI.DelayCoordinator;
            this.conditionSweep = gui.ConditionSetupUI.ConditionCoordinator;

            itemizer = new ItemizerBase();
            messenger = new MessageDialog();
            keypad = new NumericKeyPad();

            // Both callbacks query abs each time they run, so the keypad lists the functions and
            // variables the setup holds when asked.
            keypad.SetFunctionsQuery(QueryFunctions);
            keypad.SetVariablesQuery(QueryVariables);

            this.refreshed = false;
        }

        #endregion

        #region dispose support

        /// <summary>
        /// Disposes option-form editors, then the bias controller, then var2 and var1, then the
        /// base. Only the current SPGU editor is disposed here; replaced ones were disposed when
        /// swapped.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                pulseEditor.Dispose();
                spguSetupEditor.Dispose();
                advancedSetupEditor.Dispose();
                adcIntegTimeSetupEditor.Dispose();
                rangeSetupEditor.Dispose();

                biasParamController.Dispose();

                var2SetupEditor.Dispose();
                var1SetupEditor.Dispose();
            }

            base.Dispose( disposing );
        }

        #endregion

        #region ISetupPageEditor

        /// <summary>
        /// Hides the UI while it is updated and shows it again at the end. SetProxies must run
        /// before UpdateFileds, because UpdateConditionField calls
        /// conditionSweep.Proxy.AssertValueChange.
        /// </summary>
        public void Refresh()
        {
            gui.Visible = false;

            if( ! refreshed )
            {
                SetProxies();
                SetItemizer();
                SetMessenger();
                SetKeypad();

                refreshed = true;
            }

            UpdateFileds();

            gui.Visible = true;
        }

        /// <summary>
        /// Before the first Refresh the object is only stored, and that Refresh passes it on;
        /// afterwards it is pushed at once to all sub-editors and coordinators.
        /// </summary>
        public void SetItemizer( IItemizer itemizer )
        {
            this.itemizer = itemizer;

            if( refreshed )
            {
                SetItemizer();
            }
        }

        public void SetMessenger( IMessenger messenger )
        {
            this.messenger = messenger;

            if( refreshed )
            {
                SetMessenger();
            }
        }

        /// <summary>
        /// Disables the five setup panels and locks each option editor; UnlockCurrentSetup below
        /// reverses exactly these steps.
        /// </summary>
        public void LockCurrentSetup()
        {
            gui.Var1SetupUI.Enabled = false;
            gui.Var2SetupUI.Enabled = false;
            gui.TimingSetupUI.Enabled = false;
            gui.ConditionSetupUI.Enabled = false;
            gui.BiasSequenceSetupUI.Enabled = false;

            rangeSetupEditor.LockCurrentSetup();
            adcIntegTimeSetupEditor.LockUI();
            advancedSetupEditor.LockCurrentSetup();

            pulseEditor.LockUI();
            spguSetupEditor.LockCurrentSetup();
        }

        public void UnlockCurrentSetup()
        {
            gui.Var1SetupUI.Enabled = true;
            gui.Var2SetupUI.Enabled = true;
            gui.TimingSetupUI.Enabled = true;
            gui.ConditionSetupUI.Enabled = true;
            gui.BiasSequenceSetupUI.Enabled = true;

            rangeSetupEditor.UnlockCurrentSetup();
            adcIntegTimeSetupEditor.UnlockUI();
            advancedSetupEditor.UnlockCurrentSetup();

            pulseEditor.UnlockUI();
            spguSetupEditor.UnlockCurrentSetup();
        }

        /// <summary>
        /// Leaving the page asks the setup's function block to Inspect its settings.
        /// </summary>
        public void ExitPage()
        {
            abs.Function.Inspect();
        }

        #endregion

        #region private methods

        private void SetProxies()
        {
            this.SetTimingProxies();
            this.SetConditionProxies();
        }

        private void UpdateFileds()
        {
            this.UpdatePrimaryField();
            this.UpdateSecondaryField();
            this.UpdateConstantsField();
            this.UpdateConditionField();
            this.UpdateSpguSetupButton();

            // Pulsed mode means at least one pulse entry. With a count of 0 the pulse button is
            // hidden and the delay field and range button are enabled; with a count of 2 the pulse
            // button shows and both are disabled by the chained assignment.
            bool pulsedMeasMode = pulseScript.Sequence.Count > 0;
            gui.OptionButtonsUI.PulseButtonVisibled = pulsedMeasMode;
            timingDelay.FieldEnabled = gui.OptionButtonsUI.RangeButtonEnabled = ! pulsedMeasMode;
        }

        private void UpdatePrimaryField()
        {
            var1SetupEditor.Refresh();
        }

        private void UpdateSecondaryField()
        {
            var2SetupEditor.Refresh();
        }

        private void UpdateConstantsField()
        {
            biasParamController.Refresh();
        }

        private void UpdateConditionField()
        {
            // Makes the condition coordinator take its value from GetConditionValue again, so the
            // field shows the current primary-sweep stop condition.
            conditionSweep.Proxy.AssertValueChange();
        }

        private void UpdateSpguSetupButton()
        {
            // Pulse data wins over ALWG: if both Spgu.Pulse and Spgu.Alwg are non-empty, the pulse
            // branch runs and the ALWG one is never reached.
            if (abs.Function.Spgu.Pulse != null && abs.Function.Spgu.Pulse.Sequence.Count > 0)
            {
                gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
                gui.OptionButtonsUI.SwitchToSpguPulseButton();

                // if real SPGU setting editor is invalid, switch to valid one.
                if (! (spguSetupEditor is SpguPulseSetupFormEditor))
                {
                    // The outgoing editor is disposed, and the new one gets the current itemizer,
                    // messenger and keypad. This runs only from UpdateFileds, so after the
                    // one-time wiring; a replacement would otherwise be missing them.
                    spguSetupEditor.Dispose();
                    spguSetupEditor = new SpguPulseSetupFormEditor(abs.Function.Spgu);
                    spguSetupEditor.SetItemizer(itemizer);
                    spguSetupEditor.SetMessenger(messenger);
                    spguSetupEditor.SetKeypad(keypad);
                }
            }
            else if (abs.Function.Spgu.Alwg != null && abs.Function.Spgu.Alwg.Count > 0)
            {
                gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
                gui.OptionButtonsUI.SwitchToSpguAlwgButton();

                // if real SPGU setting editor is invalid, switch to valid one.
                if (!(spguSetupEditor is SpguAlwgSetupFormEditor))
                {
                    spguSetupEditor.Dispose();
                    spguSetupEditor = new SpguAlwgSetupFormEditor(abs.Function.Spgu);
                    spguSetupEditor.SetItemizer(itemizer);
                    spguSetupEditor.SetMessenger(messenger);
                    spguSetupEditor.SetKeypad(keypad);
                }
            }
            else
            {
                // With no SPGU pulse or ALWG entries, only the button is disabled and the current
                // editor instance is kept.
                gui.OptionButtonsUI.SpguSetupButtonEnabled = false;
            }
        }

        private void SetItemizer()
        {
            var1SetupEditor.SetItemizer(itemizer);
            var2SetupEditor.SetItemizer(itemizer);
            biasParamController.SetItemizer(itemizer);
            rangeSetupEditor.SetItemizer(itemizer);
            adcIntegTimeSetupEditor.SetItemizer(itemizer);
            advancedSetupEditor.SetItemizer(itemizer);
            spguSetupEditor.SetItemizer(itemizer);

            pulseEditor.SetItemizer(itemizer);

            // Coordinators take the itemizer through a property instead of a SetItemizer call.
            timingHold.Itemizer = itemizer;
            timingDelay.Itemizer = itemizer;
            conditionSweep.Itemizer = itemizer;
        }

        private void SetMessenger()
        {
            var1SetupEditor.SetMessenger(messenger);
            var2SetupEditor.SetMessenger(messenger);
            biasParamController.SetMessenger(messenger);
            rangeSetupEditor.SetMessenger(messenger);
            adcIntegTimeSetupEditor.SetMessenger(messenger);
            advancedSetupEditor.SetMessenger(messenger);
            spguSetupEditor.SetMessenger(messenger);

            pulseEditor.SetMessenger(messenger);

            timingHold.Messenger = messenger;
            timingDelay.Messenger = messenger;
            conditionSweep.Messenger = messenger;
        }

        private void SetKeypad()
        {
            var1SetupEditor.SetKeypad(keypad);
            var2SetupEditor.SetKeypad(keypad);
            biasParamController.SetKeypad(keypad);
            rangeSetupEditor.SetKeypad(keypad);
            adcIntegTimeSetupEditor.SetKeypad(keypad);
            advancedSetupEditor.SetKeypad(keypad);
            spguSetupEditor.SetKeypad(keypad);

            pulseEditor.SetKeypad(keypad);

            // Only the two timing coordinators receive the keypad; the condition coordinator is
            // not given one.
            timingHold.SetKeypad(keypad);
            timingDelay.SetKeypad(keypad);
        }

        private string[] QueryFunctions()
        {
            return abs.QueryExternalFunctions();
        }

        private string[] QueryVariables()
        {
            return abs.QueryExternalVariables();
        }

        #region proxy callbacks

        /// <summary>
        /// Callbacks wrapped by NumericProxy and DescriptorProxy. Each quantity has a value getter
        /// and setter, a script-text getter and setter, and a candidate list, and numeric ones also
        /// have a unit.
        /// </summary>
        private void SetTimingHoldValue(IQualifiedDouble value)
        {
            timingScript.HoldTime = value;
        }

        private IQualifiedDouble GetTimingHoldValue()
        {
            return timingScript.HoldTime;
        }

        private void SetTimingHoldScript(string value)
        {
            timingScript.HoldTimeScript = value;
        }

        private string GetTimingHoldScript()
        {
            return timingScript.HoldTimeScript;
        }

        private IQualifiedDouble[] GetTimingHoldCandidates()
        {
            return timingScript.HoldTimes;
        }

        private string GetTimingHoldUnit()
        {
            // The unit string is the name of the Time member of PhysicalUnit, and the delay
            // callback returns the same one.
            return PhysicalUnit.Time.ToString();
        }

        private void SetTimingDelayValue(IQualifiedDouble value)
        {
            timingScript.DelayTime = value;
        }

        private IQualifiedDouble GetTimingDelayValue()
        {
            return timingScript.DelayTime;
        }

        private void SetTimingDelayScript(string value)
        {
            timingScript.DelayTimeScript = value;
        }

        private string GetTimingDelayScript()
        {
            return timingScript.DelayTimeScript;
        }

        private IQualifiedDouble[] GetTimingDelayCandidates()
        {
            return timingScript.DelayTimes;
        }

        private string GetTimingDelayUnit()
        {
            return PhysicalUnit.Time.ToString();
        }

        /// <summary>
        /// The condition callbacks all act on the primary sweep's stop condition; candidates come
        /// from its StopConditions set.
        /// </summary>
        private void SetConditionValue(IDescriptor dsc)
        {
            abs.Function.Sweep.Primary.StopCondition = dsc;
        }

        private IDescriptor GetConditionValue()
        {
            return abs.Function.Sweep.Primary.StopCondition;
        }

        private void SetConditionScript(string text)
        {
            abs.Function.Sweep.Primary.StopConditionScript = text;
        }

        private string GetConditionScript()
        {
            return abs.Function.Sweep.Primary.StopConditionScript;
        }

        private IDescriptorSet GetConditionCandidates()
        {
            return abs.Function.Sweep.Primary.StopConditions;
        }

        #endregion

        #region proxy setting

        private void SetTimingProxies()
        {
            // NumericProxy arguments run in this order: set value, get value, set script, get
            // script, candidates, unit; DescriptorProxy below takes the same order without a unit.
            timingHold.Proxy = new NumericProxy(SetTimingHoldValue, GetTimingHoldValue, SetTimingHoldScript, GetTimingHoldScript, GetTimingHoldCandidates, GetTimingHoldUnit);
            timingDelay.Proxy = new NumericProxy(SetTimingDelayValue, GetTimingDelayValue, SetTimingDelayScript, GetTimingDelayScript, GetTimingDelayCandidates, GetTimingDelayUnit);
        }

        private void SetConditionProxies()
        {
            conditionSweep.Proxy = new DescriptorProxy(SetConditionValue, GetConditionValue, SetConditionScript, GetConditionScript, GetConditionCandidates);
        }

        #endregion

        #region event sinks

        /// <summary>
        /// The range editor is refreshed before its form opens so the form reflects the current
        /// monitor settings.
        /// </summary>
        private void OptionButtonsUI_RangeClicked(object sender, EventArgs args)
        {
            rangeSetupEditor.Refresh();
            rangeSetupEditor.ShowForm();
        }

        private void OptionButtonsUI_AdcIntegClicked(object sender, EventArgs args)
        {
            // Without write access the ADC editor is locked before either form opens; the pulse
            // sequence count picks the plain or pulsed form, as in UpdateFileds.
            if (!UAC.UserAccountControl.WriteAccess)
            {
                adcIntegTimeSetupEditor.LockUI();
            }
            if (pulseScript.Sequence.Count == 0)
            {
                adcIntegTimeSetupEditor.ShowForm();
            }
            else
            {
                adcIntegTimeSetupEditor.ShowPulsedForm();
            }
        }

        private void OptionButtonsUI_AdvancedClicked(object sender, EventArgs args)
        {
            // Refresh comes first, then read-only is applied when the user lacks write access, and
            // only then is the form shown.
            advancedSetupEditor.Refresh();
            if (!UAC.UserAccountControl.WriteAccess)
            {
                advancedSetupEditor.SetReadOnly();
            }
            advancedSetupEditor.ShowForm();
        }

        private void OptionButtonsUI_PulseSetupClicked(object sender, EventArgs args)
        {
            if (!UAC.UserAccountControl.WriteAccess)
            {
                pulseEditor.LockUI();
            }

            // Var1 fields are updated once ShowForm returns, so the primary sweep panel reflects
            // pulse settings that may have changed.
            pulseEditor.ShowForm();
            var1SetupEditor.UpdateFields();
        }

        private void OptionButtonsUI_SpguSetupClicked(object sender, EventArgs args)
        {
            if (!UAC.UserAccountControl.WriteAccess)
            {
                // The lock applies to whichever SPGU editor instance is current when the button is
                // clicked.
                spguSetupEditor.LockCurrentSetup();
            }
            spguSetupEditor.ShowForm();
        }

        /// <summary>
        /// Relays the primary sweep's power compliance change to the stop condition field, which
        /// UpdateConditionField refreshes through its proxy.
        /// </summary>
        private void var1SetupEditor_PwrCompChanged(object sender, EventArgs args)
        {
            UpdateConditionField();
        }
        
        #endregion

        #endregion

    }
}
