/*
 * Declares shared enums and contracts for the primitive test operation. These are counter and
 * iteration modes, an internal setup contract that carries the test's identity, handle and
 * measurement setup, the shell of the test setup page, and configuration hooks that build setup
 * editor providers and report supported features.
 */
using System;

using Agilent.B1500.GuiModels;

using MS = Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using MA = Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using MeSet = Agilent.B1500.Test.Methods.ServiceInterface;
using Im = Agilent.B1500.Test.Bench.ServiceInterface;
using DataTypeImp = Agilent.B1500.InterOpModels.DataTypes;
using IFormat = Agilent.B1500.GuiModels.IDynamicNumericTextFieldFormat;
using PO = Agilent.B1500.Profile;
using SM = Agilent.B1500.DataModels.Setup;
using RM = Agilent.B1500.DataModels.Result;
using SM1 = Agilent.B1500.Test.Bench.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// RUNCNT is the first member, so default(CounterMode) is RUNCNT.
    /// </summary>
    public enum CounterMode
    {
        RUNCNT,
        TRACE
    }

    #region Private interface

    internal interface IPrimitiveTestOperationSetup
    {
        /// <summary>
        /// TestID is get-only while TestHandle is settable, so a handle can be assigned later but
        /// the ID cannot change through this contract.
        /// </summary>
        int TestID { get; }
        int TestHandle { get; set; }
        string TestName { get; set; }
        int IntegrationFilter { get; set; }
        MeSet.MeasurementSetup MeasSetup { get; }
        SM.PrimitiveTestSetup SetupModel { get; }
        bool SpotMeasurementMode { get; set; }
    }

    #endregion

    #region Test Setup UI

    public interface IPrimitiveTestSetupUI
    {
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        ITestSelectorPaneUI SelectorUI { get; }
        /// <summary>
        /// Takes a WinForms Control to host as the current test setup page.
        /// </summary>
        void SetTestSetupUI(System.Windows.Forms.Control gui);
        void FixedLayout(bool fixedFlag);

        void SetAccountMenu(MenuStateList.UserAccountState userState);
    }

    public interface ISetupPageEditor : IMessaging, IItemizing, IDisposable
    {
        void Refresh();
        void ExitPage();
        void LockCurrentSetup();
        void UnlockCurrentSetup();
    }

    #endregion

    #region Test Model Configuration UI
    public interface IPrimitiveTestOperationConfiguration
    {
        /// <summary>
        /// Returns an array, so one configuration can supply several setup editor providers.
        /// </summary>
        PrimitiveTestSetupEditorProvider[] CreateSetupEditorProviders();
    }

    #endregion

    #region ITestsetupEditorConfiguration
    public interface IPrimitiveTestSetupEditorConfiguration
    {
        bool SpguSupported { get; }
        bool AdcIntegOperableInPulseMode { get; }
    }
    #endregion

    #region IterativePolicy enum
    /// <summary>
    /// All is the first member and UnSpecified the last, so default(IterativePolicy) is All, not
    /// UnSpecified.
    /// </summary>
    public enum IterativePolicy
    {
        All,
        Switch,
        Switch_Within_A_Port,
        LIV,
        UnSpecified
    }
    #endregion

}
