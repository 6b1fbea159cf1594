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

        // The client size and the places the dialog's code set are kept when its window is made (Mono
        // would take the borders off the client area, which hides the Close button or moves it).
        protected override void CreateHandle()
        {
            System.Drawing.Size asked = ClientSize;
            var placed = new System.Collections.Generic.Dictionary<Control, System.Drawing.Rectangle>();
            foreach (Control child in Controls)
                if (child.Dock == DockStyle.None)
                    placed[child] = child.Bounds;
            base.CreateHandle();
            if (ClientSize == asked)
                return;
            ClientSize = asked;
            foreach (var place in placed)
                place.Key.Bounds = place.Value;
        }
    }
}
