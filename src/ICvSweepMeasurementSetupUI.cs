using System;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICvSweepMeasurementSetupUI</code> UI attributes
    /// </summary>
    public interface ICvSweepMeasurementSetupUI
    {
        /// <summary>
        /// Gets the Var1SetupUI <code>ICvSweepVar1SetupUI</code>Ui object
        /// </summary>
        ICvSweepVar1SetupUI Var1SetupUI
        {
            // Each sub-pane is get-only, so callers cannot replace a pane object and can only
            // drive the one the view supplies.
            get;
        }

        /// <summary>
        /// Gets the SignalSourceSetupUI <code>ICvSweepSignalSourceSetupUI</code> Ui object
        /// </summary>
        ICvSweepSignalSourceSetupUI SignalSourceSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the control to display the Mode, Factor value
        /// </summary>
        ICvSweepIntegTimeSetupUI IntegTimeSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the Timing Ui control
        /// </summary>
        IIvSweepTimingSetupUI TimingSetupUI
        {
            // The timing and condition panes reuse the I/V sweep interfaces, so one helper can
            // serve both the C-V and I/V sweep pages.
            get;
        }

        /// <summary>
        /// Gets the Condition Ui control
        /// </summary>
        IIvSweepConditionSetupUI ConditionSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the Bias Ui control
        /// </summary>
        IBiasParamCollectionEditPane BiasSequenceSetupUI
        {
            // The bias pane has the same type as on the I/V sweep, list sweep and sampling pages.
            get;
        }

        /// <summary>
        /// Gets or sets the element setting for display
        /// </summary>
        bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates Advanced click
        /// </summary>
        event EventHandler AdvancedClicked;

        /// <summary>
        /// Indicates IntegClicked
        /// </summary>
        event EventHandler IntegClicked;

        /// <summary>
        /// Indicates RangeClicked
        /// </summary>
        event EventHandler RangeClicked;
    }
}
