// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: SPGU pulse, load, impedance, run-control and ALWG scripts.
using Agilent.B1500.DataModels;
using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Tms = Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // SPGU settings shared by every test.
    public interface IMultiChannelSpguScript
    {
        IMultiChannelSpguAlwgScript Alwg { get; }
        IMultiChannelSpguLoadScript Load { get; }
        IMultiChannelSpguOutputImpedanceScript OutputImpedance { get; }
        IMultiChannelSpguPulseScript Pulse { get; }
        ISpguRunControlScript RunControl { get; }
    }

    // SPGU pulse period and the pulse channels.
    public interface IMultiChannelSpguPulseScript
    {
        IQualifiedDouble Period { get; set; }
        IQualifiedDouble[] Periods { get; }
        string PeriodScript { get; set; }
        bool PulseSwitchCapable { get; }
        ISpguPulseScriptSequence Sequence { get; }
    }

    // The SPGU pulse channels; Count comes from the setup sequence.
    public interface ISpguPulseScriptSequence : Spa.ISpguPulseSetupSequence
    {
        void Move(ISpguPulseScript item, int offset);
        ISpguPulseScript this[int index] { get; }
    }

    // One SPGU pulse channel: pulse type, two sources and the pulse switch.
    public interface ISpguPulseScript
    {
        ISpguPulseSourceScript Primary { get; }
        ISpguPulseSwitchScript PulseSwitch { get; }
        IDescriptor PulseType { get; set; }
        IDescriptorSet PulseTypes { get; }
        string PulseTypeScript { get; set; }
        ISpguPulseSourceScript Secondary { get; }
        Gen.IResourceDescriptor SpguDscr { get; }
        string VName { get; }
    }

    // Timing and levels of one SPGU pulse source.
    public interface ISpguPulseSourceScript
    {
        IQualifiedDouble Base { get; set; }
        IQualifiedDouble[] Bases { get; }
        string BaseScript { get; set; }
        IQualifiedDouble Delay { get; set; }
        IQualifiedDouble[] Delays { get; }
        string DelayScript { get; set; }
        bool Enabled { get; }
        IQualifiedDouble Leading { get; set; }
        IQualifiedDouble[] Leadings { get; }
        string LeadingScript { get; set; }
        IQualifiedDouble Peak { get; set; }
        IQualifiedDouble[] Peaks { get; }
        string PeakScript { get; set; }
        IQualifiedDouble Trailing { get; set; }
        IQualifiedDouble[] Trailings { get; }
        string TrailingScript { get; set; }
        IQualifiedDouble Width { get; set; }
        IQualifiedDouble[] Widths { get; }
        string WidthScript { get; set; }
    }

    // The pulse switch of an SPGU channel.
    public interface ISpguPulseSwitchScript
    {
        IQualifiedDouble Delay { get; set; }
        IQualifiedDouble[] Delays { get; }
        string DelayScript { get; set; }
        bool Enabled { get; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        string ModeScript { get; set; }
        IDescriptor Normal { get; set; }
        IDescriptorSet Normals { get; }
        string NormalScript { get; set; }
        IQualifiedDouble Width { get; set; }
        IQualifiedDouble[] Widths { get; }
        string WidthScript { get; set; }
    }

    // Load impedances of the SPGU channels.
    public interface IMultiChannelSpguLoadScript
    {
        ISpguLoadScriptSequence Sequence { get; }
    }

    // The SPGU load settings.
    public interface ISpguLoadScriptSequence
    {
        int Count { get; }
        ISpguLoadScript this[int i] { get; }
    }

    // Load impedance of one SPGU channel.
    public interface ISpguLoadScript
    {
        IQualifiedDouble Load { get; set; }
        IQualifiedDouble[] Loads { get; }
        string LoadScript { get; set; }
        Gen.IResourceDescriptor SpguDscr { get; }
        string VName { get; }
    }

    // Output impedances of the SPGU channels.
    public interface IMultiChannelSpguOutputImpedanceScript
    {
        ISpguOutputImpedanceScriptSequence Sequence { get; }
    }

    // The SPGU output impedance settings.
    public interface ISpguOutputImpedanceScriptSequence
    {
        int Count { get; }
        ISpguOutputImpedanceScript this[int i] { get; }
    }

    // Output impedance of one SPGU channel.
    public interface ISpguOutputImpedanceScript
    {
        IDescriptor Impedance { get; set; }
        IDescriptorSet Impedances { get; }
        string ImpedanceScript { get; set; }
        Gen.IResourceDescriptor SpguDscr { get; }
        string VName { get; }
    }

    // How the SPGU runs. Effective is a selector: it is set to, and compared with, one of
    // Continuous, Burst or Duration (Continuous may be null when the mode is not offered).
    public interface ISpguRunControlScript
    {
        ISpguRunModeScript Effective { get; set; }
        ISpguRunModeScript Continuous { get; }
        ISpguBurstScript Burst { get; }
        ISpguDurationScript Duration { get; }
    }

    // Common base of the SPGU run modes.
    public interface ISpguRunModeScript
    {
    }

    // Run a given number of pulse periods.
    public interface ISpguBurstScript : ISpguRunModeScript
    {
        IQualifiedDouble Count { get; set; }
        IQualifiedDouble[] Counts { get; }
        string CountScript { get; set; }
    }

    // Run for a given time.
    public interface ISpguDurationScript : ISpguRunModeScript
    {
        IQualifiedDouble Duration { get; set; }
        IQualifiedDouble[] Durations { get; }
        string DurationScript { get; set; }
    }

    // Arbitrary linear waveform data of the SPGU channels.
    public interface IMultiChannelSpguAlwgScript
    {
        int Count { get; }
        Tms.IAlwgData Waveform { get; set; }
        string WaveformScript { get; set; }
    }

    // Output of an SPGU control test: graph/list enables and the post-output state.
    public interface ISpguControlMonitorScript : IPostOutputScript
    {
        bool GraphEnabled { get; set; }
        bool ListEnabled { get; set; }
    }
}
