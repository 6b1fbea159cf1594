using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvtSamplingChannelParamEditorCollection</code> methods and attributes
    /// </summary>
    public interface IIvtSamplingChannelParamEditorCollection
        : IParamEditorCollectionUI, IEnumerable, IChannelParamEditorEvent, IParamEditorUIEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the <code>IIvtSamplingChannelParamEditor</code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// index of element collection</param>
        /// <returns>Returns the corresponding <code>IIvtSamplingChannelParamEditor</code> instance</returns>
        IvtSamplingChannelParamEditor this[int index] { get; }

        /// <summary>
        /// Clears CollectionEditor
        /// </summary>
        void Clear();
    }
}
