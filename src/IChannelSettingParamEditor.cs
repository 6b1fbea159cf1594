using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IChannelSettingParamEditor</code> methods and attributes
    /// </summary>
    public interface IChannelSettingParamEditor : IChannelSettingParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets or sets the value of the <code>Proxy</code> attribute
        /// </summary>
        ChannelSettingParamProxy Proxy 
        { 
            // The proxy can be replaced after construction. An editor shows whichever
            // channel-setting proxy was assigned last.
            get; 
            set; 
        }
    }
}
