using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvListSweepMeasurementSetupUI</code> UI attributes
    /// </summary>
    public interface IIvListSweepMeasurementSetupUI
    {
        /// <summary>
        /// Gets the Var1SetupUI Ui object
        /// </summary>
        IIvListSweepVar1SetupUI Var1SetupUI
        {
            // The list sweep has Var1 and Var2 panes but no Var1 dash or pulsed bias pane, unlike
            // the I/V sweep page.
            get;
        }

        /// <summary>
        /// Gets the Var2SetupUI Ui object
        /// </summary>
        IIvListSweepVar2SetupUI Var2SetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the TimingSetupUI Ui object
        /// </summary>
        IIvListSweepTimingSetupUI TimingSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the ConditionSetupUI Ui object
        /// </summary>
        IIvSweepConditionSetupUI ConditionSetupUI
        {
            // The condition pane and option buttons reuse the I/V sweep interfaces.
            get;
        }

        /// <summary>
        /// Gets the BiasSequenceSetupUI <code>IBiasParamCollectionEditPane</code> object
        /// </summary>
        IBiasParamCollectionEditPane BiasSequenceSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the OptionButtonsUI <code>IIvSweepMeasurementOptionButtonsUI</code> object
        /// </summary>
        IIvSweepMeasurementOptionButtonsUI OptionButtonsUI
        {
            get;
        }
        
        /// <summary>
        /// Gets the <code>Form</code> object set ParentForm display location of form
        /// </summary>
        Form ParentForm 
        { 
            // The parent form is exposed so that dialogs opened from the option buttons can be
            // given an owner.
            get; 
        }

       /// <summary>
       /// Gets or sets a value indicating whether MeasurementSetupUI is displayed
       /// </summary>
        bool Visible 
        { 
            get; 
            set; 
        }
    }
}
