// Stand-in for the host's Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface instrument setups.
// The test-method scripts (Test.Methods.PrimitiveTest.ServiceInterface) extend these: one host object is both.
using Agilent.B1500.DataModels;
using Tmp = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface
{
    // ---- A/D converter choice ----

    public interface IAdcType : IDescriptor
    {
    }

    public interface IAdcTypeSet : IDescriptorSet
    {
        new IAdcType this[int index] { get; }
    }

    // ---- constant bias ----

    // The bias channels of a test.
    public interface IBiasSetupSequence
    {
        int Count { get; }
    }

    // A bias channel bound to a measurement unit.
    public interface IChannelUnitBiasSetup
    {
        // The unit the channel uses.
        IDescriptor ResDscr { get; }
        // True when the channel follows another setting and cannot be removed on its own.
        bool Dependent { get; }
    }

    // A constant-bias SMU channel. Bias is the same instance as the script's IBias or VBias,
    // whichever SourceMode selects.
    public interface ISmuIvBiasSetup
    {
        string VName { get; }
        string IName { get; }
        IDescriptor SourceMode { get; set; }
        ISmuBiasSetup Bias { get; }
    }

    // The common values of a current or voltage bias: source value, base value and compliance.
    public interface ISmuBiasSetup
    {
        IQualifiedDouble Source { get; set; }
        IQualifiedDouble[] Sources { get; }
        string SourceScript { get; set; }
        IQualifiedDouble Base { get; set; }
        IQualifiedDouble[] Bases { get; }
        string BaseScript { get; set; }
        IQualifiedDouble Compliance { get; set; }
        IQualifiedDouble[] Compliances { get; }
        string ComplianceScript { get; set; }
    }

    // Current forcing (voltage compliance).
    public interface ISmuIBiasSetup : ISmuBiasSetup
    {
    }

    // Voltage forcing (current compliance).
    public interface ISmuVBiasSetup : ISmuBiasSetup
    {
    }

    // ---- monitors ----

    // One monitored channel; the script behind it is an SMU or CMU monitor script.
    public interface IMonitorSetup
    {
    }

    public interface IMonitorSetupSequence
    {
        int Count { get; }
        IMonitorSetup this[int index] { get; }
        // Shifts the item by offset places (-1 up, +1 down).
        void Move(IMonitorSetup item, int offset);
    }

    // A monitored SMU channel (its members are on the script that extends it).
    public interface ISmuIvMonitorSetup
    {
    }

    // What an SMU monitor measures and with which A/D converter.
    public interface ISmuMonitorSetup
    {
        IDescriptor Measurement { get; set; }
        IDescriptorSet Measurements { get; }
        IAdcType AdcType { get; set; }
        IAdcTypeSet AdcTypes { get; }
    }

    // ---- output ports ----

    // The SMU output-port settings of a test.
    public interface IPortSetupSequence
    {
        int Count { get; }
        Tmp.ISmuPortScript this[int index] { get; }
    }

    // ---- sweeps ----

    // What the outputs do after the measurement (its members are on the script that extends it).
    public interface IPostOutputSetup
    {
    }

    // The common sweep shape of a multi-channel primary sweep.
    public interface IPrimaryMultiChannelIvSweepSetup
    {
        IDescriptor Locus { get; set; }
        IDescriptorSet Loci { get; }
        IDescriptor Scale { get; set; }
        IDescriptorSet Scales { get; }
        IQualifiedDouble Step { get; set; }
        IQualifiedDouble[] Steps { get; }
    }

    // A list-sweep SMU channel; Sweep is its active (current or voltage) list sweep.
    public interface ISmuIvListSweepSetup
    {
        Tmp.ISmuListSweepScript Sweep { get; }
    }

    // The source values of a primary list sweep.
    public interface ISmuListSweepSetup
    {
        QualifiedDoubleTable Sources { get; set; }
    }

    // The source values of a secondary list sweep.
    public interface ISmuSecondaryListSweepSetup
    {
        QualifiedDoubleTable Sources { get; set; }
    }

    // ---- pulse generator ----

    // The pulse channels of a pulse-generator setup.
    public interface ISpguPulseSetupSequence
    {
        int Count { get; }
    }
}
