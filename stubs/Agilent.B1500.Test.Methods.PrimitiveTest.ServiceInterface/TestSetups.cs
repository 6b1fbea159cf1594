// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: setups, their script functions and channel definitions.
using Agilent.B1500.DataModels;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Tms = Agilent.B1500.Test.Methods.ServiceInterface;
using Ams = Agilent.B1500.Analysis.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // Common part of every primitive test setup: profile, outputs and data processing.
    public interface IPrimitiveTestSetup
    {
        IDataProcessDefinition DataProcessDefinition { get; }
        void DefineChannels();
        void DefineDataProcess();
        IOutputDefinition Output { get; }
        IPrimitiveTestSetupProfile Profile { get; }
    }

    // Name of this setup and the profile of its test type.
    public interface IPrimitiveTestSetupProfile
    {
        string Name { get; set; }
        IPrimitiveTestProfile TestProfile { get; }
    }

    // User functions (macros) computed during and after the measurement.
    public interface IDataProcessDefinition
    {
        Tms.IMacroDefinitionSet AnalysisMacros { get; }
        Tms.IMacroDefinitionSet OperationMacros { get; }
    }

    // Display and export outputs; their contents are handed on to the GUI framework as they are.
    public interface IOutputDefinition
    {
        object External { get; }
        object Graph { get; }
        void Inspect();
        object List { get; }
        string[] QueryFunctions();
        string[] QueryVariables();
        object Scalar { get; }
    }

    // Names of the optional index and time-stamp data.
    public interface IOptionalDataSymbolDefinition
    {
        string IndexDataSymbol { get; set; }
        bool TimeStampCapable { get; }
        string TimeStampSymbol { get; set; }
    }

    // I/V sweep test.
    public interface IIvSweepTestSetup : IPrimitiveTestSetup
    {
        void ApplyAutoAnalysis();
        void ApplyDataProcess();
        Ams.IAutoAnalysisSetup AutoAnalysis { get; }
        IIvSweepChannelDefinition ChannelDefinition { get; }
        bool DataProcessApplicable { get; }
        IIvSweepScriptFunction Function { get; }
        IOptionalDataSymbolDefinition OptionalDataSymbolDefinition { get; }
        string[] QueryExternalFunctions();
        string[] QueryExternalVariables();
    }

    // Measurement function of an I/V sweep test.
    public interface IIvSweepScriptFunction
    {
        IAdcScript Adc { get; }
        IMultiChannelBiasScript Bias { get; }
        void Inspect();
        IMultiChannelSmuMonitorScript Monitor { get; }
        IMultiChannelPortScript Port { get; }
        ISmuIvPulseScript Pulse { get; }
        ISelectorSemiconductorRelayScript SelectorRelay { get; }
        IMultiChannelSpguScript Spgu { get; }
        IIvSweepSourceScript Sweep { get; }
        IIvSweepTimingScript Timing { get; }
        IWaitTimeScript Wait { get; }
    }

    // Multi-channel I/V sweep test.
    public interface IMultiChannelIvSweepTestSetup : IPrimitiveTestSetup
    {
        void ApplyAutoAnalysis();
        void ApplyDataProcess();
        Ams.IAutoAnalysisSetup AutoAnalysis { get; }
        IMultiChannelIvSweepChannelDefinition ChannelDefinition { get; }
        bool DataProcessApplicable { get; }
        IMultiChannelIvSweepScriptFunction Function { get; }
        IOptionalDataSymbolDefinition OptionalDataSymbolDefinition { get; }
        string[] QueryExternalFunctions();
        string[] QueryExternalVariables();
    }

    // Measurement function of a multi-channel I/V sweep test.
    public interface IMultiChannelIvSweepScriptFunction
    {
        IAdcScript Adc { get; }
        IMultiChannelBiasScript Bias { get; }
        void Inspect();
        IMultiChannelSmuMonitorScript Monitor { get; }
        IMultiChannelPortScript Port { get; }
        IMultiChannelIvPulseScript Pulse { get; }
        ISelectorSemiconductorRelayScript SelectorRelay { get; }
        IMultiChannelSpguScript Spgu { get; }
        IMultiChannelIvSweepSourceScript Sweep { get; }
        IIvSweepTimingScript Timing { get; }
        IWaitTimeScript Wait { get; }
    }

    // I/V list sweep test.
    public interface IIvListSweepTestSetup : IPrimitiveTestSetup
    {
        void ApplyDataProcess();
        Ams.IAutoAnalysisSetup AutoAnalysis { get; }
        IIvListSweepChannelDefinition ChannelDefinition { get; }
        bool DataProcessApplicable { get; }
        IIvListSweepScriptFunction Function { get; }
        IOptionalDataSymbolDefinition OptionalDataSymbolDefinition { get; }
        string[] QueryExternalFunctions();
        string[] QueryExternalVariables();
    }

    // Measurement function of an I/V list sweep test.
    public interface IIvListSweepScriptFunction
    {
        IAdcScript Adc { get; }
        IMultiChannelBiasScript Bias { get; }
        void Inspect();
        IMultiChannelSmuMonitorScript Monitor { get; }
        IMultiChannelPortScript Port { get; }
        IMultiChannelIvPulseScript Pulse { get; }
        ISelectorSemiconductorRelayScript SelectorRelay { get; }
        IMultiChannelSpguScript Spgu { get; }
        IIvListSweepSourceScript Sweep { get; }
        IIvListSweepTimingScript Timing { get; }
        IWaitTimeScript Wait { get; }
    }

    // C-V sweep test.
    public interface ICvSweepTestSetup : IPrimitiveTestSetup
    {
        void ApplyAutoAnalysis();
        void ApplyDataProcess();
        Ams.IAutoAnalysisSetup AutoAnalysis { get; }
        ICvSweepChannelDefinition ChannelDefinition { get; }
        bool DataProcessApplicable { get; }
        ICvSweepScriptFunction Function { get; }
        IOptionalDataSymbolDefinition OptionalDataSymbolDefinition { get; }
        string[] QueryExternalFunctions();
        string[] QueryExternalVariables();
    }

    // Measurement function of a C-V sweep test.
    public interface ICvSweepScriptFunction
    {
        ICmuAdcScript Adc { get; }
        IMultiChannelBiasScript Bias { get; }
        ICmuImpedanceModeScript ImpedanceMode { get; }
        void Inspect();
        ICvSweepMonitorScript Monitor { get; }
        IMultiChannelPortScript Port { get; }
        ISelectorSemiconductorRelayScript SelectorRelay { get; }
        IAdcScript SmuAdc { get; }
        ICvSweepSourceScript Sweep { get; }
        ICvSweepTimingScript Timing { get; }
        IWaitTimeScript Wait { get; }
    }

    // I/V-t sampling test.
    public interface IIvtSamplingTestSetup : IPrimitiveTestSetup
    {
        void ApplyAutoAnalysis();
        void ApplyDataProcess();
        Ams.IAutoAnalysisSetup AutoAnalysis { get; }
        IIvtSamplingChannelDefinition ChannelDefinition { get; }
        bool DataProcessApplicable { get; }
        IIvtSamplingScriptFunction Function { get; }
        IOptionalDataSymbolDefinition OptionalDataSymbolDefinition { get; }
        string[] QueryExternalFunctions();
        string[] QueryExternalVariables();
        IIvtSamplingStopConditionScript StopConditionScript { get; }
    }

    // Measurement function of an I/V-t sampling test.
    public interface IIvtSamplingScriptFunction
    {
        IAdcScript Adc { get; }
        IMultiChannelBiasScript Bias { get; }
        void Inspect();
        IMultiChannelSmuMonitorScript Monitor { get; }
        IMultiChannelPortScript Port { get; }
        ISmuSamplingScript Sampling { get; }
        ISelectorSemiconductorRelayScript SelectorRelay { get; }
        IMultiChannelSpguScript Spgu { get; }
        IWaitTimeScript Wait { get; }
    }

    // SPGU control test.
    public interface ISpguControlTestSetup : IPrimitiveTestSetup
    {
        ISpguControlChannelDefinition ChannelDefinition { get; }
        ISpguControlScriptFunction Function { get; }
        string[] QueryExternalFunctions();
        string[] QueryExternalVariables();
    }

    // Function of an SPGU control test.
    public interface ISpguControlScriptFunction
    {
        ISpguControlMonitorScript Monitor { get; }
        ISelectorSemiconductorRelayScript SelectorRelay { get; }
        IMultiChannelSpguScript Spgu { get; }
    }

    // Switching-matrix control test: a sequence of matrix instructions.
    public interface IMatrixTestSetup : IPrimitiveTestSetup
    {
        IMatrixInstructionSequence Sequence { get; }
    }

    // Versatile (command procedure) test.
    public interface IVersatileTestSetup : IPrimitiveTestSetup
    {
        void ApplyAutoAnalysis();
        void ApplyDataProcess();
        Ams.IAutoAnalysisSetup AutoAnalysis { get; }
        IVersatileChannelDefinition ChannelDefinition { get; }
        bool DataProcessApplicable { get; }
        IVersatileScriptFunction Function { get; }
        IOptionalDataSymbolDefinition OptionalDataSymbolDefinition { get; }
    }

    // Function of a versatile test.
    public interface IVersatileScriptFunction
    {
        IVersatileMonitorScript Monitor { get; }
        IMultiChannelPortScript Port { get; }
        IVersatileProcedureScript Procedure { get; }
        ISelectorSemiconductorRelayScript SelectorRelay { get; }
    }

    // What every channel definition declares: its channels, their count, order and removal.
    public interface IChannelSequence<T>
    {
        int Count { get; }
        void Move(T item, int offset);
        void Remove(T item);
        T this[int index] { get; }
    }

    // What every channel declares: its unit (resource) and voltage data name.
    public interface IChannelAssignment
    {
        IDescriptor Unit { get; set; }
        Gen.IResourceDescriptorSet Units { get; }
        string UnitScript { get; set; }
        string VName { get; set; }
    }

    // Channel definition of an I/V sweep: SMU and SPGU channels, each with Add/Remove/Move and limits.
    public interface IIvSweepChannelDefinition : IChannelSequence<IIvSweepChannelAssignment>
    {
        IIvSweepSmuChannelAssignment AddSmu();
        IIvSweepSpguChannelAssignment AddSpgu();
        int SmuCount { get; }
        int SmuMaxCount { get; }
        int SpguCount { get; }
        int SpguMaxCount { get; }
    }

    // One channel: its unit (resource), names, source mode and function.
    public interface IIvSweepChannelAssignment : IChannelAssignment
    {
        IDescriptor Function { get; set; }
        IDescriptorSet Functions { get; }
        string IName { get; set; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
    }

    // An SMU channel in an I/V sweep channel definition (tested with `is`).
    public interface IIvSweepSmuChannelAssignment : IIvSweepChannelAssignment
    {
    }

    // An SPGU channel in an I/V sweep channel definition (tested with `is`).
    public interface IIvSweepSpguChannelAssignment : IIvSweepChannelAssignment
    {
    }

    // Channel definition of a multi-channel I/V sweep.
    public interface IMultiChannelIvSweepChannelDefinition : IIvSweepChannelDefinition
    {
    }

    // Channel definition of an I/V list sweep.
    public interface IIvListSweepChannelDefinition : IIvSweepChannelDefinition
    {
    }

    // Channel definition of a C-V sweep.
    public interface ICvSweepChannelDefinition : IChannelSequence<ICvSweepChannelAssignment>
    {
        ICvSweepChannelAssignment Add();
        int MaxCount { get; }
    }

    // One C-V channel; Removable is false for channels the test requires.
    public interface ICvSweepChannelAssignment : IChannelAssignment
    {
        IDescriptor Function { get; set; }
        IDescriptorSet Functions { get; }
        string IName { get; set; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        bool Removable { get; }
    }

    // Channel definition of an I/V-t sampling test.
    public interface IIvtSamplingChannelDefinition : IChannelSequence<IIvtSamplingChannelAssignment>
    {
        IIvtSamplingChannelAssignment AddSmu();
        IIvtSamplingChannelAssignment AddSpgu();
        int SmuCount { get; }
        int SmuMaxCount { get; }
        int SpguCount { get; }
        int SpguMaxCount { get; }
    }

    // One I/V-t sampling channel.
    public interface IIvtSamplingChannelAssignment : IChannelAssignment
    {
        string IName { get; set; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
    }

    // Channel definition of an SPGU control test.
    public interface ISpguControlChannelDefinition : IChannelSequence<ISpguControlChannelAssignment>
    {
        ISpguControlChannelAssignment Add();
        int MaxCount { get; }
    }

    // One SPGU channel.
    public interface ISpguControlChannelAssignment : IChannelAssignment
    {
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
    }

    // Channel definition of a versatile test: SMU, CMU and SPGU channels.
    public interface IVersatileChannelDefinition : IChannelSequence<IVersatileChannelAssignment>
    {
        IVersatileChannelAssignment AddCmu();
        IVersatileChannelAssignment AddSmu();
        IVersatileChannelAssignment AddSpgu();
        int CmuCount { get; }
        int CmuMaxCount { get; }
        int SmuCount { get; }
        int SmuMaxCount { get; }
        int SpguCount { get; }
        int SpguMaxCount { get; }
    }

    // One versatile-test channel.
    public interface IVersatileChannelAssignment : IChannelAssignment
    {
        string IName { get; set; }
    }
}
