/*
 * Declares the view contracts for the I/V-t sampling, single-channel I/V pulse and SMU range setup
 * panels, so controller code can drive their controls without touching the controls directly. Each
 * field is reached through a coordinator: a descriptor coordinator for choice fields and a numeric
 * text coordinator for value fields. The range pane follows a layered pattern: the pane exposes an
 * editor collection, the collection indexes row editors, and each row editor carries a proxy plus
 * string accessors for its cells. Only interfaces are declared, so any state or call order belongs
 * to the implementers.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using M = Agilent.B1500.GuiModels;

using MSpot = Agilent.B1500.Test.Methods.ServiceInterface;
using IS = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using PA = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.MeasurementEx;
using M2 = Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using IM = Agilent.B1500.Test.Bench.ServiceInterface;
using MS = Agilent.B1500.Test.Methods.ServiceInterface;
using AlwOpr = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.Alwg;
using SPGUOpr = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.SourcePulse;
using AdcPre = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.AdcParameters;
using Adc = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.Adc;
using AgO = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using CDVI = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using AL = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.Alwg;
using LED = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.LedPulse;
using SPGU = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.SourcePulse;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region I/V-t sampling

    public interface IIvtSamplingStopConditionSetupUI
    {
        /// <summary>
        /// Enabled and ParameterEditable are independent settable flags, so setting one through
        /// this contract does not set the other.
        /// </summary>
        bool Enabled { get; set; }
        bool ParameterEditable { get; set; }
        IDescriptorFieldCoordinator EnableDisableCoordinator { get; }
        INumericTextFieldCoordinator EnableDalayCoordinator { get; }
        IDescriptorFieldCoordinator NameCoordinator { get; }
        INumericTextFieldCoordinator ThresholdCoordinator { get; }
        IDescriptorFieldCoordinator EventCoordinator { get; }
        INumericTextFieldCoordinator EventNoCoordinator { get; }
        /// <summary>
        /// Visible is write-only here, so callers cannot read the panel's visibility back through
        /// this interface.
        /// </summary>
        bool Visible { set; }
    }

    public interface IIvtSamplingVar1SetupUI
    {
        bool Enabled { get; set; }
        IDescriptorFieldCoordinator LinearLogCoordinator { get; }
        INumericTextFieldCoordinator IntervalCoordinator { get; }
        INumericTextFieldCoordinator NoOfSamplesCoordinator { get; }
        INumericTextFieldCoordinator SampleTimeCoordinator { get; }
        IDescriptorFieldCoordinator OutputSequenceCoordinator { get; }
        INumericTextFieldCoordinator HoldTimeCoordinator { get; }
        INumericTextFieldCoordinator BaseHoldTimeCoordinator { get; }
    }

    #endregion

    #region Single channel I/V pulse

    public interface ISingleChannelIvPulseSetupUI
    {
        IDescriptorFieldCoordinator UnitCoordinator { get; }
        INumericTextFieldCoordinator PeriodCoordinator { get; }
        INumericTextFieldCoordinator WidthCoordinator { get; }
        INumericTextFieldCoordinator BaseCoordinator { get; }
    }

    #endregion

    #region SMU range

    public interface ISmuRangeParamCollectionEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// new hides the base Editors with the range-specific collection type, so callers get typed
        /// row access without a cast.
        /// </summary>
        new ISmuRangeParamEditorCollection Editors { get; }
    }

    public interface ISmuRangeParamEditorCollection : IParamEditorCollectionUI, ISmuRangeParamEditorEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// This typed indexer hides the base indexer and returns the range row editor at the given
        /// position.
        /// </summary>
        new ISmuRangeParamEditor this[int index] { get; }
        /// <summary>
        /// The keypad is handed to the collection as a whole, not to each row editor.
        /// </summary>
        void SetKeypad(NumericKeyPad keypad);
    }

    /// <summary>
    /// Click event of the range rows, re-raised by the collection with the clicked row as target.
    /// </summary>
    public interface ISmuRangeParamEditorEvent : IParamEditorUIEvent
    {
        new event ParamEditEventHandler Item_Clicked;
    }

    public interface ISmuRangeParamEditor : ISmuRangeParamEditorManip
    {
        /// <summary>
        /// Proxy can be read and replaced, so a row editor can be rebound to another
        /// SmuRangeParamProxy.
        /// </summary>
        SmuRangeParamProxy Proxy { get; set; }
    }

    public interface ISmuRangeParamEditorManip : IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Unit and Name are get-only, while Mode, Range, Rule and Rate are settable, so through
        /// this contract only a row's setting cells can be written.
        /// </summary>
        string Unit { get; }
        string Name { get; }
        string Mode { get; set; }
        string Range { get; set; }
        string Rule { get; set; }
        string Rate { get; set; }
    }

    #endregion
}
