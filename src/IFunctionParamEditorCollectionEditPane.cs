using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the UI attributes of the IFunctionParamEditorCollectionEditPane
    /// </summary>
    public interface IFunctionParamEditorCollectionEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the collection of function definitions and it's associated editing controls
        /// </summary>
        IFunctionParamEditorCollection Editors
        {
            // The pane exposes both the collection and a single Func_Editor, so a caller may hold
            // two routes to function editors.
            get;
        }

        /// <summary>
        /// Gets the <code>IFunctionParamEditor</code> Func_Editor of Ui object
        /// </summary>
        IFunctionParamEditor Func_Editor 
        { 
            get; 
        }
    }
}
