namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// <para>Operation configuration for AgB2900A based primitive test.</para>
    /// </summary>
    /// <seealso cref="IPrimitiveTestOperationConfiguration"/>
    public class AgB2900APrimitiveTestOperationConfiguration : IPrimitiveTestOperationConfiguration {
        /// <summary>
        /// Shared by every provider and every instance, so all providers see the same SPGU and
        /// pulse-mode integration answers.
        /// </summary>
        private static readonly IPrimitiveTestSetupEditorConfiguration setupEditorConfiguration;
        private static readonly PrimitiveTestSetupEditorProvider[] providers;

        /// <summary>
        /// Runs once per process before first use; the configuration must be built before the
        /// providers that take it in their constructors.
        /// </summary>
        static AgB2900APrimitiveTestOperationConfiguration() {
            setupEditorConfiguration =
                new AgB2900APrimitiveTestSetupEditorConfiguration();
            // The matrix provider is the only one built without the shared configuration.
            providers = new PrimitiveTestSetupEditorProvider[] {
                new IvSweepSetupEditorProvider(setupEditorConfiguration),
                new MultiChannelIvSweepSetupEditorProvider(setupEditorConfiguration),
                new IvListSweepSetupEditorProvider(setupEditorConfiguration),
                new IvtSamplingSetupEditorProvider(setupEditorConfiguration),
                new MatrixSetupEditorProvider(),
            };
        }

        /// <summary>
        /// <para>Create an instance.</para>
        /// </summary>
        /// <para>Only constructor in this script is default constructor.</para>
        public AgB2900APrimitiveTestOperationConfiguration() {}

        /// <summary>
        /// <para>Create setup editor providers.</para>
        /// </summary>
        public PrimitiveTestSetupEditorProvider[] CreateSetupEditorProviders() {
            // The same static array is handed to every caller, so a caller that reorders or
            // replaces entries changes it for all later callers.
            return providers;
        }
    }
}
