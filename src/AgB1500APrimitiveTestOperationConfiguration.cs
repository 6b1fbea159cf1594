/*
 * Supplies the primitive-test setup configuration for the B1500A, which reports both SPGU and ADC
 * integration in pulse mode as available. The static constructor creates the configuration once
 * and builds an eight-entry provider array. Only the I-V sweep, multi-channel sweep, list sweep
 * and I-V-t sampling providers receive that configuration.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region class AgB1500APrimitiveTestSetupEditorConfiguration
    public class AgB1500APrimitiveTestSetupEditorConfiguration : IPrimitiveTestSetupEditorConfiguration
    {
        #region interface IPrimitiveTestSetupEditorConfiguration

        public bool SpguSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true here, whereas the 415x configuration returns false; only providers
        /// constructed with this configuration can read it.
        /// </summary>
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

    #region class AgB1500APrimitiveTestOperationConfiguration
    public class AgB1500APrimitiveTestOperationConfiguration : IPrimitiveTestOperationConfiguration
    {
        private static readonly IPrimitiveTestSetupEditorConfiguration setupEditorConfiguration;
        private static readonly PrimitiveTestSetupEditorProvider[] providers;

        static AgB1500APrimitiveTestOperationConfiguration()
        {
            setupEditorConfiguration = new AgB1500APrimitiveTestSetupEditorConfiguration();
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
        /// Despite its name, this method creates nothing: it returns the one array built in the
        /// static constructor on every call.
        /// </summary>
        public PrimitiveTestSetupEditorProvider[] CreateSetupEditorProviders()
        {
            return providers;
        }
        #endregion
    }
    #endregion
}
