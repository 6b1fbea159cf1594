// Stand-in for the host's Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface resource and CMU monitor setups.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    // A measurement resource (an SMU, CMU or SPGU channel) with the names of its voltage and current data.
    public interface IResourceDescriptor : IDescriptor
    {
        string IName { get; }
        string VName { get; }
    }

    // A set of resources; the items are resource descriptors.
    public interface IResourceDescriptorSet : IDescriptorSet
    {
        new IResourceDescriptor this[int index] { get; }
    }

    // A CMU monitor: the CMU it measures with.
    public interface ICmuMonitorSetup
    {
        IResourceDescriptor CmuDscr { get; }
    }

    // The measurement range of a CMU capacitance monitor.
    public interface ICmuCMonitorSetup
    {
        IDescriptor RangingMode { get; set; }
        IDescriptorSet RangingModes { get; }
        IQualifiedDouble RangeBoundary { get; set; }
        IQualifiedDouble[] RangeBoundaries { get; }
    }
}
