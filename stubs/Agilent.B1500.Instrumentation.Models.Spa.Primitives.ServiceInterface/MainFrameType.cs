// Stand-in for the instrument's mainframe type as the setup editors compare it.
namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface
{
    /// <summary>
    /// The editors are handed the mainframe type as an int: 0, 1 and 2 are the configurations of src/
    /// (standard, the AgE5270B forms, the AgB2900A forms). B1511H_BAND is the one other type they test for.
    /// </summary>
    public enum MainFrameType
    {
        B1511H_BAND = 3
    }
}
