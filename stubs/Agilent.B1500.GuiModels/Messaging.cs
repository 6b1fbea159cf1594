// Stand-in for the GUI framework's Agilent.B1500.GuiModels messaging and itemizing contracts (IMessenger, IItemizer, MessageDialog).
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    // Reports an error (typically a refused model value) to the user.
    public interface IMessenger
    {
        void Notify(Exception exception);
        void Notify(string message);
    }

    // The application's item list: when the user picks an item, its name is inserted into the active field.
    public interface IItemizer
    {
        event EventHandler ItemSelected;
        object[] SelectedItems { get; }
    }

    // Propagation of the itemizer / messenger down an editor tree.
    public interface IItemizing
    {
        void SetItemizer(IItemizer itemizer);
    }

    public interface IMessaging
    {
        void SetMessenger(IMessenger messenger);
    }

    // What the listeners of an itemizer share.
    public static class Itemizing
    {
        // Moves the listener from the old itemizer (if any) to the new one (if any); returns the new one.
        public static IItemizer Rebind(IItemizer old, IItemizer value, EventHandler handler)
        {
            if (old != null)
                old.ItemSelected -= handler;
            if (value != null)
                value.ItemSelected += handler;
            return value;
        }

        // The name of the first item picked, or null if none.
        public static string PickedName(IItemizer itemizer)
        {
            object[] items = itemizer.SelectedItems;
            if (items == null || items.Length == 0 || items[0] == null)
                return null;
            return items[0].ToString();
        }
    }

    // A null itemizer: nothing is ever selected and ItemSelected never fires.
    public class ItemizerBase : IItemizer
    {
        public event EventHandler ItemSelected { add { } remove { } }
        public object[] SelectedItems { get { return null; } }
    }

    // The default messenger: shows the exception message modally.
    public class MessageDialog : Form, IMessenger
    {
        public MessageDialog()
        {
            Text = "Message";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        public void Notify(Exception exception)
        {
            if (exception == null) return;
            Notify(exception.Message);
        }

        public void Notify(string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
