/*
 * Keeps a list of range row editors supplied by the GUI in step with an IV sweep range script
 * sequence. Refresh wraps each sequence entry in a new MultiChannelIvSweepRangeParamProxy, reuses
 * or adds editors for those rows, and removes surplus editors. Value changes on each proxy's
 * start, stop and power compliance fields are relayed as this controller's StartChanged,
 * StopChanged and PwrCompChanged events, with the controller as sender. Itemizer, messenger and
 * keypad are passed straight to the editor collection. The mainframe type given at construction
 * decides whether power compliance can be edited in newly added rows.
 */
using System;

using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// SMU 測定条件パラメータの集合を操作するクラスを表します。
    /// </summary>
    public class MultiChannelIvSweepRangeParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging {
        private event EventHandler onStartChanged;
        private event EventHandler onStopChanged;
        private event EventHandler onPwrCompChanged;

        private ISmuIvSweepRangeScriptSequence sequence;
        private IMultiChannelIvSweepRangeCollectionSetupUI gui;
        private IMultiChannelIvSweepRangeParamEditorCollection uiEditors;
        /// <summary>
        /// False only when iMainFrameType is 2; applied to editors added by UpdateParamEditors.
        /// </summary>
        private bool bPowCompEnabled;
        
        /// <summary>
        /// MultiChannelIvSweepRangeParamCollectionEditController クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="sequence">編集対象となる IV Sweep Range シーケンスデータ。</param>
        /// <param name="gui">IV Sweep Range シーケンス編集に用いる GUI を表すオブジェクト。</param>
        /// <exception cref="ArgumentNullException">
        /// sequence または gui に null が指定された場合にスローされます。
        /// </exception>
        public MultiChannelIvSweepRangeParamCollectionEditController(ISmuIvSweepRangeScriptSequence sequence, IMultiChannelIvSweepRangeCollectionSetupUI gui, int iMainFrameType)
            : base(sequence) {

            if (sequence == null || gui == null)
                throw new ArgumentNullException();

            this.sequence = sequence;
            this.gui = gui;

            // Cached once; every later add, remove and proxy swap works on this instance.
            this.uiEditors = gui.Editors;

            // 態々ローカルに保存するのは面倒で取り出す場所も多いので、イベント編集ようにFallback呼出処理イベントハンドラを用意しました。
            this.onStartChanged += Fallback;
            this.onStopChanged += Fallback;
            this.onPwrCompChanged += Fallback;
            //PwrCompBoxの編集可否処理用
            if (iMainFrameType == 2)
            {
                bPowCompEnabled = false;
            }
            else
            {
                bPowCompEnabled = true;
            }
        }

        /// <summary>
        /// ユーザーが値の変更を行ったことを表すイベントを定義します。
        /// </summary>
        public event EventHandler StartChanged {
            add { this.onStartChanged += value; }
            remove { this.onStartChanged -= value; }
        }
        /// <summary>
        /// ユーザーが値の変更を行ったことを表すイベントを定義します。
        /// </summary>
        public event EventHandler StopChanged {
            add { this.onStopChanged += value; }
            remove { this.onStopChanged -= value; }
        }
        /// <summary>
        /// ユーザーが値の変更を行ったことを表すイベントを定義します。
        /// </summary>
        public event EventHandler PwrCompChanged {
            add { this.onPwrCompChanged += value; }
            remove { this.onPwrCompChanged -= value; }
        }

        /// <summary>
        /// IV Sweep Range シーケンスを再描画し、画面に表示される値をシーケンスの編集結果に同期させます。
        /// </summary>
        public void Refresh() {
            this.UpdateParamEditors();
        }

        /// <summary>
        /// 編集中の内容をシーケンスに再適用します。
        /// </summary>
        public void UpdateFields() {
            for (int i = 0; i < uiEditors.Count; ++i) {
                // Only start and stop are reasserted; power compliance values are not touched
                // here.
                uiEditors[i].Proxy.StartProxy.AssertValueChange();
                uiEditors[i].Proxy.StopProxy.AssertValueChange();
            }
        }

        // アイテマイザーをセットします。
        public void SetItemizer(IItemizer itemizer) {
            this.uiEditors.SetItemizer(itemizer);
        }

        // Messenger をセットします。
        public void SetMessenger(IMessenger messenger) {
            this.uiEditors.SetMessenger(messenger);
        }

        //キーパッドセット
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.uiEditors.SetKeypad(keypad);
        }

        // UI 編集領域に項目を追加します。
        private void AddItem(MultiChannelIvSweepRangeParamProxy proxy) {
            this.uiEditors.Add(proxy);
        }

        // UI 編集領域から項目を削除します。
        private void RemoveItem(int index) {
            this.uiEditors.RemoveAt(index);
        }

        // 表示上のパラメータプロキシコレクションとシーケンスの内容を同期させます
        private void UpdateParamEditors() {

            // シーケンスからパラメータプロキシを生成してコレクションを更新
            int count = this.sequence.Count;
            for (int i = 0; i < count; ++i) {
                // A new proxy is made for every entry on each refresh, even when a row editor
                // already exists at that index.
                MultiChannelIvSweepRangeParamProxy paramProxy = new MultiChannelIvSweepRangeParamProxy(this.sequence[i]);
                paramProxy.StartProxy.ValueChanged += new EventHandler(this.StartProxy_ValueChanged);
                paramProxy.StopProxy.ValueChanged += new EventHandler(this.StopProxy_ValueChanged);
                paramProxy.PowerComplianceProxy.ValueChanged += new EventHandler(this.PowerComplianceProxy_ValueChanged);

                // Example: 5 editors and 3 entries replace the proxies at 0..2, then remove 4 and
                // 3; 2 editors and 4 entries replace 0..1 and add 2 and 3.
                if (i < this.uiEditors.Count) {
                    // 既存パラメータプロキシを差し替える
                    this.uiEditors[i].Proxy = paramProxy;
                }
                else {
                    // 新規パラメータプロキシを追加する
                    this.AddItem(paramProxy);
                    // Set only for newly added editors; editors reused above keep whatever
                    // PwrCompEnabled they already have.
                    this.uiEditors[i].PwrCompEnabled = bPowCompEnabled;
                }
            }

            // パラメータプロキシ数が小さくなったので超過分の戻り値プロキシコレクションを削除
            if (count < this.uiEditors.Count) {
                // Walks from the end so that removing index i leaves the indices still to be
                // visited unchanged.
                for (int i = this.uiEditors.Count - 1; count <= i; --i) {
                    //登録時と逆に解除してみる。
                    this.uiEditors[i].Proxy.PowerComplianceProxy.ValueChanged -= PowerComplianceProxy_ValueChanged;
                    this.uiEditors[i].Proxy.StopProxy.ValueChanged -= StopProxy_ValueChanged;
                    // Unsubscribing before removal keeps a removed row's proxy from raising the
                    // controller's events.
                    this.uiEditors[i].Proxy.StartProxy.ValueChanged -= StartProxy_ValueChanged;
                    this.RemoveItem(i);
                }
            }
        }

        private void StartProxy_ValueChanged(object sender, EventArgs args) {
            // Invoked without a null check because the constructor subscribes Fallback, so the
            // delegate is never null; the row's own sender is replaced by this controller.
            this.onStartChanged(this, EventArgs.Empty);
        }

        private void StopProxy_ValueChanged(object sender, EventArgs args) {
            this.onStopChanged(this, EventArgs.Empty);
        }

        private void PowerComplianceProxy_ValueChanged(object sender, EventArgs args) {
            this.onPwrCompChanged(this, EventArgs.Empty);
        }

        // ユーザーが値の変更を行ったことを外部に通知するうえで、イベントを発生させないと
        // そのイベントを医する側の準備ができていない状態になった。
        // 避けるためダミーのハンドラを用意した。苦し紛れ()
        private static void Fallback(object sender, EventArgs args) { }
    }
}
