using System;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepMeasurementOptionButtonsUI</code> UI attributes
    /// </summary>
    public interface IIvSweepMeasurementOptionButtonsUI 
    {
        /// <summary>
        /// Gets or sets a value indicating whether Enabled <code>Enabled</code> boolean value
        /// </summary>
        bool Enabled 
        { 
            // Enabled covers the whole button bar, while each button below also has its own flag.
            get; 
            set; 
        }

        /// <summary>
        /// Indicates RangeClicked
        /// </summary>
        event EventHandler RangeClicked;

        /// <summary>
        /// Indicates AdcIntegClicked
        /// </summary>
        event EventHandler AdcIntegClicked;

        /// <summary>
        /// Indicates AdvancedClicked
        /// </summary>
        event EventHandler AdvancedClicked;

        /// <summary>
        /// Indicates PulseSetupClicked
        /// </summary>
        event EventHandler PulseSetupClicked;

        /// <summary>
        /// Indicates SpguSetupClicked
        /// </summary>
        event EventHandler SpguSetupClicked;

        /// <summary>
        /// Gets or sets a value indicating whether the RangeButtonEnabled to enable
        /// </summary>
        bool RangeButtonEnabled 
        {
            // Enabled and Visibled flags are separate, so a button can be shown but disabled.
            get;
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether the AdcIntegButtonEnabled to enable
        /// </summary>
        bool AdcIntegButtonEnabled 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether the PulseButtonEnabled to enable
        /// </summary>
        bool PulseButtonEnabled 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SpguSetupButtonEnabled to enable
        /// </summary>
        bool SpguSetupButtonEnabled 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether the PulseButtonVisibled to enable
        /// </summary>
        bool PulseButtonVisibled 
        { 
            // Only the Pulse and Range buttons have a visibility flag. The ADC and SPGU buttons
            // are always present.
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether the RangeButtonVisibled to enable
        /// </summary>
        bool RangeButtonVisibled 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Switches the SPGU setup button to the <code>SpguPulseButton</code>
        /// </summary>
        void SwitchToSpguPulseButton();

        /// <summary>
        /// Switches the SPGU setup button to the <code>SpguAlwgButton</code>
        /// </summary>
        void SwitchToSpguAlwgButton();
    }
}
