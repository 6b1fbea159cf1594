/*
 * Tests the multi-channel I/V sweep editor and its pulse setup editor against the setup model. The
 * first test edits the channel table and checks that the Measurement page range rows follow the
 * swept channels in channel order, and that typed values reach the sweep and timing scripts. The
 * second test drives MultiChannelIvPulseSetupEditor directly, first with one pulsed channel and
 * then with two, and then with flag 2, which opens the AgB2900A form. The third turns off write
 * access on Profile.UserAccountControl and checks that the pulse dialog opens with its setup panel
 * disabled, restoring write access in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    /// <summary>
    /// The multi-channel I/V sweep editor as the program builds it (provider → editor → pages), and its pulse dialog.
    /// </summary>
    public class MultiChannelIvSweepTests
    {
        [Fact]
        public void ProviderEditorHoldsMeasurementValuesAndFollowsTheChannels()
        {
            MultiChannelIvSweepTestSetup setup = new MultiChannelIvSweepTestSetup();
            MultiChannelIvSweepSetupEditorProvider provider = new MultiChannelIvSweepSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration());
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)provider.Create(setup);
            MultiChannelIvSweepSetupEditorUI ui = (MultiChannelIvSweepSetupEditorUI)editor.Gui;
            using (Form form = Ui.Host(ui))
            {
                // Channel page: a fourth SMU is added and also swept, then moved above SMU2.
                Ui.Click(ui.ChannelPage, "button_Add");
                // Index 3 is the fourth channel row, the SMU just added; picking VAR1 makes it a
                // swept channel, so it gets a range row.
                Ui.Pick(Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function")[3], "VAR1");
                Ui.Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[3].PerformClick();
                Ui.Click(ui.ChannelPage, "button_Up");
                // Worked order: two Up moves take the selected row from index 3 to 2 and then to
                // 1. The channels become SMU1, SMU4, SMU2, with SMU3 after them, and SMU3 gets no
                // range row below.
                Ui.Click(ui.ChannelPage, "button_Up");

                // Measurement page: one range row per swept SMU, in channel order.
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Assert.Equal(new[] { "SMU1", "SMU4", "SMU2" }, Ui.Rows<TextBoxDescriptorField>(ui.MeasurementPage, "textBox_Unit").Select(f => f.Text));
                // Row 1 is SMU4's, so its stop value lands in Ranges[1] of the primary sweep
                // script.
                Ui.Type(Ui.Rows<TextBoxNumericField>(ui.MeasurementPage, "textBox_Stop")[1], "2");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "textBox_NoOfStep"), "21");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "holdTime"), "0.1");
                // Range, step and hold time are checked on the model, so the Measurement page
                // entries are shown to reach three separate parts of the setup.
                Assert.Equal(2, setup.Functions.SweepScript.PrimaryScript.Ranges[1].Sweep.Stop.Value);
                Assert.Equal(21, setup.Functions.SweepScript.PrimaryScript.Step.Value);
                Assert.Equal(0.1, setup.Functions.Timing.HoldTime.Value);

                // Deleting the moved SMU takes its range row away.
                Ui.Open(ui.SelectTabPage, ui.ChannelPage);
                // After the moves, index 1 is SMU4, so this selects the channel that was moved.
                Ui.Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[1].PerformClick();
                Ui.Click(ui.ChannelPage, "button_Delete");
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Assert.Equal(new[] { "SMU1", "SMU2" }, Ui.Rows<TextBoxDescriptorField>(ui.MeasurementPage, "textBox_Unit").Select(f => f.Text));
                // The range list in the model also shrinks to two, not only the rows on the page.
                Assert.Equal(2, setup.Functions.SweepScript.PrimaryScript.Ranges.Count);
            }
        }

        [Fact]
        public void PulseFormEditorOpensTheFormForTheNumberOfPulsedChannelsAndHoldsItsEdits()
        {
            MultiChannelIvSweepTestSetup setup = new MultiChannelIvSweepTestSetup();
            ((ChannelAssignment)setup.Channels[0]).Set("VPULSE", "VAR1").VName = "Vs";
            setup.DefineChannels();
            // These locals are set inside the dialog handler and checked after ShowForm returns.
            string shown = null, name = null;
            Type form = null;
            // Flag 0 selects the default form; the editor is built on the setup's Adc and Pulse
            // parts, not through a provider.
            using (MultiChannelIvPulseSetupEditor editor = new MultiChannelIvPulseSetupEditor(setup.Function.Adc, setup.Function.Pulse, 0))
            {
                // One pulsed channel: the multi-channel form with its row, the channel's data name and the setup's period.
                int rows = 0;
                Ui.OnNextDialog(dialog =>
                {
                    form = dialog.GetType();
                    rows = Ui.Rows<TextBoxNumericField>(dialog, "textBox_Width").Length;
                    shown = Ui.Find<TextBoxNumericField>(dialog, "textBox_Period").Text;
                    name = Ui.Find<TextBoxDescriptorField>(dialog, "textBox_Name").Text;
                    // A width of "2m" on the only row becomes a duration of 2e-3 on pulse channel
                    // 0.
                    Ui.Type(Ui.Rows<TextBoxNumericField>(dialog, "textBox_Width")[0], "2m");
                    Ui.Find<Button>(dialog, "button_Close").PerformClick();
                });
                editor.ShowForm();
                Assert.Equal(typeof(MultiChannelIvPulseSetupForm), form);
                Assert.Equal(1, rows);
                Assert.Equal("Vs", name);
                // "10 ms" is the period the setup starts with, since nothing has changed it yet.
                Assert.Equal("10 ms", shown);
                Assert.Equal(2e-3, setup.Functions.PulseScript.Channels[0].Pulse.Duration.Value);

                // Two pulsed channels: the multi-channel form, one row per channel.
                ((ChannelAssignment)setup.Channels[1]).Set("VPULSE", "VAR1");
                setup.DefineChannels();
                Ui.OnNextDialog(dialog =>
                {
                    form = dialog.GetType();
                    TextBoxNumericField[] widths = Ui.Rows<TextBoxNumericField>(dialog, "textBox_Width");
                    rows = widths.Length;
                    // Row 0 shows "2 ms", the width entered in the first dialog, so edits are held
                    // between openings.
                    shown = widths[0].Text;
                    Ui.Type(widths[1], "3m");
                    // The period of 50 ms and count of 4 entered here go to the pulse script, as
                    // the asserts below check, and the AgB2900A form later shows the same period.
                    Ui.Type(Ui.Find<TextBoxNumericField>(dialog, "textBox_Period"), "50m");
                    Ui.Type(Ui.Find<TextBoxNumericField>(dialog, "textBox_Count"), "4");
                    Ui.Find<Button>(dialog, "button_Close").PerformClick();
                });
                editor.ShowForm();
                Assert.Equal(typeof(MultiChannelIvPulseSetupForm), form);
                Assert.Equal(2, rows);
                Assert.Equal("2 ms", shown);
                Assert.Equal(3e-3, setup.Functions.PulseScript.Channels[1].Pulse.Duration.Value);
                Assert.Equal(50e-3, setup.Functions.PulseScript.Period.Value);
                Assert.Equal(4, setup.Functions.PulseScript.PulseAveragingCount.Value);
            }

            // The AgB2900A configuration has its own multi-channel form.
            using (MultiChannelIvPulseSetupEditor editor = new MultiChannelIvPulseSetupEditor(setup.Function.Adc, setup.Function.Pulse, 2))
            {
                Ui.OnNextDialog(dialog =>
                {
                    form = dialog.GetType();
                    shown = Ui.Find<TextBoxNumericField>(dialog, "textBox_Period").Text;
                    Ui.Find<Button>(dialog, "button_Close").PerformClick();
                });
                editor.ShowForm();
                Assert.Equal(typeof(AgB2900AMultiChannelIvPulseSetupForm), form);
                Assert.Equal("50 ms", shown);
            }
        }

        [Fact]
        public void PulseButtonWithoutWriteAccessOpensTheDialogLocked()
        {
            MultiChannelIvSweepTestSetup setup = new MultiChannelIvSweepTestSetup();
            ((ChannelAssignment)setup.Channels[0]).Set("VPULSE", "VAR1");
            setup.DefineChannels();
            MultiChannelIvSweepSetupEditorProvider provider = new MultiChannelIvSweepSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration());
            MultiChannelIvSweepSetupEditorUI ui = (MultiChannelIvSweepSetupEditorUI)((PrimitiveTestSetupEditor)provider.Create(setup)).Gui;
            // This stays null if no dialog opens, and Assert.False fails on null as well as on
            // true.
            bool? enabled = null;
            using (Form form = Ui.Host(ui))
            {
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                // The handler is set before write access is turned off and before the click that
                // opens the dialog.
                Ui.OnNextDialog(dialog =>
                {
                    enabled = Ui.Find<Control>(dialog, "pulseSetupUI").Enabled;
                    dialog.Close();
                });
                // WriteAccess is static state that other tests also see; the finally block
                // restores it even if the click throws.
                Profile.UserAccountControl.WriteAccess = false;
                try
                {
                    Ui.Click(ui.MeasurementPage, "pulseSetupButton");
                }
                finally
                {
                    Profile.UserAccountControl.WriteAccess = true;
                }
            }
            Assert.False(enabled);
        }
    }
}
