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
