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
                Click(ui.ChannelPage, "button_Add");
                Click(ui.ChannelPage, "button_Add");
                ComboBoxDescriptorField[] functions = Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function");
                Ui.Pick(functions[2], "VAR1");
                Ui.Pick(functions[3], "VAR2");
                Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[2].PerformClick();
                Click(ui.ChannelPage, "button_Up");

                // Measurement page: a list row per VAR1 channel, in channel order; the values typed are held.
                Open(ui, ui.MeasurementPage);
                Control var1 = Ui.Find<Control>(ui.MeasurementPage, "ivListSweepVar1SetupUI");
                Control var2 = Ui.Find<Control>(ui.MeasurementPage, "ivListSweepVar2SetupUI");
                Assert.Equal(new[] { "SMU1", "SMU3" }, Rows<TextBoxDescriptorField>(var1, "textBox_Unit").Select(f => f.Text));
                Assert.Equal("0 V, 250 mV, 500 mV, 750 mV, 1 V", Rows<TextBoxVectorField>(var1, "textBox_Sources")[0].Text);
                Type(Rows<TextBoxVectorField>(var1, "textBox_Sources")[1], "0, 1, 2");
                Ui.Type(Rows<TextBoxNumericField>(var1, "textBox_Compliance")[0], "20m");
                Ui.Type(Ui.Find<TextBoxNumericField>(var2, "textBox_Compliance"), "50m");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "holdTime"), "0.2");
                Type(Ui.Find<TextBoxVectorField>(ui.MeasurementPage, "delayTime"), "1m, 2m");
                Assert.Equal(new double[,] { { 0 }, { 1 }, { 2 } }, setup.Functions.SweepScript.PrimaryScript.Lists[1].Sweep.Sources.Values);
                Assert.Equal(20e-3, setup.Functions.SweepScript.PrimaryScript.Lists[0].Sweep.Compliance.Value);
                Assert.Equal("SMU4", Ui.Find<TextBoxDescriptorField>(var2, "textBox_Unit").Text);
                Assert.Equal(50e-3, setup.Functions.SweepScript.SecondaryScript.Sweep.Compliance.Value);
                Assert.Equal(0.2, setup.Functions.Timing.HoldTime.Value);
                Assert.Equal(new double[,] { { 1e-3 }, { 2e-3 } }, ((IvListSweepTimingScript)setup.Functions.Timing).DelayTime.Values);

                // The option buttons open their dialogs.
                List<string> opened = new List<string>();
                foreach (string button in new[] { "rangeSetupButton", "integTimeSetupButton", "advancedSetupButton" })
                {
                    Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                    Click(ui.MeasurementPage, button);
                }
                Assert.Equal(new[] { "SmuRangeSetupForm", "AdcIntegrationTimeSetupForm", "AdvancedSetupForm" }, opened);

                // Deleting SMU3 takes its list row away; a pulsed SMU1 and an SPGU bring the Pulse and SPGU dialogs.
                Open(ui, ui.ChannelPage);
                Rows<RadioButton>(ui.ChannelPage, "radioButton_Selected")[1].PerformClick();
                Click(ui.ChannelPage, "button_Delete");
                Ui.Pick(Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[0], "VPULSE");
                Click(ui.ChannelPage, "button_AddSpgu");
                Open(ui, ui.MeasurementPage);
                Assert.Equal(new[] { "SMU1" }, Rows<TextBoxDescriptorField>(var1, "textBox_Unit").Select(f => f.Text));
                opened.Clear();
                foreach (string button in new[] { "pulseSetupButton", "spguSetupButton" })
                {
                    Ui.OnNextDialog(dialog => { opened.Add(dialog.GetType().Name); dialog.Close(); });
                    Click(ui.MeasurementPage, button);
                }
                Assert.Equal(new[] { "SingleChannelIvPulseSetupForm", "SpguPulseSetupForm" }, opened);
            }
        }

        // Visible controls of that name, top to bottom.
        private static T[] Rows<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).Where(c => c.Visible).OrderBy(c => c.PointToScreen(System.Drawing.Point.Empty).Y).Cast<T>().ToArray();
        }

        // Types the list into the field and commits it, as leaving the field does.
        private static void Type(TextBoxVectorField field, string text)
        {
            field.Text = text;
            field.Coordinator.ValidateField();
        }

        private static void Click(Control root, string name)
        {
            Ui.Find<Button>(root, name).PerformClick();
            Application.DoEvents();
        }

        // Selects the tab as the user does; the editor leaves the previous page and refreshes this one.
        private static void Open(IvListSweepSetupEditorUI ui, TabPage page)
        {
            ui.SelectTabPage(page);
            Application.DoEvents();
        }
    }
}
