/*
 * Checks the I/V-t sampling editor that a provider builds, under two instrument configurations, by
 * driving its controls and asserting on the setup scripts the editor writes to. The first test
 * works through the pages in turn. Measurement page entries reach the sampling and stop-condition
 * scripts, Channel page edits add or remove bias rows on the Measurement page, and the option
 * buttons open their dialogs. The second test uses the AgB2900A configuration and checks that the
 * stop condition is hidden and that the same buttons open that configuration's own dialogs. Each
 * test disposes the editor after the hosting form's using block ends.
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
    /// The I/V-t sampling editor as the program builds it (provider → editor → pages).
    /// </summary>
    public class IvtSamplingTests
    {
        [Fact]
        public void ProviderEditorHoldsSamplingAndStopConditionFollowsChannelsAndOpensTheDialogs()
        {
            // The setup is kept in a local so the assertions read the model the editor writes to,
            // not only the text of the controls.
            IvtSamplingTestSetup setup = new IvtSamplingTestSetup();
            IvtSamplingSetupEditorProvider provider = new IvtSamplingSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration());
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)provider.Create(setup);
            IvtSamplingSetupEditorUI ui = (IvtSamplingSetupEditorUI)editor.Gui;
            // The hosting form lives only inside this block, and the editor is disposed after it
            // at the end of the test.
            using (Form form = Ui.Host(ui))
            {
                // Every page shows.
                foreach (TabPage tab in new[] { ui.MeasurementPage, ui.FunctionPage, ui.AnalysisPage, ui.DisplayPage, ui.ChannelPage })
                {
                    Ui.Open(ui.SelectTabPage, tab);
                    // The tab text is the assertion message, so a failure names the page that did
                    // not show.
                    Assert.True(tab.Visible, tab.Text);
                }

                // Sampling parameters: the typed values are held, and the total time follows interval x count.
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                // The Measurement page is kept as a plain Control and reused after each visit to
                // the Channel page, so every later lookup searches the same page.
                Control page = ui.MeasurementPage;
                SmuSamplingScript sampling = setup.Functions.SamplingScript;
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "var1LinearLog"), "LOG10");
                // The value is entered with an SI prefix, so "5m" is held as 5e-3, as the
                // assertion below checks.
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "var1Interval"), "5m");
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "var1NoOfSamples"), "50");
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "var1HoldTime"), "1");
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "var1BaseHoldTime"), "0.2");
                Assert.Equal("LOG10", sampling.Scale.Name);
                Assert.Equal(5e-3, sampling.Interval.Value);
                Assert.Equal(50, sampling.Count.Value);
                Assert.Equal(1, sampling.HoldTime.Value);
                Assert.Equal(0.2, sampling.BaseHoldTime.Value);
                // Worked number: an interval of 5 ms times 50 samples gives 0.25 s, which the
                // derived field shows as "250 ms".
                Assert.Equal("250 ms", Ui.Find<TextBoxNumericField>(page, "var1SampleTime").Text);

                // Stop condition: its fields are enabled only while it is ON; the threshold takes the unit of the name.
                IvtSamplingStopConditionScript stop = (IvtSamplingStopConditionScript)setup.StopConditionScript;
                // These five fields depend on enableDisableField; the stop condition starts OFF,
                // so all of them are expected disabled before ON is picked.
                string[] fields = { "enableDelayField", "nameField", "thresholdField", "eventField", "eventNoField" };
                Assert.All(fields, name => Assert.False(Ui.Find<Control>(page, name).Enabled, name));
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "enableDisableField"), "ON");
                Assert.All(fields, name => Assert.True(Ui.Find<Control>(page, name).Enabled, name));
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "enableDelayField"), "0.1");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "nameField"), "I1");
                // The threshold is entered as "1m" after the name I1 is picked; the model holds
                // 1e-3 and the field reads back "1 mA", taking its unit from the picked name.
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "thresholdField"), "1m");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "eventField"), "Val < Th");
                Ui.Type(Ui.Find<TextBoxNumericField>(page, "eventNoField"), "3");
                Assert.True(stop.Enabled);
                Assert.Equal(0.1, stop.EnableDelay.Value);
                Assert.Equal("I1", stop.Name.Name);
                Assert.Equal(1e-3, stop.Threshold.Value);
                Assert.Equal("1 mA", Ui.Find<TextBoxNumericField>(page, "thresholdField").Text);
                Assert.Equal("Val < Th", stop.Event.Name);
                Assert.Equal(3, stop.EventCount.Value);
                // Switching back to OFF disables the fields again; the values entered above are
                // not checked after this.
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(page, "enableDisableField"), "OFF");
                Assert.All(fields, name => Assert.False(Ui.Find<Control>(page, name).Enabled, name));

                // A constant SMU added on the Channel page gets a bias row; deleting it takes the row away.
                Ui.Open(ui.SelectTabPage, ui.ChannelPage);
                Ui.Click(ui.ChannelPage, "button_Add");
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                // The added unit shows as SMU3, so the bias rows are SMU1 and SMU3, and row index
                // 1 in the source column below belongs to SMU3.
                Assert.Equal(new[] { "SMU1", "SMU3" }, Ui.Rows<TextBoxDescriptorField>(page, "unitTextBox").Select(f => f.Text));
                Ui.Type(Ui.Rows<TextBoxNumericField>(page, "sourceTextBox")[1], "2");
                // The bias is looked up by UnitName rather than by position, so this check does
                // not depend on the order of the bias list.
                Assert.Equal(2, setup.Functions.BiasScript.Biases.Cast<SmuIvBiasScript>().Single(b => b.UnitName == "SMU3").Bias.Source.Value);
                Ui.Open(ui.SelectTabPage, ui.ChannelPage);
                // Index 2 selects the third channel row; after the delete only SMU1's bias row is
                // left, which shows that this row was the added SMU3.
                Ui.Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[2].PerformClick();
                Ui.Click(ui.ChannelPage, "button_Delete");
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Assert.Equal(new[] { "SMU1" }, Ui.Rows<TextBoxDescriptorField>(page, "unitTextBox").Select(f => f.Text));

                // The option buttons open their dialogs; the SPGU one only once there is an SPGU channel.
                List<string> opened = new List<string>();
                foreach (string button in new[] { "rangeSetupButton", "integTimeSetupButton", "advancedSetupButton" })
                {
                    // The lambda records the dialog's type name and closes the dialog, so opened
                    // keeps the order in which the buttons were clicked.
                    Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                    Ui.Click(page, button);
                }
                // With no SPGU channel the SPGU button is disabled; it is checked again only after
                // button_AddSpgu adds a channel.
                Assert.False(Ui.Find<Button>(page, "spguSetupButton").Enabled);
                Ui.Open(ui.SelectTabPage, ui.ChannelPage);
                Ui.Click(ui.ChannelPage, "button_AddSpgu");
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                Ui.Click(page, "spguSetupButton");
                // The SPGU dialog comes last because it is opened after the three buttons in the
                // loop.
                Assert.Equal(new[] { "SmuRangeSetupForm", "AdcIntegrationTimeSetupForm", "AdvancedSetupForm", "SpguPulseSetupForm" }, opened);
            }
            editor.Dispose();
        }

        [Fact]
        public void OnTheAgB2900AStopConditionIsHiddenAndTheButtonsOpenItsOwnDialogs()
        {
            // The same provider with the AgB2900A configuration builds an editor that differs in
            // what the Measurement page shows and which dialogs it opens.
            IvtSamplingSetupEditorProvider provider = new IvtSamplingSetupEditorProvider(new AgB2900APrimitiveTestSetupEditorConfiguration());
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)provider.Create(new IvtSamplingTestSetup());
            IvtSamplingSetupEditorUI ui = (IvtSamplingSetupEditorUI)editor.Gui;
            using (Form form = Ui.Host(ui))
            {
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                // On this configuration the stop-condition panel is not visible on the Measurement
                // page.
                Assert.False(Ui.Find<Control>(ui.MeasurementPage, "ivtSamplingStopConditionSetupUI").Visible);
                List<string> opened = new List<string>();
                foreach (string button in new[] { "rangeSetupButton", "integTimeSetupButton", "advancedSetupButton" })
                {
                    Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                    Ui.Click(ui.MeasurementPage, button);
                }
                // Each dialog type carries the configuration prefix, in the order the buttons were
                // clicked.
                Assert.Equal(new[] { "AgB2900ASmuRangeSetupForm", "AgB2900AAdcIntegrationTimeSetupForm", "AgB2900AAdvancedSetupForm" }, opened);
            }
            editor.Dispose();
        }
    }
}
