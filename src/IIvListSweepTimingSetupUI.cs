using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvListSweepTimingSetupUI</code> UI attributes
    /// </summary>
    public interface IIvListSweepTimingSetupUI 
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
        /// Sets the seting level <code>DelayTimeScalar</code>
        /// </summary>
        bool DelayTimeScalar 
        { 
            // Write-only, so the current delay mode cannot be read back here and must be tracked
            // by the caller.
            set; 
        }

        /// <summary>
        /// Gets the Hold <code>HoldCoordinator</code> value GuiModel object
        /// </summary>
        INumericTextFieldCoordinator HoldCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Delay <code>DelayCoordinator</code> value GuiModel object
        /// </summary>
        IVectorFieldCoordinator DelayCoordinator 
        { 
            // Delay is a vector field here, while DelaySclrCoordinator gives a single numeric
            // value for the scalar mode.
            get; 
        }

        /// <summary>
        /// Gets the DelayScalar <code> DelaySclrCoordinator</code> value GuiModel object
        /// </summary>
        INumericTextFieldCoordinator DelaySclrCoordinator 
        { 
            get; 
        }
    }
}
