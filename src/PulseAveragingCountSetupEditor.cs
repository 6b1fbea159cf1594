/*
 * Binds a pulse averaging count editing pane to a multi-channel pulse script through a proxy. The
 * constructor builds a PulseAveragingCountSetupProxy over the model and gives its count proxy to
 * the pane's coordinator, and the itemizer, messenger and keypad setters later go straight to that
 * same coordinator. Refresh asks the proxy to announce a value change, and Dispose releases the
 * proxy after the base class.
 */
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// パルス平均化回数セットアップのエディタクラスです。
    /// </summary>
    public class PulseAveragingCountSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging
    {
        /// <summary>
        /// 入力モデルです。
        /// </summary>
        private IMultiChannelIvPulseScript inputModel;
        /// <summary>
        /// プロキシです。
        /// </summary>
        private PulseAveragingCountSetupProxy proxy;
        /// <summary>
        /// GUI です。
        /// </summary>
        private PulseAveragingCountSetupUI gui;


        /// <summary>
        /// PulseAveragingCountSetupEditor クラスの新しいインスタンスを初期化します。
        /// </summary>
        public PulseAveragingCountSetupEditor( IMultiChannelIvPulseScript inputModel, PulseAveragingCountSetupUI gui ) : base( inputModel )
        {
            // Only gui is checked; a null inputModel is accepted because the proxy then serves a
            // stub count.
            if ( gui == null ) { throw new System.ArgumentNullException(); }
            // 入力モデル、プロキシと GUI を記録します。
            this.inputModel = inputModel;
            // The proxy creates its count proxy lazily; reading it in the next lines creates it
            // before any Refresh, which needs it.
            this.proxy = new PulseAveragingCountSetupProxy( this.inputModel );
            this.gui = gui;
            // プロキシを接続します。
            this.gui.CountCoordinator.Proxy = proxy.CountProxy;
            // The field is enabled from the validity of the current value, so a null model, whose
            // stub reports 1 as invalid, leaves the field disabled.
            this.gui.CountCoordinator.FieldEnabled = proxy.CountProxy.GetValue().Validity.Valid;
        }


        /// <summary>
        /// アイテマイザを設定します。
        /// </summary>
        /// <param name="itemizer">アイテマイザ。</param>
        public void SetItemizer( IItemizer itemizer )
        {
            gui.CountCoordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// メッセンジャを設定します。
        /// </summary>
        /// <param name="messenger">メッセンジャ。</param>
        public void SetMessenger( IMessenger messenger )
        {
            gui.CountCoordinator.Messenger = messenger;
        }


        /// <summary>
        /// テンキーを設定します。
        /// </summary>
        /// <param name="keypad">テンキー。</param>
        public void SetKeypad( Agilent.B1500.GuiModels.NumericKeyPad keypad )
        {
            gui.CountCoordinator.SetKeypad( keypad );
        }

        /// <summary>
        /// 表示を更新します。
        /// </summary>
        public void Refresh()
        {
            // Relies on the constructor having already created the count proxy.
            proxy.Refresh();
        }


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The base class is disposed first, and the proxy only when disposing is true.
            base.Dispose( disposing );
            if ( disposing )
            {
                proxy.Dispose();
            }
        }
    }
}
