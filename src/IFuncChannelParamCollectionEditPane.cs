using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods and attributes of the <code>IFuncChannelParamCollectionEditPane</code>
    /// </summary>
    public interface IFuncChannelParamCollectionEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the collection of system modules and it's associated editing controls
        /// </summary>
        IFunctionalChannelParamEditorCollection Editors
        {
            // The functional channel collection supports Clear, so the pane's rows can be rebuilt
            // from scratch.
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether AddSpgu_Enabled to enable
        /// </summary>
        bool AddSpgu_Enabled 
        { 
            // This flag and the AddSpguItem event together let the controller gate and handle
            // adding an SPGU channel.
            get; 
            set; 
        }

        /// <summary>
        /// Event specifies the Edit Menu
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// event AddSpguItem of EventHandler
        /// </summary>
        event ParamEditEventHandler AddSpguItem;
    }
}
