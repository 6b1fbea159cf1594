using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIntegrationTimeSetupUI</code> UI attributes
    /// </summary>
    public interface IIntegrationTimeSetupUI 
    {
        /// <summary>
        /// Gets or sets a value indicating whether Enabled <code>Enabled</code> attribute 
        /// </summary>
        bool Enabled 
        { 
            // Enabled covers the whole group. The HR and HS ADC coordinators are still returned
            // while it is false.
            get; 
            set;
        }

        /// <summary>
        /// Gets the Mode <code>HrAdcModeCoordinator</code> field coordinate Ui object
        /// </summary>
        IDescriptorFieldCoordinator HrAdcModeCoordinator 
        { 
            // The HR ADC has mode, factor and auto-zero fields, while the HS ADC has only mode and
            // factor.
            get; 
        }

        /// <summary>
        /// Gets the Factor <code>HrAdcFactorCoordinator</code> field coordinate Ui object
        /// </summary>
        INumericTextFieldCoordinator HrAdcFactorCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the AutoZero <code>HrAdcAutoZeroCoordinator</code> field coordinate Ui object
        /// </summary>
        IDescriptorFieldCoordinator HrAdcAutoZeroCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Mode <code>HsAdcModeCoordinator</code> field coordinate Ui object
        /// </summary>
        IDescriptorFieldCoordinator HsAdcModeCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Factor <code>HsAdcFactorCoordinator</code> field coordinate Ui object
        /// </summary>
        INumericTextFieldCoordinator HsAdcFactorCoordinator 
        { 
            get; 
        }
    }
}
