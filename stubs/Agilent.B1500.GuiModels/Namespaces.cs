// Stand-in for GuiModels sub-namespaces that src/ only imports (Generic, InputDialog, SafetyUtilities).
namespace Agilent.B1500.GuiModels.Generic
{
    internal static class NamespaceMarker { }
}

namespace Agilent.B1500.GuiModels.InputDialog
{
    internal static class NamespaceMarker { }
}

namespace Agilent.B1500.GuiModels.SafetyUtilities
{
    internal static class NamespaceMarker { }
}
