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

    // High-resolution ADC. IntegTime is a selector: the same instance as Auto, Manual or Plc.
    public interface IHrAdcScript
    {
        IAdcModeScript Auto { get; }
        IDescriptor AutoZeroSwitch { get; set; }
        IDescriptorSet AutoZeroSwitches { get; }
        IAdcModeScript IntegTime { get; }
        IAdcModeScript Manual { get; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        string ModeScript { get; set; }
        IAdcModeScript Plc { get; }
    }

    // High-speed ADC. Averaging is a selector: the same instance as Auto, Manual, Plc or Time.
    public interface IHsAdcScript
    {
        IAdcModeScript Auto { get; }
        IAdcModeScript Averaging { get; }
        IAdcModeScript Manual { get; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        string ModeScript { get; set; }
        IAdcModeScript Plc { get; }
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
    public interface ICmuAdcScript
    {
        IAdcModeScript Auto { get; }
        IAdcModeScript IntegTime { get; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        string ModeScript { get; set; }
        IAdcModeScript Plc { get; }
    }

    // Hold and delay times of a sweep.
    public interface IIvSweepTimingScript
    {
        IQualifiedDouble DelayTime { get; set; }
        IQualifiedDouble[] DelayTimes { get; }
        string DelayTimeScript { get; set; }
        IQualifiedDouble HoldTime { get; set; }
        IQualifiedDouble[] HoldTimes { get; }
        string HoldTimeScript { get; set; }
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
    public interface ICvSweepTimingScript
    {
        IQualifiedDouble DelayTime { get; set; }
        IQualifiedDouble[] DelayTimes { get; }
        string DelayTimeScript { get; set; }
        IQualifiedDouble HoldTime { get; set; }
        IQualifiedDouble[] HoldTimes { get; }
        string HoldTimeScript { get; set; }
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
