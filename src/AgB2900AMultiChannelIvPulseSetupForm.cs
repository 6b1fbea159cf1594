/*
 * Fixed dialog that hosts the multi-channel IV pulse setup pane above a Close button. Callers
 * reach the pane through PulseSetupUI and block or allow input with Lock and Unlock.
 */
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// パルス設定画面
    /// </summary>
#pragma warning restore 1591
    public partial class AgB2900AMultiChannelIvPulseSetupForm : AutoForm
    {
        public AgB2900AMultiChannelIvPulseSetupForm()
        {
            InitializeComponent();
        }
        
        #region public functions
        public IAgB2900AMultiChannelIvPulseSetupUI PulseSetupUI
        {
            get { return this.pulseSetupUI; }
        }

        /// <summary>
        /// Only the pane is disabled, so the Close button stays usable and the dialog can still be
        /// dismissed while locked.
        /// </summary>
        public void Lock()
        {
            // ユーザインターフェースでの入力を抑止します。
            this.pulseSetupUI.Enabled = false;
        }
        public void Unlock()
        {
            this.pulseSetupUI.Enabled = true;
        }
        #endregion
    }
}
#pragma warning restore 1591
