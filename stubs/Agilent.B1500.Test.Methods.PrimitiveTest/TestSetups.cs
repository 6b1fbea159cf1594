// Plain stand-in for the host program's test setups: the eight setups and their measurement functions.
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // What every setup holds: its profile (title and test type), user functions, display setup,
    // automatic analysis and optional data names. The data names the setup defines come from its channels.
    public abstract class PrimitiveTestSetupBase : IPrimitiveTestSetup
    {
        protected PrimitiveTestSetupBase(IPrimitiveTestProfile testProfile)
        {
            Profile = new PrimitiveTestSetupProfile(testProfile);
            DataProcess = new DataProcessDefinition(this);
            Outputs = new OutputDefinition(this);
        }

        public IPrimitiveTestSetupProfile Profile { get; private set; }
        public DataProcessDefinition DataProcess { get; private set; }
        public OutputDefinition Outputs { get; private set; }
        public IDataProcessDefinition DataProcessDefinition { get { return DataProcess; } }
        public IOutputDefinition Output { get { return Outputs; } }
        public IAutoAnalysisSetup AutoAnalysis { get; } = new AutoAnalysisSetup();
        public IOptionalDataSymbolDefinition OptionalDataSymbolDefinition { get; } = new OptionalDataSymbolDefinition();

        // The user functions can be applied again when the setup defines at least one.
        public bool DataProcessApplicable { get { return DataProcess.Operations.Concat(DataProcess.Analyses).Any(); } }

        // Checks the channels and brings the measurement function in step with them.
        public abstract void DefineChannels();

        public void DefineDataProcess()
        {
            DataProcess.Check();
        }

        public void ApplyDataProcess()
        {
            DataProcess.Check();
        }

        public void ApplyAutoAnalysis()
        {
        }

        // The data names the channels (and measurement) define.
        public abstract IEnumerable<string> DataNames { get; }

        public IEnumerable<string> FunctionNames
        {
            get { return DataProcess.Names; }
        }

        public string[] QueryExternalFunctions()
        {
            return FunctionNames.ToArray();
        }

        public string[] QueryExternalVariables()
        {
            return Outputs.ExternalVariables.AssignedNames();
        }

        // After the first channels are set: the function follows them, and the display shows the first data.
        protected void Initialize()
        {
            DefineChannels();
            Outputs.ShowDefaults(DataNames.ToList());
        }
    }

    // The title of a setup and the profile of its test type.
    public class PrimitiveTestSetupProfile : IPrimitiveTestSetupProfile
    {
        public PrimitiveTestSetupProfile(IPrimitiveTestProfile testProfile)
        {
            TestProfile = testProfile;
            Name = testProfile.Name;
        }

        public string Name { get; set; }
        public IPrimitiveTestProfile TestProfile { get; private set; }
    }

    // ---- measurement functions ----

    // The SMU parts the I/V tests share: ADC, constant biases, monitors, ports, SPGU, relay and wait time.
    public abstract class SmuScriptFunction
    {
        public AdcScript AdcScript { get; } = new AdcScript();
        public MultiChannelBiasScript BiasScript { get; } = new MultiChannelBiasScript();
        public MultiChannelSmuMonitorScript MonitorScript { get; } = new MultiChannelSmuMonitorScript();
        public MultiChannelPortScript PortScript { get; } = new MultiChannelPortScript();
        public MultiChannelSpguScript SpguScript { get; } = new MultiChannelSpguScript();

        public IAdcScript Adc { get { return AdcScript; } }
        public IMultiChannelBiasScript Bias { get { return BiasScript; } }
        public IMultiChannelSmuMonitorScript Monitor { get { return MonitorScript; } }
        public IMultiChannelPortScript Port { get { return PortScript; } }
        public IMultiChannelSpguScript Spgu { get { return SpguScript; } }
        public ISelectorSemiconductorRelayScript SelectorRelay { get; } = new SelectorSemiconductorRelayScript();
        public IWaitTimeScript Wait { get; } = new WaitTimeScript();

        // Constant (not pulsed) SMUs are biases; every SMU is monitored and has a port; SPGU channels go to the SPGU.
        public virtual void Bind<T>(ChannelDefinition<T> channels) where T : class
        {
            List<ChannelAssignment> smus = channels.ChannelsOf(ResourceKind.Smu).ToList();
            ChannelParts.Rebuild(BiasScript.Biases, smus.Where(c => Values.Is(c.Function, "CONST") && !c.IsPulsed), () => new SmuIvBiasScript());
            ChannelParts.Rebuild(MonitorScript.Monitors, smus, () => new SmuIvMonitorScript());
            ChannelParts.Rebuild(PortScript.Ports, smus, () => new SmuPortScript());
            SpguScript.Bind(channels.ChannelsOf(ResourceKind.Spgu));
        }
    }

    public class IvSweepScriptFunction : SmuScriptFunction, IIvSweepScriptFunction
    {
        public IvSweepSourceScript SweepScript { get; } = new IvSweepSourceScript();
        public SmuIvPulseScript PulseScript { get; } = new SmuIvPulseScript();
        public IIvSweepSourceScript Sweep { get { return SweepScript; } }
        public ISmuIvPulseScript Pulse { get { return PulseScript; } }
        public IIvSweepTimingScript Timing { get; } = new SweepTimingScript();

        public override void Bind<T>(ChannelDefinition<T> channels)
        {
            base.Bind(channels);
            SweepScript.PrimaryScript.Bind(channels.WithFunction("VAR1"), channels.WithFunction("VAR1'"));
            SweepScript.SecondaryScript.Bind(channels.WithFunction("VAR2"));
            PulseScript.Bind(channels.ChannelsOf(ResourceKind.Smu).FirstOrDefault(c => c.IsPulsed));
        }

        public void Inspect()
        {
            ((PrimarySweep)SweepScript.Primary.Sweep).Check();
        }
    }

    public class MultiChannelIvSweepScriptFunction : SmuScriptFunction, IMultiChannelIvSweepScriptFunction
    {
        public MultiChannelIvSweepSourceScript SweepScript { get; } = new MultiChannelIvSweepSourceScript();
        public MultiChannelIvPulseScript PulseScript { get; } = new MultiChannelIvPulseScript();
        public IMultiChannelIvSweepSourceScript Sweep { get { return SweepScript; } }
        public IMultiChannelIvPulseScript Pulse { get { return PulseScript; } }
        public IIvSweepTimingScript Timing { get; } = new SweepTimingScript();

        // Every VAR1 channel gets a sweep range; the first one also drives the common primary sweep.
        public override void Bind<T>(ChannelDefinition<T> channels)
        {
            base.Bind(channels);
            List<ChannelAssignment> smus = channels.ChannelsOf(ResourceKind.Smu).ToList();
            SweepScript.PrimaryScript.Bind(channels.WithFunction("VAR1"), channels.WithFunction("VAR1'"));
            ChannelParts.Rebuild(SweepScript.PrimaryScript.Ranges, smus.Where(c => Values.Is(c.Function, "VAR1")), () => new SmuIvSweepRangeScript());
            SweepScript.SecondaryScript.Bind(channels.WithFunction("VAR2"));
            ChannelParts.Rebuild(PulseScript.Channels, smus.Where(c => c.IsPulsed), () => new SmuIvPulseChannelScript());
        }

        public void Inspect()
        {
            if (SweepScript.PrimaryScript.Step.Value < 1)
                throw new NlsException("The number of sweep steps must be 1 or more.");
        }
    }

    public class IvListSweepScriptFunction : SmuScriptFunction, IIvListSweepScriptFunction
    {
        public IvListSweepSourceScript SweepScript { get; } = new IvListSweepSourceScript();
        public MultiChannelIvPulseScript PulseScript { get; } = new MultiChannelIvPulseScript();
        public IIvListSweepSourceScript Sweep { get { return SweepScript; } }
        public IMultiChannelIvPulseScript Pulse { get { return PulseScript; } }
        public IIvListSweepTimingScript Timing { get; } = new IvListSweepTimingScript();

        // Every VAR1 channel gets a list of values; the VAR2 channel drives the secondary list.
        public override void Bind<T>(ChannelDefinition<T> channels)
        {
            base.Bind(channels);
            List<ChannelAssignment> smus = channels.ChannelsOf(ResourceKind.Smu).ToList();
            SweepScript.PrimaryScript.Bind(channels.WithFunction("VAR1"), null);
            ChannelParts.Rebuild(SweepScript.PrimaryScript.Lists, smus.Where(c => Values.Is(c.Function, "VAR1")), () => new SmuIvListSweepScript());
            SweepScript.SecondaryScript.Bind(channels.WithFunction("VAR2"));
            ChannelParts.Rebuild(PulseScript.Channels, smus.Where(c => c.IsPulsed), () => new SmuIvPulseChannelScript());
        }

        public void Inspect()
        {
        }
    }

    public class IvtSamplingScriptFunction : SmuScriptFunction, IIvtSamplingScriptFunction
    {
        public SmuSamplingScript SamplingScript { get; } = new SmuSamplingScript();
        public ISmuSamplingScript Sampling { get { return SamplingScript; } }

        public override void Bind<T>(ChannelDefinition<T> channels)
        {
            base.Bind(channels);
            SamplingScript.Bind(channels.ChannelsOf(ResourceKind.Smu).FirstOrDefault(c => !c.IsCommon), null);
        }

        public void Inspect()
        {
            if (SamplingScript.Interval.Value <= 0)
                throw new NlsException("The sampling interval must be more than 0.");
            if (SamplingScript.Count.Value < 1)
                throw new NlsException("The number of samples must be 1 or more.");
        }
    }

    public class CvSweepScriptFunction : ICvSweepScriptFunction
    {
        public CvSweepSourceScript SweepScript { get; } = new CvSweepSourceScript();
        public CvSweepMonitorScript MonitorScript { get; } = new CvSweepMonitorScript();
        public MultiChannelBiasScript BiasScript { get; } = new MultiChannelBiasScript();
        public MultiChannelPortScript PortScript { get; } = new MultiChannelPortScript();

        public ICvSweepSourceScript Sweep { get { return SweepScript; } }
        public ICvSweepMonitorScript Monitor { get { return MonitorScript; } }
        public IMultiChannelBiasScript Bias { get { return BiasScript; } }
        public IMultiChannelPortScript Port { get { return PortScript; } }
        public ICmuAdcScript Adc { get; } = new CmuAdcScript();
        public IAdcScript SmuAdc { get; } = new AdcScript();
        public ICmuImpedanceModeScript ImpedanceMode { get; } = new CmuImpedanceModeScript();
        public ICvSweepTimingScript Timing { get; } = new SweepTimingScript();
        public ISelectorSemiconductorRelayScript SelectorRelay { get; } = new SelectorSemiconductorRelayScript();
        public IWaitTimeScript Wait { get; } = new WaitTimeScript();

        // The VAR1 channel drives the DC bias sweep; CMU channels are CMU monitors, SMU channels biases, monitors and ports.
        public void Bind(CvSweepChannelDefinition channels)
        {
            List<ChannelAssignment> smus = channels.ChannelsOf(ResourceKind.Smu).ToList();
            SweepScript.PrimaryScript.Bind(channels.WithFunction("VAR1"), null);
            ChannelParts.Rebuild(MonitorScript.CmuMonitors, channels.ChannelsOf(ResourceKind.Cmu), () => new CmuCMonitorScript());
            ChannelParts.Rebuild(MonitorScript.SmuMonitors, smus, () => new SmuIvMonitorScript());
            ChannelParts.Rebuild(BiasScript.Biases, smus.Where(c => Values.Is(c.Function, "CONST")), () => new SmuIvBiasScript());
            ChannelParts.Rebuild(PortScript.Ports, smus, () => new SmuPortScript());
        }

        public void Inspect()
        {
            ((PrimarySweep)SweepScript.Primary.Sweep).Check();
        }
    }

    public class SpguControlScriptFunction : ISpguControlScriptFunction
    {
        public MultiChannelSpguScript SpguScript { get; } = new MultiChannelSpguScript();
        public IMultiChannelSpguScript Spgu { get { return SpguScript; } }
        public ISpguControlMonitorScript Monitor { get; } = new SpguControlMonitorScript();
        public ISelectorSemiconductorRelayScript SelectorRelay { get; } = new SelectorSemiconductorRelayScript();
    }

    public class VersatileScriptFunction : IVersatileScriptFunction
    {
        public VersatileMonitorScript MonitorScript { get; } = new VersatileMonitorScript();
        public MultiChannelPortScript PortScript { get; } = new MultiChannelPortScript();
        public IVersatileMonitorScript Monitor { get { return MonitorScript; } }
        public IMultiChannelPortScript Port { get { return PortScript; } }
        public IVersatileProcedureScript Procedure { get; } = new VersatileProcedureScript();
        public ISelectorSemiconductorRelayScript SelectorRelay { get; } = new SelectorSemiconductorRelayScript();
    }

    // ---- the eight setups ----

    // I/V sweep: VAR1 on SMU1, constant biases on SMU2 and SMU3, SMU4 grounded.
    public class IvSweepTestSetup : PrimitiveTestSetupBase, IIvSweepTestSetup
    {
        public IvSweepTestSetup() : base(TestProfiles.IvSweep)
        {
            Channels.AddSmu();
            ((ChannelAssignment)Channels.AddSmu()).Set("V", "CONST");
            ((ChannelAssignment)Channels.AddSmu()).Set("V", "CONST");
            ((ChannelAssignment)Channels.AddSmu()).Set("COMMON", "CONST");
            Initialize();
        }

        public IvSweepChannelDefinition Channels { get; } = new IvSweepChannelDefinition();
        public IvSweepScriptFunction Functions { get; } = new IvSweepScriptFunction();
        public IIvSweepChannelDefinition ChannelDefinition { get { return Channels; } }
        public IIvSweepScriptFunction Function { get { return Functions; } }
        public override IEnumerable<string> DataNames { get { return Channels.DataNames; } }

        public override void DefineChannels()
        {
            Channels.Check();
            Functions.Bind(Channels);
        }
    }

    // Multi-channel I/V sweep: SMU1 and SMU2 swept together, SMU3 grounded.
    public class MultiChannelIvSweepTestSetup : PrimitiveTestSetupBase, IMultiChannelIvSweepTestSetup
    {
        public MultiChannelIvSweepTestSetup() : base(TestProfiles.MultiChannelIvSweep)
        {
            Channels.AddSmu();
            ((ChannelAssignment)Channels.AddSmu()).Set("V", "VAR1");
            ((ChannelAssignment)Channels.AddSmu()).Set("COMMON", "CONST");
            Initialize();
        }

        public MultiChannelIvSweepChannelDefinition Channels { get; } = new MultiChannelIvSweepChannelDefinition();
        public MultiChannelIvSweepScriptFunction Functions { get; } = new MultiChannelIvSweepScriptFunction();
        public IMultiChannelIvSweepChannelDefinition ChannelDefinition { get { return Channels; } }
        public IMultiChannelIvSweepScriptFunction Function { get { return Functions; } }
        public override IEnumerable<string> DataNames { get { return Channels.DataNames; } }

        // Several channels may sweep (VAR1) together.
        public override void DefineChannels()
        {
            Channels.Check(false);
            Functions.Bind(Channels);
        }
    }

    // I/V list sweep: a list of five values on SMU1, SMU2 grounded.
    public class IvListSweepTestSetup : PrimitiveTestSetupBase, IIvListSweepTestSetup
    {
        public IvListSweepTestSetup() : base(TestProfiles.IvListSweep)
        {
            Channels.AddSmu();
            ((ChannelAssignment)Channels.AddSmu()).Set("COMMON", "CONST");
            Initialize();
        }

        public IvListSweepChannelDefinition Channels { get; } = new IvListSweepChannelDefinition();
        public IvListSweepScriptFunction Functions { get; } = new IvListSweepScriptFunction();
        public IIvListSweepChannelDefinition ChannelDefinition { get { return Channels; } }
        public IIvListSweepScriptFunction Function { get { return Functions; } }
        public override IEnumerable<string> DataNames { get { return Channels.DataNames; } }

        // Several channels may have lists (VAR1).
        public override void DefineChannels()
        {
            Channels.Check(false);
            Functions.Bind(Channels);
        }
    }

    // C-V sweep: the CMU sweeps its DC bias at 1 MHz.
    public class CvSweepTestSetup : PrimitiveTestSetupBase, ICvSweepTestSetup
    {
        public CvSweepTestSetup() : base(TestProfiles.CvSweep)
        {
            Initialize();
        }

        public CvSweepChannelDefinition Channels { get; } = new CvSweepChannelDefinition();
        public CvSweepScriptFunction Functions { get; } = new CvSweepScriptFunction();
        public ICvSweepChannelDefinition ChannelDefinition { get { return Channels; } }
        public ICvSweepScriptFunction Function { get { return Functions; } }

        public override IEnumerable<string> DataNames
        {
            get
            {
                ICmuImpedanceModeScript mode = Functions.ImpedanceMode;
                return new[] { mode.MeasDatumNameA, mode.MeasDatumNameB }.Concat(Channels.DataNames);
            }
        }

        public override void DefineChannels()
        {
            Channels.Check();
            Functions.Bind(Channels);
        }
    }

    // I/V-t sampling: SMU1 biased and sampled, SMU2 grounded.
    public class IvtSamplingTestSetup : PrimitiveTestSetupBase, IIvtSamplingTestSetup
    {
        private readonly IvtSamplingStopConditionScript stopCondition = new IvtSamplingStopConditionScript();

        public IvtSamplingTestSetup() : base(TestProfiles.IvtSampling)
        {
            Channels.AddSmu();
            ((ChannelAssignment)Channels.AddSmu()).Set("COMMON", "CONST");
            Initialize();
        }

        public IvtSamplingChannelDefinition Channels { get; } = new IvtSamplingChannelDefinition();
        public IvtSamplingScriptFunction Functions { get; } = new IvtSamplingScriptFunction();
        public IIvtSamplingChannelDefinition ChannelDefinition { get { return Channels; } }
        public IIvtSamplingScriptFunction Function { get { return Functions; } }
        public IIvtSamplingStopConditionScript StopConditionScript { get { return stopCondition; } }
        public override IEnumerable<string> DataNames { get { return Channels.DataNames; } }

        public override void DefineChannels()
        {
            Channels.Check();
            Functions.Bind(Channels);
            stopCondition.Bind(Channels.Channels);
        }
    }

    // SPGU control: one SPGU channel running continuously.
    public class SpguControlTestSetup : PrimitiveTestSetupBase, ISpguControlTestSetup
    {
        public SpguControlTestSetup() : base(TestProfiles.SpguControl)
        {
            Channels.Add();
            Initialize();
        }

        public SpguControlChannelDefinition Channels { get; } = new SpguControlChannelDefinition();
        public SpguControlScriptFunction Functions { get; } = new SpguControlScriptFunction();
        public ISpguControlChannelDefinition ChannelDefinition { get { return Channels; } }
        public ISpguControlScriptFunction Function { get { return Functions; } }
        public override IEnumerable<string> DataNames { get { return Channels.DataNames; } }

        public override void DefineChannels()
        {
            Channels.Check();
            Functions.SpguScript.Bind(Channels.Channels);
        }
    }

    // Switching matrix control: a sequence of matrix instructions (none at first).
    public class MatrixTestSetup : PrimitiveTestSetupBase, IMatrixTestSetup
    {
        public MatrixTestSetup() : base(TestProfiles.Matrix)
        {
        }

        public IMatrixInstructionSequence Sequence { get; } = new MatrixInstructionSequence();
        public override IEnumerable<string> DataNames { get { return Enumerable.Empty<string>(); } }

        public override void DefineChannels()
        {
        }
    }

    // Versatile: SMU1 and SMU2, an empty command procedure.
    public class VersatileTestSetup : PrimitiveTestSetupBase, IVersatileTestSetup
    {
        public VersatileTestSetup() : base(TestProfiles.Versatile)
        {
            Channels.AddSmu();
            Channels.AddSmu();
            Initialize();
        }

        public VersatileChannelDefinition Channels { get; } = new VersatileChannelDefinition();
        public VersatileScriptFunction Functions { get; } = new VersatileScriptFunction();
        public IVersatileChannelDefinition ChannelDefinition { get { return Channels; } }
        public IVersatileScriptFunction Function { get { return Functions; } }

        public override IEnumerable<string> DataNames
        {
            get { return Channels.DataNames.Concat(Functions.MonitorScript.Observables.Select(o => o.Name)); }
        }

        public override void DefineChannels()
        {
            Channels.Check();
            Functions.MonitorScript.Observables.Check();
            ChannelParts.Rebuild(Functions.PortScript.Ports, Channels.ChannelsOf(ResourceKind.Smu), () => new SmuPortScript());
        }
    }
}
