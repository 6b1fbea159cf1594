using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods and attributes of the <code>ICmuRangeSetupEditPane</code>
    /// </summary>
    public interface ICmuRangeSetupEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the collection of system modules and it's associated editing controls
        /// </summary>
        ICmuRangeParamEditorCollection Editors
        {
            // The collection type also carries the range-editor events, so subscribing here covers
            // every row in the pane.
            get;
        }
    }
}
