using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IChannelSettingParamEditorCollection</code> methods and attributes
    /// </summary>
    public interface IChannelSettingParamEditorCollection
        : IParamEditorCollectionUI, IEnumerable, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the <code>IChannelSettingParamEditor</code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// A <code>Integer</code> value<para>
        /// provides the location of element collection</para></param>
        /// <returns>Returns the corresponding <code>IChannelSettingParamEditor</code> instance</returns>
        IChannelSettingParamEditor this[int index] { get; }
    }
}
