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
    /// The I/V sweep editor as the program builds it (provider → editor → pages), and as the start shows it
    /// (selector → coordinator → editor): its Channel, Measurement, Function, Auto-analysis and Display pages.
    /// </summary>
    public class IvSweepTests
    {
        private class Messages : IMessenger
        {
            public readonly List<string> Texts = new List<string>();
            public void Notify(Exception exception) { Texts.Add(exception.Message); }
            public void Notify(string message) { Texts.Add(message); }
        }

        [Fact]
        public void ProviderEditorHoldsTheTypedStopAndReadsBackARefusedOne()
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)new IvSweepSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration()).Create(setup);
            IvSweepSetupEditorUI ui = (IvSweepSetupEditorUI)editor.Gui;
            using (Form form = Ui.Host(ui))
            {
                Messages messages = new Messages();
                editor.SetMessenger(messages);
                ui.SelectTabPage(ui.MeasurementPage);
                Application.DoEvents();
                TextBoxNumericField stop = Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop");

                Ui.Type(stop, "2");
                Assert.Equal(2, setup.Functions.SweepScript.PrimaryScript.Sweep.Stop.Value);
                Assert.Equal("21", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1NoOfStep").Text);

                // Beyond what an SMU outputs: the setup refuses it, the user is told and the field shows the held value.
                Ui.Type(stop, "500");
                Assert.Single(messages.Texts);
                Assert.Equal("2 V", stop.Text);
                Assert.Equal(2, setup.Functions.SweepScript.PrimaryScript.Sweep.Stop.Value);
                editor.Dispose();
            }
        }

        [Fact]
        public void LeavingTheChannelPageDefinesTheChannelsOrStaysOnItWithTheError()
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)new IvSweepSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration()).Create(setup);
            IvSweepSetupEditorUI ui = (IvSweepSetupEditorUI)editor.Gui;
            using (Form form = Ui.Host(ui))
            {
                Messages messages = new Messages();
                editor.SetMessenger(messages);

                // VAR1 forced as a current: the measurement page shows VAR1 as a current sweep.
                Ui.Pick(Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[0], "I");
                Open(ui, ui.MeasurementPage);
                Assert.Equal("1 mA", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop").Text);
                Assert.Equal("2 V", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Compliance").Text);

                // A data name used twice: the user is told and stays on the Channel page.
                Open(ui, ui.ChannelPage);
                Ui.Type(Rows<TextBoxStringField>(ui.ChannelPage, "textBox_VName")[1], "I1");
                Open(ui, ui.MeasurementPage);
                Assert.Single(messages.Texts);
                Assert.Same(ui.ChannelPage, Ui.Find<TabControl>(ui, "tabControl").SelectedTab);
                editor.Dispose();
            }
        }

        [Fact]
        public void EachPageHoldsItsValuesAcrossASwitchToAnotherTestAndBack()
        {
            PrimitiveTestSetupUI gui = new PrimitiveTestSetupUI();
            using (Form form = Ui.Host(gui))
            {
                PrimitiveTestSetupFixture fixture = new PrimitiveTestSetupFixture();
                PrimitiveTestSetupCoordinator coordinator = new PrimitiveTestSetupCoordinator(fixture, gui, Program.CreateConfiguration("AgB1500A"));
                Messages messages = new Messages();
                coordinator.SetMessenger(messages);
                coordinator.ShowTestSetupUI();
                IvSweepTestSetup setup = (IvSweepTestSetup)fixture.Setup;
                IvSweepSetupEditorUI ui = Editor(gui);

                // Title pane: the setup's name, and the information button showing the test's description.
                Ui.Type(Ui.Find<TextBoxStringField>(ui, "titleTextBox"), "Id-Vd");
                string about = null;
                Ui.OnNextDialog(d => { about = string.Join("/", Descendants(d).Select(c => c.Text)); d.Close(); });
                Ui.Find<Button>(ui, "informationButton").PerformClick();
                Assert.Contains(TestProfiles.IvSweep.Description, about);
                // Channel page: names, mode and function; the misc. variables.
                Ui.Type(Rows<TextBoxStringField>(ui.ChannelPage, "textBox_VName")[1], "Vg");
                Ui.Pick(Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function")[1], "VAR2");
                Ui.Pick(Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[2], "I");
                Ui.Type(Ui.Find<TextBoxStringField>(ui.ChannelPage, "timeStampName"), "T0");
                // Measurement page (leaving the channel page defines the channels): VAR1, VAR2, timing, bias.
                Open(ui, ui.MeasurementPage);
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop"), "3");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var2Start"), "0.5");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "holdTime"), "10m");
                Ui.Type(Rows<TextBoxNumericField>(ui.MeasurementPage, "textBox_Source")[0], "1u");
                // Function page: a user function added and named.
                Open(ui, ui.FunctionPage);
                ClickText(Ui.Find<Control>(ui.FunctionPage, "userFunctionSetupUI"), "Add");
                Ui.Type(Rows<TextBoxStringField>(ui.FunctionPage, "textBox_Name")[0], "Gm");
                // Auto-analysis page (VAR2 is used): analysis at every VAR2 step.
                Open(ui, ui.AnalysisPage);
                Ui.Find<CheckBox>(ui.AnalysisPage, "var2StepCheckBox").Checked = true;
                // Display page: a datum added to the list display.
                Open(ui, ui.DisplayPage);
                string dialog = null;
                Ui.OnNextDialog(d => { dialog = d.Text; d.Close(); });
                ClickText(ui.DisplayPage, "External Variable Setup...");
                Assert.Equal("External Variable Setup", dialog);
                int listed = setup.Outputs.ListedData.Count;
                ClickText(Ui.Find<Control>(ui.DisplayPage, "listDisplayParamCollectionEditPane"), "Add");
                Assert.Equal(listed + 1, setup.Outputs.ListedData.Count);
                Assert.Empty(messages.Texts);

                Ui.PickTest(gui, "C-V Sweep");
                Assert.IsType<CvSweepTestSetup>(fixture.Setup);
                Ui.PickTest(gui, "I/V Sweep");
                Assert.Same(setup, fixture.Setup);
                ui = Editor(gui);

                Assert.Equal("Id-Vd", Ui.Find<TextBoxStringField>(ui, "titleTextBox").Text);
                Assert.Equal("Vg", Rows<TextBoxStringField>(ui.ChannelPage, "textBox_VName")[1].Text);
                Assert.Equal("VAR2", Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function")[1].Text);
                Assert.Equal("I", Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[2].Text);
                Assert.Equal("T0", Ui.Find<TextBoxStringField>(ui.ChannelPage, "timeStampName").Text);
                Open(ui, ui.MeasurementPage);
                Assert.Equal("3 V", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop").Text);
                Assert.Equal("500 mV", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var2Start").Text);
                Assert.Equal("10 ms", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "holdTime").Text);
                Assert.Equal("1 uA", Rows<TextBoxNumericField>(ui.MeasurementPage, "textBox_Source")[0].Text);
                Open(ui, ui.FunctionPage);
                Assert.Equal("Gm", Rows<TextBoxStringField>(ui.FunctionPage, "textBox_Name")[0].Text);
                Assert.Equal("Gm", setup.DataProcess.Operations[0].Name);
                Open(ui, ui.AnalysisPage);
                Assert.True(Ui.Find<CheckBox>(ui.AnalysisPage, "var2StepCheckBox").Checked);
                Open(ui, ui.DisplayPage);
                Assert.Equal(listed + 1, setup.Outputs.ListedData.Count);
                Assert.Empty(messages.Texts);
            }
        }

        private static IvSweepSetupEditorUI Editor(PrimitiveTestSetupUI gui)
        {
            return Descendants(gui).OfType<IvSweepSetupEditorUI>().Single();
        }

        // Selects the tab as the user does: the editor runs the page's leave and enter paths.
        private static void Open(IvSweepSetupEditorUI ui, TabPage page)
        {
            ui.SelectTabPage(page);
            Application.DoEvents();
        }

        // The fields of that name, one per row, top to bottom.
        private static T[] Rows<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().Where(c => c.Visible).OrderBy(c => c.PointToScreen(System.Drawing.Point.Empty).Y).ToArray();
        }

        private static void ClickText(Control root, string text)
        {
            Descendants(root).OfType<Button>().First(b => b.Text == text && b.Visible).PerformClick();
            Application.DoEvents();
        }

        private static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                    yield return d;
            }
        }
    }
}
