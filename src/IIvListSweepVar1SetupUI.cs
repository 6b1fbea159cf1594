namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvListSweepVar1SetupUI</code> UI attributes
    /// </summary>
    public interface IIvListSweepVar1SetupUI 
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
        /// Sets the seting value <code>PwrCompEnabled</code>
        /// </summary>
        bool PwrCompEnabled 
        { 
            // Write-only: the power-compliance enabled state cannot be read back through this
            // interface.
            set; 
        }

        /// <summary>
        /// Gets the IIvListSweepVar1CollectionSetupUI Var1CollectionSetupUI Ui object
        /// </summary>
        IIvListSweepVar1CollectionSetupUI Var1CollectionSetupUI
        {
            get;
        }
    }
}
