namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// <para>Setup editor configuration for AgB2900A based primitive test.</para>
    /// </summary>
    /// <seealso cref="IPrimitiveTestSetupEditorConfiguration"/>
    public class AgB2900APrimitiveTestSetupEditorConfiguration : IPrimitiveTestSetupEditorConfiguration {

        /// <summary>
        /// <para>Returns false.</para>
        /// </summary>
        public bool SpguSupported {
            // Reported as unsupported, so editors that check this flag leave out SPGU setup for
            // this instrument.
            get { return false; }
        }
        /// <summary>
        /// <para>Returns true.</para>
        /// </summary>
        public bool AdcIntegOperableInPulseMode {
            // Reported as supported, so editors that check this flag allow ADC integration
            // settings in pulsed tests.
            get { return true; }
        }

        /// <summary>
        /// <para>Create an instance.</para>
        /// </summary>
        /// <para>Only constructor in this script is default constructor.</para>
        public AgB2900APrimitiveTestSetupEditorConfiguration() {}
    }
}
