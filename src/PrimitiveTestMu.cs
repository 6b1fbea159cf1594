/*
 * Declares view contracts for the SPGU screens. These cover a control setup editor with channel
 * rows, SPGU setup buttons and graph and list display switches, plus pulse and ALWG setup panels
 * that share run control and option button views. The collections for pulse, load, output
 * impedance and pulse switch parameters all follow the pane, collection and row pattern. In it,
 * the pane's typed Editors hides the base member, rows carry a settable proxy, and SetKeypad hands
 * one NumericKeyPad to the collection. Panels report user actions as plain EventHandler events and
 * take state through settable flags and field coordinators.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using AgC = Agilent.B1500.GuiModels.Composition;
using AgP = Agilent.B1500.GuiModels;

using MtxOperat = Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using M = Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using MS = Agilent.B1500.Test.Methods.ServiceInterface;
using Im = Agilent.B1500.Test.Bench.ServiceInterface;
using DataTypeImp = Agilent.B1500.InterOpModels.DataTypes;
using IFormat = Agilent.B1500.GuiModels.IDynamicNumericTextFieldFormat;
using AlwgOpr = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.Alwg;
using LEDMod = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.LedPulse;
using SPGUMod = Agilent.B1500.Instrumentation.Models.AgB2200.Primitives.ServiceInterface.SourcePulse;
using IVI = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using SPAOp = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using SM = Agilent.B1500.DataModels.Setup;
using SMui = Agilent.B1500.Test.Methods.ServiceInterface;
using RM = Agilent.B1500.DataModels.Result;
using PO = Agilent.B1500.Profile;
using SM1 = Agilent.B1500.Test.Bench.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region SPGU control setup

    public interface ISpguControlSetupEditorUI : ITestSetupEditorUI
    {
        /// <summary>
        /// new hides the inherited EditMenuChangeRequest; an implementer can back the two
        /// separately.
        /// </summary>
        new event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        ISpguControlUI ControlUI { get; }
        void SetAccountMenu(MenuStateList.UserAccountState userState);
    }

    public interface ISpguControlUI
    {
        /// <summary>
        /// The control UI is split into channel definition, SPGU setup and display sub-views, each
        /// reached through a get-only property.
        /// </summary>
        ISpguControlChannelParamCollectionEditPane ChannelDefinitionSetupUI { get; }
        ISpguControlSpguSetupUI SpguSetupUI { get; }
        ISpguControlDisplaySetupUI DisplaySetupUI { get; }
    }

    public interface ISpguControlChannelParamCollectionEditPane : AgC.IParamsEditCoordinatorUI
    {
        new ISpguControlChannelParamEditorCollection Editors { get; }
    }

    public interface ISpguControlChannelParamEditorCollection : AgC.IParamEditorCollectionUI, IChannelParamEditorEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// This indexer returns the concrete SpguControlChannelParamEditor class, not an interface
        /// like the other collections in this file.
        /// </summary>
        new SpguControlChannelParamEditor this[int index] { get; }
        void Clear();
    }

    public interface ISpguControlChannelParamEditor : IChannelParamEditorManip
    {
        SpguControlChannelParamProxy Proxy { get; set; }
        /// <summary>
        /// UnitLocation, VNameLocation and ModeLocation are get-only System.Drawing points for the
        /// row's cells.
        /// </summary>
        Point UnitLocation { get; }
        Point VNameLocation { get; }
        Point ModeLocation { get; }
    }

    public interface ISpguControlSpguSetupUI
    {
        /// <summary>
        /// AdvancedClicked and SpguSetupClicked are plain EventHandler events with no payload.
        /// </summary>
        event EventHandler AdvancedClicked;
        event EventHandler SpguSetupClicked;
    }

    public interface ISpguControlDisplaySetupUI
    {
        bool Enabled { get; set; }
        /// <summary>
        /// GraphEnabled and ListEnabled are settable apart from the panel's Enabled, and each has
        /// its own change event.
        /// </summary>
        bool GraphEnabled { get; set; }
        bool ListEnabled { get; set; }

        event EventHandler OnGraphEnabledChanged;
        event EventHandler OnListEnabledChanged;
    }

    #endregion

    #region SPGU pulse / ALWG setup

    public interface ISpguPulseSetupUI
    {
        /// <summary>
        /// Both the pulse and ALWG panels expose an ISpguRunControlSetupUI and an
        /// ISpguOptionButtonsUI. The pulse panel adds a period view and a pulse parameter pane, and
        /// the ALWG panel adds an ALWG source view.
        /// </summary>
        ISpguRunControlSetupUI RunControlSetupUI { get; }
        ISpguPulsePeriodSetupUI PulsePeriodSetupUI { get; }
        ISpguPulseParamCollectionEditPane PulseSourceSetupUI { get; }
        ISpguOptionButtonsUI OptionButtonsUI { get; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
    }

    public interface ISpguAlwgSetupUI
    {
        ISpguRunControlSetupUI RunControlSetupUI { get; }
        ISpguAlwgSourceSetupUI AlwgSourceSetupUI { get; }
        ISpguOptionButtonsUI OptionButtonsUI { get; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
    }

    public interface ISpguAlwgSourceSetupUI
    {
        bool Enabled { get; set; }
        /// <summary>
        /// ALWG data is edited through IAlwgDataFieldCoordinator rather than a numeric or
        /// descriptor coordinator.
        /// </summary>
        IAlwgDataFieldCoordinator AlwgDataCoordinator { get; }
    }

    public interface ISpguRunControlSetupUI
    {
        bool Enabled { get; set; }

        /// <summary>
        /// Continuous, burst and duration each have a selection event, a Selected flag and an
        /// Enabled flag. Nothing in this contract makes the Selected flags exclusive, so keeping
        /// one selected is up to the implementer or caller.
        /// </summary>
        event EventHandler OnContinuousSelected;
        event EventHandler OnBurstSelected;
        event EventHandler OnDurationSelected;

        bool ContinuousSelected { get; set; }
        bool BurstSelected { get; set; }
        bool DurationSelected { get; set; }
        bool ContinuousEnabled { get; set; }
        bool BurstEnabled { get; set; }
        bool DurationEnabled { get; set; }
        /// <summary>
        /// BursutFieldEnabled and DurationFieldEnabled are flags separate from BurstEnabled and
        /// DurationEnabled.
        /// </summary>
        bool BursutFieldEnabled { get; set; }
        bool DurationFieldEnabled { get; set; }
        INumericTextFieldCoordinator CountCoordinator { get; }
        INumericTextFieldCoordinator DurationCoordinator { get; }

        /// <summary>
        /// This view has two switch calls, one for pulse and one for ALWG, and both setup panels
        /// expose an ISpguRunControlSetupUI.
        /// </summary>
        void SwitchToPulse();
        void SwitchToAlwg();
    }

    public interface ISpguPulsePeriodSetupUI
    {
        bool Enabled { get; set; }
        INumericTextFieldCoordinator PeriodCoordinator { get; }
    }

    public interface ISpguPulseSourceSetupUI
    {
        bool Enabled { get; set; }
        /// <summary>
        /// SecondaryEnabled is separate from Enabled. Each Primary coordinator (base, peak, delay,
        /// width, leading, trailing) has a Secondary counterpart.
        /// </summary>
        bool SecondaryEnabled { get; set; }
        IDescriptorFieldCoordinator UnitCoordinator { get; }
        IStringTextFieldCoordinator NameCoordinator { get; }
        IDescriptorFieldCoordinator TypeCoordinator { get; }
        INumericTextFieldCoordinator PrimaryBaseCoordinator { get; }
        INumericTextFieldCoordinator PrimaryPeakCoordinator { get; }
        INumericTextFieldCoordinator PrimaryDelayCoordinator { get; }
        INumericTextFieldCoordinator PrimaryWidthCoordinator { get; }
        INumericTextFieldCoordinator PrimaryLeadingCoordinator { get; }
        INumericTextFieldCoordinator PrimaryTrailingCoordinator { get; }
        INumericTextFieldCoordinator SecondaryBaseCoordinator { get; }
        INumericTextFieldCoordinator SecondaryPeakCoordinator { get; }
        INumericTextFieldCoordinator SecondaryDelayCoordinator { get; }
        INumericTextFieldCoordinator SecondaryWidthCoordinator { get; }
        INumericTextFieldCoordinator SecondaryLeadingCoordinator { get; }
        INumericTextFieldCoordinator SecondaryTrailingCoordinator { get; }
    }

    public interface ISpguOptionButtonsUI
    {
        bool Enabled { get; set; }
        bool LoadEnabled { get; set; }
        bool PulseSwitchEnabled { get; set; }
        /// <summary>
        /// OutputImpedanceVisible is a visibility flag, while load and pulse switch have enable
        /// flags.
        /// </summary>
        bool OutputImpedanceVisible { get; set; }

        event EventHandler LoadClicked;
        event EventHandler PulseSwitchClicked;
        event EventHandler OutputImpedanceClicked;
    }

    public interface ISpguPulseOutline
    {
        /// <summary>
        /// Path is a get-only array of System.Drawing PointF values.
        /// </summary>
        PointF[] Path { get; }
    }

    #endregion

    #region SPGU pulse parameters

    public interface ISpguPulseParamCollectionEditPane : AgC.IParamsEditCoordinatorUI
    {
        new ISpguPulseParamEditorCollection Editors { get; }
    }

    public interface ISpguPulseParamEditorCollection : AgC.IParamEditorCollectionUI, ISpguPulseParamEditorEvent, IItemizing, IMessaging
    {
        new ISpguPulseParamEditor this[int index] { get; }
        /// <summary>
        /// SetKeypad takes the keypad on the collection, as in the load, output impedance and pulse
        /// switch collections.
        /// </summary>
        void SetKeypad(NumericKeyPad keypad);
    }

    public interface ISpguPulseParamEditor : ISpguPulseParamEditorManip
    {
        /// <summary>
        /// Proxy can be read and replaced, so a pulse row can be rebound to another
        /// SpguPulseParamProxy.
        /// </summary>
        SpguPulseParamProxy Proxy { get; set; }
    }

    /// <summary>
    /// Click event of the pulse rows, re-raised by the collection with the clicked row as target.
    /// </summary>
    public interface ISpguPulseParamEditorEvent : AgC.IParamEditorUIEvent
    {
        new event AgC.ParamEditEventHandler Item_Clicked;
    }

    /// <summary>
    /// Pulse row: selection, itemizer and messenger of the row.
    /// </summary>
    public interface ISpguPulseParamEditorManip : AgC.IParamEditorUIManipulator, IItemizing, IMessaging
    {
    }

    #endregion

    #region SPGU load

    public interface ISpguLoadParamCollectionEditPane : AgC.IParamsEditCoordinatorUI
    {
        new ISpguLoadParamEditorCollection Editors { get; }
    }

    /// <summary>
    /// Unlike the pulse collection, this one adds no re-raised Item_Clicked event of its own.
    /// </summary>
    public interface ISpguLoadParamEditorCollection : AgC.IParamEditorCollectionUI, IItemizing, IMessaging
    {
        new ISpguLoadParamEditor this[int index] { get; }
        void SetKeypad(NumericKeyPad keypad);
    }

    public interface ISpguLoadParamEditor : ISpguLoadParamEditorManip
    {
        SpguLoadParamProxy Proxy { get; set; }
    }

    /// <summary>
    /// Load row: selection, itemizer and messenger of the row.
    /// </summary>
    public interface ISpguLoadParamEditorManip : AgC.IParamEditorUIManipulator, IItemizing, IMessaging
    {
    }

    #endregion

    #region SPGU output impedance

    public interface ISpguOutputImpedanceParamCollectionEditPane : AgC.IParamsEditCoordinatorUI
    {
        new ISpguOutputImpedanceParamEditorCollection Editors { get; }
    }

    /// <summary>
    /// Same shape as the load collection: typed indexer, keypad, no extra event interface.
    /// </summary>
    public interface ISpguOutputImpedanceParamEditorCollection : AgC.IParamEditorCollectionUI, IItemizing, IMessaging
    {
        new ISpguOutputImpedanceParamEditor this[int index] { get; }
        void SetKeypad(NumericKeyPad keypad);
    }

    public interface ISpguOutputImpedanceParamEditor : ISpguOutputImpedanceParamEditorManip
    {
        SpguOutputImpedanceParamProxy Proxy { get; set; }
    }

    /// <summary>
    /// Output impedance row: selection, itemizer and messenger of the row.
    /// </summary>
    public interface ISpguOutputImpedanceParamEditorManip : AgC.IParamEditorUIManipulator, IItemizing, IMessaging
    {
    }

    #endregion

    #region SPGU pulse switch

    public interface ISpguPulseSwitchParamCollectionEditPane : AgC.IParamsEditCoordinatorUI
    {
        new ISpguPulseSwitchParamEditorCollection Editors { get; }
    }

    /// <summary>
    /// Same shape as the load and output impedance collections, with pulse switch row editors.
    /// </summary>
    public interface ISpguPulseSwitchParamEditorCollection : AgC.IParamEditorCollectionUI, IItemizing, IMessaging
    {
        new ISpguPulseSwitchParamEditor this[int index] { get; }
        void SetKeypad(NumericKeyPad keypad);
    }

    public interface ISpguPulseSwitchParamEditor : ISpguPulseSwitchParamEditorManip
    {
        SpguPulseSwitchParamProxy Proxy { get; set; }
    }

    /// <summary>
    /// Pulse switch row: selection, itemizer and messenger of the row.
    /// </summary>
    public interface ISpguPulseSwitchParamEditorManip : AgC.IParamEditorUIManipulator, IItemizing, IMessaging
    {
    }

    #endregion
}
