/*
 * Integration-time setup pane built on the titled parameter edit pane. Callers bind the high-speed
 * ADC mode and factor fields through the coordinators of the controls created in the designer. The
 * high-resolution ADC and auto-zero controls are created disabled, and this pane exposes no
 * coordinators for them.
 */
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
#pragma warning restore 1591
    /// インテグレーション時間変更画面<br/>
    /// </summary>
#pragma warning disable 1591
    public partial class AgB2900AIntegrationTimeSetupUI : TitledParamEditPane, IIntegrationTimeSetupUI
    {
        #region 公開プロパティ

        /// <summary>
        /// The high-resolution ADC properties always return null, so callers must check for null
        /// before binding through them.
        /// </summary>
        public Agilent.B1500.GuiModels.IDescriptorFieldCoordinator HrAdcModeCoordinator => null;

        public Agilent.B1500.GuiModels.INumericTextFieldCoordinator HrAdcFactorCoordinator => null;

        public Agilent.B1500.GuiModels.IDescriptorFieldCoordinator HrAdcAutoZeroCoordinator => null;

        /// <summary>
        /// Returns the combo box's own coordinator, so binding through it drives the visible
        /// high-speed mode field directly.
        /// </summary>
        public Agilent.B1500.GuiModels.IDescriptorFieldCoordinator HsAdcModeCoordinator => this.hsModeComboBox.Coordinator;

        public Agilent.B1500.GuiModels.INumericTextFieldCoordinator HsAdcFactorCoordinator => this.hsFactorTextBox.Coordinator;

        #endregion

        #region パブリックメソッド

        public AgB2900AIntegrationTimeSetupUI()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the control's Enabled; in WinForms, disabling
        /// the pane also disables every child field on it.
        /// </summary>
        bool IIntegrationTimeSetupUI.Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }
    }
#pragma warning restore 1591
}
