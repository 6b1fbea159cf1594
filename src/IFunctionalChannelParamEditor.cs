using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFunctionalChannelParamEditor</code> methods and attributes
    /// </summary>
    public interface IFunctionalChannelParamEditor : IFunctionalChannelParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Event specifies the Edit Menu
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// Gets or sets the value <code>Proxy</code> of proxy class
        /// </summary>
        FunctionalChannelParamProxy Proxy 
        { 
            // The proxy can be reassigned. FieldLocations below is read-only.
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

        /// <summary>
        /// Gets or sets a value indicating whether INameFieldEnabled to enable
        /// </summary>
        bool INameFieldEnabled 
        { 
            // The IName and Function fields can be enabled independently of each other and of the
            // whole editor.
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether FunctionFieldEnabled to enable
        /// </summary>
        bool FunctionFieldEnabled 
        { 
            get; 
            set; 
        }
    }
}
