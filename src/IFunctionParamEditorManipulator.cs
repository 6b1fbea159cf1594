using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// One editor row: selection, itemizer and messenger of the row.
    /// </summary>
    public interface IFunctionParamEditorManipulator : IParamEditorUIManipulator, IItemizing, IMessaging
    {
    }
}
