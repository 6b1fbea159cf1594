using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICmuLevelParamEditor</code> methods and attributes
    /// </summary>
    public interface ICmuLevelParamEditor : ICmuLevelParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets or sets the value <code>Proxy</code>of proxy class
        /// </summary>
        CmuLevelParamProxy Proxy
        { 
            // This is the only member added beyond the manipulator interface. Swapping the proxy
            // rebinds the editor to another CMU level record.
            get; 
            set; 
        }
    }
}
