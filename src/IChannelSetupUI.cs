namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Channel Setup page UI
    /// </summary>
    public interface IChannelSetupUI
    {
        /// <summary>
        /// Gets MiscellaneousVarSetupUI object
        /// </summary>
        /// <value>Refers to MiscellaneousVarSetupUI type</value>
        IMiscellaneousVarSetupUI MiscellaneousVarSetupUI
        {
            // The miscellaneous-variable pane exposed here has the same type as on the functional
            // and I/V-t channel pages, so code written against it works on any of those channel
            // pages.
            get;
        }

        /// <summary>
        /// Gets IChannelParamCollectionEditPane
        /// </summary>
        /// <value>Refers to IChannelParamCollectionEditPane type</value>
        IChannelParamCollectionEditPane ChannelDefinitionSetupUI
        {
            // The channel table is exposed as an edit pane rather than a raw editor collection, so
            // callers reach individual rows through the pane's own coordinator.
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether visible
        /// </summary>
        /// <value>bool value to determine whether display or not</value>
        bool Visible
        {
            // This covers the whole channel page. Hiding it does not disable the nested panes;
            // their state stays as it was.
            get;
            set;
        }
    }
}
