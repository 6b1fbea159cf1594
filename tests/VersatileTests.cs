/*
 * Drives the versatile setup editor as a user would and checks the results in the
 * VersatileTestSetup it edits. Each test hosts the editor's Gui in a visible form so that handles
 * and layout exist, then presses buttons, types into fields and picks combo choices through Ui.
 * Edits reach the model only through these control actions, and the assertions read the same setup
 * object given to the provider. Row-level actions first select a row with its radio button,
 * because the pane's Up and Delete buttons act on the selected row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    public class VersatileTests
    {
        /// <summary>
        /// The provider returns a general editor, so this cast expects the versatile kind. The
        /// editor binds to the given setup, which is why tests read their results from setup.
        /// </summary>
        private static VersatileSetupEditor CreateEditor(VersatileTestSetup setup)
        {
            return (VersatileSetupEditor)new VersatileSetupEditorProvider().Create(setup);
        }

        // Selects the row (as clicking its radio button does) and presses the pane's button.
        private static void Press(Control pane, Control row, string button)
        {
            // Selecting the row must come first, or the pane's button would act on whichever row
            // was already selected.
            Ui.Find<RadioButton>(row, "radioButton_Selected").PerformClick();
            Ui.Find<Button>(pane, button).PerformClick();
        }

        private static CommandScriptSequence Commands(VersatileTestSetup setup)
        {
            // The cast fails unless the procedure's sequence is a CommandScriptSequence.
            return (CommandScriptSequence)setup.Functions.Procedure.Sequence;
        }

        private static void ShowPage(VersatileSetupEditor editor, string page)
        {
            // Setting SelectedTab switches the page directly. DoEvents lets the queued messages
            // from the switch run before controls on the page are searched or pressed.
            Ui.Find<TabControl>(editor.Gui, "tabControl").SelectedTab = Ui.Find<TabPage>(editor.Gui, page);
            Application.DoEvents();
        }

        [Fact]
        public void ChannelPageAddsDeletesAndMovesChannelsAndDataHeldBySetup()
        {
            VersatileTestSetup setup = new VersatileTestSetup();
            using (VersatileSetupEditor editor = CreateEditor(setup))
            using (Form form = Ui.Host(editor.Gui))
            {
                VersatileChannelDefinitionUI channels = Ui.Find<VersatileChannelDefinitionUI>(editor.Gui, "versatileChannelDefinitionUI");
                Ui.Find<Button>(channels, "button_Add").PerformClick();
                Ui.Find<Button>(channels, "button_AddSpgu").PerformClick();
                Assert.Equal(new[] { "SMU1", "SMU2", "CMU1", "SPGU1" }, setup.Channels.Select(c => c.Unit.Name));

                Ui.Type(Ui.Find<TextBoxStringField>((Control)channels.Editors[3], "textBox_VName"), "VOUT");
                // Editors[3] is the SPGU row just renamed VOUT. Moving it up swaps it with the row
                // above, so the order V1, V2, VC1, VOUT becomes V1, V2, VOUT, VC1.
                Press(channels, (Control)channels.Editors[3], "button_Up");
                Assert.Equal(new[] { "V1", "V2", "VOUT", "VC1" }, setup.Channels.Select(c => c.VName));
                // Deleting the first row removes V1, and the rest keep their order.
                Press(channels, (Control)channels.Editors[0], "button_Delete");
                Assert.Equal(new[] { "V2", "VOUT", "VC1" }, setup.Channels.Select(c => c.VName));

                VersatileMeasurementDataUI data = Ui.Find<VersatileMeasurementDataUI>(editor.Gui, "versatileMeasurementDataUI");
                Ui.Find<Button>(data, "button_Add").PerformClick();
                Ui.Find<Button>(data, "button_Add").PerformClick();
                Ui.Type(Ui.Find<TextBoxStringField>((Control)data.Editors[1], "textBox_Name"), "Gain");
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>((Control)data.Editors[1], "comboBox_Unit"), "CMU1");
                // Two data rows are added, and only the second is renamed and given CMU1. Deleting
                // the first leaves that edited row as the single observable.
                Press(data, (Control)data.Editors[0], "button_Delete");
                var observable = setup.Functions.MonitorScript.Observables.Single();
                Assert.Equal(new[] { "Gain", "CMU1" }, new[] { observable.Name, observable.Unit.Name });
            }
        }

        [Fact]
        public void MeasurementPageAddsDeletesAndMovesCommandsHeldBySetup()
        {
            VersatileTestSetup setup = new VersatileTestSetup();
            using (VersatileSetupEditor editor = CreateEditor(setup))
            using (Form form = Ui.Host(editor.Gui))
            {
                // The command pane sits on the measurement tab, so that tab is shown before its
                // controls are used.
                ShowPage(editor, "measurementSetupTabPage");
                VersatileCommandSetupUI commands = Ui.Find<VersatileCommandSetupUI>(editor.Gui, "versatileCommandSetupUI");
                Ui.Find<Button>(commands, "button_Add").PerformClick();
                Ui.Find<Button>(commands, "button_Add").PerformClick();
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>((Control)commands.Editors[1], "comboBox_Command"), "WV");
                Ui.Type(Ui.Find<TextBoxStringField>((Control)commands.Editors[1], "textBox_Arguments"), "1,f(1,2),\"a,b\"");
                // Moving the second row up puts WV before the DV row that was added first.
                Press(commands, (Control)commands.Editors[1], "button_Up");

                Assert.Equal(new[] { "WV", "DV" }, Commands(setup).Select(c => c.Mnemonic.Name));
                Assert.Equal(new[] { "1", "f(1,2)", "\"a,b\"" }, setup.Functions.Procedure.Sequence[0].ArgumentsScript);

                // Editors follows the new order, so index 1 is now the DV row, and deleting it
                // leaves only WV.
                Press(commands, (Control)commands.Editors[1], "button_Delete");
                Assert.Equal("WV", Commands(setup).Single().Mnemonic.Name);
            }
        }

        [Fact]
        public void AdvancedDialogOpensWithTheSetupValuesAndKeepsConfirmedEdits()
        {
            VersatileTestSetup setup = new VersatileTestSetup();
            // Values other than the defaults are set before opening, so the dialog must show them:
            // PrimarySetups[2] should read SAMPLING and SeriesResistors[1] should read 1 Mohm.
            setup.Functions.Procedure.PrimarySetup = setup.Functions.Procedure.PrimarySetups[2];
            setup.Functions.PortScript.Ports[0].SeriesResistor = setup.Functions.PortScript.Ports[0].SeriesResistors[1];
            using (VersatileSetupEditor editor = CreateEditor(setup))
            using (Form form = Ui.Host(editor.Gui))
            {
                ShowPage(editor, "measurementSetupTabPage");
                string[] shown = null;
                // The handler is registered before the click because the button opens a modal
                // dialog that blocks. The timer fires inside that modal loop.
                Ui.OnNextDialog(dialog =>
                {
                    ChannelSettingsUI ports = Ui.Find<ChannelSettingsUI>(dialog, "channelSettingsUI");
                    shown = new[]
                    {
                        Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_InitializeFW").Text,
                        Ui.Find<ComboBoxDescriptorField>((Control)ports.Editors[0], "comboBox_Resister").Text,
                    };
                    Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "biasHoldComboBox"), "ON");
                    Ui.Type(Ui.Find<TextBoxNumericField>((Control)ports.Editors[1], "outputVCompTextBox"), "2");
                    Ui.Pick(Ui.Find<ComboBoxDescriptorField>(dialog, "comboBox_Ch3"), "SMU");
                    Ui.Find<Button>(dialog, "button_Close").PerformClick();
                });
                Ui.Find<Button>(editor.Gui, "advancedSetupButton").PerformClick();

                Assert.Equal(new[] { "SAMPLING", "1 Mohm" }, shown);
                Assert.Equal("ON", setup.Functions.Procedure.BiasRetention.Name);
                Assert.Equal(2.0, setup.Functions.PortScript.Ports[1].OutputVoltageComparison.Value);
                Assert.Equal("SMU", setup.Functions.SelectorRelay.Channel3.Name);
            }
        }
    }
}
