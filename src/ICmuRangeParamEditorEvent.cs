using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Click event of the rows, re-raised by the collection with the clicked row as target.
    /// </summary>
    public interface ICmuRangeParamEditorEvent : IParamEditorUIEvent
    {
        new event ParamEditEventHandler Item_Clicked;
    }
}
