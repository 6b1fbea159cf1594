// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Applications.FileOp (file import / export request events).
namespace Agilent.B1500.GuiModels.Applications
{
    // Groups the event types of a file import / export request (raised by the ALWG editor form;
    // the handler chooses the file and reads or writes it).
    public class FileOp
    {
        public class EventArgs : System.EventArgs
        {
        }

        public delegate void EventHandler(object sender, FileOp.EventArgs args);
    }
}
