using System;
using System.Windows.Forms;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.GuiModels;
using static Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICvSweepSetupEditorUI</code> UI attributes and methods 
    /// </summary>
    public interface ICvSweepSetupEditorUI : ITestSetupEditorUI
    {
        /// <summary>
        /// Gets the ChannelSetupUI <code>IChannelSetupUI</code> UI object
        /// </summary>
        IChannelSetupUI ChannelSetupUI
        {
            // The page objects are get-only. The tab pages below are the containers the controller
            // passes to SelectTabPage.
            get;
        }

        /// <summary>
        /// Gets the MeasurementSetupUI <code>ICvSweepMeasurementSetupUI</code> UI object
        /// </summary>
        ICvSweepMeasurementSetupUI MeasurementSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the <code>IFunctionSetupUI</code> UI object
        /// </summary>
        IFunctionSetupUI FunctionSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the AnalysisSetupUI <code>AutoAnalysisSetupUI</code> UI object
        /// </summary>
        AutoAnalysisSetupUI AnalysisSetupUI
        {
            // The analysis page is typed as the concrete AutoAnalysisSetupUI class, not an
            // interface.
            get;
        }

        /// <summary>
        /// Gets the <code>IDisplaySetupUI</code> UI object
        /// </summary>
        IDisplaySetupUI DisplaySetupUI
        {
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the buttn is enabled 
        /// </summary>
        bool ApplyFunctionButtonEnabled
        {
            // The Apply Function button state has both a getter and a setter, so the controller
            // can read back what it last set.
            get;
            set;
        }

        /// <summary>
        /// Gets the <code>TabPage</code> type ChannelPage diaplyed
        /// </summary>
        TabPage ChannelPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>TabPage</code> type MeasurementPage diaplyed
        /// </summary>
        TabPage MeasurementPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>TabPage</code> type FunctionPage diaplyed
        /// </summary>
        TabPage FunctionPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>TabPage</code> type AnalysisPage diaplyed
        /// </summary>
        TabPage AnalysisPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>TabPage</code> type DisplayPage diaplyed
        /// </summary>
        TabPage DisplayPage
        {
            get;
        }

        /// <summary>
        /// Indicates EditMenuChangeRequest
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// Indicates CheckPage
        /// </summary>
        event Func<bool> CheckPage;
        
        /// <summary>
        /// Indicates ChannelSetupSelected
        /// </summary>
        event EventHandler ChannelSetupSelected;

        /// <summary>
        /// Indicates MeasurementSetupSelected
        /// </summary>
        event EventHandler MeasurementSetupSelected;

        /// <summary>
        /// Indicates FunctionSetupSelected
        /// </summary>
        event EventHandler FunctionSetupSelected;

        /// <summary>
        /// Indicates AnalysisSetupSelected
        /// </summary>
        event EventHandler AnalysisSetupSelected;

        /// <summary>
        /// Indicates DisplaySetupSelected
        /// </summary>
        event EventHandler DisplaySetupSelected;

        /// <summary>
        ///  the method for Selects tabpage to display
        /// </summary>
        /// <param name="tabpage">
        /// <code>TabPage</code> signal type specified to display
        /// </param>
        void SelectTabPage(TabPage tabpage);

        /// <summary>
        /// Indicates ApplyFunctionButtonClicked
        /// </summary>
        event EventHandler ApplyFunctionButtonClicked;

        /// <summary>
        ///  the method for Sets account menu UserAccountState
        /// </summary>
        /// <param name="userState">
        /// <code>UserAccountState</code> signal type specified to display
        /// </param>
        void SetAccountMenu(UserAccountState userState);
    }
}
