using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICvSweepIntegTimeSetupUI</code> UI attributes
    /// </summary>
    public interface ICvSweepIntegTimeSetupUI 
    {
        /// <summary>
        /// Gets or sets a value indicating whether Enabled <code>Enabled</code> boolean value
        /// </summary>
        bool Enabled 
        { 
            // Enabled applies to the whole group. The mode and factor coordinators stay reachable
            // while it is false.
            get; 
            set; 
        }

        /// <summary>
        /// Gets the Mode <code>ModeCoordinator</code> GuiModel object 
        /// </summary>
        IDescriptorFieldCoordinator ModeCoordinator
        { 
            get; 
        }

        /// <summary>
        /// Gets the factor of <code>FactorCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator FactorCoordinator 
        { 
            // The factor is a numeric text field, separate from the mode descriptor, so the two
            // are coordinated independently.
            get; 
        }
    }
}
