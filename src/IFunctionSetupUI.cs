namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFunctionSetupUI</code> UI attributes
    /// </summary>
    public interface IFunctionSetupUI
    {
        /// <summary>
        /// Gets the USER Ui object of <code>IFunctionSetupBaseUI</code> interface
        /// </summary>
        IFunctionSetupBaseUI UserSetupUI
        {
            // The user and analysis function panes share one interface type and differ only in
            // which property returns them.
            get;
        }

        /// <summary>
        /// Gets the ANALYSIS Ui object of <code>IFunctionSetupBaseUI</code> interface
        /// </summary>
        IFunctionSetupBaseUI AnalysisSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether visible
        /// </summary>
        bool Visible
        {
            get;
            set;
        }
    }
}
