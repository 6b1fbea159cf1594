// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: CMU / C-V sweep scripts.
using Agilent.B1500.DataModels;
using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // C-V sweep source: Primary is the DC bias sweep, Secondary the AC signal.
    public interface ICvSweepSourceScript
    {
        IPostOutputScript Primary { get; }
        ICvSweepSecondarySourceScript Secondary { get; }
    }

    // The AC signal source of a C-V sweep.
    public interface ICvSweepSecondarySourceScript
    {
        ICmuSecondarySweepScript Sweep { get; }
    }

    // AC signal: level and the list of frequencies.
    public interface ICmuSecondarySweepScript
    {
        IQualifiedDouble ACLevel { get; set; }
        IQualifiedDouble[] ACLevels { get; }
        string ACLevelScript { get; set; }
        string DatumName { get; set; }
        IFrequencyScriptSequence Sequence { get; }
    }

    // The measurement frequencies (between MinCount and MaxCount).
    public interface IFrequencyScriptSequence
    {
        ICmuFrequencyScript Add();
        int Count { get; }
        int MaxCount { get; }
        int MinCount { get; }
        void Move(ICmuFrequencyScript item, int offset);
        void Remove(ICmuFrequencyScript item);
        ICmuFrequencyScript this[int i] { get; }
    }

    // One measurement frequency.
    public interface ICmuFrequencyScript
    {
        IQualifiedDouble[] Frequencies { get; }
        IQualifiedDouble Frequency { get; set; }
        string FrequencyScript { get; set; }
    }

    // Impedance model (e.g. Cp-G) and the names/labels of its two measured data.
    public interface ICmuImpedanceModeScript
    {
        string MeasDatumLabelA { get; }
        string MeasDatumLabelB { get; }
        string MeasDatumNameA { get; set; }
        string MeasDatumNameB { get; set; }
        IDescriptor Model { get; set; }
        IDescriptorSet Models { get; }
    }

    // C-V monitor channels: CMU and SMU monitors in one sequence.
    public interface ICvSweepMonitorScript : IMultiChannelCmuMonitorScript, IMultiChannelSmuMonitorScript
    {
    }

    // CMU monitor channels.
    public interface IMultiChannelCmuMonitorScript
    {
        IMonitorScriptSequence Sequence { get; }
    }

    // A monitored CMU channel; CmuDscr and the range values come from the setups.
    public interface ICmuCMonitorScript : Spa.IMonitorSetup, Gen.ICmuMonitorSetup, Gen.ICmuCMonitorSetup
    {
        string AcMonitorSymbol { get; set; }
        string DcMonitorSymbol { get; set; }
        string RangeBoundaryScript { get; set; }
        string RangingModeScript { get; set; }
    }
}
