/*
 * Drives the C-V sweep editor and its two form editors through their controls, and checks that
 * each typed or picked value lands in the matching part of CvSweepTestSetup.Functions and that the
 * labels and counts shown follow the model. The provider test visits the Channel page first, so
 * the SMU added there appears on the Measurement page afterwards. Both form tests build their
 * setup with WithSmu, so an SMU port and monitor exist beside the CMU. Each editor is disposed at
 * the end of its test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    /// <summary>
    /// The C-V sweep editor as the program builds it (provider → editor → pages), and its C-V advanced and
    /// C-V range dialogs through their form editors.
    /// </summary>
    public class CvSweepTests
    {
        [Fact]
        public void ProviderEditorHoldsVar1SignalAndTimingAndOpensTheDialogs()
        {
            CvSweepTestSetup setup = new CvSweepTestSetup();
            // The provider returns its editor as a base type; both casts throw
            // InvalidCastException if it builds any other kind.
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)new CvSweepSetupEditorProvider().Create(setup);
            CvSweepSetupEditorUI ui = (CvSweepSetupEditorUI)editor.Gui;
            using (Form form = Ui.Host(ui))
            {
                // Every page shows.
                foreach (TabPage tab in new[] { ui.MeasurementPage, ui.FunctionPage, ui.AnalysisPage, ui.DisplayPage, ui.ChannelPage })
                {
                    // Each tab is opened before Visible is read, because a WinForms control on an
                    // unselected tab reports Visible as false; the tab's text names the page that
                    // fails.
                    Ui.Open(ui.SelectTabPage, tab);
                    Assert.True(tab.Visible, tab.Text);
                }

                // Channel page: an SMU added beside the CMU is a constant bias under the names given.
                Ui.Click(ui.ChannelPage, "button_Add");
                // Row 1 is the SMU just added. The name Vg typed here is what its constant-source
                // row shows later on the Measurement page.
                Ui.Type(Ui.Rows<TextBoxStringField>(ui.ChannelPage, "textBox_VName")[1], "Vg");
                Ui.Type(Ui.Find<TextBoxStringField>(ui.ChannelPage, "timeStampName"), "T");
                Assert.Equal("T", setup.OptionalDataSymbolDefinition.TimeStampSymbol);
                // Entering a row's Function field selects the row, as its other fields do.
                RadioButton first = Ui.Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[0];
                // Row 0 starts unselected, so the check after Focus shows that focusing the
                // Function combo by itself selects the row.
                Assert.False(first.Checked);
                Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function")[0].Focus();
                Assert.True(first.Checked);
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Control page = ui.MeasurementPage;
                // Only the added SMU has a row among the sources listed here, and it carries the
                // name typed on the Channel page.
                Assert.Equal(new[] { "SMU1" }, Ui.Rows<TextBoxDescriptorField>(page, "textBox_Unit").Select(f => f.Text));
                Assert.Equal(new[] { "Vg" }, Ui.Rows<TextBoxStringField>(page, "textBox_VName").Select(f => f.Text));

                // VAR1: the values typed are held; the step count follows; the data labels follow the model.
                PrimarySweep sweep = (PrimarySweep)setup.Functions.SweepScript.PrimaryScript.Sweep;
                // Stop, step and direction are all set before the step count is read, because that
                // count is derived from them.
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "var1Stop"), "2");
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "var1Step"), "0.5");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "var1Direction"), "DOUBLE");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "var1Model"), "Cs-Rs");
                Ui.Type(Ui.Find<TextBoxStringField>(page, "var1NameA"), "Cs1");
                Assert.Equal(2, sweep.Stop.Value);
                Assert.Equal(0.5, sweep.StepWidth.Value);
                Assert.Equal("DOUBLE", sweep.Locus.Name);
                // The count is derived, not typed. For a start of 0, a stop of 2 with a step of
                // 0.5 gives 2 / 0.5 + 1 = 5.
                Assert.Equal("5", Ui.Find<TextBoxNumericField>(page, "var1NoOfStep").Text);
                Assert.Equal("Cs-Rs", setup.Functions.ImpedanceMode.Model.Name);
                Assert.Equal("Cs1", setup.Functions.ImpedanceMode.MeasDatumNameA);
                // The two data labels take the parameter names of the chosen model, Cs and Rs for
                // Cs-Rs, while MeasDatumNameA keeps the name typed.
                Assert.Equal(new[] { "Cs", "Rs" }, new[] { "nameALabel", "nameBLabel" }.Select(n => Ui.Find<Control>(page, n).Text));

                // Signal source: frequency rows are added and removed; the AC level and the name are held.
                CmuSecondarySweepScript signal = (CmuSecondarySweepScript)setup.Functions.SweepScript.Secondary.Sweep;
                // The signal-source pane is a nested control, so its rows and buttons are searched
                // inside it rather than across the whole page.
                Control source = Ui.Find<Control>(page, "cvSweepSignalSourceSetupUI");
                Ui.Click(source, "button_Add");
                Ui.Type(Ui.Rows<TextBoxNumericField>(source, "freqTextBox")[1], "100k");
                // The sequence starts with one 1 MHz row. The added row holds the typed 100k as
                // 100e3 and comes after it.
                Assert.Equal(new[] { 1e6, 100e3 }, ((FrequencyScriptSequence)signal.Sequence).Select(f => f.Frequency.Value));
                // Selecting row 0 before Delete makes the 1 MHz row the one removed, which leaves
                // the 100 kHz row and its formatted text.
                Ui.Rows<RadioButton>(source, "selectedRadioButton")[0].PerformClick();
                Ui.Click(source, "button_Delete");
                Assert.Equal(new[] { 100e3 }, ((FrequencyScriptSequence)signal.Sequence).Select(f => f.Frequency.Value));
                Assert.Equal(new[] { "100 kHz" }, Ui.Rows<TextBoxNumericField>(source, "freqTextBox").Select(f => f.Text));
                Ui.Type(Ui.Find<TextBoxNumericField>(source, "acLevelTextBox"), "50m");
                Ui.Type(Ui.Find<TextBoxStringField>(source, "fNameTextBox"), "F");
                Assert.Equal(50e-3, signal.ACLevel.Value);
                Assert.Equal("F", signal.DatumName);

                // Integration time, timing and the sweep stop condition.
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "modeComboBox"), "PLC");
                // Mode and factor land in two separate parts of Functions.Adc: Mode and
                // IntegTime.Coeff.
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "factorTextBox"), "4");
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "holdTime"), "0.1");
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "delayTime"), "0.01");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "conditionComboBox"), "ON");
                Assert.Equal("PLC", setup.Functions.Adc.Mode.Name);
                Assert.Equal(4, setup.Functions.Adc.IntegTime.Coeff.Value);
                Assert.Equal(0.1, setup.Functions.Timing.HoldTime.Value);
                Assert.Equal(0.01, setup.Functions.Timing.DelayTime.Value);
                Assert.Equal("ON", setup.Functions.SweepScript.PrimaryScript.StopCondition.Name);

                // The three buttons open their dialogs.
                List<string> opened = new List<string>();
                // Each pass sets the dialog handler before its click, and the handler closes the
                // dialog, so opened lists the dialog types in button order.
                foreach (string button in new[] { "rangeSetupButton", "integTimeSetupButton", "advancedSetupButton" })
                {
                    Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                    Ui.Click(page, button);
                }
                Assert.Equal(new[] { "CvSweepRangeSetupForm", "AdcIntegrationTimeSetupForm", "CvSweepAdvancedSetupForm" }, opened);
            }
            editor.Dispose();
        }

        [Fact]
        public void AdvancedFormEditorShowsAndHoldsCmuLevelsChannelSettingsWaitAfterMeasurementAndRelays()
        {
            // WithSmu supplies the SMU whose channel settings, port and monitor this dialog shows
            // beside the CMU levels.
            CvSweepTestSetup setup = WithSmu();
            CvSweepAdvancedSetupFormEditor editor = new CvSweepAdvancedSetupFormEditor(setup.Functions);
            editor.Refresh();
            // shown stays null unless the handler runs, so a dialog that never opens makes the
            // later Equal fail.
            string[] shown = null;
            Ui.OnNextDialog(dialog =>
            {
                Control levels = Ui.Find<Control>(dialog, "cmuLevelSetupEditPane");
                // Five texts are read: the CMU unit with its default AC and DC level names, then
                // the channel settings unit and the output factor. They are checked later against
                // CMU1, Vac, Vdc, SMU1 and 1.
                shown = new[] { "textBox_Unit", "textBox_ACLevel", "textBox_DCBias" }.Select(n => Ui.Find<Control>(levels, n).Text)
                    .Concat(new[] { Ui.Find<Control>(Ui.Find<Control>(dialog, "channelSettingsUI"), "textBox_Unit").Text, Ui.Find<Control>(dialog, "outputFactorTextBox").Text }).ToArray();
                // Each edit maps to one model part checked after ShowForm: the two level names to
                // the CMU monitor's symbols, the filter to SMU port 0, the factor to
                // Wait.SourceCoeff, bias hold and output value to the primary script, and Ch1 to
                // the selector relay.
                Ui.Type(Ui.Find<TextBoxStringField>(dialog, "textBox_ACLevel"), "Vac1");
                Ui.Type(Ui.Find<TextBoxStringField>(dialog, "textBox_DCBias"), "Vdc1");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_SmuFilter"), "ON");
                Ui.Type(Ui.Find<TextBoxNumericField>(dialog, "outputFactorTextBox"), "2");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "biasHoldComboBox"), "ON");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "outputValueComboBox"), "STOP");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_Ch1"), "CMU");
                // button_Close ends the dialog, and every value set here is checked only after
                // ShowForm.
                Ui.Find<Button>(dialog, "button_Close").PerformClick();
            });
            editor.ShowForm();

            Assert.Equal(new[] { "CMU1", "Vac", "Vdc", "SMU1", "1" }, shown);
            CmuCMonitorScript cmu = (CmuCMonitorScript)setup.Functions.MonitorScript.CmuMonitors[0];
            Assert.Equal("Vac1", cmu.AcMonitorSymbol);
            Assert.Equal("Vdc1", cmu.DcMonitorSymbol);
            Assert.Equal("ON", ((SmuPortScript)setup.Functions.PortScript.Ports[0]).Filter.Name);
            Assert.Equal(2, setup.Functions.Wait.SourceCoeff.Value);
            Assert.Equal("ON", setup.Functions.SweepScript.PrimaryScript.BiasRetention.Name);
            Assert.Equal("STOP", setup.Functions.SweepScript.PrimaryScript.PostOutput.Name);
            Assert.Equal("CMU", setup.Functions.SelectorRelay.Channel1.Name);
            editor.Dispose();
        }

        [Fact]
        public void RangeFormEditorShowsAndHoldsTheCmuAndSmuRanges()
        {
            CvSweepTestSetup setup = WithSmu();
            // The same Functions.Monitor object is passed as both arguments, and the dialog shows
            // one CMU range pane and one SMU range pane.
            CvSweepRangeSetupFormEditor editor = new CvSweepRangeSetupFormEditor(setup.Functions.Monitor, setup.Functions.Monitor);
            bool fixedRangeWasOff = false;
            string[] units = null;
            Ui.OnNextDialog(dialog =>
            {
                Control cmu = Ui.Find<Control>(dialog, "cmuRangeSetupEditPane");
                Control smu = Ui.Find<Control>(dialog, "measurementRangeSetupUI");
                units = new[] { Ui.Find<Control>(cmu, "textBox_Unit").Text, Ui.Find<Control>(smu, "textBox_Unit").Text };
                // The CMU range is fixed only in FIXED mode.
                fixedRangeWasOff = !Ui.Find<TextBoxNumericField>(cmu, "textBox_Range").Enabled;
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(cmu, "comboBox_Mode"), "FIXED");
                Ui.Type(Ui.Find<TextBoxNumericField>(cmu, "textBox_Range"), "1k");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(smu, "comboBox_Mode"), "FIXED");
                Ui.Find<Button>(dialog, "button_Close").PerformClick();
            });
            editor.ShowForm();

            Assert.Equal(new[] { "CMU1", "SMU1" }, units);
            Assert.True(fixedRangeWasOff);
            CmuCMonitorScript cmuMonitor = (CmuCMonitorScript)setup.Functions.MonitorScript.CmuMonitors[0];
            Assert.Equal("FIXED", cmuMonitor.RangingMode.Name);
            // 1k is read with its SI prefix as 1e3 and held as the CMU monitor's RangeBoundary.
            Assert.Equal(1e3, cmuMonitor.RangeBoundary.Value);
            Assert.Equal("FIXED", ((SmuMonitor)((SmuIvMonitorScript)setup.Functions.MonitorScript.SmuMonitors[0]).Monitor).RangingMode.Name);
            editor.Dispose();
        }

        // A C-V setup with a constant SMU beside the CMU.
        private static CvSweepTestSetup WithSmu()
        {
            CvSweepTestSetup setup = new CvSweepTestSetup();
            // Add appends the constant SMU, and DefineChannels then brings it into Functions,
            // where the form tests find it as Ports[0] and SmuMonitors[0].
            setup.Channels.Add();
            setup.DefineChannels();
            return setup;
        }
    }
}
