// Stand-in for InterOpModels names that src/ only imports or aliases (ParamType, ParamFieldEditType, sub-namespaces).
namespace Agilent.B1500.InterOpModels
{
    // Named only by alias directives in the project; kept as plain enums.
    public enum ParamType { None }
    public enum ParamFieldEditType { None }
}

namespace Agilent.B1500.InterOpModels.Collections
{
    internal static class NamespaceMarker { }
}

namespace Agilent.B1500.InterOpModels.DataTypes
{
    internal static class NamespaceMarker { }
}

namespace Agilent.B1500.InterOpModels.Primitives.PrimitiveTest
{
    internal static class NamespaceMarker { }
}
