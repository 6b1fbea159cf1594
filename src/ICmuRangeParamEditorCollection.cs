using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICmuRangeParamEditorCollection</code> methods and attributes
    /// </summary>
    public interface ICmuRangeParamEditorCollection : IParamEditorCollectionUI, IEnumerable, ICmuRangeParamEditorEvent, IParamEditorUIEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the <code>ICmuRangeParamEditor</code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// A <code>Integer</code> value<para>
        /// provides the location of element collection</para></param>
        /// <returns>Returns the corresponding <code>ICmuRangeParamEditor</code> instance</returns>
        ICmuRangeParamEditor this[int index] { get; }
    }
}
