using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Methods.PrimitiveTest;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    /// <summary>
    /// Drives the editors as a user does: finds a control by name, types into a field and leaves it, clicks a
    /// button, opens a tab, and answers the next modal dialog.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            Assert(found.Length > 0, "no control named " + name);
            return (T)found[0];
        }

        /// <summary>The text the named control shows.</summary>
        public static string Text(Control root, string name) { return Find<Control>(root, name).Text; }

        /// <summary>Visible controls of that name, one per row, top to bottom.</summary>
        public static T[] Rows<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).Where(c => c.Visible).OrderBy(c => c.PointToScreen(System.Drawing.Point.Empty).Y).Cast<T>().ToArray();
        }

        /// <summary>Every control below the root, depth first.</summary>
        public static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                    yield return d;
            }
        }

        /// <summary>Presses the named button.</summary>
        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Presses the visible button showing the text.</summary>
        public static void ClickText(Control root, string text)
        {
            Descendants(root).OfType<Button>().First(b => b.Text == text && b.Visible).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Selects the tab through the editor's own SelectTabPage, as the user does; the editor leaves the previous
        /// page and refreshes this one.
        /// </summary>
        public static void Open(Action<TabPage> select, TabPage page)
        {
            select(page);
            Application.DoEvents();
        }

        /// <summary>Types the text into the field and commits it, as leaving the field does.</summary>
        public static void Type(TextBoxNumericField field, string text) { field.Text = text; field.Coordinator.ValidateField(); }
        public static void Type(TextBoxStringField field, string text) { field.Text = text; field.Coordinator.ValidateField(); }
        public static void Type(TextBoxVectorField field, string text) { field.Text = text; field.Coordinator.ValidateField(); }

        /// <summary>Picks the named choice of a combo field.</summary>
        public static void Pick(ComboBoxDescriptorField field, string name) { field.Text = name; field.Coordinator.ValidateField(); }

        /// <summary>
        /// Picks the named test in the selector and presses the pop-up's Select button, as a user does.
        /// </summary>
        public static void PickTest(PrimitiveTestSetupUI gui, string name)
        {
            ListView list = Find<ListView>(gui, "testListView");
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == name);
            item.EnsureVisible();
            item.Selected = true;
            Application.DoEvents();
            Application.OpenForms.OfType<TestSelectForm>().First(f => f.Visible).SelectButton.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Starts the selector and its editors on the fixture as the program does for the instrument, and returns
        /// what they tell the user.
        /// </summary>
        public static Messages Start(PrimitiveTestSetupUI gui, PrimitiveTestSetupFixture fixture, string instrument)
        {
            PrimitiveTestSetupCoordinator coordinator;
            return Start(gui, fixture, instrument, out coordinator);
        }

        public static Messages Start(PrimitiveTestSetupUI gui, PrimitiveTestSetupFixture fixture, string instrument, out PrimitiveTestSetupCoordinator coordinator)
        {
            coordinator = Program.CreateCoordinator(fixture, gui, Program.CreateConfiguration(instrument));
            Messages messages = new Messages();
            coordinator.SetMessenger(messages);
            coordinator.ShowTestSetupUI();
            return messages;
        }

        /// <summary>
        /// Runs the action on the next modal dialog once it shows; the action ends it (OK or Cancel).
        /// </summary>
        public static void OnNextDialog(Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                timer.Dispose();
                action(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Shows the dialog, runs the action on it and closes it with the named Close button; an error inside is
        /// rethrown once the dialog is closed.
        /// </summary>
        public static void InDialog(Action show, string close, Action<Form> action)
        {
            Exception error = null;
            OnNextDialog(form =>
            {
                try { action(form); }
                catch (Exception e) { error = e; }
                finally { Find<Button>(form, close).PerformClick(); }
            });
            show();
            if (error != null)
                throw new Exception("in the dialog: " + error.Message, error);
        }

        /// <summary>Shows the control in a form so that its handles and layout exist, as in the program.</summary>
        public static Form Host(Control control)
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(1000, 700);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new InvalidOperationException(message);
        }
    }

    /// <summary>Keeps what the editor tells the user, in order.</summary>
    internal class Messages : IMessenger
    {
        public readonly List<string> Texts = new List<string>();
        public void Notify(Exception exception) { Texts.Add(exception.Message); }
        public void Notify(string message) { Texts.Add(message); }
    }
}
