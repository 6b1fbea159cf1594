// Plain stand-in for the host program's test setups: SPGU pulse, load, impedance, run-control and ALWG waveform scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // The parts every SPGU channel item shares: the channel's unit and voltage data name.
    public abstract class SpguChannelPart : IChannelPart
    {
        public Gen.IResourceDescriptor SpguDscr { get; private set; } = (Gen.IResourceDescriptor)Resources.Spgus[0];
        public string VName { get; private set; } = "";
        public string UnitName { get; private set; }

        public void Bind(ChannelAssignment channel)
        {
            UnitName = channel.Unit.Name;
            SpguDscr = channel.Resource;
            VName = channel.VName;
        }
    }

    // The delay and width every SPGU pulse timing has (a pulse source's or the pulse switch's),
    // and whether it applies.
    public abstract class SpguPulseTiming
    {
        public abstract bool Enabled { get; }

        private readonly Scripted<IQualifiedDouble> delay = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble Delay { get { return delay.Value; } set { delay.Value = value; } }
        public IQualifiedDouble[] Delays { get { return Presets.ShortTimes(); } }
        public string DelayScript { get { return delay.Script; } set { delay.Script = value; } }

        private readonly Scripted<IQualifiedDouble> width = new Scripted<IQualifiedDouble>(Values.Of(1e-6));
        public IQualifiedDouble Width { get { return width.Value; } set { width.Value = value; } }
        public IQualifiedDouble[] Widths { get { return Presets.ShortTimes(); } }
        public string WidthScript { get { return width.Script; } set { width.Script = value; } }
    }

    // Timing and levels of one SPGU pulse source; Enabled is given by the owner (the second source
    // of a channel is used by 3-level pulses only).
    public class SpguPulseSourceScript : SpguPulseTiming, ISpguPulseSourceScript
    {
        private readonly Func<bool> enabled;

        public SpguPulseSourceScript(Func<bool> enabled)
        {
            this.enabled = enabled;
        }

        public override bool Enabled { get { return enabled(); } }

        private readonly Scripted<IQualifiedDouble> @base = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble Base { get { return @base.Value; } set { @base.Value = value; } }
        public IQualifiedDouble[] Bases { get { return Presets.Voltages(); } }
        public string BaseScript { get { return @base.Script; } set { @base.Script = value; } }

        private readonly Scripted<IQualifiedDouble> peak = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble Peak { get { return peak.Value; } set { peak.Value = value; } }
        public IQualifiedDouble[] Peaks { get { return Presets.Voltages(); } }
        public string PeakScript { get { return peak.Script; } set { peak.Script = value; } }

        private readonly Scripted<IQualifiedDouble> leading = new Scripted<IQualifiedDouble>(Values.Of(20e-9));
        public IQualifiedDouble Leading { get { return leading.Value; } set { leading.Value = value; } }
        public IQualifiedDouble[] Leadings { get { return Presets.EdgeTimes(); } }
        public string LeadingScript { get { return leading.Script; } set { leading.Script = value; } }

        private readonly Scripted<IQualifiedDouble> trailing = new Scripted<IQualifiedDouble>(Values.Of(20e-9));
        public IQualifiedDouble Trailing { get { return trailing.Value; } set { trailing.Value = value; } }
        public IQualifiedDouble[] Trailings { get { return Presets.EdgeTimes(); } }
        public string TrailingScript { get { return trailing.Script; } set { trailing.Script = value; } }
    }

    // The pulse switch of an SPGU channel; it switches only when Mode is ON.
    public class SpguPulseSwitchScript : SpguPulseTiming, ISpguPulseSwitchScript
    {
        public override bool Enabled { get { return Values.Is(Mode, "ON"); } }

        private readonly Scripted<IDescriptor> mode = new Scripted<IDescriptor>(Choices.PulseSwitchModes[0]);
        public IDescriptor Mode { get { return mode.Value; } set { mode.Value = value; } }
        public IDescriptorSet Modes { get { return Choices.PulseSwitchModes; } }
        public string ModeScript { get { return mode.Script; } set { mode.Script = value; } }

        private readonly Scripted<IDescriptor> normal = new Scripted<IDescriptor>(Choices.PulseSwitchNormals[0]);
        public IDescriptor Normal { get { return normal.Value; } set { normal.Value = value; } }
        public IDescriptorSet Normals { get { return Choices.PulseSwitchNormals; } }
        public string NormalScript { get { return normal.Script; } set { normal.Script = value; } }
    }

    // One SPGU pulse channel.
    public class SpguPulseScript : SpguChannelPart, ISpguPulseScript
    {
        public SpguPulseScript()
        {
            Primary = new SpguPulseSourceScript(() => true);
            Secondary = new SpguPulseSourceScript(() => Values.Is(PulseType, "3-LEVEL"));
        }

        public ISpguPulseSourceScript Primary { get; private set; }
        public ISpguPulseSourceScript Secondary { get; private set; }
        public ISpguPulseSwitchScript PulseSwitch { get; } = new SpguPulseSwitchScript();

        private readonly Scripted<IDescriptor> pulseType = new Scripted<IDescriptor>(Choices.SpguPulseTypes[0]);
        public IDescriptor PulseType { get { return pulseType.Value; } set { pulseType.Value = value; } }
        public IDescriptorSet PulseTypes { get { return Choices.SpguPulseTypes; } }
        public string PulseTypeScript { get { return pulseType.Script; } set { pulseType.Script = value; } }
    }

    public class SpguPulseScriptSequence : ScriptList<ISpguPulseScript>, ISpguPulseScriptSequence
    {
    }

    public class MultiChannelSpguPulseScript : IMultiChannelSpguPulseScript
    {
        private readonly Scripted<IQualifiedDouble> period = new Scripted<IQualifiedDouble>(Values.Of(10e-6));
        public IQualifiedDouble Period { get { return period.Value; } set { period.Value = value; } }
        public IQualifiedDouble[] Periods { get { return Presets.ShortTimes(); } }
        public string PeriodScript { get { return period.Script; } set { period.Script = value; } }

        public bool PulseSwitchCapable { get { return true; } }
        public SpguPulseScriptSequence Channels { get; } = new SpguPulseScriptSequence();
        public ISpguPulseScriptSequence Sequence { get { return Channels; } }
    }

    // Load impedance of one SPGU channel.
    public class SpguLoadScript : SpguChannelPart, ISpguLoadScript
    {
        private readonly Scripted<IQualifiedDouble> load = new Scripted<IQualifiedDouble>(Values.Of(50));
        public IQualifiedDouble Load { get { return load.Value; } set { load.Value = value; } }
        public IQualifiedDouble[] Loads { get { return Presets.Impedances(); } }
        public string LoadScript { get { return load.Script; } set { load.Script = value; } }
    }

    public class SpguLoadScriptSequence : ScriptList<ISpguLoadScript>, ISpguLoadScriptSequence
    {
    }

    public class MultiChannelSpguLoadScript : IMultiChannelSpguLoadScript
    {
        public SpguLoadScriptSequence Channels { get; } = new SpguLoadScriptSequence();
        public ISpguLoadScriptSequence Sequence { get { return Channels; } }
    }

    // Output impedance of one SPGU channel.
    public class SpguOutputImpedanceScript : SpguChannelPart, ISpguOutputImpedanceScript
    {
        private readonly Scripted<IDescriptor> impedance = new Scripted<IDescriptor>(Choices.SpguImpedances[0]);
        public IDescriptor Impedance { get { return impedance.Value; } set { impedance.Value = value; } }
        public IDescriptorSet Impedances { get { return Choices.SpguImpedances; } }
        public string ImpedanceScript { get { return impedance.Script; } set { impedance.Script = value; } }
    }

    public class SpguOutputImpedanceScriptSequence : ScriptList<ISpguOutputImpedanceScript>, ISpguOutputImpedanceScriptSequence
    {
    }

    public class MultiChannelSpguOutputImpedanceScript : IMultiChannelSpguOutputImpedanceScript
    {
        public SpguOutputImpedanceScriptSequence Channels { get; } = new SpguOutputImpedanceScriptSequence();
        public ISpguOutputImpedanceScriptSequence Sequence { get { return Channels; } }
    }

    // ---- run control ----

    // Run continuously (no value to set).
    public class SpguRunModeScript : ISpguRunModeScript
    {
    }

    public class SpguBurstScript : ISpguBurstScript
    {
        private readonly Scripted<IQualifiedDouble> count = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble Count { get { return count.Value; } set { count.Value = value; } }
        public IQualifiedDouble[] Counts { get { return Presets.Counts(); } }
        public string CountScript { get { return count.Script; } set { count.Script = value; } }
    }

    public class SpguDurationScript : ISpguDurationScript
    {
        private readonly Scripted<IQualifiedDouble> duration = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble Duration { get { return duration.Value; } set { duration.Value = value; } }
        public IQualifiedDouble[] Durations { get { return Presets.Times(); } }
        public string DurationScript { get { return duration.Script; } set { duration.Script = value; } }
    }

    // How the SPGU runs; Effective is the chosen one of Continuous, Burst and Duration.
    public class SpguRunControlScript : ISpguRunControlScript
    {
        private ISpguRunModeScript effective;

        public SpguRunControlScript()
        {
            effective = Continuous;
        }

        public ISpguRunModeScript Continuous { get; } = new SpguRunModeScript();
        public ISpguBurstScript Burst { get; } = new SpguBurstScript();
        public ISpguDurationScript Duration { get; } = new SpguDurationScript();

        // Only the three run modes of this object can be made effective.
        public ISpguRunModeScript Effective
        {
            get { return effective; }
            set
            {
                if (value != Continuous && value != Burst && value != Duration)
                    throw new ArgumentException("Not a run mode of this run control.", "value");
                effective = value;
            }
        }
    }

    // ---- ALWG ----

    public class AlwgPattern : IAlwgPattern
    {
        public AlwgPattern(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public double[] Times { get; set; } = new double[0];
        public double[] Voltages { get; set; } = new double[0];
    }

    public class AlwgPatternList : ScriptList<IAlwgPattern>, IAlwgPatternList
    {
        public IAlwgPattern Add(string name)
        {
            return Append(new AlwgPattern(name));
        }

        public void Merge(IAlwgPatternList patterns)
        {
            for (int i = 0; i < patterns.Count; i++)
            {
                IAlwgPattern pattern = patterns[i];
                if (this.Any(p => p.Name == pattern.Name))
                    continue;
                IAlwgPattern copy = Add(pattern.Name);
                copy.Times = (double[])pattern.Times.Clone();
                copy.Voltages = (double[])pattern.Voltages.Clone();
            }
        }
    }

    public class AlwgPatternSequence : IAlwgPatternSequence
    {
        public AlwgPatternSequence(string channelName)
        {
            ChannelName = channelName;
        }

        public string ChannelName { get; private set; }
        public string[] PatternNames { get; set; } = new string[0];
    }

    public class AlwgPatternSequenceList : ScriptList<IAlwgPatternSequence>, IAlwgPatternSequenceList
    {
    }

    // ALWG waveform data: the patterns, and the order each channel plays them in.
    public class AlwgData : IAlwgData
    {
        public AlwgPatternList Patterns { get; } = new AlwgPatternList();
        public AlwgPatternSequenceList Sequences { get; } = new AlwgPatternSequenceList();
        public IAlwgPatternList PatternList { get { return Patterns; } }
        public IAlwgPatternSequenceList PatternSequenceList { get { return Sequences; } }

        // One sequence per channel name, in that order; a channel already listed keeps its sequence.
        public void SetChannels(IEnumerable<string> channelNames)
        {
            List<IAlwgPatternSequence> sequences = new List<IAlwgPatternSequence>();
            foreach (string name in channelNames)
                sequences.Add(Sequences.FirstOrDefault(s => s.ChannelName == name) ?? new AlwgPatternSequence(name));
            Sequences.Reset(sequences);
        }
    }

    // The ALWG waveform of the SPGU channels in ALWG mode.
    public class MultiChannelSpguAlwgScript : IMultiChannelSpguAlwgScript
    {
        private readonly AlwgData waveform = new AlwgData();
        private IAlwgData current;

        public MultiChannelSpguAlwgScript()
        {
            current = waveform;
        }

        public int Count { get { return waveform.Sequences.Count; } }

        // Setting the waveform drops its script (a script is null when none is given).
        public IAlwgData Waveform
        {
            get { return current; }
            set
            {
                current = value ?? waveform;
                WaveformScript = null;
            }
        }

        public string WaveformScript { get; set; }

        public void Bind(IEnumerable<ChannelAssignment> alwgChannels)
        {
            waveform.SetChannels(alwgChannels.Select(c => c.VName));
        }
    }

    // The SPGU settings of a test, kept in step with its SPGU channels.
    public class MultiChannelSpguScript : IMultiChannelSpguScript
    {
        public MultiChannelSpguAlwgScript AlwgScript { get; } = new MultiChannelSpguAlwgScript();
        public MultiChannelSpguLoadScript LoadScript { get; } = new MultiChannelSpguLoadScript();
        public MultiChannelSpguOutputImpedanceScript OutputImpedanceScript { get; } = new MultiChannelSpguOutputImpedanceScript();
        public MultiChannelSpguPulseScript PulseScript { get; } = new MultiChannelSpguPulseScript();

        public IMultiChannelSpguAlwgScript Alwg { get { return AlwgScript; } }
        public IMultiChannelSpguLoadScript Load { get { return LoadScript; } }
        public IMultiChannelSpguOutputImpedanceScript OutputImpedance { get { return OutputImpedanceScript; } }
        public IMultiChannelSpguPulseScript Pulse { get { return PulseScript; } }
        public ISpguRunControlScript RunControl { get; } = new SpguRunControlScript();

        // Pulse items for the channels in pulse mode, in the view order the pulse dialog gave them
        // (new units last), ALWG sequences for those in ALWG mode, load and impedance items for all.
        public void Bind(IEnumerable<ChannelAssignment> spguChannels)
        {
            List<ChannelAssignment> channels = spguChannels.ToList();
            List<string> viewOrder = PulseScript.Channels.Select(p => ((IChannelPart)p).UnitName).ToList();
            ChannelParts.Rebuild(PulseScript.Channels, channels.Where(c => !Values.Is(c.Mode, "ALWG"))
                .OrderBy(c => viewOrder.Contains(c.Unit.Name) ? viewOrder.IndexOf(c.Unit.Name) : int.MaxValue), () => new SpguPulseScript());
            AlwgScript.Bind(channels.Where(c => Values.Is(c.Mode, "ALWG")));
            ChannelParts.Rebuild(LoadScript.Channels, channels, () => new SpguLoadScript());
            ChannelParts.Rebuild(OutputImpedanceScript.Channels, channels, () => new SpguOutputImpedanceScript());
        }
    }

    // Output of an SPGU control test: graph/list enables and the post-output state.
    public class SpguControlMonitorScript : PrimarySourceScript, ISpguControlMonitorScript
    {
        public bool GraphEnabled { get; set; } = true;
        public bool ListEnabled { get; set; } = true;
    }
}
