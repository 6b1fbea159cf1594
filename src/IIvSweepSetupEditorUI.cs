using System;
using System.Windows.Forms;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.GuiModels;
using static Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvSweepSetupEditorUI</code> UI attributes
    /// </summary>
    public interface IIvSweepSetupEditorUI : ITestSetupEditorUI
    {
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
        /// Indicates ApplyFunctionButtonClicked
        /// </summary>
        event EventHandler ApplyFunctionButtonClicked;

        /// <summary>
        /// Indicates EditMenuChangeRequest
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// the <code>CheckPage</code> Gets the signal
        /// </summary>
        event Func<bool> CheckPage;

        /// <summary>
        /// Gets the <code>ChannelSetupUI</code> Ui object
        /// </summary>
        IFunctionalChannelSetupUI ChannelSetupUI
        {
            // The channel page uses the functional variant, shared with the list sweep editor.
            get;
        }

        /// <summary>
        /// Gets the <code>MeasurementSetupUI</code> Ui object
        /// </summary>
        IIvSweepMeasurementSetupUI MeasurementSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the <code>FunctionSetupUI</code> Ui object
        /// </summary>
        IFunctionSetupUI FunctionSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the <code>AnalysisSetupUI</code> Ui object
        /// </summary>
        AutoAnalysisSetupUI AnalysisSetupUI
        {
            get;
        }

        /// <summary>
        /// Gets the <code>DisplaySetupUI</code> Ui object
        /// </summary>
        IDisplaySetupUI DisplaySetupUI
        {
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether <code>ApplyFunctionButtonEnabled</code> is enable
        /// </summary>
        bool ApplyFunctionButtonEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the <code>ChannelPage</code> TabPage object
        /// </summary>
        TabPage ChannelPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>MeasurementPage</code> TabPage object
        /// </summary>
        TabPage MeasurementPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>FunctionPage</code> TabPage object
        /// </summary>
        TabPage FunctionPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>AnalysisPage</code> TabPage object
        /// </summary>
        TabPage AnalysisPage
        {
            get;
        }

        /// <summary>
        /// Gets the <code>DisplayPage</code> TabPage object
        /// </summary>
        TabPage DisplayPage
        {
            get;
        }

        /// <summary>
        /// Sets the value for <code>TabPage</code> TabPage Object.
        /// </summary>
        /// <param name="tabpage"><code>TabPage</code> Object</param>
        void SelectTabPage(TabPage tabpage);

        /// <summary>
        /// Sets the signal for <code>UserAccountState</code> UserAccountState Object.
        /// </summary>
        /// <param name="userState"><code>UserAccountState</code> Object</param>
        void SetAccountMenu(UserAccountState userState);
    }
}
