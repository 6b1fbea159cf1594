using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods and attributes of the <code>IIvtSamplingChannelParamEditor</code>
    /// </summary>
    public interface IIvtSamplingChannelParamEditor : IChannelParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets or sets the value <code>Proxy</code> of proxy class
        /// </summary>
        IvtSamplingChannelParamProxy Proxy
        { 
            // The proxy can be reassigned. FieldLocations is read-only.
            get; 
            set; 
        }

        /// <summary>
        /// Gets the value <code>FieldLocations</code> of location
        /// </summary>
        FieldLocations FieldLocations 
        { 
            get; 
        }
    }
}
