using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines IIvtSamplingMeasurementSetupUI information.
    /// </summary>
    public interface IIvtSamplingMeasurementSetupUI
    {
        /// <summary>
        /// Gets Ui object for Var1SetupUI
        /// </summary>
        IIvtSamplingVar1SetupUI Var1SetupUI
        {
            // The sampling page has Var1 and a stop condition pane, with no Var2, timing or
            // condition panes.
            get;
        }

        /// <summary>
        /// Gets Ui object for StopConditionSetupUI
        /// </summary>
        IIvtSamplingStopConditionSetupUI StopConditionSetupUI
        {
            get;
        }

        /// <summary>
        ///  Gets Ui object for BiasSequenceSetupUI
        /// </summary>
        IBiasParamCollectionEditPane BiasSequenceSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets Ui object for OptionButtonsUI
        /// </summary>
        IIvSweepMeasurementOptionButtonsUI OptionButtonsUI
        {
            // The option buttons reuse the I/V sweep button bar, including the SPGU switching
            // methods.
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the UI is displayed
        /// </summary>
        bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Gets form ParentForm
        /// </summary>
        Form ParentForm 
        { 
            get; 
        }
    }
}
