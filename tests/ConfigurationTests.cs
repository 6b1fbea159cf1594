/*
 * Checks that picking a test for which the AgB2900A configuration has no editor shows a notice and
 * the default panel instead of an editor.
 */
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void TestWithoutAnEditorInTheConfigurationShowsTheNoticeAndTheDefaultPanel()
        {
            PrimitiveTestSetupUI gui = new PrimitiveTestSetupUI();
            using (Form form = Ui.Host(gui))
            {
                Messages messages = Ui.Start(gui, new PrimitiveTestSetupFixture(), "AgB2900A");
                // No default panel exists before a test is picked, so the later Single check shows
                // that the pick brought it in.
                Assert.Empty(Ui.Descendants(gui).OfType<PrimitiveTestSetupDefaultUI>());

                Ui.PickTest(gui, "Versatile");

                Assert.Equal(new[] { "No editor is incorporated for Versatile." }, messages.Texts);
                Assert.Single(Ui.Descendants(gui).OfType<PrimitiveTestSetupDefaultUI>());
                Assert.Empty(Ui.Descendants(gui).OfType<TestSetupEditorUI>());
            }
        }
    }
}
