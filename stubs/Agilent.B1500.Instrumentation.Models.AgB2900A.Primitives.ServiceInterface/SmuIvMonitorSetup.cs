// Stand-in for the host's Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface monitor setup.
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using SpaSetups = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface
{
    // A monitored SMU channel of a B2900A-type unit: the SMU and its active (current or voltage) monitor.
    public interface ISmuIvMonitorSetup
    {
        IResourceDescriptor SmuDscr { get; }
        SpaSetups.ISmuMonitorSetup Monitor { get; }
    }
}
