using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods and attributes of the <code>ICmuLevelSetupEditPane</code>
    /// </summary>
    public interface ICmuLevelSetupEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the collection of system modules and it's associated editing controls
        /// </summary>
        ICmuLevelParamEditorCollection Editors
        {
            // The pane exposes only its collection. Per-row access goes through the collection's
            // indexer.
            get;
        }
    }
}
