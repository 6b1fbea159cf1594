using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    /// <summary>
    /// Drives the editors as a user does: finds a control by name, types into a field and leaves it, and answers
    /// the next modal dialog.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            Assert(found.Length > 0, "no control named " + name);
            return (T)found[0];
        }

        /// <summary>Types the text into the field and commits it, as leaving the field does.</summary>
        public static void Type(TextBoxNumericField field, string text) { field.Text = text; field.Coordinator.ValidateField(); }
        public static void Type(TextBoxStringField field, string text) { field.Text = text; field.Coordinator.ValidateField(); }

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
}
