using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepPulsedBiasSetupUI</code> UI attributes
    /// </summary>
    public interface IIvSweepPulsedBiasSetupUI 
    {
        /// <summary>
        /// Gets or sets a value indicating whether Enabled <code>Enabled</code> boolean value
        /// </summary>
        bool Enabled 
        { 
            // Enabled and Visible are independent, so the pane can be shown greyed out.
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether Visible <code>Visible</code> boolean value
        /// </summary>
        bool Visible 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets the Unit <code>UnitCoordinator</code> GuiModel object 
        /// </summary>
        IDescriptorFieldCoordinator UnitCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Period <code>PeriodCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator PeriodCoordinator 
        { 
            // Period, width and base are separate numeric coordinators. Any check that width fits
            // within period happens outside this interface.
            get; 
        }

        /// <summary>
        /// Gets the Width <code>WidthCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator WidthCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Base <code>BaseCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator BaseCoordinator 
        { 
            get; 
        }
    }
}
