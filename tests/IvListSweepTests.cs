/*
 * Builds the I/V list sweep editor through its provider under the AgB1500A configuration, then
 * drives it from the Channel page to the Measurement page and back. It checks that the VAR1 list
 * rows follow the VAR1 channels in channel order and that typed lists, compliances and timing land
 * in the setup's scripts. It also checks that the option buttons open their dialogs, with Pulse
 * and SPGU dialogs once a pulsed SMU and an SPGU exist.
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
    /// The I/V list sweep editor as the program builds it (provider → editor → pages).
    /// </summary>
    public class IvListSweepTests
    {
        [Fact]
        public void ProviderEditorHoldsListsVar2AndTimingAndOpensTheDialogs()
        {
            IvListSweepTestSetup setup = new IvListSweepTestSetup();
            IvListSweepSetupEditorProvider provider = new IvListSweepSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration());
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)provider.Create(setup);
            IvListSweepSetupEditorUI ui = (IvListSweepSetupEditorUI)editor.Gui;
            using (Form form = Ui.Host(ui))
            {
                // Channel page: SMU3 gets a list too and is moved above SMU2; SMU4 is the VAR2 channel.
                Ui.Click(ui.ChannelPage, "button_Add");
                // After two Adds the rows run SMU1 to SMU4. SMU3 is made VAR1 and SMU4 VAR2, then
                // row 2 (SMU3) is selected and moved up, giving SMU1, SMU3, SMU2, SMU4.
                Ui.Click(ui.ChannelPage, "button_Add");
                ComboBoxDescriptorField[] functions = Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function");
                Ui.Pick(functions[2], "VAR1");
                Ui.Pick(functions[3], "VAR2");
                Ui.Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[2].PerformClick();
                Ui.Click(ui.ChannelPage, "button_Up");

                // Measurement page: a list row per VAR1 channel, in channel order; the values typed are held.
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Control var1 = Ui.Find<Control>(ui.MeasurementPage, "ivListSweepVar1SetupUI");
                Control var2 = Ui.Find<Control>(ui.MeasurementPage, "ivListSweepVar2SetupUI");
                // SMU3 follows SMU1 because it was moved above SMU2, so Lists[1] below is SMU3's
                // list.
                Assert.Equal(new[] { "SMU1", "SMU3" }, Ui.Rows<TextBoxDescriptorField>(var1, "textBox_Unit").Select(f => f.Text));
                // Row 0 shows its default five points, from 0 V to 1 V in 250 mV steps.
                Assert.Equal("0 V, 250 mV, 500 mV, 750 mV, 1 V", Ui.Rows<TextBoxVectorField>(var1, "textBox_Sources")[0].Text);
                Ui.Type(Ui.Rows<TextBoxVectorField>(var1, "textBox_Sources")[1], "0, 1, 2");
                Ui.Type(Ui.Rows<TextBoxNumericField>(var1, "textBox_Compliance")[0], "20m");
                Ui.Type(Ui.Find<TextBoxNumericField>(var2, "textBox_Compliance"), "50m");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "holdTime"), "0.2");
                Ui.Type(Ui.Find<TextBoxVectorField>(ui.MeasurementPage, "delayTime"), "1m, 2m");
                // Each typed list becomes a one-column matrix with one row per point: 0, 1, 2
                // gives {{0},{1},{2}}, and the delay list 1m, 2m gives {{1e-3},{2e-3}}.
                Assert.Equal(new double[,] { { 0 }, { 1 }, { 2 } }, setup.Functions.SweepScript.PrimaryScript.Lists[1].Sweep.Sources.Values);
                Assert.Equal(20e-3, setup.Functions.SweepScript.PrimaryScript.Lists[0].Sweep.Compliance.Value);
                // The VAR2 pane shows the single VAR2 channel, SMU4, and its compliance is held on
                // the secondary script.
                Assert.Equal("SMU4", Ui.Find<TextBoxDescriptorField>(var2, "textBox_Unit").Text);
                Assert.Equal(50e-3, setup.Functions.SweepScript.SecondaryScript.Sweep.Compliance.Value);
                Assert.Equal(0.2, setup.Functions.Timing.HoldTime.Value);
                Assert.Equal(new double[,] { { 1e-3 }, { 2e-3 } }, ((IvListSweepTimingScript)setup.Functions.Timing).DelayTime.Values);

                // The option buttons open their dialogs.
                List<string> opened = new List<string>();
                // The handler is set before each click and closes the dialog, so opened lists the
                // dialog types in button order.
                foreach (string button in new[] { "rangeSetupButton", "integTimeSetupButton", "advancedSetupButton" })
                {
                    Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                    Ui.Click(ui.MeasurementPage, button);
                }
                Assert.Equal(new[] { "SmuRangeSetupForm", "AdcIntegrationTimeSetupForm", "AdvancedSetupForm" }, opened);

                // Deleting SMU3 takes its list row away; a pulsed SMU1 and an SPGU bring the Pulse and SPGU dialogs.
                Ui.Open(ui.SelectTabPage, ui.ChannelPage);
                // After the move, row 1 is SMU3, so Delete removes that channel and its list row.
                Ui.Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[1].PerformClick();
                Ui.Click(ui.ChannelPage, "button_Delete");
                // Row 0 (SMU1) gets the mode VPULSE and an SPGU is added; the Pulse and SPGU
                // buttons are then expected to open their dialogs.
                Ui.Pick(Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[0], "VPULSE");
                Ui.Click(ui.ChannelPage, "button_AddSpgu");
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Assert.Equal(new[] { "SMU1" }, Ui.Rows<TextBoxDescriptorField>(var1, "textBox_Unit").Select(f => f.Text));
                opened.Clear();
                foreach (string button in new[] { "pulseSetupButton", "spguSetupButton" })
                {
                    Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                    Ui.Click(ui.MeasurementPage, button);
                }
                Assert.Equal(new[] { "MultiChannelIvPulseSetupForm", "SpguPulseSetupForm" }, opened);
            }
        }
    }
}
