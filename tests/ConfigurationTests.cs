using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    public class ConfigurationTests
    {
        private class Messages : IMessenger
        {
            public readonly List<string> Texts = new List<string>();
            public void Notify(Exception exception) { Texts.Add(exception.Message); }
            public void Notify(string message) { Texts.Add(message); }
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

        [Fact]
        public void TestWithoutAnEditorInTheConfigurationShowsTheNoticeAndTheDefaultPanel()
        {
            PrimitiveTestSetupUI gui = new PrimitiveTestSetupUI();
            using (Form form = Ui.Host(gui))
            {
                PrimitiveTestSetupCoordinator coordinator = new PrimitiveTestSetupCoordinator(new PrimitiveTestSetupFixture(), gui, Program.CreateConfiguration("AgB2900A"));
                Messages messages = new Messages();
                coordinator.SetMessenger(messages);
                coordinator.ShowTestSetupUI();
                Assert.Empty(Descendants(gui).OfType<PrimitiveTestSetupDefaultUI>());

                Ui.PickTest(gui, "Versatile");

                Assert.Equal(new[] { "No editor is incorporated for Versatile." }, messages.Texts);
                Assert.Single(Descendants(gui).OfType<PrimitiveTestSetupDefaultUI>());
                Assert.Empty(Descendants(gui).OfType<TestSetupEditorUI>());
            }
        }
    }
}
