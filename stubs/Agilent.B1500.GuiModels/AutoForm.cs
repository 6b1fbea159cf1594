// Stand-in for the GUI framework's Agilent.B1500.GuiModels.AutoForm, the base of the setup dialogs.
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    // A dialog form that scales with its font; subclasses use only Form members.
    public class AutoForm : Form
    {
        public AutoForm()
        {
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
