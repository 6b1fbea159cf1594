/*
 * Drives the measurement setup page of an IV-t sampling test. The constructor builds a sub-editor
 * for each area of the setup's function: sampling variable, stop condition, bias sequence, range,
 * ADC integration time, advanced options and SPGU. It also ties the view's option buttons to the
 * forms of those editors. The first Refresh hands a shared numeric keypad, itemizer and messenger
 * to every sub-editor. Every Refresh then re-reads the editors' fields and picks the SPGU editor
 * that matches the current setup. Lock and unlock calls go to the tab pages and to the range,
 * advanced and SPGU editors.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvtSamplingMeasurementSetupEditor : SingleAutoRefHolder, ISetupPageEditor
    {
        /// <summary>
        /// The test setup whose Function parts each sub-editor edits; it also supplies the external
        /// function and variable names for the keypad.
        /// </summary>
        IIvtSamplingTestSetup abs;
        IIvtSamplingMeasurementSetupUI gui;
        NumericKeyPad keypad;
        IvtSamplingMeasurementSetupVar1Editor var1Editor;
        IvtSamplingStopConditionSetupEditor stopConditionEditor;
        BiasParamCollectionEditController biasParamController;
        SmuRangeSetupFormEditor rangeSetupEditor;
        AdcIntegrationTimeSetupFormEditor adcIntegTimeSetupEditor;
        AdvancedSetupFormEditor advancedSetupEditor;
        SpguSetupFormEditor spguSetupEditor;
        IItemizer itemizer;
        IMessenger messenger;
        /// <summary>
        /// False until the first Refresh; the shared objects go to the sub-editors only from then
        /// on.
        /// </summary>
        bool refreshed;

        public IvtSamplingMeasurementSetupEditor(IIvtSamplingTestSetup abs, IIvtSamplingMeasurementSetupUI gui, IPrimitiveTestSetupEditorConfiguration configuration)
            : base(abs)
        {
            if (abs == null || gui == null)
                throw new ArgumentNullException();

            this.abs = abs;
            this.gui = gui;

            // A single keypad is shared by all sub-editors; its function and variable lists are
            // fetched from the test setup through the two query delegates.
            keypad = new NumericKeyPad();
            keypad.SetFunctionsQuery(QueryFunctions);
            keypad.SetVariablesQuery(QueryVariables);

            int modelTypeId;
            
            // An exact type comparison picks the model number passed to the range, ADC and
            // advanced editors. An E5270B configuration gives 1, a B2900A configuration gives 2,
            // and anything else, including subclasses of those two, gives 0. configuration must be
            // non-null, because GetType is called on it.
            if (configuration.GetType() == typeof(AgE5270BPrimitiveTestSetupEditorConfiguration))
                modelTypeId = 1;
            else if (configuration.GetType() == typeof(AgB2900APrimitiveTestSetupEditorConfiguration))
                modelTypeId = 2;
            else
                modelTypeId = 0;

            var1Editor = new IvtSamplingMeasurementSetupVar1Editor(
                abs.Function.Sampling,
                gui.Var1SetupUI );
            // A change in the sampling output sequence refreshes the bias list, so the bias pane
            // follows the sequence edited in the primary pane.
            var1Editor.OutputSequenceChanged += new EventHandler(var1Editor_OutputSequenceChanged);

            stopConditionEditor = new IvtSamplingStopConditionSetupEditor(
                abs.StopConditionScript,
                gui.StopConditionSetupUI);

            biasParamController = new BiasParamCollectionEditController(
                abs.Function.Bias,
                gui.BiasSequenceSetupUI);

            rangeSetupEditor = new SmuRangeSetupFormEditor(
                abs.Function.Monitor,
                modelTypeId);
            gui.OptionButtonsUI.RangeClicked += new EventHandler(OptionButtonsUI_RangeClicked);

            adcIntegTimeSetupEditor = new AdcIntegrationTimeSetupFormEditor(
                abs.Function.Monitor,
                abs.Function.Adc,
                modelTypeId);
            gui.OptionButtonsUI.AdcIntegClicked += new EventHandler(OptionButtonsUI_AdcIntegClicked);

            advancedSetupEditor = new AdvancedSetupFormEditor(
                abs.Function.Wait,
                abs.Function.Port,
                abs.Function.SelectorRelay,
                abs.Function.Sampling,
                modelTypeId);
            gui.OptionButtonsUI.AdvancedClicked += new EventHandler(OptionButtonsUI_AdvancedClicked);

            // The generator button handler is wired whatever data the setup starts with; when no
            // pulse setup exists a placeholder editor fills the field so lock, unlock and dispose
            // calls have an object.
            gui.OptionButtonsUI.SpguSetupClicked += new EventHandler(OptionButtonsUI_SpguClicked);
            if (abs.Function.Spgu.Pulse != null)
            {
                spguSetupEditor = new SpguPulseSetupFormEditor(
                    abs.Function.Spgu);
            }
            else
            {
                spguSetupEditor = new SpguPulseSetupFormEditor();
            }

            itemizer = new ItemizerBase();
            messenger = new MessageDialog();

            refreshed = false;
        }

        /// <summary>
        /// Every sub-editor is disposed, including whichever SPGU editor is current after any swap
        /// made in UpdateSpguSetupButton.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                advancedSetupEditor.Dispose();
                adcIntegTimeSetupEditor.Dispose();
                rangeSetupEditor.Dispose();
                spguSetupEditor.Dispose();
                biasParamController.Dispose();
                stopConditionEditor.Dispose();
                var1Editor.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The view is hidden during the update. Only the first call hands out the itemizer,
        /// messenger and keypad, and that happens before UpdateFields; every call re-reads all
        /// fields and picks the SPGU editor again.
        /// </summary>
        public void Refresh()
        {
            gui.Visible = false;

            if (!refreshed)
            {
                SetItemizer();
                SetMessenger();
                SetKeypad();

                refreshed = true;
            }

            UpdateFields();

            gui.Visible = true;
        }

        /// <summary>
        /// Before the first Refresh the itemizer is only stored; after that it goes straight to
        /// every sub-editor. An SPGU editor created later in a swap is also given the stored
        /// itemizer.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;

            if (refreshed)
                SetItemizer();
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;

            if (refreshed)
                SetMessenger();
        }

        /// <summary>
        /// The ADC editor is not locked here; its click handler locks its UI when the user lacks
        /// write access.
        /// </summary>
        public void LockCurrentSetup()
        {
            gui.Var1SetupUI.Enabled = false;
            gui.StopConditionSetupUI.Enabled = false;
            gui.BiasSequenceSetupUI.Enabled = false;

            rangeSetupEditor.LockCurrentSetup();
            advancedSetupEditor.LockCurrentSetup();
            spguSetupEditor.LockCurrentSetup();
        }

        public void UnlockCurrentSetup()
        {
            gui.Var1SetupUI.Enabled = true;
            gui.StopConditionSetupUI.Enabled = true;
            gui.BiasSequenceSetupUI.Enabled = true;

            rangeSetupEditor.UnlockCurrentSetup();
            advancedSetupEditor.UnlockCurrentSetup();
            spguSetupEditor.UnlockCurrentSetup();
        }

        public void ExitPage()
        {
            abs.Function.Inspect();
        }

        void UpdateFields()
        {
            UpdatePrimaryField();
            UpdateStopConditionField();
            UpdateConstantsField();
            UpdateSpguSetupButton();
        }

        void UpdatePrimaryField()
        {
            var1Editor.Refresh();
        }

        void UpdateStopConditionField()
        {
            stopConditionEditor.Refresh();
        }

        void UpdateConstantsField()
        {
            biasParamController.Refresh();
        }

        /// <summary>
        /// Pulse takes priority. A non-null pulse with at least one sequence entry enables the
        /// button as a pulse button, even if ALWG data also exists. Failing that, a non-empty ALWG
        /// list enables it as an ALWG button. With neither, the button is disabled and the current
        /// editor is kept. For example, a pulse sequence count of 0 with two ALWG entries selects
        /// the ALWG branch.
        /// </summary>
        void UpdateSpguSetupButton()
        {
            // SPGU PULSE
            if (abs.Function.Spgu.Pulse != null && abs.Function.Spgu.Pulse.Sequence.Count > 0)
            {
                gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
                gui.OptionButtonsUI.SwitchToSpguPulseButton();

                // When the current editor is of a different kind, it is disposed, and the new
                // editor gets the stored itemizer, messenger and keypad directly, because the
                // hand-out in Refresh runs only once.
                if (!(spguSetupEditor is SpguPulseSetupFormEditor))
                {
                    spguSetupEditor.Dispose();
                    spguSetupEditor = new SpguPulseSetupFormEditor(
                        abs.Function.Spgu);
                    spguSetupEditor.SetItemizer(itemizer);
                    spguSetupEditor.SetMessenger(messenger);
                    spguSetupEditor.SetKeypad(keypad);
                }
            }
            // SPGU ALWG
            else if (abs.Function.Spgu.Alwg != null && abs.Function.Spgu.Alwg.Count > 0)
            {
                gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
                gui.OptionButtonsUI.SwitchToSpguAlwgButton();

                if (!(spguSetupEditor is SpguAlwgSetupFormEditor))
                {
                    spguSetupEditor.Dispose();
                    spguSetupEditor = new SpguAlwgSetupFormEditor(
                        abs.Function.Spgu);
                    spguSetupEditor.SetItemizer(itemizer);
                    spguSetupEditor.SetMessenger(messenger);
                    spguSetupEditor.SetKeypad(keypad);
                }
            }
            // SPGU None
            else
            {
                gui.OptionButtonsUI.SpguSetupButtonEnabled = false;
            }

        }

        /// <summary>
        /// Used on the first Refresh and for each later itemizer replacement; SetMessenger below
        /// follows the same pattern.
        /// </summary>
        void SetItemizer()
        {
            var1Editor.SetItemizer(itemizer);
            stopConditionEditor.SetItemizer(itemizer);
            biasParamController.SetItemizer(itemizer);
            rangeSetupEditor.SetItemizer(itemizer);
            adcIntegTimeSetupEditor.SetItemizer(itemizer);
            advancedSetupEditor.SetItemizer(itemizer);
            spguSetupEditor.SetItemizer(itemizer);
        }

        void SetMessenger()
        {
            var1Editor.SetMessenger(messenger);
            stopConditionEditor.SetMessenger(messenger);
            biasParamController.SetMessenger(messenger);
            rangeSetupEditor.SetMessenger(messenger);
            adcIntegTimeSetupEditor.SetMessenger(messenger);
            advancedSetupEditor.SetMessenger(messenger);
            spguSetupEditor.SetMessenger(messenger);
        }

        void SetKeypad()
        {
            var1Editor.SetKeypad(keypad);
            stopConditionEditor.SetKeypad(keypad);
            biasParamController.SetKeypad(keypad);
            rangeSetupEditor.SetKeypad(keypad);
            adcIntegTimeSetupEditor.SetKeypad(keypad);
            advancedSetupEditor.SetKeypad(keypad);
            spguSetupEditor.SetKeypad(keypad);
        }

        string[] QueryFunctions()
        {
            return abs.QueryExternalFunctions();
        }

        string[] QueryVariables()
        {
            return abs.QueryExternalVariables();
        }

        /// <summary>
        /// The range settings are refreshed from the setup before the form opens.
        /// </summary>
        void OptionButtonsUI_RangeClicked(object sender, EventArgs e)
        {
            rangeSetupEditor.Refresh();
            rangeSetupEditor.ShowForm();
        }

        /// <summary>
        /// The ADC form is shown without a Refresh; without write access, its UI is locked first.
        /// </summary>
        void OptionButtonsUI_AdcIntegClicked(object sender, EventArgs e)
        {
            if (!UserAccountControl.WriteAccess)
                adcIntegTimeSetupEditor.LockUI();

            adcIntegTimeSetupEditor.ShowForm();
        }

        /// <summary>
        /// The advanced form is refreshed, made read-only when write access is lacking, and then
        /// shown.
        /// </summary>
        void OptionButtonsUI_AdvancedClicked(object sender, EventArgs e)
        {
            advancedSetupEditor.Refresh();

            if (!UserAccountControl.WriteAccess)
                advancedSetupEditor.SetReadOnly();

            advancedSetupEditor.ShowForm();
        }

        /// <summary>
        /// Acts on whichever SPGU editor UpdateSpguSetupButton chose last; without write access,
        /// that editor is locked before its form is shown.
        /// </summary>
        void OptionButtonsUI_SpguClicked(object sender, EventArgs e)
        {
            if (!UserAccountControl.WriteAccess)
                spguSetupEditor.LockCurrentSetup();

            spguSetupEditor.ShowForm();
        }


        void var1Editor_OutputSequenceChanged(object sender, EventArgs e)
        {
            biasParamController.Refresh();
        }
    }
}
