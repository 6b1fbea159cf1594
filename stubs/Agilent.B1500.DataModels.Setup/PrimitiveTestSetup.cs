// Stand-in for the host's Agilent.B1500.DataModels.Setup primitive-test setup model.
namespace Agilent.B1500.DataModels.Setup
{
    // The stored setup of a primitive test; the project only names the type.
    public class PrimitiveTestSetup
    {
    }
}
