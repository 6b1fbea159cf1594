using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvListSweepVar1CollectionSetupUI</code> UI attributes
    /// </summary>
    public interface IIvListSweepVar1CollectionSetupUI : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the Editors <code>Editors</code> Ui object
        /// </summary>
        IIvListSweepVar1ParamEditorCollection Editors
        {
            // Rows are reached through Editors; this pane has no other members.
            get;
        }
    }
}
