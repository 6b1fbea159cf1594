using System.Collections;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFunctionParamEditorCollection</code> UI attributes
    /// </summary>
    public interface IFunctionParamEditorCollection : IParamEditorCollectionUI, IEnumerable, IFunctionParamEditorEvent
    {
        /// <summary>
        /// Gets the <code>IFunctionParamEditor</code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// the location of element collection</param>
        /// <returns>Returns the corresponding <code>IFunctionParamEditor</code> instance</returns>
        IFunctionParamEditor this[int index] { get; }
    }
}
