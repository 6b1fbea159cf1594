using System;
using System.Windows.Forms;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.GuiModels;
using static Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Definition methods uses to edit IIvtSamplingSetupEditorUI Page.
    /// </summary>
    public interface IIvtSamplingSetupEditorUI : ITestSetupEditorUI
    {
        /// <summary>
        /// event method for EditMenuChangeRequest
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// event value for CheckPage
        /// </summary>
        event Func<bool> CheckPage;

        /// <summary>
        /// event method for ChannelSetupSelected
        /// </summary>
        event EventHandler ChannelSetupSelected;

        /// <summary>
        /// event method for MeasurementSetupSelected
        /// </summary>
        event EventHandler MeasurementSetupSelected;

        /// <summary>
        /// event method for FunctionSetupSelected
        /// </summary>
        event EventHandler FunctionSetupSelected;

        /// <summary>
        /// event method for AnalysisSetupSelected
        /// </summary>
        event EventHandler AnalysisSetupSelected;

        /// <summary>
        /// event method for DisplaySetupSelected
        /// </summary>
        event EventHandler DisplaySetupSelected;

        /// <summary>
        /// event method for ApplyFunctionButtonClicked
        /// </summary>
        event EventHandler ApplyFunctionButtonClicked;

        /// <summary>
        /// Gets Ui object for ChannelSetupUI
        /// </summary>
        IIvtSamplingChannelSetupUI ChannelSetupUI
        {
            // The channel page is the sampling-specific variant, unlike the I/V sweep and list
            // sweep editors.
            get;
        }

        /// <summary>
        /// Gets Ui object for MeasurementSetupUI
        /// </summary>
        IIvtSamplingMeasurementSetupUI MeasurementSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets Ui object for FunctionSetupUI
        /// </summary>
        IFunctionSetupUI FunctionSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets Ui object for AnalysisSetupUI
        /// </summary>
        AutoAnalysisSetupUI AnalysisSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets Ui object for DisplaySetupUI
        /// </summary>
        IDisplaySetupUI DisplaySetupUI
        {
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ApplyFunction Button is Enabled.
        /// </summary>
        bool ApplyFunctionButtonEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets TabPage for ChannelPage
        /// </summary>
        TabPage ChannelPage
        {
            get;
        }

        /// <summary>
        /// Gets TabPage for MeasurementPage
        /// </summary>
        TabPage MeasurementPage
        {
            get;
        }

        /// <summary>
        /// Gets TabPage for FunctionPage
        /// </summary>
        TabPage FunctionPage
        {
            get;
        }

        /// <summary>
        /// Gets TabPage for AnalysisPage
        /// </summary>
        TabPage AnalysisPage
        {
            get;
        }

        /// <summary>
        /// Gets TabPage for DisplayPage
        /// </summary>
        TabPage DisplayPage
        {
            get;
        }

        /// <summary>
        /// Method for Selects tabpage to Set TabPage object.
        /// </summary>
        /// <param name="tabpage"><code>TabPage</code> Object</param>
        void SelectTabPage(TabPage tabpage);

        /// <summary>
        /// Method for Sets account menu to Set UserAccountState object.
        /// </summary>
        /// <param name="userState"><code>UserAccountState</code> Object</param>
        void SetAccountMenu(UserAccountState userState);
    }
}
