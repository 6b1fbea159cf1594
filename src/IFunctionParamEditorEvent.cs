using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFunctionParamEditorEvent</code> ParamEditEventHandler attributes event method
    /// </summary>
    public interface IFunctionParamEditorEvent
    {
        /// <summary>
        /// Indicates Item_Clicked
        /// </summary>
        event ParamEditEventHandler Item_Clicked;
    }
}
