// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Applications.INamedEditor.
namespace Agilent.B1500.GuiModels.Applications
{
    // An editor that the host lists under a display name.
    public interface INamedEditor
    {
    }
}
