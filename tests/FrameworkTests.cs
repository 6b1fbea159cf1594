/*
 * Covers two paths. In the first, the start picks each of eight tests under the AgB1500A
 * configuration and must attach exactly that test's editor. In the second,
 * FuncChannelParamCollectionEditController applies the pane's Up, Down, Delete and Add SMU buttons
 * to an IvSweepTestSetup's channel list. The second test reads the model after each click, so it
 * checks the list itself and not only the pane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    /// <summary>
    /// The start's own parts picking each test, and a rule the editors rest on: a param collection controller of
    /// src/ changing the model's list.
    /// </summary>
    public class FrameworkTests
    {
        [Fact]
        public void PickingEachTestAttachesItsEditorAndHidesThePopup()
        {
            var expected = new Dictionary<string, Type>
            {
                { "Multi Channel I/V Sweep", typeof(MultiChannelIvSweepSetupEditorUI) },
                { "I/V List Sweep", typeof(IvListSweepSetupEditorUI) },
                { "C-V Sweep", typeof(CvSweepSetupEditorUI) },
                { "I/V-t Sampling", typeof(IvtSamplingSetupEditorUI) },
                { "SPGU Control", typeof(SpguControlSetupEditorUI) },
                { "Switching Matrix", typeof(MatrixSetupEditorUI) },
                { "Versatile", typeof(VersatileSetupEditorUI) },
                { "I/V Sweep", typeof(IvSweepSetupEditorUI) },
            };
            PrimitiveTestSetupUI gui = new PrimitiveTestSetupUI();
            using (Form form = Ui.Host(gui))
            {
                Messages messages = Ui.Start(gui, new PrimitiveTestSetupFixture(), "AgB1500A");
                foreach (var test in expected)
                {
                    Ui.PickTest(gui, test.Key);
                    // Exactly one editor, of the expected type, is attached after each pick, so
                    // the previous test's editor must be gone.
                    Assert.Equal(new[] { test.Value }, Ui.Descendants(gui).OfType<TestSetupEditorUI>().Select(c => c.GetType()).ToArray());
                    // No test selection popup may stay visible once a test is picked.
                    Assert.DoesNotContain(Application.OpenForms.OfType<TestSelectForm>(), f => f.Visible);
                }
                Assert.Empty(messages.Texts);
            }
        }

        [Fact]
        public void ChannelControllerAddsDeletesAndMovesTheSetupsChannels()
        {
            IvSweepChannelDefinition channels = new IvSweepTestSetup().Channels;
            FunctionalChannelDefinitionSetupUI pane = new FunctionalChannelDefinitionSetupUI();
            FuncChannelParamCollectionEditController controller = new FuncChannelParamCollectionEditController(channels, pane);
            using (Form form = Ui.Host(pane))
            {
                // Refresh fills the pane from the four channels before any row is selected.
                controller.Refresh();
                Func<string> units = () => string.Join(",", channels.Channels.Select(c => c.Unit.Name));
                Assert.Equal("SMU1,SMU2,SMU3,SMU4", units());

                // Row 1 is SMU2. Up swaps it with SMU1 and Down swaps it back, so the selection
                // follows the moved channel.
                Row(pane, 1);
                Ui.ClickText(pane, "Up");
                Assert.Equal("SMU2,SMU1,SMU3,SMU4", units());
                Ui.ClickText(pane, "Down");
                Assert.Equal("SMU1,SMU2,SMU3,SMU4", units());
                Ui.ClickText(pane, "Delete");
                Assert.Equal("SMU1,SMU3,SMU4", units());
                // Add SMU appends the unit that Delete freed, SMU2, at the end rather than in its
                // old place, and the pane again holds one row per channel.
                Ui.ClickText(pane, "Add SMU");
                Assert.Equal("SMU1,SMU3,SMU4,SMU2", units());
                Assert.Equal(4, pane.Controls.Find("radioButton_Selected", true).Length);
            }
        }

        // Selects the row as a click on its radio button does.
        private static void Row(Control pane, int index)
        {
            // The radio buttons are ordered by screen Y, so the index counts rows from the top
            // whatever order Controls.Find returns them in.
            pane.Controls.Find("radioButton_Selected", true).OfType<RadioButton>()
                .OrderBy(r => r.PointToScreen(System.Drawing.Point.Empty).Y).ElementAt(index).PerformClick();
            // DoEvents lets the messages queued by the click run before the caller reads the model
            // or clicks again.
            Application.DoEvents();
        }
    }
}
