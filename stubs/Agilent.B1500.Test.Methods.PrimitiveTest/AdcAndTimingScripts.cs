// Plain stand-in for the host program's test setups: ADC (integration/averaging), timing and wait-time scripts.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // The coefficient of one ADC mode and the unit it is given in.
    public class AdcModeScript : IAdcModeScript
    {
        public AdcModeScript(double coeff, string unit)
        {
            Coeff = Values.Of(coeff);
            Unit = unit;
        }

        private readonly Scripted<IQualifiedDouble> coeff = new Scripted<IQualifiedDouble>();
        public IQualifiedDouble Coeff { get { return coeff.Value; } set { coeff.Value = value; } }
        public string CoeffScript { get { return coeff.Script; } set { coeff.Script = value; } }

        public string Unit { get; private set; }
    }

    // An ADC's mode and the script of each mode, given in the order of the modes. Selected is the
    // chosen mode's script; a mode not in the set selects the first (AUTO).
    public abstract class AdcModes
    {
        private readonly DescriptorSet modes;
        private readonly IAdcModeScript[] scripts;
        private readonly Scripted<IDescriptor> mode;

        protected AdcModes(DescriptorSet modes, params IAdcModeScript[] scripts)
        {
            this.modes = modes;
            this.scripts = scripts;
            mode = new Scripted<IDescriptor>(modes[0]);
        }

        public IDescriptor Mode { get { return mode.Value; } set { mode.Value = value; } }
        public IDescriptorSet Modes { get { return modes; } }
        public string ModeScript { get { return mode.Script; } set { mode.Script = value; } }

        protected IAdcModeScript ScriptOf(int index) { return scripts[index]; }

        protected IAdcModeScript Selected
        {
            get
            {
                int index = modes.IndexOf(Mode);
                return scripts[index >= 0 ? index : 0];
            }
        }
    }

    // High-resolution ADC; IntegTime is Auto, Manual or Plc by Mode.
    public class HrAdcScript : AdcModes, IHrAdcScript
    {
        public HrAdcScript() : base(Choices.HrAdcModes, new AdcModeScript(6, ""), new AdcModeScript(6, ""), new AdcModeScript(1, "PLC")) { }

        public IAdcModeScript Auto { get { return ScriptOf(0); } }
        public IAdcModeScript Manual { get { return ScriptOf(1); } }
        public IAdcModeScript Plc { get { return ScriptOf(2); } }
        public IAdcModeScript IntegTime { get { return Selected; } }

        public IDescriptor AutoZeroSwitch { get; set; } = Choices.OnOff[0];
        public IDescriptorSet AutoZeroSwitches { get { return Choices.OnOff; } }
    }

    // High-speed ADC; Averaging is Auto, Manual, Plc or Time by Mode.
    public class HsAdcScript : AdcModes, IHsAdcScript
    {
        public HsAdcScript() : base(Choices.HsAdcModes, new AdcModeScript(1, ""), new AdcModeScript(1, ""), new AdcModeScript(1, "PLC"), new AdcModeScript(2e-6, "s")) { }

        public IAdcModeScript Auto { get { return ScriptOf(0); } }
        public IAdcModeScript Manual { get { return ScriptOf(1); } }
        public IAdcModeScript Plc { get { return ScriptOf(2); } }
        public IAdcModeScript Time { get { return ScriptOf(3); } }
        public IAdcModeScript Averaging { get { return Selected; } }
    }

    public class AdcScript : IAdcScript
    {
        public IHrAdcScript HrAdc { get; } = new HrAdcScript();
        public IHsAdcScript HsAdc { get; } = new HsAdcScript();
    }

    // CMU ADC; IntegTime is Auto or Plc by Mode.
    public class CmuAdcScript : AdcModes, ICmuAdcScript
    {
        public CmuAdcScript() : base(Choices.CmuAdcModes, new AdcModeScript(1, ""), new AdcModeScript(1, "PLC")) { }

        public IAdcModeScript Auto { get { return ScriptOf(0); } }
        public IAdcModeScript Plc { get { return ScriptOf(1); } }
        public IAdcModeScript IntegTime { get { return Selected; } }
    }

    // Hold and delay times of a staircase sweep (I/V or C-V).
    public class SweepTimingScript : IIvSweepTimingScript, ICvSweepTimingScript
    {
        private readonly Scripted<IQualifiedDouble> holdTime = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble HoldTime { get { return holdTime.Value; } set { holdTime.Value = Values.Within(value, 0, 655.35, "The hold time (s)"); } }
        public IQualifiedDouble[] HoldTimes { get { return Presets.Times(); } }
        public string HoldTimeScript { get { return holdTime.Script; } set { holdTime.Script = value; } }

        private readonly Scripted<IQualifiedDouble> delayTime = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble DelayTime { get { return delayTime.Value; } set { delayTime.Value = Values.Within(value, 0, 65.535, "The delay time (s)"); } }
        public IQualifiedDouble[] DelayTimes { get { return Presets.Times(); } }
        public string DelayTimeScript { get { return delayTime.Script; } set { delayTime.Script = value; } }
    }

    // Hold time and delay times of a list sweep (a table per step, or one value).
    public class IvListSweepTimingScript : IIvListSweepTimingScript
    {
        private readonly Scripted<IQualifiedDouble> holdTime = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble HoldTime { get { return holdTime.Value; } set { holdTime.Value = value; } }
        public IQualifiedDouble[] HoldTimes { get { return Presets.Times(); } }
        public string HoldTimeScript { get { return holdTime.Script; } set { holdTime.Script = value; } }

        private readonly Scripted<QualifiedDoubleTable> delayTime = new Scripted<QualifiedDoubleTable>(new QualifiedDoubleTable(new double[,] { { 0 }, { 0 }, { 0 }, { 0 }, { 0 } }));
        public QualifiedDoubleTable DelayTime { get { return delayTime.Value; } set { delayTime.Value = value; } }
        public string DelayTimeScript { get { return delayTime.Script; } set { delayTime.Script = value; } }

        private readonly Scripted<IQualifiedDouble> delayTimeSclr = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble DelayTimeSclr { get { return delayTimeSclr.Value; } set { delayTimeSclr.Value = value; } }
        public IQualifiedDouble[] DelayTimeSclrs { get { return Presets.Times(); } }
        public string DelayTimeSclrScript { get { return delayTimeSclr.Script; } set { delayTimeSclr.Script = value; } }
    }

    // Wait-time coefficients for sources and monitors.
    public class WaitTimeScript : IWaitTimeScript
    {
        private readonly Scripted<IQualifiedDouble> sourceCoeff = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble SourceCoeff { get { return sourceCoeff.Value; } set { sourceCoeff.Value = value; } }
        public string SourceCoeffScript { get { return sourceCoeff.Script; } set { sourceCoeff.Script = value; } }

        private readonly Scripted<IDescriptor> sourceStat = new Scripted<IDescriptor>(Choices.WaitStats[0]);
        public IDescriptor SourceStat { get { return sourceStat.Value; } set { sourceStat.Value = value; } }
        public IDescriptorSet SourceStats { get { return Choices.WaitStats; } }
        public string SourceStatScript { get { return sourceStat.Script; } set { sourceStat.Script = value; } }

        private readonly Scripted<IQualifiedDouble> monitorCoeff = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble MonitorCoeff { get { return monitorCoeff.Value; } set { monitorCoeff.Value = value; } }
        public string MonitorCoeffScript { get { return monitorCoeff.Script; } set { monitorCoeff.Script = value; } }

        private readonly Scripted<IDescriptor> monitorStat = new Scripted<IDescriptor>(Choices.WaitStats[0]);
        public IDescriptor MonitorStat { get { return monitorStat.Value; } set { monitorStat.Value = value; } }
        public IDescriptorSet MonitorStats { get { return Choices.WaitStats; } }
        public string MonitorStatScript { get { return monitorStat.Script; } set { monitorStat.Script = value; } }
    }
}
