// Plain stand-in for the host program's test setups: the SMU sweep scripts (primary, secondary, synchronous, range and list sweeps).
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // What every SMU source (sweep, pulse or bias) knows: whether a current is forced, and so its presets and limits.
    public abstract class SmuSource
    {
        protected SmuSource(bool current)
        {
            IsCurrent = current;
        }

        public bool IsCurrent { get; private set; }

        // Presets of the forced value and of the compliance (the other quantity).
        protected IQualifiedDouble[] SourcePresets() { return IsCurrent ? Presets.Currents() : Presets.Voltages(); }
        protected IQualifiedDouble[] CompliancePresets() { return IsCurrent ? Presets.VoltageCompliances() : Presets.CurrentCompliances(); }
        protected IQualifiedDouble DefaultCompliance() { return Values.Of(IsCurrent ? 2 : 0.1); }

        // A forced value the SMU can output (200 V or 1 A at most), else refused; what: e.g. "start " or "".
        protected IQualifiedDouble WithinOutput(IQualifiedDouble value, string what)
        {
            double max = IsCurrent ? 1 : 200;
            return Values.Within(value, -max, max, "The " + what + (IsCurrent ? "current (A)" : "voltage (V)"));
        }
    }

    // The parts every SMU source script shares: the SMU it drives and its data name.
    public abstract class SmuSourcePart : SmuSource
    {
        protected SmuSourcePart(bool current) : base(current)
        {
            SmuDscr = (Gen.IResourceDescriptor)Resources.Smus[0];
            DatumName = current ? SmuDscr.IName : SmuDscr.VName;
        }

        public Gen.IResourceDescriptor SmuDscr { get; private set; }
        public string DatumName { get; private set; }
        public bool Enabled { get; private set; }

        // Takes the unit and the forced data name from the channel (null: no channel has this role).
        public void Bind(ChannelAssignment channel)
        {
            Enabled = channel != null;
            if (channel == null)
                return;
            SmuDscr = channel.Resource;
            DatumName = IsCurrent ? channel.IName : channel.VName;
        }
    }

    // A swept SMU source: the SMU part with its compliance and power compliance.
    public abstract class SmuSweepSource : SmuSourcePart, ISmuSweepSourceScript
    {
        protected SmuSweepSource(bool current) : base(current)
        {
            Compliance = DefaultCompliance();
        }

        private readonly Scripted<IQualifiedDouble> compliance = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble Compliance { get { return compliance.Value; } set { compliance.Value = value; } }
        public IQualifiedDouble[] Compliances { get { return CompliancePresets(); } }
        public string ComplianceScript { get { return compliance.Script; } set { compliance.Script = value; } }

        private readonly Scripted<IQualifiedDouble> powerCompliance = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble PowerCompliance { get { return powerCompliance.Value; } set { powerCompliance.Value = value; } }
        public IQualifiedDouble[] PowerCompliances { get { return Presets.PowerCompliances(); } }
        public string PowerComplianceScript { get { return powerCompliance.Script; } set { powerCompliance.Script = value; } }
    }

    // A source part for each source mode of one role, current (I) and voltage (V); Selected is the
    // one the bound channel's mode forces. Both are bound to the channel (null: no channel has the role).
    public abstract class SourcePair<T, TI, TV> where TI : SmuSourcePart, T where TV : SmuSourcePart, T
    {
        private bool current;

        protected SourcePair(TI i, TV v)
        {
            I = i;
            V = v;
        }

        protected TI I { get; private set; }
        protected TV V { get; private set; }
        protected T Selected { get { return current ? (T)I : V; } }

        public virtual void Bind(ChannelAssignment channel)
        {
            if (channel != null)
                current = channel.IsCurrentSource;
            I.Bind(channel);
            V.Bind(channel);
        }
    }

    // A source pair that is one channel's item of a sequence.
    public abstract class SourcePairPart<T, TI, TV> : SourcePair<T, TI, TV>, IChannelPart where TI : SmuSourcePart, T where TV : SmuSourcePart, T
    {
        protected SourcePairPart(TI i, TV v) : base(i, v) { }

        public string UnitName { get; private set; }

        public override void Bind(ChannelAssignment channel)
        {
            UnitName = channel.Unit.Name;
            base.Bind(channel);
        }
    }

    // A primary (VAR1) staircase sweep, current or voltage.
    public abstract class PrimarySweep : SmuSweepSource, ISmuPrimarySweepScript
    {
        protected PrimarySweep(bool current) : base(current)
        {
            Start = Values.Of(0);
            Stop = Values.Of(current ? 1e-3 : 1);
            StepWidth = Values.Of(current ? 1e-4 : 0.1);
        }

        public string SrcDatumName { get { return DatumName; } }

        private readonly Scripted<IQualifiedDouble> start = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble Start { get { return start.Value; } set { start.Value = WithinOutput(value, "start "); } }
        public IQualifiedDouble[] Starts { get { return SourcePresets(); } }
        public string StartScript { get { return start.Script; } set { start.Script = value; } }

        private readonly Scripted<IQualifiedDouble> stop = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble Stop { get { return stop.Value; } set { stop.Value = WithinOutput(value, "stop "); } }
        public IQualifiedDouble[] Stops { get { return SourcePresets(); } }
        public string StopScript { get { return stop.Script; } set { stop.Script = value; } }

        private readonly Scripted<IQualifiedDouble> stepWidth = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble StepWidth { get { return stepWidth.Value; } set { stepWidth.Value = value; } }
        public IQualifiedDouble[] StepWidths { get { return SourcePresets(); } }
        public string StepWidthScript { get { return stepWidth.Script; } set { stepWidth.Script = value; } }

        private readonly Scripted<IDescriptor> locus = new Scripted<IDescriptor>(Choices.Loci[0]);
        public IDescriptor Locus { get { return locus.Value; } set { locus.Value = value; } }
        public IDescriptorSet Loci { get { return Choices.Loci; } }
        public string LocusScript { get { return locus.Script; } set { locus.Script = value; } }

        private readonly Scripted<IDescriptor> scale = new Scripted<IDescriptor>(Choices.Scales[0]);
        public IDescriptor Scale { get { return scale.Value; } set { scale.Value = value; } }
        public IDescriptorSet Scales { get { return Choices.Scales; } }
        public string ScaleScript { get { return scale.Script; } set { scale.Script = value; } }

        // Refuses a sweep that cannot run: no step between different start and stop values, or too many steps.
        public void Check()
        {
            if (StepWidth.Value == 0 && Start.Value != Stop.Value)
                throw new NlsException("The step of the " + DatumName + " sweep must not be 0.");
            if (StepCount.Value > 10001)
                throw new NlsException("The " + DatumName + " sweep has more than 10001 steps.");
        }

        // The number of steps from start to stop (read only: it follows the step width).
        public IQualifiedDouble StepCount
        {
            get
            {
                double step = Math.Abs(StepWidth.Value);
                double span = Math.Abs(Stop.Value - Start.Value);
                return new IntegralQualifiedDouble(step > 0 ? (int)Math.Floor(span / step + 1e-9) + 1 : 1);
            }
        }
    }

    public class PrimaryISweep : PrimarySweep, ISmuPrimaryISweepScript
    {
        public PrimaryISweep() : base(true) { }
        public ISmuSynchronousISweepScript Synchronous { get; } = new SynchronousISweep();
    }

    public class PrimaryVSweep : PrimarySweep, ISmuPrimaryVSweepScript
    {
        public PrimaryVSweep() : base(false) { }
        public ISmuSynchronousVSweepScript Synchronous { get; } = new SynchronousVSweep();
    }

    // A synchronous (VAR1') sweep: ratio and offset to the primary sweep.
    public abstract class SynchronousSweep : SmuSweepSource, ISmuSynchronousSweepScript
    {
        protected SynchronousSweep(bool current) : base(current) { }

        private readonly Scripted<IQualifiedDouble> ratio = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble Ratio { get { return ratio.Value; } set { ratio.Value = value; } }
        public IQualifiedDouble[] Ratios { get { return Presets.Ratios(); } }
        public string RatioScript { get { return ratio.Script; } set { ratio.Script = value; } }

        private readonly Scripted<IQualifiedDouble> offset = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble Offset { get { return offset.Value; } set { offset.Value = value; } }
        public IQualifiedDouble[] Offsets { get { return SourcePresets(); } }
        public string OffsetScript { get { return offset.Script; } set { offset.Script = value; } }
    }

    public class SynchronousISweep : SynchronousSweep, ISmuSynchronousISweepScript
    {
        public SynchronousISweep() : base(true) { }
    }

    public class SynchronousVSweep : SynchronousSweep, ISmuSynchronousVSweepScript
    {
        public SynchronousVSweep() : base(false) { }
    }

    // A secondary (VAR2) staircase sweep.
    public abstract class SecondarySweep : SmuSweepSource, ISmuSecondarySweepScript
    {
        protected SecondarySweep(bool current) : base(current)
        {
            StepWidth = Values.Of(current ? 1e-4 : 0.5);
        }

        private readonly Scripted<IQualifiedDouble> start = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble Start { get { return start.Value; } set { start.Value = value; } }
        public IQualifiedDouble[] Starts { get { return SourcePresets(); } }
        public string StartScript { get { return start.Script; } set { start.Script = value; } }

        private readonly Scripted<IQualifiedDouble> stepWidth = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble StepWidth { get { return stepWidth.Value; } set { stepWidth.Value = value; } }
        public IQualifiedDouble[] StepWidths { get { return SourcePresets(); } }
        public string StepWidthScript { get { return stepWidth.Script; } set { stepWidth.Script = value; } }

        private readonly Scripted<IQualifiedDouble> stepCount = new Scripted<IQualifiedDouble>(Values.Of(3));
        public IQualifiedDouble StepCount { get { return stepCount.Value; } set { stepCount.Value = value; } }
        public IQualifiedDouble[] StepCounts { get { return Presets.Counts(); } }
        public string StepCountScript { get { return stepCount.Script; } set { stepCount.Script = value; } }

        // The last step value (read only: start + step width x (count - 1)).
        public IQualifiedDouble Stop
        {
            get { return Values.Of(Start.Value + StepWidth.Value * Math.Max(0, StepCount.Value - 1)); }
        }
    }

    public class SecondaryISweep : SecondarySweep, ISmuSecondaryISweepScript
    {
        public SecondaryISweep() : base(true) { }
    }

    public class SecondaryVSweep : SecondarySweep, ISmuSecondaryVSweepScript
    {
        public SecondaryVSweep() : base(false) { }
    }

    // What the outputs do after a measurement, and the primary sweep. Sweep is ISweep or VSweep,
    // by the source mode of the VAR1 channel.
    public class PrimarySourceScript : SourcePair<ISmuPrimarySweepScript, PrimaryISweep, PrimaryVSweep>, IPostOutputScript
    {
        public PrimarySourceScript() : base(new PrimaryISweep(), new PrimaryVSweep()) { }

        private readonly Scripted<IDescriptor> biasRetention = new Scripted<IDescriptor>(Choices.OffOn[0]);
        public IDescriptor BiasRetention { get { return biasRetention.Value; } set { biasRetention.Value = value; } }
        public IDescriptorSet BiasRetentions { get { return Choices.OffOn; } }
        public string BiasRetentionScript { get { return biasRetention.Script; } set { biasRetention.Script = value; } }

        private readonly Scripted<IDescriptor> postOutput = new Scripted<IDescriptor>(Choices.PostOutputs[0]);
        public IDescriptor PostOutput { get { return postOutput.Value; } set { postOutput.Value = value; } }
        public IDescriptorSet PostOutputs { get { return Choices.PostOutputs; } }
        public string PostOutputScript { get { return postOutput.Script; } set { postOutput.Script = value; } }

        private readonly Scripted<IDescriptor> stopCondition = new Scripted<IDescriptor>(Choices.OffOn[0]);
        public IDescriptor StopCondition { get { return stopCondition.Value; } set { stopCondition.Value = value; } }
        public IDescriptorSet StopConditions { get { return Choices.OffOn; } }
        public string StopConditionScript { get { return stopCondition.Script; } set { stopCondition.Script = value; } }

        public ISmuPrimaryISweepScript ISweep { get { return I; } }
        public ISmuPrimaryVSweepScript VSweep { get { return V; } }
        public ISmuPrimarySweepScript Sweep { get { return Selected; } }

        // Binds the primary sweep to the VAR1 channel and the synchronous sweep to the VAR1' channel.
        public void Bind(ChannelAssignment primary, ChannelAssignment synchronous)
        {
            Bind(primary);
            ((SynchronousSweep)I.Synchronous).Bind(synchronous);
            ((SynchronousSweep)V.Synchronous).Bind(synchronous);
        }
    }

    // The secondary (VAR2) source; Sweep is ISweep or VSweep by the VAR2 channel's mode.
    public class SecondaryIvSweepScript : SourcePair<ISmuSecondarySweepScript, SecondaryISweep, SecondaryVSweep>, ISecondaryIvSweepScript
    {
        public SecondaryIvSweepScript() : base(new SecondaryISweep(), new SecondaryVSweep()) { }

        public ISmuSecondaryISweepScript ISweep { get { return I; } }
        public ISmuSecondaryVSweepScript VSweep { get { return V; } }
        public ISmuSecondarySweepScript Sweep { get { return Selected; } }
    }

    public class IvSweepSourceScript : IIvSweepSourceScript
    {
        public PrimarySourceScript PrimaryScript { get; } = new PrimarySourceScript();
        public SecondaryIvSweepScript SecondaryScript { get; } = new SecondaryIvSweepScript();
        public IPostOutputScript Primary { get { return PrimaryScript; } }
        public ISecondaryIvSweepScript Secondary { get { return SecondaryScript; } }
    }

    // ---- multi-channel sweep ----

    // Start/stop range of one SMU of the multi-channel sweep.
    public class SmuSweepRangeScript : SmuSweepSource, ISmuSweepRangeScript
    {
        public SmuSweepRangeScript(bool current) : base(current)
        {
            Stop = Values.Of(current ? 1e-3 : 1);
        }

        private readonly Scripted<IQualifiedDouble> start = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble Start { get { return start.Value; } set { start.Value = value; } }
        public IQualifiedDouble[] Starts { get { return SourcePresets(); } }
        public string StartScript { get { return start.Script; } set { start.Script = value; } }

        private readonly Scripted<IQualifiedDouble> stop = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble Stop { get { return stop.Value; } set { stop.Value = value; } }
        public IQualifiedDouble[] Stops { get { return SourcePresets(); } }
        public string StopScript { get { return stop.Script; } set { stop.Script = value; } }
    }

    // One swept channel of the multi-channel sweep; Sweep is ISweep or VSweep by the channel's mode.
    public class SmuIvSweepRangeScript : SourcePairPart<ISmuSweepRangeScript, SmuSweepRangeScript, SmuSweepRangeScript>, ISmuIvSweepRangeScript
    {
        public SmuIvSweepRangeScript() : base(new SmuSweepRangeScript(true), new SmuSweepRangeScript(false)) { }

        public ISmuSweepRangeScript ISweep { get { return I; } }
        public ISmuSweepRangeScript VSweep { get { return V; } }
        public ISmuSweepRangeScript Sweep { get { return Selected; } }
    }

    public class SmuIvSweepRangeScriptSequence : ScriptList<ISmuIvSweepRangeScript>, ISmuIvSweepRangeScriptSequence
    {
    }

    // Primary sweep of the multi-channel sweep: the common sweep shape, and one range per swept SMU.
    public class PrimaryMultiChannelIvSweepScript : PrimarySourceScript, IPrimaryMultiChannelIvSweepScript
    {
        public IDescriptor Locus { get; set; } = Choices.Loci[0];
        public IDescriptorSet Loci { get { return Choices.Loci; } }

        private readonly Scripted<IDescriptor> scale = new Scripted<IDescriptor>(Choices.Scales[0]);
        public IDescriptor Scale { get { return scale.Value; } set { scale.Value = value; } }
        public IDescriptorSet Scales { get { return Choices.Scales; } }
        public string ScaleScript { get { return scale.Script; } set { scale.Script = value; } }

        private readonly Scripted<IQualifiedDouble> step = new Scripted<IQualifiedDouble>(Values.Of(11));
        public IQualifiedDouble Step { get { return step.Value; } set { step.Value = value; } }
        public IQualifiedDouble[] Steps { get { return Presets.Counts(); } }
        public string StepScript { get { return step.Script; } set { step.Script = value; } }

        public SmuIvSweepRangeScriptSequence Ranges { get; } = new SmuIvSweepRangeScriptSequence();
        public ISmuIvSweepRangeScriptSequence Sequence { get { return Ranges; } }
    }

    public class MultiChannelIvSweepSourceScript : IMultiChannelIvSweepSourceScript
    {
        public PrimaryMultiChannelIvSweepScript PrimaryScript { get; } = new PrimaryMultiChannelIvSweepScript();
        public SecondaryIvSweepScript SecondaryScript { get; } = new SecondaryIvSweepScript();
        public IPrimaryMultiChannelIvSweepScript Primary { get { return PrimaryScript; } }
        public ISecondaryIvSweepScript Secondary { get { return SecondaryScript; } }
    }

    // ---- list sweep ----

    // The source values of one SMU as a one-column table, with its compliance.
    public class SmuListSweepScript : SmuSweepSource, ISmuListSweepScript
    {
        public SmuListSweepScript(bool current) : base(current)
        {
            double unit = current ? 1e-3 : 1;
            Sources = new QualifiedDoubleTable(new double[,] { { 0 }, { 0.25 * unit }, { 0.5 * unit }, { 0.75 * unit }, { unit } });
        }

        private readonly Scripted<QualifiedDoubleTable> sources = new Scripted<QualifiedDoubleTable>();
        public QualifiedDoubleTable Sources { get { return sources.Value; } set { sources.Value = value; } }
        public string SourcesScript { get { return sources.Script; } set { sources.Script = value; } }

        // How many values the list may hold (the editor takes it as the range of the table's rows).
        public IQualifiedDoubleRange SourcesRange
        {
            get { return new QualifiedDoubleRange(Values.Of(1), Values.Of(10001)); }
        }
    }

    // The source values of the secondary (VAR2) list sweep.
    public class SmuSecondaryListSweepScript : SmuListSweepScript, ISmuSecondaryListSweepScript
    {
        public SmuSecondaryListSweepScript(bool current) : base(current) { }
    }

    // One list-swept channel; Sweep is ISweep or VSweep by the channel's mode.
    public class SmuIvListSweepScript : SourcePairPart<ISmuListSweepScript, SmuListSweepScript, SmuListSweepScript>, ISmuIvListSweepScript
    {
        public SmuIvListSweepScript() : base(new SmuListSweepScript(true), new SmuListSweepScript(false)) { }

        public ISmuListSweepScript ISweep { get { return I; } }
        public ISmuListSweepScript VSweep { get { return V; } }
        public ISmuListSweepScript Sweep { get { return Selected; } }
    }

    public class SmuIvListSweepScriptSequence : ScriptList<ISmuIvListSweepScript>, ISmuIvListSweepScriptSequence
    {
    }

    public class PrimaryIvListSweepScript : PrimarySourceScript, IPrimaryIvListSweepScript
    {
        public SmuIvListSweepScriptSequence Lists { get; } = new SmuIvListSweepScriptSequence();
        public ISmuIvListSweepScriptSequence Sequence { get { return Lists; } }
    }

    // The secondary list sweep; Sweep is ISweep or VSweep by the VAR2 channel's mode.
    public class SecondaryIvListSweepScript : SourcePair<ISmuSecondaryListSweepScript, SmuSecondaryListSweepScript, SmuSecondaryListSweepScript>, ISecondaryIvListSweepScript
    {
        public SecondaryIvListSweepScript() : base(new SmuSecondaryListSweepScript(true), new SmuSecondaryListSweepScript(false)) { }

        public ISmuSecondaryListSweepScript ISweep { get { return I; } }
        public ISmuSecondaryListSweepScript VSweep { get { return V; } }
        public ISmuSecondaryListSweepScript Sweep { get { return Selected; } }
    }

    public class IvListSweepSourceScript : IIvListSweepSourceScript
    {
        public PrimaryIvListSweepScript PrimaryScript { get; } = new PrimaryIvListSweepScript();
        public SecondaryIvListSweepScript SecondaryScript { get; } = new SecondaryIvListSweepScript();
        public IPrimaryIvListSweepScript Primary { get { return PrimaryScript; } }
        public ISecondaryIvListSweepScript Secondary { get { return SecondaryScript; } }
    }
}
