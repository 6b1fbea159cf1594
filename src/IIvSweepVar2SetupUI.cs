using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepVar2SetupUI</code> UI attributes
    /// </summary>
    public interface IIvSweepVar2SetupUI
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
        /// Gets or sets a value indicating whether Visible <code>Visible</code> boolean value
        /// </summary>
        bool Visible 
        {
            get;
            set; 
        }

        /// <summary>
        /// Sets the seting value <code>PwrCompEnabled</code> parameter 
        /// </summary>
        bool PwrCompEnabled 
        { 
            // Write-only, like the Var1 flag.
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
        /// Gets the Name <code>NameCoordinator</code> GuiModel object
        /// </summary>
        IStringTextFieldCoordinator NameCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Start <code>StartCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator StartCoordinator 
        { 
            // Var2 has no direction or linear/log coordinator, unlike Var1.
            get; 
        }

        /// <summary>
        /// Gets the Stop <code>StopCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator StopCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Step <code>StepCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator StepCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the NoOfStep <code>NoOfStepCoordinator</code> GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator NoOfStepCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Compliance <code>ComplianceCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator ComplianceCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the PwrComp <code>PwrCompCoordinator</code> GuiModel object
        /// </summary>
        INumericTextFieldCoordinator PwrCompCoordinator 
        { 
            get; 
        }
    }
}
