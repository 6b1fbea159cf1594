/*
 * Supplies the primitive-test setup configuration for the 415x model: SPGU is reported as
 * supported, and ADC integration is reported as not usable in pulse mode. A static constructor
 * builds one configuration object and one array of eight setup editor providers. Five of those
 * providers receive the configuration.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region class Ag415xPrimitiveTestSetupEditorConfiguration
    public class Ag415xPrimitiveTestSetupEditorConfiguration : IPrimitiveTestSetupEditorConfiguration
    {
        #region interface IPrimitiveTestSetupEditorConfiguration

        public bool SpguSupported
        {
            get
            {
                return true;
            }
        }

        public bool AdcIntegOperableInPulseMode
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
    #endregion

    #region class Ag415xPrimitiveTestOperationConfiguration
    public class Ag415xPrimitiveTestOperationConfiguration : IPrimitiveTestOperationConfiguration
    {
        /// <summary>
        /// Created once in the static constructor and shared by every provider that takes a
        /// configuration.
        /// </summary>
        private static readonly IPrimitiveTestSetupEditorConfiguration setupEditorConfiguration;
        private static readonly PrimitiveTestSetupEditorProvider[] providers;

        static Ag415xPrimitiveTestOperationConfiguration()
        {
            setupEditorConfiguration = new Ag415xPrimitiveTestSetupEditorConfiguration();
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
        /// Returns the same static array on every call and from every instance, so a change to an
        /// element is seen by all callers.
        /// </summary>
        public PrimitiveTestSetupEditorProvider[] CreateSetupEditorProviders()
        {
            return providers;
        }
        #endregion
    }
    #endregion
}
