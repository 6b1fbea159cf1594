using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepVar1SetupUI</code> UI attributes
    /// </summary>
    public interface IIvSweepVar1SetupUI 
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
        /// Sets the seting level <code>PwrCompEnabled</code>
        /// </summary>
        bool PwrCompEnabled 
        { 
            // Write-only, so the caller must track the state it last set.
            set; 
        }

        /// <summary>
        /// Gets the Unit <code>UnitCoordinator</code> value GuiModel object
        /// </summary>
        IDescriptorFieldCoordinator UnitCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Name <code>NameCoordinator</code> value GuiModel object
        /// </summary>
        IStringTextFieldCoordinator NameCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Direction <code>DirectionCoordinator</code> value GuiModel object 
        /// </summary>
        IDescriptorFieldCoordinator DirectionCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the LinearLog <code>LinearLogCoordinator</code> axis scale value GuiModel object 
        /// </summary>
        IDescriptorFieldCoordinator LinearLogCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Start <code>StartCoordinator</code> value GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator StartCoordinator 
        { 
            // Start, stop, step and number of steps are independent coordinators. Keeping them
            // consistent is left to the controller.
            get; 
        }

        /// <summary>
        /// Gets the Stop <code>StopCoordinator</code> value GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator StopCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Step <code>StepCoordinator</code> value GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator StepCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the NoOfStep <code>NoOfStepCoordinator</code> value GuiModel object 
        /// </summary>
        INumericTextFieldCoordinator NoOfStepCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the Compliance <code>ComplianceCoordinator</code> value GuiModel object
        /// </summary>
        INumericTextFieldCoordinator ComplianceCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the PwrComp <code>PwrCompCoordinator</code> value GuiModel object
        /// </summary>
        INumericTextFieldCoordinator PwrCompCoordinator 
        { 
            get; 
        }
    }
}
