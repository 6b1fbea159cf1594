using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepMeasurementSetupUI</code> UI attributes
    /// </summary>
    public interface IIvSweepMeasurementSetupUI
    {
        /// <summary>
        /// Gets the Var1SetupUI <code>IIvSweepVar1SetupUI</code> Ui object
        /// </summary>
        IIvSweepVar1SetupUI Var1SetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the Var2SetupUI <code>IIvSweepVar2SetupUI</code> Ui object
        /// </summary>
        IIvSweepVar2SetupUI Var2SetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the Var1DashSetupUI <code>IIvSweepVar1DashSetupUI</code> Ui object
        /// </summary>
        IIvSweepVar1DashSetupUI Var1DashSetupUI
        {
            // Var1 dash and pulsed bias are extra panes, not found on the list sweep or sampling
            // pages.
            get;
        }

        /// <summary>
        /// Gets the PulsedBiasSetupUI <code>IIvSweepPulsedBiasSetupUI</code> Ui object
        /// </summary>
        IIvSweepPulsedBiasSetupUI PulsedBiasSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the TimingSetupUI <code>IIvSweepTimingSetupUI</code> Ui object
        /// </summary>
        IIvSweepTimingSetupUI TimingSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the ConditionSetupUI <code>IIvSweepConditionSetupUI</code> Ui object
        /// </summary>
        IIvSweepConditionSetupUI ConditionSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the BiasSequenceSetupUI <code>IBiasParamCollectionEditPane</code> Ui object
        /// </summary>
        IBiasParamCollectionEditPane BiasSequenceSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the OptionButtonsUI <code>IIvSweepMeasurementOptionButtonsUI</code> Ui object
        /// </summary>
        IIvSweepMeasurementOptionButtonsUI OptionButtonsUI
        {
            get;
        }

        /// <summary>
        /// the <code>ParentForm</code> Gets to Ui object
        /// </summary>
        Form ParentForm 
        { 
            // The parent form is exposed so that option-button dialogs can be given an owner.
            get; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether Visible<code>Visible</code> boolean value
        /// </summary>
        bool Visible 
        { 
            get; 
            set; 
        }
    }
}
