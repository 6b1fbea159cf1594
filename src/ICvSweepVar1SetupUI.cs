using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICvSweepVar1SetupUI</code> UI attributes
    /// </summary>
    public interface ICvSweepVar1SetupUI 
    {
        /// <summary>
        /// Gets or sets a value indicating whether the var1 UI control is enabled
        /// </summary>
        bool Enabled 
        { 
            // Every coordinator below is get-only. Enabled is the only writable member of this
            // pane.
            get; 
            set; 
        }

        /// <summary>
        /// Gets the control to display the VNameACoordinator Name for VName 
        /// </summary>
        IStringTextFieldCoordinator VNameACoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the control to display the Mode, Range value
        /// </summary>
        IDescriptorFieldCoordinator ModelCoordinator 
        { 
            // ModelCoordinator is a descriptor field like DirectionCoordinator and
            // LinearLogCoordinator, so it offers a fixed choice rather than free text.
            get; 
        }

        /// <summary>
        /// Gets the Label LAbel name control to display the NameALabelCoordinator Name 
        /// </summary>
        IStringLabelFieldCoordinator NameALabelCoordinator 
        { 
            // The label coordinators for names A and B are read-only text, paired with the
            // editable coordinators that follow them.
            get; 
        }

        /// <summary>
        /// Gets the control to display the NameACoordinator Name 
        /// </summary>
        IStringTextFieldCoordinator NameACoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the LAbel LAbel name control to display the NameBLabelCoordinator Name 
        /// </summary>
        IStringLabelFieldCoordinator NameBLabelCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the control to display the NameBCoordinator Name 
        /// </summary>
        IStringTextFieldCoordinator NameBCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the DirectionCoordinator direction of control to display
        /// </summary>
        IDescriptorFieldCoordinator DirectionCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the LinearLogCoordinator display diaplay of axis scale
        /// </summary>
        IDescriptorFieldCoordinator LinearLogCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the StartCoordinator data of control to display
        /// </summary>
        INumericTextFieldCoordinator StartCoordinator 
        { 
            // Start, stop, step and number of steps are separate numeric coordinators, so any
            // dependency between them is kept by code outside this interface.
            get; 
        }

        /// <summary>
        /// Gets the StopCoordinator data of control to display
        /// </summary>
        INumericTextFieldCoordinator StopCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the StepCoordinator data of control to display
        /// </summary>
        INumericTextFieldCoordinator StepCoordinator 
        { 
            get; 
        }

        /// <summary>
        /// Gets the ComplianceCoordinator data of control to display
        /// </summary>
        INumericTextFieldCoordinator ComplianceCoordinator 
        { 
            // The compliance value is edited alongside the sweep range on the same pane.
            get; 
        }

        /// <summary>
        /// Gets the NoOfStepCoordinator data of control to display
        /// </summary>
        INumericTextFieldCoordinator NoOfStepCoordinator 
        { 
            get; 
        }
    }
}
