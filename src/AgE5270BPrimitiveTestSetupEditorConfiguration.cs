/*
 * Reports fixed capabilities to setup editors: SPGU is unsupported, and ADC integration is
 * operable in pulse mode.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AgE5270BPrimitiveTestSetupEditorConfiguration : IPrimitiveTestSetupEditorConfiguration
    {
        public bool SpguSupported
        {
            get { return false; }
        }
        
        public bool AdcIntegOperableInPulseMode
        {
            get { return true; }
        }

        public AgE5270BPrimitiveTestSetupEditorConfiguration()
        {
        }
    }
}
