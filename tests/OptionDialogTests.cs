/*
 * Tests the Range, ADC/integration-time and Advanced dialogs through their form editors, each
 * built on an I/V sweep setup, or on a multi-channel one for the pulsed ADC form. Most tests open
 * a dialog, change fields, close it with button_Close and check the setup model. They then reopen
 * the dialog to check that it shows the held values. The theories repeat these steps for each flag
 * value, and the last test checks that SetReadOnly and LockUI leave the fields disabled while the
 * dialog can still be closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    /// <summary>
    /// The Range, ADC/Integ and Advanced dialogs of the I/V measurement pages, opened through their form editors
    /// with the setup of an I/V sweep; the flag is the one the page gives (0 default, 1 AgE5270B, 2 AgB2900A).
    /// </summary>
    public class OptionDialogTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void RangeDialogHoldsWhatIsChangedThere(int flag)
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            // The first monitor's inner monitor is cast to the current-monitor interface, which
            // exposes the ranging mode, range boundary and rating coefficient checked below.
            ISmuIMonitorScript monitor = (ISmuIMonitorScript)((SmuIvMonitorScript)setup.Functions.MonitorScript.Monitors[0]).Monitor;
            SmuRangeSetupFormEditor editor = new SmuRangeSetupFormEditor(setup.Function.Monitor, flag);
            // Both openings go through this lambda, so Refresh comes before ShowForm each time.
            Action show = () => { editor.Refresh(); editor.ShowForm(); };
            // This starts true, so the assertion at the end passes only if the dialog ran and
            // found the range box disabled.
            bool rangeEnabled = true;

            Ui.InDialog(show, "button_Close", form =>
            {
                Assert.Equal("AUTO", Ui.Text(form, "comboBox_Mode"));
                // This is read while the mode is still AUTO; at the second opening, with the mode
                // LIMITED, the same box is expected enabled.
                rangeEnabled = Ui.Find<Control>(form, "comboBox_Range").Enabled;
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "comboBox_Mode"), "LIMITED");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "comboBox_Range"), "1 uA");
                Ui.Type(Ui.Find<TextBoxNumericField>(form, "textBox_Rate"), "50");
            });
            Assert.False(rangeEnabled);
            Assert.Equal("LIMITED", monitor.RangingMode.Name);
            Assert.Equal("1 uA", monitor.RangeBoundary.Name);
            Assert.Equal(50, monitor.RangeRatingCoeff.Value);

            Ui.InDialog(show, "button_Close", form =>
            {
                Assert.Equal("LIMITED", Ui.Text(form, "comboBox_Mode"));
                Assert.Equal("1 uA", Ui.Text(form, "comboBox_Range"));
                Assert.True(Ui.Find<Control>(form, "comboBox_Range").Enabled);
                Assert.Equal("50", Ui.Text(form, "textBox_Rate"));
            });
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void RangeDialogMovesTheRowsMonitorPastAGroundedChannel(int flag)
        {
            // SMU2 is grounded and has no row, so the rows are SMU1 and SMU3.
            IvSweepTestSetup setup = new IvSweepTestSetup();
            // Element 1 is SMU2; setting it to COMMON and CONST grounds it, so it gets no row in
            // the dialog.
            setup.Channels.Channels.ElementAt(1).Set("COMMON", "CONST");
            setup.DefineChannels();
            SmuRangeSetupFormEditor editor = new SmuRangeSetupFormEditor(setup.Function.Monitor, flag);

            Ui.InDialog(() => { editor.Refresh(); editor.ShowForm(); }, "button_Close", form =>
            {
                // The rows are SMU1 and SMU3, so index 1 selects SMU3.
                Ui.Rows<RadioButton>(form, "radioButton_Selected")[1].PerformClick();
                Ui.ClickText(form, "Up");
            });
            // Worked order: SMU3 moves above SMU1 in the monitor list, and the grounded SMU2 and
            // then SMU4 keep their places after them.
            Assert.Equal("SMU3,SMU1,SMU2,SMU4", string.Join(",", setup.Functions.MonitorScript.Monitors.Select(m => ((SmuIvMonitorScript)m).UnitName)));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void AdcDialogHoldsWhatIsChangedThere(int flag)
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            SmuIvMonitorScript monitor = (SmuIvMonitorScript)setup.Functions.MonitorScript.Monitors[0];
            // ShowForm is passed directly here with no Refresh, unlike the range and advanced
            // tests.
            AdcIntegrationTimeSetupFormEditor editor = new AdcIntegrationTimeSetupFormEditor(setup.Function.Monitor, setup.Function.Adc, flag);

            Ui.InDialog(editor.ShowForm, "button_Close", form =>
            {
                Assert.Equal("HS ADC", Ui.Text(form, "comboBox_Adc"));
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "comboBox_Adc"), "HR ADC");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "hsModeComboBox"), "MANUAL");
                Ui.Type(Ui.Find<TextBoxNumericField>(form, "hsFactorTextBox"), "3");
            });
            // The ADC type is held on the first monitor, while the HS ADC mode and factor are held
            // on the setup's shared Adc.
            Assert.Equal("HR ADC", ((ISmuMonitorScript)monitor.Monitor).AdcType.Name);
            Assert.Equal("MANUAL", setup.Function.Adc.HsAdc.Mode.Name);
            Assert.Equal(3, setup.Function.Adc.HsAdc.Manual.Coeff.Value);

            Ui.InDialog(editor.ShowForm, "button_Close", form =>
            {
                Assert.Equal("HR ADC", Ui.Text(form, "comboBox_Adc"));
                Assert.Equal("MANUAL", Ui.Text(form, "hsModeComboBox"));
                Assert.Equal("3", Ui.Text(form, "hsFactorTextBox"));
            });
        }

        [Fact]
        public void PulsedAdcDialogHoldsTheAveragingCount()
        {
            MultiChannelIvSweepTestSetup setup = new MultiChannelIvSweepTestSetup();
            // This overload also takes the Pulse part; the form for the pulsed case is opened
            // through ShowPulsedForm.
            AdcIntegrationTimeSetupFormEditor editor = new AdcIntegrationTimeSetupFormEditor(setup.Function.Monitor, setup.Function.Adc, setup.Function.Pulse, 0);

            Ui.InDialog(editor.ShowPulsedForm, "button_Close", form => Ui.Type(Ui.Find<TextBoxNumericField>(form, "textBox_Count"), "4"));
            // The averaging count typed in the pulsed form is held on the Pulse part of the setup.
            Assert.Equal(4, setup.Function.Pulse.PulseAveragingCount.Value);

            Ui.InDialog(editor.ShowPulsedForm, "button_Close", form => Assert.Equal("4", Ui.Text(form, "textBox_Count")));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AdvancedDialogHoldsWhatIsChangedThere(int flag)
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            IvSweepScriptFunction f = setup.Functions;
            // The Advanced dialog is also tested with flag 1, the AgE5270B value from the class
            // summary.
            AdvancedSetupFormEditor editor = new AdvancedSetupFormEditor(f.Wait, f.Port, f.SelectorRelay, f.Sweep.Primary, flag);
            Action show = () => { editor.Refresh(); editor.ShowForm(); };

            Ui.InDialog(show, "button_Close", form =>
            {
                Assert.Equal("OFF", Ui.Text(form, "comboBox_SmuFilter"));
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "comboBox_SmuFilter"), "ON");
                Ui.Type(Ui.Find<TextBoxNumericField>(form, "outputFactorTextBox"), "2");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "biasHoldComboBox"), "ON");
            });
            // The three edits land in three places: the filter on the first port, the output
            // factor on Wait.SourceCoeff, and bias hold on the primary sweep's BiasRetention.
            Assert.Equal("ON", ((SmuPortScript)f.PortScript.Ports[0]).Filter.Name);
            Assert.Equal(2, f.Wait.SourceCoeff.Value);
            Assert.Equal("ON", f.Sweep.Primary.BiasRetention.Name);

            Ui.InDialog(show, "button_Close", form =>
            {
                Assert.Equal("ON", Ui.Text(form, "comboBox_SmuFilter"));
                Assert.Equal("2", Ui.Text(form, "outputFactorTextBox"));
                Assert.Equal("ON", Ui.Text(form, "biasHoldComboBox"));
            });
        }

        /// <summary>
        /// Without write access the page calls SetReadOnly (Advanced) and LockUI (ADC) before showing: the
        /// fields are disabled, Close still works.
        /// </summary>
        [Fact]
        public void ReadOnlyDialogsDisableTheirFields()
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            IvSweepScriptFunction f = setup.Functions;
            AdvancedSetupFormEditor advanced = new AdvancedSetupFormEditor(f.Wait, f.Port, f.SelectorRelay, f.Sweep.Primary, 0);
            // Refresh comes before SetReadOnly, in the same order as the editable tests, before
            // the form is shown.
            advanced.Refresh();
            advanced.SetReadOnly();
            bool enabled = true;
            // enabled ends true if either field is enabled; because it starts true, a dialog that
            // never opened also fails the check.
            Ui.InDialog(advanced.ShowForm, "button_Close", form => enabled = Ui.Find<Control>(form, "comboBox_Resister").Enabled || Ui.Find<Control>(form, "outputFactorTextBox").Enabled);
            Assert.False(enabled);

            AdcIntegrationTimeSetupFormEditor adc = new AdcIntegrationTimeSetupFormEditor(f.Monitor, f.Adc, 0);
            // The ADC editor is locked with LockUI instead of SetReadOnly; enabled is reassigned
            // inside the dialog.
            adc.LockUI();
            Ui.InDialog(adc.ShowForm, "button_Close", form => enabled = Ui.Find<Control>(form, "comboBox_Adc").Enabled || Ui.Find<Control>(form, "hrFactorTextBox").Enabled);
            Assert.False(enabled);
        }
    }
}
