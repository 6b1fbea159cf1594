using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvListSweepVar2SetupUI</code> UI attributes
    /// </summary>
    public interface IIvListSweepVar2SetupUI 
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
            // Write-only, like the Var1 counterpart. The caller must keep its own copy of the last
            // value set.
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
        /// Gets the Sources <code>SourcesCoordinator</code> GuiModel object
        /// </summary>
        IVectorFieldCoordinator SourcesCoordinator 
        { 
            // The sources are a vector field, which differs from the start, stop and step fields
            // of the I/V sweep Var2.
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
            // PwrCompEnabled above is what toggles whether this field is usable.
            get; 
        }
    }
}
