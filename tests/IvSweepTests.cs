/*
 * Exercises the I/V sweep editor two ways: built directly by IvSweepSetupEditorProvider with a
 * Messages messenger, and attached by the start through PrimitiveTestSetupUI and its coordinator.
 * The tests check that values typed on each page reach IvSweepTestSetup and survive a switch to
 * another test and back. They check that refused input and channel errors are told through the
 * messenger and that the graph list stops at its limit. They also check that Apply Function locks
 * the editor and the test list while it runs and raises FunctionSetupChanged only after a
 * successful run.
 */
using System;
using System.Drawing;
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
        [Fact]
        public void ProviderEditorHoldsTheTypedStopAndReadsBackARefusedOne()
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            PrimitiveTestSetupEditor editor = (PrimitiveTestSetupEditor)new IvSweepSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration()).Create(setup);
            IvSweepSetupEditorUI ui = (IvSweepSetupEditorUI)editor.Gui;
            using (Form form = Ui.Host(ui))
            {
                Messages messages = new Messages();
                // The messenger is set before any typing, so refusals are collected in
                // messages.Texts for the asserts.
                editor.SetMessenger(messages);
                // The page is selected directly, and DoEvents runs the queued selection before the
                // field is looked up.
                ui.SelectTabPage(ui.MeasurementPage);
                Application.DoEvents();
                TextBoxNumericField stop = Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop");

                Ui.Type(stop, "2");
                Assert.Equal(2, setup.Functions.SweepScript.PrimaryScript.Sweep.Stop.Value);
                // The step count shown is derived from the new stop and is read back as text.
                Assert.Equal("21", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1NoOfStep").Text);

                // Beyond what an SMU outputs: the setup refuses it, the user is told and the field shows the held value.
                Ui.Type(stop, "500");
                // Exactly one message is told, the field is rewritten from the model as 2 V, and
                // Stop keeps 2.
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
                Ui.Pick(Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[0], "I");
                // With row 0 forced to I, the Measurement page shows a current stop of 1 mA and a
                // voltage compliance of 2 V for VAR1.
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Assert.Equal("1 mA", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop").Text);
                Assert.Equal("2 V", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Compliance").Text);

                // A data name used twice: the user is told and stays on the Channel page.
                Ui.Open(ui.SelectTabPage, ui.ChannelPage);
                // I1 is typed as row 1's voltage name; the check after shows that it collides with
                // a data name already in use.
                Ui.Type(Ui.Rows<TextBoxStringField>(ui.ChannelPage, "textBox_VName")[1], "I1");
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Assert.Single(messages.Texts);
                // The tab control stays on the Channel page instead of moving to Measurement.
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
                // The fixture's Setup is the model the start edits, and the test keeps it to check
                // values directly and after the switch.
                PrimitiveTestSetupFixture fixture = new PrimitiveTestSetupFixture();
                Messages messages = Ui.Start(gui, fixture, "AgB1500A");
                IvSweepTestSetup setup = (IvSweepTestSetup)fixture.Setup;
                // Editor finds the single attached IvSweepSetupEditorUI. It is called again after
                // the switch back, so the pages read are those of the editor attached then.
                IvSweepSetupEditorUI ui = Editor(gui);

                // Title pane: the setup's name, and the information button showing the test's description.
                Ui.Type(Ui.Find<TextBoxStringField>(ui, "titleTextBox"), "Id-Vd");
                string about = null;
                // The information dialog's texts are joined with / and searched for the I/V sweep
                // profile's description.
                Ui.OnNextDialog(d => { about = string.Join("/", Ui.Descendants(d).Select(c => c.Text)); d.Close(); });
                Ui.Find<Button>(ui, "informationButton").PerformClick();
                Assert.Contains(TestProfiles.IvSweep.Description, about);
                // Channel page: names, mode and function; the misc. variables.
                Ui.Type(Ui.Rows<TextBoxStringField>(ui.ChannelPage, "textBox_VName")[1], "Vg");
                // Row 1 becomes VAR2, so the VAR2 values set later on the Measurement and Analysis
                // pages are in use.
                Ui.Pick(Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function")[1], "VAR2");
                Ui.Pick(Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[2], "I");
                Ui.Type(Ui.Find<TextBoxStringField>(ui.ChannelPage, "timeStampName"), "T0");
                // Measurement page (leaving the channel page defines the channels): VAR1, VAR2, timing, bias.
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop"), "3");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var2Start"), "0.5");
                Ui.Type(Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "holdTime"), "10m");
                // Row 0 of the sources takes 1u, which is shown back later as 1 uA.
                Ui.Type(Ui.Rows<TextBoxNumericField>(ui.MeasurementPage, "textBox_Source")[0], "1u");
                // Function page: a user function added and named.
                Ui.Open(ui.SelectTabPage, ui.FunctionPage);
                Ui.ClickText(Ui.Find<Control>(ui.FunctionPage, "userFunctionSetupUI"), "Add");
                Ui.Type(Ui.Rows<TextBoxStringField>(ui.FunctionPage, "textBox_Name")[0], "Gm");
                // Auto-analysis page (VAR2 is used): analysis at every VAR2 step.
                Ui.Open(ui.SelectTabPage, ui.AnalysisPage);
                Ui.Find<CheckBox>(ui.AnalysisPage, "var2StepCheckBox").Checked = true;
                // Display page: a datum added to the list display.
                Ui.Open(ui.SelectTabPage, ui.DisplayPage);
                string dialog = null;
                Ui.OnNextDialog(d => { dialog = d.Text; d.Close(); });
                // This button only opens its dialog; the handler closes it, and only its title is
                // checked.
                Ui.ClickText(ui.DisplayPage, "External Variable Setup...");
                Assert.Equal("External Variable Setup", dialog);
                // The count is taken before Add, so the check is relative to the default list
                // whatever its length.
                int listed = setup.Outputs.ListedData.Count;
                Ui.ClickText(Ui.Find<Control>(ui.DisplayPage, "listDisplayParamCollectionEditPane"), "Add");
                Assert.Equal(listed + 1, setup.Outputs.ListedData.Count);
                Assert.Empty(messages.Texts);

                // The switch to C-V Sweep and back makes the start attach the I/V editor again;
                // every value below is read from the pages attached then.
                Ui.PickTest(gui, "C-V Sweep");
                Ui.PickTest(gui, "I/V Sweep");
                ui = Editor(gui);

                Assert.Equal("Id-Vd", Ui.Find<TextBoxStringField>(ui, "titleTextBox").Text);
                Assert.Equal("Vg", Ui.Rows<TextBoxStringField>(ui.ChannelPage, "textBox_VName")[1].Text);
                Assert.Equal("VAR2", Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Function")[1].Text);
                Assert.Equal("I", Ui.Rows<ComboBoxDescriptorField>(ui.ChannelPage, "comboBox_Mode")[2].Text);
                Assert.Equal("T0", Ui.Find<TextBoxStringField>(ui.ChannelPage, "timeStampName").Text);
                Ui.Open(ui.SelectTabPage, ui.MeasurementPage);
                // Values come back formatted with unit and SI prefix: 3 as 3 V, 0.5 as 500 mV, 10m
                // as 10 ms and 1u as 1 uA.
                Assert.Equal("3 V", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var1Stop").Text);
                Assert.Equal("500 mV", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "var2Start").Text);
                Assert.Equal("10 ms", Ui.Find<TextBoxNumericField>(ui.MeasurementPage, "holdTime").Text);
                Assert.Equal("1 uA", Ui.Rows<TextBoxNumericField>(ui.MeasurementPage, "textBox_Source")[0].Text);
                Ui.Open(ui.SelectTabPage, ui.FunctionPage);
                Assert.Equal("Gm", Ui.Rows<TextBoxStringField>(ui.FunctionPage, "textBox_Name")[0].Text);
                // The user function's name is also checked in the model, as
                // DataProcess.Operations[0].
                Assert.Equal("Gm", setup.DataProcess.Operations[0].Name);
                Ui.Open(ui.SelectTabPage, ui.AnalysisPage);
                Assert.True(Ui.Find<CheckBox>(ui.AnalysisPage, "var2StepCheckBox").Checked);
                Ui.Open(ui.SelectTabPage, ui.DisplayPage);
                Assert.Equal(listed + 1, setup.Outputs.ListedData.Count);
                Assert.Empty(messages.Texts);
            }
        }

        [Fact]
        public void GraphAddStopsAtTheGraphsLimitAndAutoScalingStandsClearOfTheButtons()
        {
            IvSweepTestSetup setup = new IvSweepTestSetup();
            IvSweepSetupEditorUI ui = (IvSweepSetupEditorUI)((PrimitiveTestSetupEditor)new IvSweepSetupEditorProvider(new AgB1500APrimitiveTestSetupEditorConfiguration()).Create(setup)).Gui;
            using (Form form = Ui.Host(ui))
            {
                Ui.Open(ui.SelectTabPage, ui.DisplayPage);
                Control graph = Ui.Find<Control>(ui.DisplayPage, "xyGraphParamCollectionEditPane");
                Button add = Ui.Find<Button>(graph, "button_Add");
                // Add is clicked until it is disabled, at most 20 times so the loop ends even if
                // it never is; the count must then equal GraphAxes.MaxCount.
                for (int i = 0; i < 20 && add.Enabled; i++)
                    add.PerformClick();
                Assert.Equal(setup.Outputs.GraphAxes.MaxCount, setup.Outputs.GraphAxes.Count);
                Assert.False(add.Enabled);
                // With every graph added, no button's bounds may intersect those of the
                // auto-scaling check box.
                Rectangle autoScaling = Ui.Find<CheckBox>(graph, "checkBox_AutoScaling").Bounds;
                Assert.DoesNotContain(Ui.Descendants(graph).OfType<Button>(), b => b.Bounds.IntersectsWith(autoScaling));
            }
        }

        [Fact]
        public void ApplyFunctionLocksTheSetupWhileItRunsAndUnlocksIt()
        {
            PrimitiveTestSetupUI gui = new PrimitiveTestSetupUI();
            using (Form form = Ui.Host(gui))
            {
                PrimitiveTestSetupCoordinator coordinator;
                Messages messages = Ui.Start(gui, new PrimitiveTestSetupFixture(), "AgB1500A", out coordinator);
                int changed = 0;
                // changed counts FunctionSetupChanged raises, to show that one comes only after a
                // successful run.
                coordinator.FunctionSetupChanged += delegate { changed++; };
                Button apply = Ui.Find<Button>(Editor(gui), "applyFunctionButton");
                // No user function exists yet, so Apply Function starts disabled.
                Assert.False(apply.Enabled);

                // A user function: once the editor is attached again, Apply Function is enabled.
                IvSweepSetupEditorUI ui = Editor(gui);
                Ui.Open(ui.SelectTabPage, ui.FunctionPage);
                Ui.ClickText(Ui.Find<Control>(ui.FunctionPage, "userFunctionSetupUI"), "Add");
                // The function is added first, then the test is switched away and back so the
                // editor is attached again; only after that is Apply Function read, and it must be
                // enabled.
                Ui.PickTest(gui, "C-V Sweep");
                Ui.PickTest(gui, "I/V Sweep");
                ui = Editor(gui);
                Ui.Open(ui.SelectTabPage, ui.FunctionPage);
                // The button is looked up again on the editor attached after the switch, since the
                // earlier reference was taken before it.
                apply = Ui.Find<Button>(ui, "applyFunctionButton");
                Assert.True(apply.Enabled);

                // Pressing it locks the editor and the selector until the run ends, then FunctionSetupChanged.
                Func<bool> locked = () => !Ui.Find<Control>(gui, "testListView").Enabled;
                // Locked means the selector's test list view is disabled, and it must hold right
                // after the click together with a disabled Apply button.
                Action pressAndWait = () =>
                {
                    apply.PerformClick();
                    Assert.True(locked() && !apply.Enabled);
                    // Waits up to 200 times 10 ms, about 2 s, pumping messages each time, then
                    // runs one more DoEvents so the unlock's messages are handled before the final
                    // check.
                    for (int i = 0; i < 200 && locked(); i++) { System.Threading.Thread.Sleep(10); Application.DoEvents(); }
                    Application.DoEvents();
                    Assert.False(locked() || !apply.Enabled);
                };
                pressAndWait();
                // One successful run raises FunctionSetupChanged once.
                Assert.Equal(1, changed);
                Assert.Empty(messages.Texts);

                // Two user functions of one name: the setup's answer is told and the editor ends unlocked.
                Ui.ClickText(Ui.Find<Control>(ui.FunctionPage, "userFunctionSetupUI"), "Add");
                // names[1] is given names[0]'s text, so two user functions share one name.
                TextBoxStringField[] names = Ui.Rows<TextBoxStringField>(ui.FunctionPage, "textBox_Name");
                Ui.Type(names[1], names[0].Text);
                pressAndWait();
                // changed stays 1 because the failed run raises no FunctionSetupChanged; one
                // message tells the error, and pressAndWait has already checked that the editor
                // ends unlocked.
                Assert.Equal(1, changed);
                Assert.Single(messages.Texts);
            }
        }

        private static IvSweepSetupEditorUI Editor(PrimitiveTestSetupUI gui)
        {
            // Single throws if no I/V sweep editor, or more than one, is attached.
            return Ui.Descendants(gui).OfType<IvSweepSetupEditorUI>().Single();
        }
    }
}
