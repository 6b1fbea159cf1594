using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepTimingSetupUI</code> UI attributes
    /// </summary>
    public interface IIvSweepTimingSetupUI 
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
        /// Gets the Hold <code>HoldCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator HoldCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Delay <code>DelayCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator DelayCoordinator 
        { 
            // This delay is a single numeric field, unlike the vector delay on the list sweep
            // timing pane.
            get; 
        }
    }
}
