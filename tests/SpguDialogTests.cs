/*
 * Opens each SPGU settings dialog through its form editor on a new SPGU control test's settings
 * and edits it from inside the modal dialog with Ui.InDialog. After the dialog closes, each test
 * reads the script objects to check the edit was stored, then reopens the dialog to check it shows
 * the stored value. The pulse test also samples the preview's pixels. The ALWG editor test opens a
 * second dialog from inside the first. The ALWG tests switch the first channel with Set and
 * DefineChannels before building the editor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    /// <summary>
    /// The SPGU dialogs (pulse, pulse switch, load, output impedance, ALWG and the ALWG waveform editor), opened
    /// through their form editors with the SPGU settings of an SPGU control test (one SPGU channel, SPGU1 / VP1).
    /// </summary>
    public class SpguDialogTests
    {
        /// <summary>
        /// Shorthand for finding a numeric field by name in the dialog.
        /// </summary>
        private static TextBoxNumericField Numeric(Form form, string name) { return Ui.Find<TextBoxNumericField>(form, name); }

        /// <summary>Types into a plain text box and leaves it, as a user does, so that it commits.</summary>
        private static void TypeAndLeave(Form form, string name, string text)
        {
            TextBox box = Ui.Find<TextBox>(form, name);
            // The box takes focus first and Close takes it afterwards; DoEvents after each step
            // lets the focus changes run, and leaving the box is what commits its text.
            box.Focus();
            Application.DoEvents();
            box.Text = text;
            Ui.Find<Control>(form, "button_Close").Focus();
            Application.DoEvents();
        }

        /// <summary>
        /// Whether the preview draws the primary (yellow) outline at the given time and voltage, placed as the
        /// preview places them: two periods across and the largest voltage at the top, within 10-pixel margins.
        /// </summary>
        private static bool DrawsPulseAt(SpguPulsePreview preview, double time, double period, double volts, double vMax)
        {
            int w = preview.ClientSize.Width, h = preview.ClientSize.Height;
            // With period 20e-6 and time 10e-6, x = 10 + (w - 20) / 4, a quarter of the way across
            // the area inside the margins.
            int x = (int)(10 + (w - 20) * time / (2 * period));
            // For volts equal to vMax, y = 10, the top margin; for volts 0, y = 10 + (h - 20) / 2,
            // mid-height. The halving is integer division.
            int y = (int)(10 + (h - 20) / 2 - (h - 20) / 2 * volts / vMax);
            using (Bitmap image = new Bitmap(w, h))
            {
                preview.DrawToBitmap(image, new Rectangle(0, 0, w, h));
                Color c = image.GetPixel(x, y);
                // A pixel counts as the yellow outline when red and green are above 200 and blue
                // is below 100.
                return c.R > 200 && c.G > 200 && c.B < 100;
            }
        }

        [Fact]
        public void PulseDialogHoldsWhatIsChangedThereAndPreviewsIt()
        {
            SpguControlTestSetup setup = new SpguControlTestSetup();
            IMultiChannelSpguScript spgu = setup.Function.Spgu;
            SpguPulseSetupFormEditor editor = new SpguPulseSetupFormEditor(spgu);

            Ui.InDialog(editor.ShowForm, "close_button", form =>
            {
                Assert.Equal("SPGU1", Ui.Text(form, "textBox_Unit"));
                Assert.Equal("10 us", Ui.Text(form, "textBoxNumericField_Period"));
                Assert.Equal("1 us", Ui.Text(form, "textBox_PrimaryWidth"));
                SpguPulsePreview preview = Ui.Find<SpguPulsePreview>(form, "spguPulsePreview");
                // A quarter of the way across (half a period) the 1 us pulse is over; after the edits it is on.
                Assert.False(DrawsPulseAt(preview, 10e-6, 20e-6, 2, 2));
                Ui.Type(Numeric(form, "textBoxNumericField_Period"), "20us");
                Ui.Type(Numeric(form, "textBox_PrimaryWidth"), "12us");
                Ui.Type(Numeric(form, "textBox_PrimaryPeak"), "2");
                Assert.True(DrawsPulseAt(preview, 10e-6, 20e-6, 2, 2));
                // At 16 us the 12 us pulse of the 20 us period is over, so the outline is at 0 V,
                // mid-height.
                Assert.True(DrawsPulseAt(preview, 16e-6, 20e-6, 0, 2));
            });
            ISpguPulseScript pulse = spgu.Pulse.Sequence[0];
            // Twelve decimal places absorb the rounding of the parsed "20us".
            Assert.Equal(20e-6, spgu.Pulse.Period.Value, 12);
            Assert.Equal(12e-6, pulse.Primary.Width.Value, 12);
            Assert.Equal(2, pulse.Primary.Peak.Value);

            Ui.InDialog(editor.ShowForm, "close_button", form =>
            {
                Assert.Equal("20 us", Ui.Text(form, "textBoxNumericField_Period"));
                Assert.Equal("12 us", Ui.Text(form, "textBox_PrimaryWidth"));
            });

            // With a second channel, Up on its row moves it first in the setup, and the reopened dialog lists it first.
            setup.Channels.Add();
            // DefineChannels rebuilds the script's channels, so the pulse sequence gains a second
            // row.
            setup.DefineChannels();
            Ui.InDialog(editor.ShowForm, "close_button", form =>
            {
                // Rows are sorted top to bottom, so index 1 is the second channel's row.
                Ui.Rows<RadioButton>(form, "radioButton_Selected")[1].PerformClick();
                Ui.Click(form, "button_Up");
            });
            Assert.Equal("SPGU2", spgu.Pulse.Sequence[0].SpguDscr.Name);
            setup.DefineChannels();  // as the SPGU button does before each opening
            Ui.InDialog(editor.ShowForm, "close_button", form =>
                Assert.Equal(new[] { "SPGU2", "SPGU1" }, Ui.Rows<Control>(form, "textBox_Unit").Select(c => c.Text)));
        }

        [Fact]
        public void PulseSwitchDialogHoldsWhatIsChangedThere()
        {
            IMultiChannelSpguScript spgu = new SpguControlTestSetup().Function.Spgu;
            SpguPulseSwitchSetupFormEditor editor = new SpguPulseSwitchSetupFormEditor(spgu.Pulse);

            Ui.InDialog(editor.ShowForm, "button_Close", form =>
            {
                Assert.Equal("OFF", Ui.Text(form, "comboBoxDescriptorField_Mode"));
                Assert.False(Ui.Find<Control>(form, "textBoxNumericField_Width").Enabled);
                // Width stays disabled while the mode is OFF, so ON is picked before the width is
                // typed.
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "comboBoxDescriptorField_Mode"), "ON");
                Ui.Type(Numeric(form, "textBoxNumericField_Width"), "2us");
            });
            ISpguPulseSwitchScript pulseSwitch = spgu.Pulse.Sequence[0].PulseSwitch;
            Assert.Equal("ON", pulseSwitch.Mode.Name);
            Assert.Equal(2e-6, pulseSwitch.Width.Value, 12);

            Ui.InDialog(editor.ShowForm, "button_Close", form =>
            {
                Assert.Equal("ON", Ui.Text(form, "comboBoxDescriptorField_Mode"));
                Assert.True(Ui.Find<Control>(form, "textBoxNumericField_Width").Enabled);
                Assert.Equal("2 us", Ui.Text(form, "textBoxNumericField_Width"));
            });
        }

        [Fact]
        public void LoadDialogHoldsWhatIsChangedThere()
        {
            IMultiChannelSpguScript spgu = new SpguControlTestSetup().Function.Spgu;
            SpguLoadSetupFormEditor editor = new SpguLoadSetupFormEditor(spgu.Load);

            Ui.InDialog(editor.ShowForm, "button_Close", form =>
            {
                Assert.Equal("VP1", Ui.Text(form, "textBoxStringField_VName"));
                Assert.Equal("50 ohm", Ui.Text(form, "textBoxNumericField_Load"));
                Ui.Type(Numeric(form, "textBoxNumericField_Load"), "100");
            });
            // The load is stored as a bare number; the dialog adds the ohm unit when it shows it.
            Assert.Equal(100, spgu.Load.Sequence[0].Load.Value);

            Ui.InDialog(editor.ShowForm, "button_Close", form => Assert.Equal("100 ohm", Ui.Text(form, "textBoxNumericField_Load")));
        }

        [Fact]
        public void OutputImpedanceDialogHoldsWhatIsChangedThere()
        {
            IMultiChannelSpguScript spgu = new SpguControlTestSetup().Function.Spgu;
            SpguOutputImpedanceSetupFormEditor editor = new SpguOutputImpedanceSetupFormEditor(spgu.OutputImpedance);

            Ui.InDialog(editor.ShowForm, "button_Close", form =>
            {
                Assert.Equal("50 ohm", Ui.Text(form, "comboBoxDescriptorField_Impedance"));
                Ui.Pick(Ui.Find<ComboBoxDescriptorField>(form, "comboBoxDescriptorField_Impedance"), "HIGH-Z");
            });
            Assert.Equal("HIGH-Z", spgu.OutputImpedance.Sequence[0].Impedance.Name);

            Ui.InDialog(editor.ShowForm, "button_Close", form => Assert.Equal("HIGH-Z", Ui.Text(form, "comboBoxDescriptorField_Impedance")));
        }

        [Fact]
        public void AlwgDialogHoldsWhatIsChangedThere()
        {
            SpguControlTestSetup setup = new SpguControlTestSetup();
            // The first channel is set with ALWG and CONST, and DefineChannels applies the change
            // before the editor is built on the script.
            setup.Channels.Channels.First().Set("ALWG", "CONST");
            setup.DefineChannels();
            IMultiChannelSpguScript spgu = setup.Function.Spgu;
            SpguAlwgSetupFormEditor editor = new SpguAlwgSetupFormEditor(spgu);

            Ui.InDialog(editor.ShowForm, "close_button", form =>
            {
                Assert.True(Ui.Find<RadioButton>(form, "radioButton_Continuous").Checked);
                Assert.False(Ui.Find<Control>(form, "textBoxNumericField_Count").Enabled);
                // Choosing Burst enables the count field, so the count is typed after the click.
                Ui.Find<RadioButton>(form, "radioButton_Burst").PerformClick();
                Ui.Type(Numeric(form, "textBoxNumericField_Count"), "3");
            });
            // Effective is the Burst object itself, not a copy.
            Assert.Same(spgu.RunControl.Burst, spgu.RunControl.Effective);
            Assert.Equal(3, spgu.RunControl.Burst.Count.Value);

            Ui.InDialog(editor.ShowForm, "close_button", form =>
            {
                Assert.True(Ui.Find<RadioButton>(form, "radioButton_Burst").Checked);
                Assert.True(Ui.Find<Control>(form, "textBoxNumericField_Count").Enabled);
                Assert.Equal("3", Ui.Text(form, "textBoxNumericField_Count"));
            });
        }

        /// <summary>
        /// The editor button of the ALWG dialog's data field opens the waveform editor on the setup's ALWG data;
        /// a pattern added there and put in the channel's sequence is in the data afterwards and shown again.
        /// </summary>
        [Fact]
        public void AlwgEditorEditsTheSetupsAlwgData()
        {
            SpguControlTestSetup setup = new SpguControlTestSetup();
            setup.Channels.Channels.First().Set("ALWG", "CONST");
            setup.DefineChannels();
            IMultiChannelSpguScript spgu = setup.Function.Spgu;
            SpguAlwgSetupFormEditor editor = new SpguAlwgSetupFormEditor(spgu);
            Action<Form, Action<Form>> inEditor = (dialog, action) =>
                Ui.InDialog(Ui.Find<Button>(dialog, "editorButton").PerformClick, "button_Close", action);

            Ui.InDialog(editor.ShowForm, "close_button", dialog => inEditor(dialog, form =>
            {
                Assert.Equal(new[] { "VP1" }, Ui.Find<ListBox>(form, "listBox_Channels").Items.Cast<string>());
                Ui.Find<Button>(form, "button_AddPattern").PerformClick();
                // Points are entered one "time, voltage" pair per line: three points rising to 1 V
                // at 1 us and back to 0 V.
                TypeAndLeave(form, "textBox_Points", "0, 0\r\n1e-6, 1\r\n2e-6, 0");
                // The sequence box names the pattern to play, and leaving it commits the sequence.
                TypeAndLeave(form, "textBox_Sequence", "Pattern1");
            }));
            IAlwgData data = spgu.Alwg.Waveform;
            Assert.Equal("Pattern1", data.PatternList[0].Name);
            Assert.Equal(new[] { 0, 1e-6, 2e-6 }, data.PatternList[0].Times);
            Assert.Equal(new[] { 0.0, 1, 0 }, data.PatternList[0].Voltages);
            // The channel's sequence list holds the one pattern name typed above.
            Assert.Equal(new[] { "Pattern1" }, data.PatternSequenceList[0].PatternNames);

            Ui.InDialog(editor.ShowForm, "close_button", dialog => inEditor(dialog, form =>
            {
                Assert.Equal("Pattern1", Ui.Text(form, "textBox_PatternName"));
                Assert.Equal("Pattern1", Ui.Text(form, "textBox_Sequence"));
            }));
        }
    }
}
