// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: I/V-t sampling and its stop condition.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // I/V-t sampling source: timing, count and the primary (sampled) output.
    public interface ISmuSamplingScript : IPostOutputScript
    {
        IQualifiedDouble BaseHoldTime { get; set; }
        IQualifiedDouble[] BaseHoldTimes { get; }
        string BaseHoldTimeScript { get; set; }
        IQualifiedDouble Count { get; set; }
        IQualifiedDouble[] Counts { get; }
        string CountScript { get; set; }
        IQualifiedDouble Duration { get; }
        IQualifiedDouble HoldTime { get; set; }
        IQualifiedDouble[] HoldTimes { get; }
        string HoldTimeScript { get; set; }
        IQualifiedDouble Interval { get; set; }
        IQualifiedDouble[] Intervals { get; }
        string IntervalScript { get; set; }
        IDescriptor Scale { get; set; }
        IDescriptorSet Scales { get; }
        string ScaleScript { get; set; }
        IDescriptor Stepping { get; set; }
        IDescriptorSet Steppings { get; }
        string SteppingScript { get; set; }
    }

    // When sampling stops early: a monitored datum (Name) crossing Threshold Event times.
    public interface IIvtSamplingStopConditionScript
    {
        IDescriptor Enable { get; set; }
        bool Enabled { get; }
        IQualifiedDouble EnableDelay { get; set; }
        IQualifiedDouble[] EnableDelays { get; }
        string EnableDelayScript { get; set; }
        IDescriptorSet Enables { get; }
        string EnableScript { get; set; }
        IDescriptor Event { get; set; }
        IQualifiedDouble EventCount { get; set; }
        IQualifiedDouble[] EventCounts { get; }
        string EventCountScript { get; set; }
        IDescriptorSet Events { get; }
        string EventScript { get; set; }
        IDescriptor Name { get; set; }
        IDescriptorSet Names { get; }
        string NameScript { get; set; }
        IQualifiedDouble Threshold { get; set; }
        string ThresholdScript { get; set; }
        // Unit of the threshold; follows the selected Name.
        PhysicalUnit Unit { get; }
    }
}
