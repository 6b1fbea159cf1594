/*
 * Shows a captioned pane with two numeric fields, hold and delay, and reports to subscribers of
 * EditMenuChangeRequest which edit-menu state should apply and which field it targets. A request
 * is raised when either field gains focus, when SetEditMenu changes the user account state while
 * the pane holds focus, and when focus leaves the pane. Operator accounts get the operator menu
 * state, and SetEditMenu sends operators to the delay field alone. Resizing the base panel spreads
 * the two labels and two fields across the width in proportion to fixed basis widths. Subscribers
 * are kept in one private delegate field that the handlers read directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// IVスイープのタイミング設定UIです。
    /// </summary>
    public class IvSweepTimingSetupUI : TitledParamEditPane, IIvSweepTimingSetupUI
    {
        #region ソース

        #region コントロール表示位置調整用定数

        //Timingテキストボックス用
        static readonly int holdTimeLabelWidthBasis  = 58;       //holdTimeLabel表示幅[フォント=9point]
        static readonly int holdTimeWidthBasis       = 120;      //holdTime表示幅[フォント=9point]
        static readonly int delayTimeLabelWidthBasis = 63;       //delayTimeLabel表示幅[フォント=9point]
        static readonly int delayTimeWidthBasis      = 120;      //delayTime表示幅[フォント=9point]
        static readonly int marginWidthBasis         = 6;        //ラベルとテキストボックスの間の余白
        /// <summary>
        /// Adds to 58+6+120+12+63+6+120+25 = 410; basepanel_Resize divides by this sum, so each
        /// basis width above becomes a fraction of the available width.
        /// </summary>
        static readonly int totalWidthBasis          = (holdTimeLabelWidthBasis + marginWidthBasis + holdTimeWidthBasis
                                                        + marginWidthBasis*2 + delayTimeLabelWidthBasis + marginWidthBasis + delayTimeWidthBasis + 25);   //合計幅
        #endregion

        #region イベント

        /// <summary>
        /// Stays null until someone subscribes; every raise site checks it against null before
        /// calling it, because calling a null delegate throws.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler = null;

        private event EditMenuChangeRequestEventHandler editMenuChangeRequest
        {
            add
            {
                // Lock-free add: read the delegate, combine, and swap it in only if editMenuChangeRequestHandler is still
                // the value read. If another thread changed editMenuChangeRequestHandler in between, CompareExchange returns
                // the newer value and the loop retries on it.
                EditMenuChangeRequestEventHandler current = editMenuChangeRequestHandler;
                EditMenuChangeRequestEventHandler original;
                do
                {
                    original = current;
                    System.Delegate d = System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(
                        ref editMenuChangeRequestHandler, (EditMenuChangeRequestEventHandler)d, original);
                } while (current != original);
            }

            // Mirrors the add loop but uses Delegate.Remove, retrying until the swap lands on the
            // value it read.
            remove
            {
                EditMenuChangeRequestEventHandler current = editMenuChangeRequestHandler;
                EditMenuChangeRequestEventHandler original;
                do
                {
                    original = current;
                    System.Delegate d = System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(
                        ref editMenuChangeRequestHandler, (EditMenuChangeRequestEventHandler)d, original);
                } while (current != original);
            }
        }

        /// <summary>
        /// 編集メニュー変更要求イベント
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            // Forwards to the private event so every subscription goes through the CompareExchange
            // loop on editMenuChangeRequestHandler.
            add
            {
                editMenuChangeRequest += value;
            }
            remove
            {
                editMenuChangeRequest -= value;
            }
        }
        #endregion

        #region フィールド

        /// <summary>
        /// Supplies the menu state values passed to subscribers: operator, general field selection,
        /// and the initial state sent on leave.
        /// </summary>
        MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Holds the enum's default value until SetEditMenu is first called, so focus events before
        /// that use whatever state that default maps to.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        private System.ComponentModel.Container components;

        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IvSweepTimingSetupUI()
        {
            // この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }


        #endregion

        #region プロパティ

        /// <summary>
        /// ホールド時間座標変換クラスを取得する
        /// </summary>
        public INumericTextFieldCoordinator HoldCoordinator
        {
            get
            {
                // Exposes the hold field's own coordinator, so callers act on the live field
                // rather than on a copy held by the pane.
                return holdTime.Coordinator;
            }
        }

        /// <summary>
        /// ディレイ時間座標変換クラスを取得する
        /// </summary>
        public INumericTextFieldCoordinator DelayCoordinator
        {
            get
            {
                return delayTime.Coordinator;
            }
        }
        
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ディレイ時間テキストボックスがフォーカスを得たときの処理
        /// </summary>
        private void delayTime_Enter(object sender, System.EventArgs e)
        {
            // editMenuChangeRequestHandler is null while nobody subscribes; raising it then would throw.
            if (editMenuChangeRequestHandler != null)
            {
                // Operators get the operator variant of the field-selection menu state; every
                // other account gets the general one.
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectOperatorState, this.delayTime);    //編集メニュー設定範囲を該当テキストボックスに変更する。
                }
                else
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.delayTime);            //編集メニュー設定範囲を該当テキストボックスに変更する。
                }
            }
        }

        /// <summary>
        /// ホールド時間テキストボックスがフォーカスを得たときの処理
        /// </summary>
        private void holdTime_Enter(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequestHandler != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectOperatorState, this.holdTime);     //編集メニュー設定範囲を該当テキストボックスに変更する。
                }
                else
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.holdTime);             //編集メニュー設定範囲を該当テキストボックスに変更する。
                }
            }
        }

        /// <summary>
        /// ベースパネルがリサイズされたときのイベント処理
        /// </summary>
        private void basepanel_Resize(object sender, EventArgs e)
        {
            // The width is measured from the hold label's left edge. For example, Width 440 with
            // the label at 10 gives 430. The label gets 430*58/410 = 60, the hold field starts at
            // 76 with width 125, the delay label starts at 213 with width 66, and the delay field
            // starts at 285 with width 125.
            int availableWidth = this.Width - holdTimeLabel.Left;      //配置可能幅

            // Multiplying before dividing keeps precision with integer arithmetic; the division
            // truncates, so a few pixels can be left unused at the right.
            holdTimeLabel.Width = availableWidth * holdTimeLabelWidthBasis / totalWidthBasis;
            // Margins stay fixed pixel gaps and are not scaled; only the label and field widths
            // scale.
            holdTime.Left = holdTimeLabel.Right + marginWidthBasis;
            holdTime.Width = availableWidth * holdTimeWidthBasis / totalWidthBasis;

            delayTimeLabel.Left = holdTime.Right + marginWidthBasis + marginWidthBasis;
            delayTimeLabel.Width = availableWidth * delayTimeLabelWidthBasis / totalWidthBasis;
            delayTime.Left = delayTimeLabel.Right + marginWidthBasis;
            delayTime.Width = availableWidth * delayTimeWidthBasis / totalWidthBasis;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 編集メニューの状態を変化させる。
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // Stored even when nothing is raised, so later Enter handlers pick the menu state for
            // the new account.
            this.userAccountState = userState;

            // Raises nothing unless the pane or one of its fields holds focus, so a pane that is
            // not in use leaves the edit menu alone.
            if ((editMenuChangeRequestHandler != null) && this.ContainsFocus)        //非表示状態でなければ。
            {
                //オペレータアカウントならFocusに関係なくオペレータ用の編集メニュー設定にする。
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectOperatorState, this.delayTime);
                    // Returning here skips the focus checks below, so an operator's request always
                    // names the delay field, even when hold is focused.
                    return; //オペレータはディレイタイムのみ
                }

                // The two checks run independently; if neither field is focused, nothing is
                // raised.
                if (delayTime.Focused)
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.delayTime);
                }
                if (holdTime.Focused)
                {
                    editMenuChangeRequestHandler(stateList.MenuEditVariousBoxSelectState, this.holdTime);
                }
            }
        }

        /// <summary>
        /// IvSweepTimingSetupUIを抜けたときの処理
        /// </summary>
        private void IvSweepTimingSetupUI_Leave(object sender, System.EventArgs e)
        {
            // On leaving the pane, sends the initial menu state for whichever field still reports
            // focus, ending its edit selection.
            if (delayTime.Focused && (editMenuChangeRequestHandler != null))
            {
                editMenuChangeRequestHandler(stateList.MenuEditInitState, delayTime);     //編集範囲設定解除
            }
            if (holdTime.Focused && (editMenuChangeRequestHandler != null))
            {
                editMenuChangeRequestHandler(stateList.MenuEditInitState, holdTime);      //編集範囲設定解除
            }
        }

        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose call, not during
            // finalization; the base class always runs afterwards.
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.delayTime = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.holdTime = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.delayTimeLabel = new System.Windows.Forms.Label();
            this.holdTimeLabel = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(440, 23);
            this.label_Caption.Text = "Timing";
            // 
            // basepanel
            // 
            this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
            this.basepanel.Controls.Add(this.holdTime);
            this.basepanel.Controls.Add(this.delayTimeLabel);
            this.basepanel.Controls.Add(this.holdTimeLabel);
            this.basepanel.Controls.Add(this.delayTime);
            this.basepanel.Location = new System.Drawing.Point(0, 23);
            this.basepanel.Size = new System.Drawing.Size(440, 37);
            this.basepanel.Resize += new System.EventHandler(this.basepanel_Resize);
            // 
            // delayTime
            //
            this.delayTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.delayTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.delayTime.Location = new System.Drawing.Point(275, 6);
            this.delayTime.Name = "delayTime";
            this.delayTime.ReadOnly = false;
            this.delayTime.Size = new System.Drawing.Size(120, 22);
            this.delayTime.TabIndex = 2;
            this.delayTime.ToggledNumericKeyPadButton = false;
            this.delayTime.Enter += new System.EventHandler(this.delayTime_Enter);
            // 
            // holdTime
            //
            this.holdTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.holdTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.holdTime.Location = new System.Drawing.Point(74, 6);
            this.holdTime.Name = "holdTime";
            this.holdTime.ReadOnly = false;
            this.holdTime.Size = new System.Drawing.Size(120, 22);
            this.holdTime.TabIndex = 1;
            this.holdTime.ToggledNumericKeyPadButton = false;
            this.holdTime.Enter += new System.EventHandler(this.holdTime_Enter);
            // 
            // delayTimeLabel
            // 
            this.delayTimeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.delayTimeLabel.Location = new System.Drawing.Point(206, 6);
            this.delayTimeLabel.MinimumSize = new System.Drawing.Size(54, 0);
            this.delayTimeLabel.Name = "delayTimeLabel";
            this.delayTimeLabel.Size = new System.Drawing.Size(69, 23);
            this.delayTimeLabel.TabIndex = 68;
            this.delayTimeLabel.Text = "Delay :";
            this.delayTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // holdTimeLabel
            // 
            this.holdTimeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.holdTimeLabel.Location = new System.Drawing.Point(10, 6);
            this.holdTimeLabel.MinimumSize = new System.Drawing.Size(49, 0);
            this.holdTimeLabel.Name = "holdTimeLabel";
            this.holdTimeLabel.Size = new System.Drawing.Size(58, 23);
            this.holdTimeLabel.TabIndex = 67;
            this.holdTimeLabel.Text = "Hold :";
            this.holdTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IvSweepTimingSetupUI
            // 
            this.Name = "IvSweepTimingSetupUI";
            this.Size = new System.Drawing.Size(440, 60);
            this.Leave += new System.EventHandler(this.IvSweepTimingSetupUI_Leave);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        #region インスタンス変数

        private System.Windows.Forms.Label delayTimeLabel;
        private System.Windows.Forms.Label holdTimeLabel;
        /// <summary>
        /// Created in InitializeComponent from the constructor; the coordinator properties and
        /// every handler dereference these fields, so they must not run before construction
        /// completes.
        /// </summary>
        private Agilent.B1500.GuiModels.TextBoxNumericField holdTime;
        private Agilent.B1500.GuiModels.TextBoxNumericField delayTime;
        #endregion

        /// <summary>
        /// An explicit interface member that reads and writes Control.Enabled, so disabling through
        /// the interface disables the whole pane, including both fields.
        /// </summary>
        bool IIvSweepTimingSetupUI.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }
    }
#endregion
}
