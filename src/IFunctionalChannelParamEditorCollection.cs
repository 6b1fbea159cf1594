using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFunctionalChannelParamEditorCollection</code> methods and attributes
    /// </summary>
    public interface IFunctionalChannelParamEditorCollection
        : IParamEditorCollectionUI, IEnumerable, IFunctionalChannelParamEditorEvent, IParamEditorUIEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the <code>IFunctionalChannelParamEditor</code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// index of element collection</param>
        /// <returns>Returns the corresponding <code>IFunctionalChannelParamEditor</code> instance</returns>
        IFunctionalChannelParamEditor this[int index] { get; }

        /// <summary>
        /// Clears CollectionEditor
        /// </summary>
        void Clear();
    }
}
