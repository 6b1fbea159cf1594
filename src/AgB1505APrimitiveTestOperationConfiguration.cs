/*
 * Supplies the primitive-test setup configuration for the B1505A, which reports SPGU as
 * unsupported and ADC integration as usable in pulse mode. The static constructor builds one
 * configuration object and one eight-provider array. The C-V sweep, SPGU control, matrix and
 * versatile providers are created without the configuration, so only the other four receive these
 * flags.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region class AgB1505APrimitiveTestSetupEditorConfiguration
    public class AgB1505APrimitiveTestSetupEditorConfiguration : IPrimitiveTestSetupEditorConfiguration
    {
        #region interface IPrimitiveTestSetupEditorConfiguration

        /// <summary>
        /// Among the three configurations shown, only this one returns false; the others return
        /// true.
        /// </summary>
        public bool SpguSupported
        {
            get
            {
                return false;
            }
        }

        public bool AdcIntegOperableInPulseMode
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
    #endregion

    #region class AgB1505APrimitiveTestOperationConfiguration
    public class AgB1505APrimitiveTestOperationConfiguration : IPrimitiveTestOperationConfiguration
    {
        private static readonly IPrimitiveTestSetupEditorConfiguration setupEditorConfiguration;
        private static readonly PrimitiveTestSetupEditorProvider[] providers;

        static AgB1505APrimitiveTestOperationConfiguration()
        {
            setupEditorConfiguration = new AgB1505APrimitiveTestSetupEditorConfiguration();
            providers = new PrimitiveTestSetupEditorProvider[]
            {
                new IvSweepSetupEditorProvider(setupEditorConfiguration),
                new MultiChannelIvSweepSetupEditorProvider(setupEditorConfiguration),
                new IvListSweepSetupEditorProvider(setupEditorConfiguration),
                new CvSweepSetupEditorProvider(),
                new IvtSamplingSetupEditorProvider(setupEditorConfiguration),
                new SpguControlSetupEditorProvider(),
                new MatrixSetupEditorProvider(),
                new VersatileSetupEditorProvider(),
            };
        }

        #region Interface IPrimitiveTestOperationConfiguration

        /// <summary>
        /// Returns the shared static array itself, not a copy.
        /// </summary>
        public PrimitiveTestSetupEditorProvider[] CreateSetupEditorProviders()
        {
            return providers;
        }
        #endregion
    }
    #endregion
}
