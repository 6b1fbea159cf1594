using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepConditionSetupUI</code> UI attributes
    /// </summary>
    public interface IIvSweepConditionSetupUI 
    {
        /// <summary>
        /// Gets or sets a value indicating whether Enabled <code>Enabled</code> boolean value
        /// </summary>
        bool Enabled 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets the Condition <code>ConditionCoordinator</code> GuiModel object 
        /// </summary>
        IDescriptorFieldCoordinator ConditionCoordinator 
        { 
            // Condition is a descriptor field, so it offers a fixed choice, and the same pane is
            // shared by the C-V and list sweep pages.
            get; 
        }
    }
}
