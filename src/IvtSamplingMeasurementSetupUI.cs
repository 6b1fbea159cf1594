/*
 * A partial Windows Forms control that exposes its measurement tab pages and option buttons
 * through the page interface used by the setup editor. Visible is implemented explicitly and maps
 * straight onto the control's own property.
 */
using System.Windows.Forms;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public partial class IvtSamplingMeasurementSetupUI : UserControl, IIvtSamplingMeasurementSetupUI
    {
        public IvtSamplingMeasurementSetupUI()
        {
            InitializeComponent();
        }

        public IMeasurementSetupTabPage Var1SetupUI
        {
            get
            {
                return var1SetupUI;
            }
        }

        public IStopConditionSetupTabPage StopConditionSetupUI
        {
            get
            {
                return stopConditionSetupUI;
            }
        }

        public IMeasurementSetupTabPage BiasSequenceSetupUI
        {
            get
            {
                return biasSequenceSetupUI;
            }
        }

        public IIvtOptionButtonsUI OptionButtonsUI
        {
            get
            {
                return ivtOptionButtonsUI;
            }
        }

        /// <summary>
        /// Read from the sampling variable page only, but written to all three tab pages so they
        /// stay in step; the option buttons pane is not given the state.
        /// </summary>
        public MenuStateList.UserAccountState UserAccountState
        {
            get
            {
                return var1SetupUI.UserAccountState;
            }
            set
            {
                var1SetupUI.UserAccountState = value;
                stopConditionSetupUI.UserAccountState = value;
                biasSequenceSetupUI.UserAccountState = value;
            }
        }

        #region IIvtSamplingMeasurementSetupUI
        bool IIvtSamplingMeasurementSetupUI.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }
        #endregion
    }
}
