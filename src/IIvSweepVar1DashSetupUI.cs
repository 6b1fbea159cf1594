using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepVar1DashSetupUI</code> UI attributes
    /// </summary>
    public interface IIvSweepVar1DashSetupUI 
    {
        /// <summary>
        /// Gets or sets a value indicating whether Enabled <code>Enabled</code> boolean value
        /// </summary>
        bool Enabled 
        { 
            // This pane has both Enabled and Visible, while the Var1 pane has no Visible flag.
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
        /// Gets the Unit <code>IDescriptorFieldCoordinator UnitCoordinator</code> GuiModel object
        /// </summary>
        IDescriptorFieldCoordinator UnitCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Name <code>IStringTextFieldCoordinator NameCoordinator</code> GuiModel object
        /// </summary>
        IStringTextFieldCoordinator NameCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Offset <code>INumericTextFieldCoordinator OffsetCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator OffsetCoordinator 
        { 
            // Offset and ratio are separate coordinators. How Var1 dash is derived from Var1 is
            // not defined here.
            get; 
        }

        /// <summary>
        /// Gets the Ratio <code>INumericTextFieldCoordinator RatioCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator RatioCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Compliance <code>INumericTextFieldCoordinator ComplianceCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator ComplianceCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the PwrComp <code>INumericTextFieldCoordinator PwrCompCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator PwrCompCoordinator 
        { 
            get; 
        }
    }
}
