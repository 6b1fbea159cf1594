/*
 * Tests the SPGU control editor that its provider builds. Edits to the channel table in
 * spguControlChannelDefinitionSetupUI update setup.Channels, and the graph check box updates the
 * monitor. spguSetupButton opens a pulse or an ALWG dialog depending on the channel mode, and
 * edits closed in the Advanced dialog are held and shown again when it reopens. Both tests dispose
 * the editor and the hosting form through stacked using statements.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    public class SpguControlTests
    {
        // Row i of the channel table.
        private static Control Row(SpguControlChannelDefinitionSetupUI pane, int index)
        {
            // Each entry of Editors is cast to Control so a row's own fields can be searched
            // within it.
            return (Control)pane.Editors[index];
        }

        [Fact]
        public void ChannelsAndDisplayFieldsEditedOnThePageAreHeldBySetup()
        {
            SpguControlTestSetup setup = new SpguControlTestSetup();
            SpguControlSetupEditor editor = (SpguControlSetupEditor)new SpguControlSetupEditorProvider().Create(setup);
            using (editor)
            using (Form form = Ui.Host(editor.Gui))
            {
                SpguControlChannelDefinitionSetupUI pane = Ui.Find<SpguControlChannelDefinitionSetupUI>(editor.Gui, "spguControlChannelDefinitionSetupUI");
                Ui.Find<Button>(pane, "button_Add").PerformClick();
                // The setup starts with SPGU1; Add appends SPGU2 to the model.
                Assert.Equal(new[] { "SPGU1", "SPGU2" }, setup.Channels.Select(c => c.Unit.Name));

                Ui.Type(Ui.Find<TextBoxStringField>(Row(pane, 1), "textBox_VName"), "VX");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(Row(pane, 1), "comboBox_Mode"), "ALWG");
                Assert.Equal("VX", setup.Channels[1].VName);
                Assert.Equal("ALWG", setup.Channels[1].Mode.Name);

                Ui.Find<RadioButton>(Row(pane, 1), "radioButton_Selected").PerformClick();
                Ui.Find<Button>(pane, "button_Up").PerformClick();
                // With row 1 selected, Up moves VX to the front, so the names read VX then VP1.
                Assert.Equal(new[] { "VX", "VP1" }, setup.Channels.Select(c => c.VName));

                Ui.Find<Button>(pane, "button_Delete").PerformClick();
                // Delete removes VX, the channel still selected after the move, leaving VP1 as the
                // only channel.
                Assert.Equal("VP1", setup.Channels.Single().VName);

                Ui.Find<CheckBox>(editor.Gui, "checkBox_Graph").Checked = false;
                // Unchecking the graph box clears only GraphEnabled; ListEnabled stays true.
                Assert.False(setup.Functions.Monitor.GraphEnabled);
                Assert.True(setup.Functions.Monitor.ListEnabled);
            }
        }

        [Fact]
        public void SpguButtonOpensThePulseOrAlwgDialogAndAdvancedButtonKeepsTheConfirmedEdits()
        {
            SpguControlTestSetup setup = new SpguControlTestSetup();
            SpguControlSetupEditor editor = (SpguControlSetupEditor)new SpguControlSetupEditorProvider().Create(setup);
            using (editor)
            using (Form form = Ui.Host(editor.Gui))
            {
                string shown = null;
                // With the starting channel mode, the SPGU button opens the pulse dialog.
                Ui.OnNextDialog(dialog => { shown = dialog.GetType().Name; dialog.Close(); });
                Ui.Find<Button>(editor.Gui, "spguSetupButton").PerformClick();
                Assert.Equal("SpguPulseSetupForm", shown);

                // With every channel in ALWG mode the same button opens the ALWG dialog.
                SpguControlChannelDefinitionSetupUI pane = Ui.Find<SpguControlChannelDefinitionSetupUI>(editor.Gui, "spguControlChannelDefinitionSetupUI");
                // The setup has one channel here, so setting row 0 to ALWG puts every channel in
                // ALWG mode.
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(Row(pane, 0), "comboBox_Mode"), "ALWG");
                Ui.OnNextDialog(dialog => { shown = dialog.GetType().Name; dialog.Close(); });
                Ui.Find<Button>(editor.Gui, "spguSetupButton").PerformClick();
                Assert.Equal("SpguAlwgSetupForm", shown);

                Ui.OnNextDialog(dialog =>
                {
                    Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_BiasHold"), "ON");
                    Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_Ch1"), "PGU");
                    // The edits are made and the dialog is closed with button_Close; the asserts
                    // below check that the setup holds them.
                    Ui.Find<Button>(dialog, "button_Close").PerformClick();
                });
                Ui.Find<Button>(editor.Gui, "advancedSetupButton").PerformClick();
                Assert.Equal("ON", setup.Functions.Monitor.BiasRetention.Name);
                Assert.Equal("PGU", setup.Functions.SelectorRelay.Channel1.Name);

                // Reopened, the dialog shows the held values.
                string[] reopened = null;
                Ui.OnNextDialog(dialog =>
                {
                    // Both texts are read before the dialog is closed, and they match the values
                    // held from the previous opening.
                    reopened = new[] { Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_BiasHold").Text, Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_Ch1").Text };
                    dialog.Close();
                });
                Ui.Find<Button>(editor.Gui, "advancedSetupButton").PerformClick();
                Assert.Equal(new[] { "ON", "PGU" }, reopened);
            }
        }
    }
}
