// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: ADC (integration time) and timing/wait scripts.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // SMU A/D converters: high-speed and high-resolution.
    public interface IAdcScript
    {
        IHrAdcScript HrAdc { get; }
        IHsAdcScript HsAdc { get; }
    }

    // What every ADC declares: its mode, and the Auto and Plc mode scripts.
    public interface IAdcModesScript
    {
        IAdcModeScript Auto { get; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        string ModeScript { get; set; }
        IAdcModeScript Plc { get; }
    }

    // High-resolution ADC. IntegTime is a selector: the same instance as Auto, Manual or Plc.
    public interface IHrAdcScript : IAdcModesScript
    {
        IDescriptor AutoZeroSwitch { get; set; }
        IDescriptorSet AutoZeroSwitches { get; }
        IAdcModeScript IntegTime { get; }
        IAdcModeScript Manual { get; }
    }

    // High-speed ADC. Averaging is a selector: the same instance as Auto, Manual, Plc or Time.
    public interface IHsAdcScript : IAdcModesScript
    {
        IAdcModeScript Averaging { get; }
        IAdcModeScript Manual { get; }
        IAdcModeScript Time { get; }
    }

    // Coefficient of one ADC integration/averaging mode, and the unit it is shown in.
    public interface IAdcModeScript
    {
        IQualifiedDouble Coeff { get; set; }
        string CoeffScript { get; set; }
        string Unit { get; }
    }

    // CMU ADC. IntegTime is a selector: the same instance as Auto or Plc.
    public interface ICmuAdcScript : IAdcModesScript
    {
        IAdcModeScript IntegTime { get; }
    }

    // Hold and delay times of a staircase sweep (I/V or C-V).
    public interface ISweepTimingScript
    {
        IQualifiedDouble DelayTime { get; set; }
        IQualifiedDouble[] DelayTimes { get; }
        string DelayTimeScript { get; set; }
        IQualifiedDouble HoldTime { get; set; }
        IQualifiedDouble[] HoldTimes { get; }
        string HoldTimeScript { get; set; }
    }

    // Hold and delay times of a sweep.
    public interface IIvSweepTimingScript : ISweepTimingScript
    {
    }

    // Hold time and the delay times (a table, or a scalar) of a list sweep.
    public interface IIvListSweepTimingScript
    {
        QualifiedDoubleTable DelayTime { get; set; }
        IQualifiedDouble DelayTimeSclr { get; set; }
        IQualifiedDouble[] DelayTimeSclrs { get; }
        string DelayTimeSclrScript { get; set; }
        string DelayTimeScript { get; set; }
        IQualifiedDouble HoldTime { get; set; }
        IQualifiedDouble[] HoldTimes { get; }
        string HoldTimeScript { get; set; }
    }

    // Hold and delay times of a C-V sweep.
    public interface ICvSweepTimingScript : ISweepTimingScript
    {
    }

    // Wait-time coefficients for sources and monitors.
    public interface IWaitTimeScript
    {
        IQualifiedDouble MonitorCoeff { get; set; }
        string MonitorCoeffScript { get; set; }
        IDescriptor MonitorStat { get; set; }
        IDescriptorSet MonitorStats { get; }
        string MonitorStatScript { get; set; }
        IQualifiedDouble SourceCoeff { get; set; }
        string SourceCoeffScript { get; set; }
        IDescriptor SourceStat { get; set; }
        IDescriptorSet SourceStats { get; }
        string SourceStatScript { get; set; }
    }
}
