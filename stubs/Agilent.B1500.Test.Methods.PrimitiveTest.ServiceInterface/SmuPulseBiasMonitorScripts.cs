// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: SMU pulse, bias, monitor and port scripts.
using Agilent.B1500.DataModels;
using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using B2900A = Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // Pulsed source of an I/V sweep; Pulse is the same instance as IPulse or VPulse.
    public interface ISmuIvPulseScript
    {
        ISmuPulseScript Pulse { get; }
        ISmuIPulseScript IPulse { get; }
        ISmuVPulseScript VPulse { get; }
    }

    // What every pulsed SMU source declares: the SMU it drives, the pulse width and the base.
    public interface ISmuPulsePartScript
    {
        IQualifiedDouble Duration { get; set; }
        IQualifiedDouble[] Durations { get; }
        string DurationScript { get; set; }
        IQualifiedDouble PulseBase { get; set; }
        IQualifiedDouble[] PulseBases { get; }
        string PulseBaseScript { get; set; }
        Gen.IResourceDescriptor SmuDscr { get; }
    }

    // A pulsed SMU source: period, width and base.
    public interface ISmuPulseScript : ISmuPulsePartScript
    {
        bool Enabled { get; }
        IQualifiedDouble Period { get; set; }
        IQualifiedDouble[] Periods { get; }
        string PeriodScript { get; set; }
    }

    // Current pulse.
    public interface ISmuIPulseScript : ISmuPulseScript
    {
    }

    // Voltage pulse.
    public interface ISmuVPulseScript : ISmuPulseScript
    {
    }

    // Pulse timing shared by the channels, and the pulsed channels.
    public interface IMultiChannelIvPulseScript
    {
        IQualifiedDouble MeasurementDelayTime { get; set; }
        IQualifiedDouble[] MeasurementDelayTimes { get; }
        string MeasurementDelayTimeScript { get; set; }
        IQualifiedDouble Period { get; set; }
        IQualifiedDouble[] Periods { get; }
        string PeriodScript { get; set; }
        IQualifiedDouble PulseAveragingCount { get; set; }
        IQualifiedDouble[] PulseAveragingCounts { get; }
        string PulseAveragingCountScript { get; set; }
        ISmuIvPulseChannelScriptSequence Sequence { get; }
    }

    // The pulsed SMU channels.
    public interface ISmuIvPulseChannelScriptSequence
    {
        int Count { get; }
        ISmuIvPulseChannelScript this[int i] { get; }
    }

    // One pulsed SMU of a multi-channel pulse; Pulse is the same instance as IPulse or VPulse.
    public interface ISmuIvPulseChannelScript
    {
        ISmuPulseChannelScript Pulse { get; }
        ISmuPulseChannelScript IPulse { get; }
        ISmuPulseChannelScript VPulse { get; }
    }

    // Pulse timing and base of one SMU channel (current or voltage pulse).
    public interface ISmuPulseChannelScript : ISmuPulsePartScript
    {
        IQualifiedDouble DelayTime { get; set; }
        IQualifiedDouble[] DelayTimes { get; }
        string DelayTimeScript { get; set; }
    }

    // Constant-bias SMU channels.
    public interface IMultiChannelBiasScript
    {
        IBiasScriptSequence Sequence { get; }
    }

    // The bias channels; Count comes from the setup sequence.
    public interface IBiasScriptSequence : Spa.IBiasSetupSequence
    {
        ISmuIvBiasScript this[int index] { get; }
    }

    // A constant-bias SMU; Bias (from the setup) is the same instance as IBias or VBias.
    public interface ISmuIvBiasScript : Spa.ISmuIvBiasSetup, Spa.IChannelUnitBiasSetup
    {
        Spa.ISmuIBiasSetup IBias { get; }
        bool Mutable { get; }
        Spa.ISmuVBiasSetup VBias { get; }
    }

    // SMU monitor channels.
    public interface IMultiChannelSmuMonitorScript
    {
        IMonitorScriptSequence Sequence { get; }
    }

    // The monitor channels; items are monitor setups that are also monitor scripts.
    public interface IMonitorScriptSequence : Spa.IMonitorSetupSequence
    {
    }

    // Common base of the SMU measurement-range scripts (current or voltage monitor).
    public interface ISmuMonitorScript : Spa.ISmuMonitorSetup
    {
    }

    // A monitored SMU channel; Monitor is its ISmuIMonitorScript or ISmuVMonitorScript.
    public interface ISmuIvMonitorScript : Spa.IMonitorSetup, Spa.ISmuIvMonitorSetup
    {
        Spa.ISmuMonitorSetup Monitor { get; }
        bool Mutable { get; }
        Gen.IResourceDescriptor SmuDscr { get; }
    }

    // The ranging mode and range boundary of an SMU monitor.
    public interface ISmuRangeScript : ISmuMonitorScript
    {
        IDescriptorSet RangeBoundaries { get; }
        IDescriptor RangeBoundary { get; set; }
        string RangeBoundaryScript { get; set; }
        IDescriptor RangingMode { get; set; }
        IDescriptorSet RangingModes { get; }
        string RangingModeScript { get; set; }
    }

    // The ranging of an SMU monitor with its range change rule (rating).
    public interface ISmuRatedRangeScript : ISmuRangeScript
    {
        IDescriptor RangeRating { get; set; }
        IQualifiedDouble RangeRatingCoeff { get; set; }
        string RangeRatingCoeffScript { get; set; }
        IDescriptorSet RangeRatings { get; }
        string RangeRatingScript { get; set; }
    }

    // Range settings of a current-monitoring SMU.
    public interface ISmuIMonitorScript : ISmuRatedRangeScript
    {
    }

    // Range settings of a voltage-monitoring SMU.
    public interface ISmuVMonitorScript : ISmuRangeScript
    {
    }

    // A monitored channel of a B2900A-type SMU; Monitor and SmuDscr come from the setup.
    public interface IAgB2900ASmuIvMonitorScript : Spa.IMonitorSetup, B2900A.ISmuIvMonitorSetup
    {
        bool Mutable { get; }
    }

    // Range settings of a B2900A-type SMU monitor.
    public interface IAgB2900ASmuVMonitorScript : ISmuRatedRangeScript
    {
    }

    // Output port (filter, series resistor, ...) settings of the SMUs.
    public interface IMultiChannelPortScript
    {
        Spa.IPortSetupSequence Smus { get; }
    }

    // Output port settings of one SMU.
    public interface ISmuPortScript
    {
        IDescriptor Filter { get; set; }
        IDescriptorSet Filters { get; }
        IDescriptor HighCap { get; set; }
        IDescriptorSet HighCaps { get; }
        IDescriptor LowState { get; set; }
        IDescriptorSet LowStates { get; }
        bool Mutable { get; }
        IQualifiedDouble OutputVoltageComparison { get; set; }
        IQualifiedDouble[] OutputVoltageComparisons { get; }
        string OutputVoltageComparisonScript { get; set; }
        IDescriptor SeriesResistor { get; set; }
        IDescriptorSet SeriesResistors { get; }
        Gen.IResourceDescriptor SmuDscr { get; }
    }

    // Semiconductor relay of the module selector.
    public interface ISelectorSemiconductorRelayScript
    {
        IDescriptorSet Candidates { get; }
        IDescriptor Channel1 { get; set; }
        string Channel1Script { get; set; }
        IDescriptor Channel3 { get; set; }
        string Channel3Script { get; set; }
        bool Enabled { get; }
    }
}
