// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: SMU sweep scripts (primary, secondary, synchronous, range and list sweeps).
using Agilent.B1500.DataModels;
using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // The primary (VAR1) source of a measurement and what the outputs do after it.
    // Sweep is a selector: it is the same instance as ISweep or VSweep, whichever the source mode selects.
    public interface IPostOutputScript
    {
        IDescriptor BiasRetention { get; set; }
        IDescriptorSet BiasRetentions { get; }
        string BiasRetentionScript { get; set; }
        IDescriptor PostOutput { get; set; }
        IDescriptorSet PostOutputs { get; }
        string PostOutputScript { get; set; }
        IDescriptor StopCondition { get; set; }
        IDescriptorSet StopConditions { get; }
        string StopConditionScript { get; set; }
        ISmuPrimarySweepScript Sweep { get; }
        ISmuPrimaryISweepScript ISweep { get; }
        ISmuPrimaryVSweepScript VSweep { get; }
    }

    // Sources of an I/V sweep.
    public interface IIvSweepSourceScript
    {
        IPostOutputScript Primary { get; }
        ISecondaryIvSweepScript Secondary { get; }
    }

    // What every swept SMU source declares: the SMU it drives, its compliance and power compliance.
    public interface ISmuSweepSourceScript
    {
        Gen.IResourceDescriptor SmuDscr { get; }
        IQualifiedDouble Compliance { get; set; }
        IQualifiedDouble[] Compliances { get; }
        string ComplianceScript { get; set; }
        IQualifiedDouble PowerCompliance { get; set; }
        IQualifiedDouble[] PowerCompliances { get; }
        string PowerComplianceScript { get; set; }
    }

    // A primary (VAR1) staircase sweep; also the DC bias sweep of a C-V measurement.
    public interface ISmuPrimarySweepScript : ISmuSweepSourceScript
    {
        string DatumName { get; }
        string SrcDatumName { get; }
        IDescriptorSet Loci { get; }
        IDescriptor Locus { get; set; }
        string LocusScript { get; set; }
        IDescriptor Scale { get; set; }
        IDescriptorSet Scales { get; }
        string ScaleScript { get; set; }
        IQualifiedDouble Start { get; set; }
        IQualifiedDouble[] Starts { get; }
        string StartScript { get; set; }
        IQualifiedDouble StepCount { get; }
        IQualifiedDouble StepWidth { get; set; }
        IQualifiedDouble[] StepWidths { get; }
        string StepWidthScript { get; set; }
        IQualifiedDouble Stop { get; set; }
        IQualifiedDouble[] Stops { get; }
        string StopScript { get; set; }
    }

    // Current primary sweep, with its synchronous (VAR1') current sweep.
    public interface ISmuPrimaryISweepScript : ISmuPrimarySweepScript
    {
        ISmuSynchronousISweepScript Synchronous { get; }
    }

    // Voltage primary sweep, with its synchronous (VAR1') voltage sweep.
    public interface ISmuPrimaryVSweepScript : ISmuPrimarySweepScript
    {
        ISmuSynchronousVSweepScript Synchronous { get; }
    }

    // The secondary (VAR2) source; Sweep is the same instance as ISweep or VSweep.
    public interface ISecondaryIvSweepScript
    {
        ISmuSecondarySweepScript Sweep { get; }
        ISmuSecondaryISweepScript ISweep { get; }
        ISmuSecondaryVSweepScript VSweep { get; }
    }

    // A secondary (VAR2) staircase sweep.
    public interface ISmuSecondarySweepScript : ISmuSweepSourceScript
    {
        string DatumName { get; }
        bool Enabled { get; }
        IQualifiedDouble Start { get; set; }
        IQualifiedDouble[] Starts { get; }
        string StartScript { get; set; }
        IQualifiedDouble StepCount { get; set; }
        IQualifiedDouble[] StepCounts { get; }
        string StepCountScript { get; set; }
        IQualifiedDouble StepWidth { get; set; }
        IQualifiedDouble[] StepWidths { get; }
        string StepWidthScript { get; set; }
        IQualifiedDouble Stop { get; }
    }

    // Current secondary sweep.
    public interface ISmuSecondaryISweepScript : ISmuSecondarySweepScript
    {
    }

    // Voltage secondary sweep.
    public interface ISmuSecondaryVSweepScript : ISmuSecondarySweepScript
    {
    }

    // A synchronous (VAR1') sweep: ratio and offset to the primary sweep.
    public interface ISmuSynchronousSweepScript : ISmuSweepSourceScript
    {
        string DatumName { get; }
        bool Enabled { get; }
        IQualifiedDouble Offset { get; set; }
        IQualifiedDouble[] Offsets { get; }
        string OffsetScript { get; set; }
        IQualifiedDouble Ratio { get; set; }
        IQualifiedDouble[] Ratios { get; }
        string RatioScript { get; set; }
    }

    // Current synchronous sweep.
    public interface ISmuSynchronousISweepScript : ISmuSynchronousSweepScript
    {
    }

    // Voltage synchronous sweep.
    public interface ISmuSynchronousVSweepScript : ISmuSynchronousSweepScript
    {
    }

    // Sources of a multi-channel I/V sweep.
    public interface IMultiChannelIvSweepSourceScript
    {
        IPrimaryMultiChannelIvSweepScript Primary { get; }
        ISecondaryIvSweepScript Secondary { get; }
    }

    // Primary sweep of the multi-channel I/V sweep: one start/stop range per SMU channel.
    public interface IPrimaryMultiChannelIvSweepScript : IPostOutputScript, Spa.IPrimaryMultiChannelIvSweepSetup
    {
        string ScaleScript { get; set; }
        string StepScript { get; set; }
        ISmuIvSweepRangeScriptSequence Sequence { get; }
    }

    // The per-channel ranges of the multi-channel sweep.
    public interface ISmuIvSweepRangeScriptSequence
    {
        int Count { get; }
        ISmuIvSweepRangeScript this[int i] { get; }
    }

    // One channel of the multi-channel sweep; Sweep is the same instance as ISweep or VSweep.
    public interface ISmuIvSweepRangeScript
    {
        ISmuSweepRangeScript Sweep { get; }
        ISmuSweepRangeScript ISweep { get; }
        ISmuSweepRangeScript VSweep { get; }
    }

    // Start/stop range of one SMU in the multi-channel sweep (current or voltage).
    public interface ISmuSweepRangeScript : ISmuSweepSourceScript
    {
        string DatumName { get; }
        IQualifiedDouble Start { get; set; }
        IQualifiedDouble[] Starts { get; }
        string StartScript { get; set; }
        IQualifiedDouble Stop { get; set; }
        IQualifiedDouble[] Stops { get; }
        string StopScript { get; set; }
    }

    // Sources of an I/V list sweep.
    public interface IIvListSweepSourceScript
    {
        IPrimaryIvListSweepScript Primary { get; }
        ISecondaryIvListSweepScript Secondary { get; }
    }

    // Primary list sweep: one list of source values per SMU channel.
    public interface IPrimaryIvListSweepScript : IPostOutputScript
    {
        ISmuIvListSweepScriptSequence Sequence { get; }
    }

    // The per-channel lists of the list sweep.
    public interface ISmuIvListSweepScriptSequence
    {
        int Count { get; }
        ISmuIvListSweepScript this[int i] { get; }
    }

    // One channel of a list sweep; Sweep (from the setup) is the same instance as ISweep or VSweep.
    public interface ISmuIvListSweepScript : Spa.ISmuIvListSweepSetup
    {
        ISmuListSweepScript ISweep { get; }
        ISmuListSweepScript VSweep { get; }
    }

    // List of source values of one SMU (current or voltage), with its compliance.
    public interface ISmuListSweepScript : ISmuSweepSourceScript, Spa.ISmuListSweepSetup
    {
        IQualifiedDoubleRange SourcesRange { get; }
        string SourcesScript { get; set; }
    }

    // Secondary list sweep; Sweep is the same instance as ISweep or VSweep.
    public interface ISecondaryIvListSweepScript
    {
        ISmuSecondaryListSweepScript Sweep { get; }
        ISmuSecondaryListSweepScript ISweep { get; }
        ISmuSecondaryListSweepScript VSweep { get; }
    }

    // Secondary list sweep of one SMU (current or voltage).
    public interface ISmuSecondaryListSweepScript : ISmuSweepSourceScript, Spa.ISmuSecondaryListSweepSetup
    {
        string DatumName { get; }
        bool Enabled { get; }
        IQualifiedDoubleRange SourcesRange { get; }
        string SourcesScript { get; set; }
    }
}
