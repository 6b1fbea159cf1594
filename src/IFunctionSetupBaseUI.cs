using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFunctionSetupBaseUI</code> UI attributes
    /// </summary>
    public interface IFunctionSetupBaseUI : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the collection of function definitions and it's associated editing controls
        /// </summary>
        IFunctionParamEditorCollection Editors
        {
            // The user and analysis function pages both use this interface, so edit-menu handling
            // is written once for both.
            get;
        }

        /// <summary>
        /// Event specifies the Edit Menu
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
    }
}
