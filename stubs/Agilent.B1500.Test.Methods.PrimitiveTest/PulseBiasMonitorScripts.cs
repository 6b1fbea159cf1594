// Plain stand-in for the host program's test setups: SMU pulse, constant bias, monitor (range/ADC) and output port scripts.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // ---- pulse ----

    // What every pulsed SMU source has: the pulse width and the base it returns to.
    public abstract class SmuPulsePart : SmuSourcePart, ISmuPulsePartScript
    {
        protected SmuPulsePart(bool current) : base(current) { }

        private readonly Scripted<IQualifiedDouble> duration = new Scripted<IQualifiedDouble>(Values.Of(1e-3));
        public IQualifiedDouble Duration { get { return duration.Value; } set { duration.Value = value; } }
        public IQualifiedDouble[] Durations { get { return Presets.ShortTimes(); } }
        public string DurationScript { get { return duration.Script; } set { duration.Script = value; } }

        private readonly Scripted<IQualifiedDouble> pulseBase = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble PulseBase { get { return pulseBase.Value; } set { pulseBase.Value = value; } }
        public IQualifiedDouble[] PulseBases { get { return SourcePresets(); } }
        public string PulseBaseScript { get { return pulseBase.Script; } set { pulseBase.Script = value; } }
    }

    // A pulsed SMU source: period, width and base.
    public abstract class SmuPulse : SmuPulsePart, ISmuPulseScript
    {
        protected SmuPulse(bool current) : base(current) { }

        private readonly Scripted<IQualifiedDouble> period = new Scripted<IQualifiedDouble>(Values.Of(10e-3));
        public IQualifiedDouble Period { get { return period.Value; } set { period.Value = value; } }
        public IQualifiedDouble[] Periods { get { return Presets.Times(); } }
        public string PeriodScript { get { return period.Script; } set { period.Script = value; } }
    }

    public class SmuIPulse : SmuPulse, ISmuIPulseScript
    {
        public SmuIPulse() : base(true) { }
    }

    public class SmuVPulse : SmuPulse, ISmuVPulseScript
    {
        public SmuVPulse() : base(false) { }
    }

    // The pulsed source of an I/V sweep; Pulse is IPulse or VPulse by the pulsed channel's mode.
    // It is bound to the pulsed channel, or null when no channel pulses.
    public class SmuIvPulseScript : SourcePair<ISmuPulseScript, SmuIPulse, SmuVPulse>, ISmuIvPulseScript
    {
        public SmuIvPulseScript() : base(new SmuIPulse(), new SmuVPulse()) { }

        public ISmuIPulseScript IPulse { get { return I; } }
        public ISmuVPulseScript VPulse { get { return V; } }
        public ISmuPulseScript Pulse { get { return Selected; } }
    }

    // Pulse delay, width and base of one SMU of a multi-channel pulse.
    public class SmuPulseChannelScript : SmuPulsePart, ISmuPulseChannelScript
    {
        public SmuPulseChannelScript(bool current) : base(current) { }

        private readonly Scripted<IQualifiedDouble> delayTime = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble DelayTime { get { return delayTime.Value; } set { delayTime.Value = value; } }
        public IQualifiedDouble[] DelayTimes { get { return Presets.ShortTimes(); } }
        public string DelayTimeScript { get { return delayTime.Script; } set { delayTime.Script = value; } }
    }

    // One pulsed channel; Pulse is IPulse or VPulse by the channel's mode.
    public class SmuIvPulseChannelScript : SourcePairPart<ISmuPulseChannelScript, SmuPulseChannelScript, SmuPulseChannelScript>, ISmuIvPulseChannelScript
    {
        public SmuIvPulseChannelScript() : base(new SmuPulseChannelScript(true), new SmuPulseChannelScript(false)) { }

        public ISmuPulseChannelScript IPulse { get { return I; } }
        public ISmuPulseChannelScript VPulse { get { return V; } }
        public ISmuPulseChannelScript Pulse { get { return Selected; } }
    }

    public class SmuIvPulseChannelScriptSequence : ScriptList<ISmuIvPulseChannelScript>, ISmuIvPulseChannelScriptSequence
    {
    }

    // Pulse timing shared by the pulsed channels of a multi-channel or list sweep.
    public class MultiChannelIvPulseScript : IMultiChannelIvPulseScript
    {
        private readonly Scripted<IQualifiedDouble> measurementDelayTime = new Scripted<IQualifiedDouble>(Values.Of(0.5e-3));
        public IQualifiedDouble MeasurementDelayTime { get { return measurementDelayTime.Value; } set { measurementDelayTime.Value = value; } }
        public IQualifiedDouble[] MeasurementDelayTimes { get { return Presets.ShortTimes(); } }
        public string MeasurementDelayTimeScript { get { return measurementDelayTime.Script; } set { measurementDelayTime.Script = value; } }

        private readonly Scripted<IQualifiedDouble> period = new Scripted<IQualifiedDouble>(Values.Of(10e-3));
        public IQualifiedDouble Period { get { return period.Value; } set { period.Value = value; } }
        public IQualifiedDouble[] Periods { get { return Presets.Times(); } }
        public string PeriodScript { get { return period.Script; } set { period.Script = value; } }

        private readonly Scripted<IQualifiedDouble> pulseAveragingCount = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble PulseAveragingCount { get { return pulseAveragingCount.Value; } set { pulseAveragingCount.Value = value; } }
        public IQualifiedDouble[] PulseAveragingCounts { get { return Presets.Counts(); } }
        public string PulseAveragingCountScript { get { return pulseAveragingCount.Script; } set { pulseAveragingCount.Script = value; } }

        public SmuIvPulseChannelScriptSequence Channels { get; } = new SmuIvPulseChannelScriptSequence();
        public ISmuIvPulseChannelScriptSequence Sequence { get { return Channels; } }
    }

    // ---- constant bias ----

    // Source, base and compliance of a constant bias.
    public abstract class SmuBias : SmuSource, Spa.ISmuBiasSetup
    {
        protected SmuBias(bool current) : base(current)
        {
            Compliance = DefaultCompliance();
        }

        private readonly Scripted<IQualifiedDouble> source = new Scripted<IQualifiedDouble>(Values.Of(0));
        // The SMU outputs 200 V or 1 A at most; a source beyond that is refused.
        public IQualifiedDouble Source { get { return source.Value; } set { source.Value = WithinOutput(value, ""); } }
        public IQualifiedDouble[] Sources { get { return SourcePresets(); } }
        public string SourceScript { get { return source.Script; } set { source.Script = value; } }

        private readonly Scripted<IQualifiedDouble> @base = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble Base { get { return @base.Value; } set { @base.Value = value; } }
        public IQualifiedDouble[] Bases { get { return SourcePresets(); } }
        public string BaseScript { get { return @base.Script; } set { @base.Script = value; } }

        private readonly Scripted<IQualifiedDouble> compliance = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble Compliance { get { return compliance.Value; } set { compliance.Value = value; } }
        public IQualifiedDouble[] Compliances { get { return CompliancePresets(); } }
        public string ComplianceScript { get { return compliance.Script; } set { compliance.Script = value; } }
    }

    public class SmuIBias : SmuBias, Spa.ISmuIBiasSetup
    {
        public SmuIBias() : base(true) { }
    }

    public class SmuVBias : SmuBias, Spa.ISmuVBiasSetup
    {
        public SmuVBias() : base(false) { }
    }

    // A constant-bias channel. Bias is IBias or VBias by SourceMode ("V" or "I"), which the channel's mode sets.
    public class SmuIvBiasScript : IChannelPart, ISmuIvBiasScript
    {
        public static readonly DescriptorSet SourceModes = Values.Choices("V", "I");

        private readonly SmuIBias iBias = new SmuIBias();
        private readonly SmuVBias vBias = new SmuVBias();

        public Spa.ISmuIBiasSetup IBias { get { return iBias; } }
        public Spa.ISmuVBiasSetup VBias { get { return vBias; } }
        public Spa.ISmuBiasSetup Bias { get { return Values.Is(SourceMode, "I") ? (Spa.ISmuBiasSetup)iBias : vBias; } }
        public IDescriptor SourceMode { get; set; } = SourceModes[0];
        public bool Mutable { get; private set; } = true;
        public bool Dependent { get; private set; }
        public string VName { get; private set; } = "";
        public string IName { get; private set; } = "";
        public IDescriptor ResDscr { get; private set; } = Resources.Smus[0];
        public string UnitName { get; private set; }

        public void Bind(ChannelAssignment channel)
        {
            UnitName = channel.Unit.Name;
            ResDscr = channel.Resource;
            VName = channel.VName;
            IName = channel.IName;
            SourceMode = SourceModes[channel.IsCurrentSource ? 1 : 0];
            // A grounded (COMMON) channel has nothing to set.
            Mutable = !channel.IsCommon;
        }
    }

    public class BiasScriptSequence : ScriptList<ISmuIvBiasScript>, IBiasScriptSequence
    {
    }

    public class MultiChannelBiasScript : IMultiChannelBiasScript
    {
        public BiasScriptSequence Biases { get; } = new BiasScriptSequence();
        public IBiasScriptSequence Sequence { get { return Biases; } }
    }

    // ---- monitors ----

    // The parts an SMU channel's monitor or port item shares: its unit, and whether it can be set
    // (a grounded, COMMON, channel has nothing to set).
    public abstract class SmuChannelPart : IChannelPart
    {
        public bool Mutable { get; private set; } = true;
        public Gen.IResourceDescriptor SmuDscr { get; private set; } = (Gen.IResourceDescriptor)Resources.Smus[0];
        public string UnitName { get; private set; }

        public virtual void Bind(ChannelAssignment channel)
        {
            UnitName = channel.Unit.Name;
            SmuDscr = channel.Resource;
            Mutable = !channel.IsCommon;
        }
    }

    // What an SMU monitor measures and with which ADC.
    public abstract class SmuMonitor : ISmuRatedRangeScript
    {
        private readonly DescriptorSet ranges;

        private readonly Scripted<IDescriptor> rangeBoundary;

        // ranges: the measurement ranges offered; the first (empty name) is none.
        protected SmuMonitor(DescriptorSet ranges)
        {
            this.ranges = ranges;
            rangeBoundary = new Scripted<IDescriptor>(ranges[0]);
            FollowMode();
        }

        public IDescriptor Measurement { get; set; } = Choices.Measurements[0];
        public IDescriptorSet Measurements { get { return Choices.Measurements; } }
        public Spa.IAdcType AdcType { get; set; } = (Spa.IAdcType)Choices.AdcTypes[0];
        public Spa.IAdcTypeSet AdcTypes { get { return Choices.AdcTypes; } }

        private readonly Scripted<IDescriptor> rangingMode = new Scripted<IDescriptor>(Choices.RangingModes[0]);
        public IDescriptor RangingMode { get { return rangingMode.Value; } set { rangingMode.Value = value; FollowMode(); } }
        public IDescriptorSet RangingModes { get { return Choices.RangingModes; } }

        // The mode decides what applies: AUTO has no range, FIXED no range change rule; a part that
        // applies and is none gets the first real choice (the editors enable a field whose value is named).
        private void FollowMode()
        {
            bool auto = Values.Is(RangingMode, "AUTO"), fix = Values.Is(RangingMode, "FIXED");
            if (auto)
                RangeBoundary = ranges[0];
            else if (RangeBoundary.Name.Length == 0)
                RangeBoundary = ranges[1];
            if (fix)
                RangeRating = Choices.RangeRatings[0];
            else if (RangeRating.Name.Length == 0)
                RangeRating = Choices.RangeRatings[1];
        }
        public string RangingModeScript { get { return rangingMode.Script; } set { rangingMode.Script = value; } }

        private readonly Scripted<IDescriptor> rangeRating = new Scripted<IDescriptor>(Choices.RangeRatings[0]);
        public IDescriptor RangeRating { get { return rangeRating.Value; } set { rangeRating.Value = value; } }
        public IDescriptorSet RangeRatings { get { return Choices.RangeRatings; } }
        public string RangeRatingScript { get { return rangeRating.Script; } set { rangeRating.Script = value; } }

        private readonly Scripted<IQualifiedDouble> rangeRatingCoeff = new Scripted<IQualifiedDouble>(Values.Of(90));
        public IQualifiedDouble RangeRatingCoeff { get { return rangeRatingCoeff.Value; } set { rangeRatingCoeff.Value = value; } }
        public string RangeRatingCoeffScript { get { return rangeRatingCoeff.Script; } set { rangeRatingCoeff.Script = value; } }

        public IDescriptor RangeBoundary { get { return rangeBoundary.Value; } set { rangeBoundary.Value = value; } }
        public IDescriptorSet RangeBoundaries { get { return ranges; } }
        public string RangeBoundaryScript { get { return rangeBoundary.Script; } set { rangeBoundary.Script = value; } }
    }

    // Ranges of an SMU that measures current (it forces voltage).
    public class SmuIMonitor : SmuMonitor, ISmuIMonitorScript
    {
        public SmuIMonitor() : base(Choices.CurrentRanges) { }
    }

    // Ranges of an SMU that measures voltage (it forces current).
    public class SmuVMonitor : SmuMonitor, ISmuVMonitorScript, IAgB2900ASmuVMonitorScript
    {
        public SmuVMonitor() : base(Choices.VoltageRanges) { }
    }

    // A monitored SMU; Monitor is the current or voltage monitor by the channel's mode.
    public class SmuIvMonitorScript : SmuChannelPart, ISmuIvMonitorScript, IAgB2900ASmuIvMonitorScript
    {
        private readonly SmuIMonitor iMonitor = new SmuIMonitor();
        private readonly SmuVMonitor vMonitor = new SmuVMonitor();
        private bool measuresVoltage;

        public Spa.ISmuMonitorSetup Monitor { get { return measuresVoltage ? (Spa.ISmuMonitorSetup)vMonitor : iMonitor; } }

        public override void Bind(ChannelAssignment channel)
        {
            base.Bind(channel);
            measuresVoltage = channel.IsCurrentSource;
        }
    }

    public class MonitorScriptSequence : ScriptList<Spa.IMonitorSetup>, IMonitorScriptSequence
    {
    }

    public class MultiChannelSmuMonitorScript : IMultiChannelSmuMonitorScript
    {
        public MonitorScriptSequence Monitors { get; } = new MonitorScriptSequence();
        public IMonitorScriptSequence Sequence { get { return Monitors; } }
    }

    // ---- ports and relay ----

    // Output port settings of one SMU.
    public class SmuPortScript : SmuChannelPart, ISmuPortScript
    {
        public IDescriptor Filter { get; set; } = Choices.Filters[0];
        public IDescriptorSet Filters { get { return Choices.Filters; } }
        public IDescriptor HighCap { get; set; } = Choices.HighCaps[0];
        public IDescriptorSet HighCaps { get { return Choices.HighCaps; } }
        public IDescriptor LowState { get; set; } = Choices.LowStates[0];
        public IDescriptorSet LowStates { get { return Choices.LowStates; } }
        public IDescriptor SeriesResistor { get; set; } = Choices.SeriesResistors[0];
        public IDescriptorSet SeriesResistors { get { return Choices.SeriesResistors; } }

        private readonly Scripted<IQualifiedDouble> outputVoltageComparison = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble OutputVoltageComparison { get { return outputVoltageComparison.Value; } set { outputVoltageComparison.Value = value; } }
        public IQualifiedDouble[] OutputVoltageComparisons { get { return Presets.Voltages(); } }
        public string OutputVoltageComparisonScript { get { return outputVoltageComparison.Script; } set { outputVoltageComparison.Script = value; } }
    }

    public class PortSetupSequence : ScriptList<ISmuPortScript>, Spa.IPortSetupSequence
    {
    }

    public class MultiChannelPortScript : IMultiChannelPortScript
    {
        public PortSetupSequence Ports { get; } = new PortSetupSequence();
        public Spa.IPortSetupSequence Smus { get { return Ports; } }
    }

    // The module selector's semiconductor relay: what channels 1 and 3 connect to.
    public class SelectorSemiconductorRelayScript : ISelectorSemiconductorRelayScript
    {
        public IDescriptorSet Candidates { get { return Choices.RelayChannels; } }

        private readonly Scripted<IDescriptor> channel1 = new Scripted<IDescriptor>(Choices.RelayChannels[0]);
        public IDescriptor Channel1 { get { return channel1.Value; } set { channel1.Value = value; } }
        public string Channel1Script { get { return channel1.Script; } set { channel1.Script = value; } }

        private readonly Scripted<IDescriptor> channel3 = new Scripted<IDescriptor>(Choices.RelayChannels[0]);
        public IDescriptor Channel3 { get { return channel3.Value; } set { channel3.Value = value; } }
        public string Channel3Script { get { return channel3.Script; } set { channel3.Script = value; } }

        public bool Enabled { get { return true; } }
    }
}
