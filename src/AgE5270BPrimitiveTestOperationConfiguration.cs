/*
 * Supplies a fixed set of setup-editor providers for primitive tests. The IV sweep, multi-channel
 * IV sweep and IV list sweep providers share one setup-editor configuration, while the matrix and
 * versatile providers take none.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AgE5270BPrimitiveTestOperationConfiguration : IPrimitiveTestOperationConfiguration
    {
        private static readonly IPrimitiveTestSetupEditorConfiguration setupEditorConfiguration;
        private static readonly PrimitiveTestSetupEditorProvider[] providers;

        static AgE5270BPrimitiveTestOperationConfiguration()
        {
            setupEditorConfiguration = new AgE5270BPrimitiveTestSetupEditorConfiguration();
            providers = new PrimitiveTestSetupEditorProvider[]
            {
                new IvSweepSetupEditorProvider(setupEditorConfiguration),
                new MultiChannelIvSweepSetupEditorProvider(setupEditorConfiguration),
                new IvListSweepSetupEditorProvider(setupEditorConfiguration),
                new MatrixSetupEditorProvider(),
                new VersatileSetupEditorProvider(),
            };
        }

        public AgE5270BPrimitiveTestOperationConfiguration()
        {
        }

        /// <summary>
        /// Every call returns the same static array built once in the static constructor, so all
        /// callers share these provider instances.
        /// </summary>
        public PrimitiveTestSetupEditorProvider[] CreateSetupEditorProviders()
        {
            return providers;
        }
    }
}
