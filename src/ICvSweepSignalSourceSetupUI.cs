using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICvSweepSignalSourceSetupUI</code> UI attributes
    /// </summary>
    public interface ICvSweepSignalSourceSetupUI : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the Editor <code>IFrequencyParamEditorCollection</code> Ui object
        /// </summary>
        IFrequencyParamEditorCollection Editors
        {
            // The signal source pane combines a frequency editor collection with separate name and
            // AC level field coordinators.
            get;
        }

        /// <summary>
        /// Gets the FNameCoordinator <code>IStringTextFieldCoordinator</code> UI Object
        /// </summary>
        IStringTextFieldCoordinator FNameCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the ACLevelCoordinator <code>INumericTextFieldCoordinator</code> UI Object
        /// </summary>
        INumericTextFieldCoordinator ACLevelCoordinator 
        { 
            // The AC level is edited through a numeric coordinator here, while
            // ICmuLevelParamEditorManip exposes ACLevel as a read-only string.
            get; 
        }
    }
}
