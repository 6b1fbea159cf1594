using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods and attributes of the <code>IIvtChannelParamCollectionEditPane</code>
    /// </summary>
    public interface IIvtChannelParamCollectionEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the collection of IvtSamplingChannelParamEditor element and it's associated editing controls
        /// </summary>
        IIvtSamplingChannelParamEditorCollection Editors
        {
            // The sampling channel collection uses the generic channel editor event interface and
            // supports Clear.
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether AddSpgu_Enabled to enable
        /// </summary>
        bool AddSpgu_Enabled 
        { 
            // This flag and AddSpguItem together gate and handle adding an SPGU channel row.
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
