/*
 * Declares view contracts for the multi-channel I/V sweep editor. It is a tabbed editor with
 * channel, measurement, function, analysis and display pages, and each page has a selection event
 * and a TabPage property. The measurement view groups VAR1, VAR2, timing, condition, bias sequence
 * and option button views. VAR1 holds a collection of range row editors, while VAR2 exposes start,
 * stop, step, compliance and power compliance coordinators. A separate pulse setup view groups
 * shared parameter, integration time, averaging count and pulse parameter panels.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Analysis.Operation;

using MOperat = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using MAdc = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.Adc;
using AdcP = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.AdcParameters;
using SM = Agilent.B1500.DataModels.Setup;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public interface IMultiChannelIvSweepSetupEditorUI : ITestSetupEditorUI
    {
        /// <summary>
        /// Each page has its own plain EventHandler selection event.
        /// </summary>
        event EventHandler ChannelSetupSelected;
        event EventHandler MeasurementSetupSelected;
        event EventHandler FunctionSetupSelected;
        event EventHandler AnalysisSetupSelected;
        event EventHandler DisplaySetupSelected;
        event EventHandler ApplyFunctionButtonClicked;
        new event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        /// <summary>
        /// CheckPage is a Func&lt;bool&gt; event, and invoking a multicast Func returns only the
        /// last handler's result, so a raiser that needs every answer must walk GetInvocationList
        /// itself.
        /// </summary>
        event Func<bool> CheckPage;

        IFunctionalChannelSetupUI ChannelSetupUI { get; }
        IMultiChannelIvSweepMeasurementSetupUI MeasurementSetupUI { get; }
        IFunctionSetupUI FunctionSetupUI { get; }
        /// <summary>
        /// AutoAnalysisSetupUI is a concrete type here, while the other page views are interfaces.
        /// </summary>
        AutoAnalysisSetupUI AnalysisSetupUI { get; }
        IDisplaySetupUI DisplaySetupUI { get; }
        bool ApplyFunctionButtonEnabled { get; set; }

        TabPage ChannelPage { get; }
        TabPage MeasurementPage { get; }
        TabPage FunctionPage { get; }
        TabPage AnalysisPage { get; }
        TabPage DisplayPage { get; }

        /// <summary>
        /// SelectTabPage takes a TabPage, the type exposed by the five page properties.
        /// </summary>
        void SelectTabPage(TabPage tabpage);
        void SetAccountMenu(MenuStateList.UserAccountState userState);
    }

    public interface IMultiChannelIvSweepMeasurementSetupUI
    {
        IMultiChannelIvSweepVar1SetupUI Var1SetupUI { get; }
        IMultiChannelIvSweepVar2SetupUI Var2SetupUI { get; }
        IIvSweepTimingSetupUI TimingSetupUI { get; }
        IIvSweepConditionSetupUI ConditionSetupUI { get; }
        IBiasParamCollectionEditPane BiasSequenceSetupUI { get; }
        IIvSweepMeasurementOptionButtonsUI OptionButtonsUI { get; }
        Form ParentForm { get; }
        bool Visible { get; set; }
    }

    public interface IMultiChannelIvSweepVar1SetupUI
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        /// <summary>
        /// PwrCompEnabled is write-only on both VAR1 and VAR2, so its state cannot be read back.
        /// </summary>
        bool PwrCompEnabled { set; }
        IDescriptorFieldCoordinator DirectionCoordinator { get; }
        IDescriptorFieldCoordinator LinearLogCoordinator { get; }
        INumericTextFieldCoordinator NoOfStepCoordinator { get; }
        /// <summary>
        /// NoOfStepFieldReadOnly is a flag kept apart from NoOfStepCoordinator.
        /// </summary>
        bool NoOfStepFieldReadOnly { get; set; }
        IMultiChannelIvSweepRangeCollectionSetupUI RangeCollectionSetupUI { get; }
    }

    public interface IMultiChannelIvSweepVar2SetupUI
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool PwrCompEnabled { set; }
        IDescriptorFieldCoordinator UnitCoordinator { get; }
        IStringTextFieldCoordinator NameCoordinator { get; }
        INumericTextFieldCoordinator StartCoordinator { get; }
        INumericTextFieldCoordinator StopCoordinator { get; }
        INumericTextFieldCoordinator StepCoordinator { get; }
        INumericTextFieldCoordinator NoOfStepCoordinator { get; }
        INumericTextFieldCoordinator ComplianceCoordinator { get; }
        INumericTextFieldCoordinator PwrCompCoordinator { get; }
    }

    public interface IMultiChannelIvSweepRangeCollectionSetupUI : IParamsEditCoordinatorUI
    {
        new IMultiChannelIvSweepRangeParamEditorCollection Editors { get; }
    }

    public interface IMultiChannelIvSweepRangeParamEditorCollection : IParamEditorCollectionUI, IItemizing, IMessaging
    {
        /// <summary>
        /// This indexer returns the concrete MultiChannelIvSweepRangeParamEditor class rather than
        /// an interface.
        /// </summary>
        new MultiChannelIvSweepRangeParamEditor this[int index] { get; }
        void SetKeypad(NumericKeyPad keypad);
    }

    public interface IMultiChannelIvPulseSetupUI
    {
        /// <summary>
        /// Each of the four pulse sub-panels is a concrete class, not an interface.
        /// </summary>
        MultiChannelIvPulseSharedParamSetupUI PulseSharedParamSetupUI { get; }
        IntegrationTimeSetupUI IntegrationTimeSetupUI { get; }
        PulseAveragingCountSetupUI PulseAveragingCountSetupUI { get; }
        MultiChannelIvPulseParamSetupUI PulseParamSetupUI { get; }
    }
}
