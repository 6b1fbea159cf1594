using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFrequencyParamEditorCollection</code> methods and attributes
    /// </summary>
    public interface IFrequencyParamEditorCollection : IParamEditorCollectionUI, IEnumerable, IFreqParamEditorEvent, IParamEditorUIEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the <code>IFreqParamEditor</code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// A <code>Integer</code> value<para>
        /// provides the location of element collection</para></param>
        /// <returns>Returns the corresponding <code>IFreqParamEditor</code> instance</returns>
        IFreqParamEditor this[int index] { get; }

        /// <summary>
        /// Clears editor
        /// </summary>
        void Clear();
    }
}
