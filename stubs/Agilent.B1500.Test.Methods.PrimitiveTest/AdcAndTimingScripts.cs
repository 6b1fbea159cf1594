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

    // High-resolution ADC; IntegTime is Auto, Manual or Plc by Mode.
    public class HrAdcScript : IHrAdcScript
    {
        public IAdcModeScript Auto { get; } = new AdcModeScript(6, "");
        public IAdcModeScript Manual { get; } = new AdcModeScript(6, "");
        public IAdcModeScript Plc { get; } = new AdcModeScript(1, "PLC");

        private readonly Scripted<IDescriptor> mode = new Scripted<IDescriptor>(Choices.HrAdcModes[0]);
        public IDescriptor Mode { get { return mode.Value; } set { mode.Value = value; } }
        public IDescriptorSet Modes { get { return Choices.HrAdcModes; } }
        public string ModeScript { get { return mode.Script; } set { mode.Script = value; } }

        public IDescriptor AutoZeroSwitch { get; set; } = Choices.OnOff[0];
        public IDescriptorSet AutoZeroSwitches { get { return Choices.OnOff; } }

        public IAdcModeScript IntegTime
        {
            get { return Values.Is(Mode, "MANUAL") ? Manual : Values.Is(Mode, "PLC") ? Plc : Auto; }
        }
    }

    // High-speed ADC; Averaging is Auto, Manual, Plc or Time by Mode.
    public class HsAdcScript : IHsAdcScript
    {
        public IAdcModeScript Auto { get; } = new AdcModeScript(1, "");
        public IAdcModeScript Manual { get; } = new AdcModeScript(1, "");
        public IAdcModeScript Plc { get; } = new AdcModeScript(1, "PLC");
        public IAdcModeScript Time { get; } = new AdcModeScript(2e-6, "s");

        private readonly Scripted<IDescriptor> mode = new Scripted<IDescriptor>(Choices.HsAdcModes[0]);
        public IDescriptor Mode { get { return mode.Value; } set { mode.Value = value; } }
        public IDescriptorSet Modes { get { return Choices.HsAdcModes; } }
        public string ModeScript { get { return mode.Script; } set { mode.Script = value; } }

        public IAdcModeScript Averaging
        {
            get { return Values.Is(Mode, "MANUAL") ? Manual : Values.Is(Mode, "PLC") ? Plc : Values.Is(Mode, "TIME") ? Time : Auto; }
        }
    }

    public class AdcScript : IAdcScript
    {
        public IHrAdcScript HrAdc { get; } = new HrAdcScript();
        public IHsAdcScript HsAdc { get; } = new HsAdcScript();
    }

    // CMU ADC; IntegTime is Auto or Plc by Mode.
    public class CmuAdcScript : ICmuAdcScript
    {
        public IAdcModeScript Auto { get; } = new AdcModeScript(1, "");
        public IAdcModeScript Plc { get; } = new AdcModeScript(1, "PLC");

        private readonly Scripted<IDescriptor> mode = new Scripted<IDescriptor>(Choices.CmuAdcModes[0]);
        public IDescriptor Mode { get { return mode.Value; } set { mode.Value = value; } }
        public IDescriptorSet Modes { get { return Choices.CmuAdcModes; } }
        public string ModeScript { get { return mode.Script; } set { mode.Script = value; } }

        public IAdcModeScript IntegTime
        {
            get { return Values.Is(Mode, "PLC") ? Plc : Auto; }
        }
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
