/*
 * Hosts one swappable measurement-setup editor beside a fixed test selector pane and passes their
 * notifications outward. SetTestSetupUI installs an editor in the right-hand panel, hooks its
 * edit-menu requests and applies the stored layout flag and account state. It then unhooks,
 * removes and disposes the editor it replaced. FixedLayout and SetAccountMenu store their argument
 * in a field first, so editors installed later pick it up, and then push it into the current
 * editor. Edit-menu requests from the selector pane and from the current editor both leave through
 * the single EditMenuChangeRequest event, while the selector pane's Enter and Leave drive the
 * auto-scroll flag and the SelectUIEnter and SelectUILeave events.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using static Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// 測定設定エディタの GUI を覆うユーザ コントロールのクラスです。
    /// </summary>
    public partial class PrimitiveTestSetupUI : UserControl, IPrimitiveTestSetupUI
    {
        /// <summary>
        /// 編集メニューの変更通知の送出デリゲートです。
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// GUI を覆うユーザ コントロールの Enter 通知の送出デリゲートです。
        /// </summary>
        private event System.EventHandler selectUIEnter;
        /// <summary>
        /// GUI を覆うユーザ コントロールの Leave 通知の送出デリゲートです。
        /// </summary>
        private event System.EventHandler selectUILeave;

        /// <summary>
        /// ユーザ コントロールが FSU 内に自動スクロール対象になるか否かのフラグです。
        /// </summary>
        private bool autoScrollControlIntoView;

        /// <summary>
        /// 各ページのフォーカスの移動を制限するか否か。
        /// </summary>
        private bool fixedFlag;

        /// <summary>
        /// アカウント権限を示すフラグです。
        /// </summary>
        private UserAccountState userAccountState;


        /// <summary>
        /// 格納する GUI 覆い先のコントロールです。
        /// </summary>
        private Control currentGui;


        /// <summary>
        /// PrimitiveTestSetupUI クラスの新しいインスタンスを初期化します。
        /// </summary>
        public PrimitiveTestSetupUI()
        {
            // InitializeComponent must run first because it creates testSetupPanel and
            // testSelectorPaneUI, which the next two lines use.
            InitializeComponent();
            // The default editor is installed while fixedFlag is still false and userAccountState
            // still has its default value, so it gets no AutoScroll change and the default account
            // state.
            SetTestSetupUI( new PrimitiveTestSetupDefaultUI() );
            // Selector pane requests are hooked once for the whole life of this control, unlike
            // editor requests, which SetTestSetupUI hooks and unhooks for each editor.
            this.testSelectorPaneUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler( this.testSelectorPaneUI_EditMenuChangeRequest );
            // The empty Fallback handler means each focus event has at least one handler even
            // before any outside subscriber is added.
            this.selectUIEnter += Fallback;
            this.selectUILeave += Fallback;
        }

        /// <summary>
        /// 編集メニューの変更を要求します。
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            // Subscribers are kept on the private delegate, which both internal forwarders invoke;
            // add and remove do nothing else.
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// GUI を覆うユーザ コントロールの Enter 通知のデリゲートを取得／解除します。
        /// </summary>
        public event System.EventHandler SelectUIEnter
        {
            // Handlers added here run after Fallback, in the order they were added, each time the
            // selector pane gains focus.
            add { selectUIEnter += value; }
            remove { selectUIEnter -= value; }
        }

        /// <summary>
        /// GUI を覆うユーザ コントロールの Leave 通知のデリゲートを取得／解除します。
        /// </summary>
        public event System.EventHandler SelectUILeave
        {
            // By the time these handlers run, AutoScrollControlIntoView has already been set back
            // to true.
            add { selectUILeave += value; }
            remove { selectUILeave -= value; }
        }


        /// <summary>
        /// テスト選択 GUI を取得します。
        /// </summary>
        /// <value>テスト選択 GUI。</value>
        public ITestSelectorPaneUI SelectorUI { get { return testSelectorPaneUI; } }

        /// <summary>
        /// ユーザ コントロールが FSU 内に自動スクロール対象になるか否かを取得／設定します。
        /// </summary>
        /// <value>ユーザ コントロールが FSU 内に自動スクロール対象になるなら true。そうでない場合は false。</value>
        public bool AutoScrollControlIntoView { get { return autoScrollControlIntoView; } set { autoScrollControlIntoView = value; } }


        /// <summary>
        /// テスト設定エディタの GUI を設定します。
        /// </summary>
        /// <param name="gui">テスト設定エディタの GUI。</param>
        public void SetTestSetupUI( Control gui )
        {
            // The old editor is kept aside so it can be torn down after the new one is in place;
            // passing null only removes and disposes the current editor and leaves currentGui
            // null.
            Control prevGui = currentGui;
            // currentGui takes the new value even when it is null, and setup runs only for a
            // non-null control. The interface checks below are separate ifs, not else-ifs, so a
            // control that matches several interfaces goes through every matching block.
            if ( ( currentGui = gui ) != null )
            {
                // IV 測定セットアップの場合
                if ( currentGui is IIvSweepSetupEditorUI )
                {
                    // Each editor kind gets the same three steps: forward its edit-menu requests
                    // to this control, switch off scrolling when the layout is fixed, and apply
                    // the stored account state.
                    IIvSweepSetupEditorUI ui = (IIvSweepSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    // Only the fixed case is applied here: with fixedFlag true every page gets
                    // AutoScroll false, while with fixedFlag false the pages keep the AutoScroll
                    // the editor already has instead of being set to true.
                    if ( fixedFlag )
                    {
                        ui.ChannelPage.AutoScroll = !fixedFlag;
                        ui.MeasurementPage.AutoScroll = !fixedFlag;
                        ui.FunctionPage.AutoScroll = !fixedFlag;
                        ui.AnalysisPage.AutoScroll = !fixedFlag;
                        ui.DisplayPage.AutoScroll = !fixedFlag;
                    }
                    // userAccountState is the value last passed to SetAccountMenu, or the enum
                    // default if it was never called.
                    ui.SetAccountMenu( userAccountState );
                }
                if ( currentGui is IIvListSweepSetupEditorUI )
                {
                    IIvListSweepSetupEditorUI ui = (IIvListSweepSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    if ( fixedFlag )
                    {
                        ui.ChannelPage.AutoScroll = !fixedFlag;
                        ui.MeasurementPage.AutoScroll = !fixedFlag;
                        ui.FunctionPage.AutoScroll = !fixedFlag;
                        ui.AnalysisPage.AutoScroll = !fixedFlag;
                        ui.DisplayPage.AutoScroll = !fixedFlag;
                    }
                    ui.SetAccountMenu( userAccountState );
                }
                if ( currentGui is IMultiChannelIvSweepSetupEditorUI )
                {
                    IMultiChannelIvSweepSetupEditorUI ui = (IMultiChannelIvSweepSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    if ( fixedFlag )
                    {
                        ui.ChannelPage.AutoScroll = !fixedFlag;
                        ui.MeasurementPage.AutoScroll = !fixedFlag;
                        ui.FunctionPage.AutoScroll = !fixedFlag;
                        ui.AnalysisPage.AutoScroll = !fixedFlag;
                        ui.DisplayPage.AutoScroll = !fixedFlag;
                    }
                    ui.SetAccountMenu( userAccountState );
                }
                if ( currentGui is IIvtSamplingSetupEditorUI )
                {
                    IIvtSamplingSetupEditorUI ui = (IIvtSamplingSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    if ( fixedFlag )
                    {
                        ui.ChannelPage.AutoScroll = !fixedFlag;
                        ui.MeasurementPage.AutoScroll = !fixedFlag;
                        ui.FunctionPage.AutoScroll = !fixedFlag;
                        ui.AnalysisPage.AutoScroll = !fixedFlag;
                        ui.DisplayPage.AutoScroll = !fixedFlag;
                    }
                    ui.SetAccountMenu( userAccountState );
                }
                // CV 測定セットアップの場合
                if ( currentGui is ICvSweepSetupEditorUI )
                {
                    ICvSweepSetupEditorUI ui = (ICvSweepSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    if ( fixedFlag )
                    {
                        ui.ChannelPage.AutoScroll = !fixedFlag;
                        ui.MeasurementPage.AutoScroll = !fixedFlag;
                        ui.FunctionPage.AutoScroll = !fixedFlag;
                        ui.AnalysisPage.AutoScroll = !fixedFlag;
                        ui.DisplayPage.AutoScroll = !fixedFlag;
                    }
                    ui.SetAccountMenu( userAccountState );
                }
                // SPGU 制御エディタの場合
                if ( currentGui is ISpguControlSetupEditorUI )
                {
                    ISpguControlSetupEditorUI ui = (ISpguControlSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    // The SPGU editor has a single control instead of five pages, so only that
                    // control gets its scrolling switched off.
                    if ( fixedFlag )
                    {
                        ( (SpguControlUI) ui.ControlUI ).AutoScroll = !fixedFlag;
                    }
                    ui.SetAccountMenu( userAccountState );
                }
                // Matrix 制御エディタの場合
                if ( currentGui is IMatrixSetupEditorUI )
                {
                    IMatrixSetupEditorUI ui = (IMatrixSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    // The matrix editor likewise has one control to switch, reached through its
                    // MatrixControlSetupUI property.
                    if ( fixedFlag )
                    {
                        ( (MatrixControlSetupUI) ui.MatrixControlSetupUI ).AutoScroll = !fixedFlag;
                    }
                    ui.SetAccountMenu( userAccountState );
                }
                // Versatile セットアップの場合
                if ( currentGui is IVersatileSetupEditorUI )
                {
                    IVersatileSetupEditorUI ui = (IVersatileSetupEditorUI) currentGui;
                    ui.EditMenuChangeRequest += this.test_EditMenuChangeRequest;
                    if ( fixedFlag )
                    {
                        ui.ChannelPage.AutoScroll = !fixedFlag;
                        ui.MeasurementPage.AutoScroll = !fixedFlag;
                        ui.FunctionPage.AutoScroll = !fixedFlag;
                        ui.AnalysisPage.AutoScroll = !fixedFlag;
                        ui.DisplayPage.AutoScroll = !fixedFlag;
                    }
                    ui.SetAccountMenu( userAccountState );
                }
                // Docked to fill, the editor takes the whole of testSetupPanel, which is itself
                // docked to the right of the 113-pixel-wide selector pane.
                currentGui.Dock = DockStyle.Fill;
                // The new editor is added before the old one is removed, so the panel is never
                // left empty between the two steps.
                testSetupPanel.Controls.Add( currentGui );
            }
            // Teardown order is unhook, remove, dispose; unhooking removes the old editor's
            // reference back to this control's handler.
            if ( prevGui != null )
            {
                // IV 測定セットアップの場合
                if ( prevGui is IIvSweepSetupEditorUI )
                {
                    IIvSweepSetupEditorUI ui = (IIvSweepSetupEditorUI) prevGui;
                    // Only the edit-menu hook is undone; AutoScroll and account state are not
                    // reverted, since the control is disposed right after.
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                if ( prevGui is IIvListSweepSetupEditorUI )
                {
                    IIvListSweepSetupEditorUI ui = (IIvListSweepSetupEditorUI) prevGui;
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                if ( prevGui is IMultiChannelIvSweepSetupEditorUI )
                {
                    IMultiChannelIvSweepSetupEditorUI ui = (IMultiChannelIvSweepSetupEditorUI) prevGui;
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                if ( prevGui is IIvtSamplingSetupEditorUI )
                {
                    IIvtSamplingSetupEditorUI ui = (IIvtSamplingSetupEditorUI) prevGui;
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                // CV 測定セットアップの場合
                if ( prevGui is ICvSweepSetupEditorUI )
                {
                    ICvSweepSetupEditorUI ui = (ICvSweepSetupEditorUI) prevGui;
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                // SPGU 制御エディタの場合
                if ( prevGui is ISpguControlSetupEditorUI )
                {
                    ISpguControlSetupEditorUI ui = (ISpguControlSetupEditorUI) prevGui;
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                // Matrix 制御エディタの場合
                if ( prevGui is IMatrixSetupEditorUI )
                {
                    IMatrixSetupEditorUI ui = (IMatrixSetupEditorUI) prevGui;
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                // Versatile セットアップの場合
                if ( prevGui is IVersatileSetupEditorUI )
                {
                    IVersatileSetupEditorUI ui = (IVersatileSetupEditorUI) prevGui;
                    ui.EditMenuChangeRequest -= this.test_EditMenuChangeRequest;
                }
                // Removed from the panel before Dispose so the panel's collection holds no
                // disposed control; the control a caller passed earlier is disposed here and
                // should not be reused.
                testSetupPanel.Controls.Remove( prevGui );
                prevGui.Dispose();
            }
        }


        /// <summary>
        /// 各ページのフォーカスの移動を制限するか否かを設定します。
        /// </summary>
        /// <param name="fixedFlag">各ページのフォーカスの移動を制限するなら true。そうでないなら false</param>
        public void FixedLayout( bool fixedFlag )
        {
            // Stored first so that editors installed later by SetTestSetupUI see it. Unlike
            // SetTestSetupUI, this applies both directions: FixedLayout(true) sets every page's
            // AutoScroll to false and FixedLayout(false) sets it back to true.
            this.fixedFlag = fixedFlag;
            // With no editor installed only the flag is stored.
            if ( currentGui != null )
            {
                // IV 測定セットアップの場合
                if ( currentGui is IIvSweepSetupEditorUI )
                {
                    IIvSweepSetupEditorUI ui = (IIvSweepSetupEditorUI) currentGui;
                    ui.ChannelPage.AutoScroll = !fixedFlag;
                    ui.MeasurementPage.AutoScroll = !fixedFlag;
                    ui.FunctionPage.AutoScroll = !fixedFlag;
                    ui.AnalysisPage.AutoScroll = !fixedFlag;
                    ui.DisplayPage.AutoScroll = !fixedFlag;
                }
                if ( currentGui is IIvListSweepSetupEditorUI )
                {
                    IIvListSweepSetupEditorUI ui = (IIvListSweepSetupEditorUI) currentGui;
                    ui.ChannelPage.AutoScroll = !fixedFlag;
                    ui.MeasurementPage.AutoScroll = !fixedFlag;
                    ui.FunctionPage.AutoScroll = !fixedFlag;
                    ui.AnalysisPage.AutoScroll = !fixedFlag;
                    ui.DisplayPage.AutoScroll = !fixedFlag;
                }
                if ( currentGui is IMultiChannelIvSweepSetupEditorUI )
                {
                    IMultiChannelIvSweepSetupEditorUI ui = (IMultiChannelIvSweepSetupEditorUI) currentGui;
                    ui.ChannelPage.AutoScroll = !fixedFlag;
                    ui.MeasurementPage.AutoScroll = !fixedFlag;
                    ui.FunctionPage.AutoScroll = !fixedFlag;
                    ui.AnalysisPage.AutoScroll = !fixedFlag;
                    ui.DisplayPage.AutoScroll = !fixedFlag;
                }
                if ( currentGui is IIvtSamplingSetupEditorUI )
                {
                    IIvtSamplingSetupEditorUI ui = (IIvtSamplingSetupEditorUI) currentGui;
                    ui.ChannelPage.AutoScroll = !fixedFlag;
                    ui.MeasurementPage.AutoScroll = !fixedFlag;
                    ui.FunctionPage.AutoScroll = !fixedFlag;
                    ui.AnalysisPage.AutoScroll = !fixedFlag;
                    ui.DisplayPage.AutoScroll = !fixedFlag;
                }
                // CV 測定セットアップの場合
                if ( currentGui is ICvSweepSetupEditorUI )
                {
                    ICvSweepSetupEditorUI ui = (ICvSweepSetupEditorUI) currentGui;
                    ui.ChannelPage.AutoScroll = !fixedFlag;
                    ui.MeasurementPage.AutoScroll = !fixedFlag;
                    ui.FunctionPage.AutoScroll = !fixedFlag;
                    ui.AnalysisPage.AutoScroll = !fixedFlag;
                    ui.DisplayPage.AutoScroll = !fixedFlag;
                }
                // SPGU 制御エディタの場合
                if ( currentGui is ISpguControlSetupEditorUI )
                {
                    // SPGU and matrix editors each have one scrolling control instead of five
                    // pages.
                    ISpguControlSetupEditorUI ui = (ISpguControlSetupEditorUI) currentGui;
                    ( (SpguControlUI) ui.ControlUI ).AutoScroll = !fixedFlag;
                }
                // Matrix 制御エディタの場合
                if ( currentGui is IMatrixSetupEditorUI )
                {
                    IMatrixSetupEditorUI ui = (IMatrixSetupEditorUI) currentGui;
                    ( (MatrixControlSetupUI) ui.MatrixControlSetupUI ).AutoScroll = !fixedFlag;
                }
                // Versatile セットアップの場合
                if ( currentGui is IVersatileSetupEditorUI )
                {
                    IVersatileSetupEditorUI ui = (IVersatileSetupEditorUI) currentGui;
                    ui.ChannelPage.AutoScroll = !fixedFlag;
                    ui.MeasurementPage.AutoScroll = !fixedFlag;
                    ui.FunctionPage.AutoScroll = !fixedFlag;
                    ui.AnalysisPage.AutoScroll = !fixedFlag;
                    ui.DisplayPage.AutoScroll = !fixedFlag;
                }
            }
        }


        /// <summary>
        /// メニューの状態設定。
        /// </summary>
        /// <param name="userState">アカウント権限を示すフラグ。</param>
        public void SetAccountMenu( UserAccountState userState )
        {
            // Kept so SetTestSetupUI can hand it to the next editor it installs.
            this.userAccountState = userState;

            // Each matching editor kind receives the state through its own SetAccountMenu; with no
            // editor nothing else happens.
            if ( currentGui != null )
            {
                // IV 測定セットアップの場合
                if ( currentGui is IIvSweepSetupEditorUI )
                {
                    IIvSweepSetupEditorUI ui = (IIvSweepSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
                if ( currentGui is IIvListSweepSetupEditorUI )
                {
                    IIvListSweepSetupEditorUI ui = (IIvListSweepSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
                if ( currentGui is IMultiChannelIvSweepSetupEditorUI )
                {
                    IMultiChannelIvSweepSetupEditorUI ui = (IMultiChannelIvSweepSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
                if ( currentGui is IIvtSamplingSetupEditorUI )
                {
                    IIvtSamplingSetupEditorUI ui = (IIvtSamplingSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
                // CV 測定セットアップの場合
                if ( currentGui is ICvSweepSetupEditorUI )
                {
                    ICvSweepSetupEditorUI ui = (ICvSweepSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
                // SPGU 制御エディタの場合
                if ( currentGui is ISpguControlSetupEditorUI )
                {
                    ISpguControlSetupEditorUI ui = (ISpguControlSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
                // Matrix 制御エディタの場合
                if ( currentGui is IMatrixSetupEditorUI )
                {
                    IMatrixSetupEditorUI ui = (IMatrixSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
                // Versatile セットアップの場合
                if ( currentGui is IVersatileSetupEditorUI )
                {
                    IVersatileSetupEditorUI ui = (IVersatileSetupEditorUI) currentGui;
                    ui.SetAccountMenu( userAccountState );
                }
            }
        }


        /// <summary>
        /// 測定設定エディタ GUI で行われた編集メニューの変更通知メソッドです。
        /// </summary>
        private void test_EditMenuChangeRequest( int[] list, IEditMenu menu )
        {
            // Requests from the current editor are passed on unchanged; when nobody has subscribed
            // to EditMenuChangeRequest the request is dropped.
            if ( this.editMenuChangeRequest != null )
            {
                this.editMenuChangeRequest( list, menu );
            }
        }

        /// <summary>
        /// テストセレクタ GUI で行われた編集メニューの変更通知メソッドです。
        /// </summary>
        private void testSelectorPaneUI_EditMenuChangeRequest( int[] list, IEditMenu menu )
        {
            // Same forwarding for the selector pane, so subscribers get requests from both sources
            // through one event with the same list and menu arguments.
            if ( this.editMenuChangeRequest != null )
            {
                this.editMenuChangeRequest( list, menu );
            }
        }


        /// <summary>
        /// GUI を覆うユーザ コントロールが得たとき、Enter 通知メソッドに関連付けられます。
        /// </summary>
        private void testSelectorPaneUI_Enter( object sender, System.EventArgs e )
        {
            // While focus is inside the selector pane this control is marked as not to be
            // auto-scrolled into view; the flag changes before subscribers run, so they see the
            // new value.
            autoScrollControlIntoView = false;
            if ( selectUIEnter != null )
            {
                selectUIEnter( sender, e );
            }
        }

        /// <summary>
        /// GUI を覆うユーザ コントロールを失ったとき、Leave 通知メソッドに関連付けられます。
        /// </summary>
        private void testSelectorPaneUI_Leave( object sender, System.EventArgs e )
        {
            // Leaving the selector pane restores the flag to true, again before subscribers run;
            // the sender passed on is the one the selector pane's Leave supplied, not this
            // control.
            autoScrollControlIntoView = true;
            if ( selectUILeave != null )
            {
                selectUILeave( sender, e );
            }
        }


        /// <summary>
        /// 汎用の空のメソッドです。
        /// </summary>
        private static void Fallback( object sender, System.EventArgs args )
        {
        }
    }
}
