using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICmuLevelParamEditorCollection</code> methods and attributes
    /// </summary>
    public interface ICmuLevelParamEditorCollection : IParamEditorCollectionUI, IEnumerable, ICmuLevelParamEditorEvent, IParamEditorUIEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the <code>ICmuLevelParamEditor</code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// A <code>Integer</code> value<para>
        /// provides the location of element collection</para></param>
        /// <returns>Returns the corresponding <code>ICmuLevelParamEditor</code> instance</returns>
        ICmuLevelParamEditor this[int index] { get; }
    }
}
