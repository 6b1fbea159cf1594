namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines IFunctionalChannelSetupUI information.
    /// </summary>
    public interface IFunctionalChannelSetupUI
    {
        /// <summary>
        /// Gets the <code>ChannelDefinitionSetupUI</code> element of Ui object
        /// </summary>
        IFuncChannelParamCollectionEditPane ChannelDefinitionSetupUI
        {
            // The channel table here is the functional variant, which supports SPGU addition and
            // Clear.
            get;
        }

        /// <summary>
        /// Gets the <code>MiscellaneousVarSetupUI</code> of UI object
        /// </summary>
        IMiscellaneousVarSetupUI MiscellaneousVarSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Visible for the UI object
        /// </summary>
        bool Visible
        {
            get;
            set;
        }
    }
}
