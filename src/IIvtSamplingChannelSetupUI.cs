namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines IIvtSamplingChannelSetupUI information.
    /// </summary>
    public interface IIvtSamplingChannelSetupUI
    {
        /// <summary>
        /// Gets Ui object for ChannelDefinitionSetupUI
        /// </summary>
        IIvtChannelParamCollectionEditPane ChannelDefinitionSetupUI
        {
            // The channel table is the I/V-t sampling variant. The miscellaneous pane type is
            // shared with the other channel pages.
            get;
        }

        /// <summary>
        /// Gets Ui object for MiscellaneousVarSetupUI
        /// </summary>
        IMiscellaneousVarSetupUI MiscellaneousVarSetupUI
        {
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
    }
}
