/*
 * Hosts six IV sweep setup panes (Var1, Var2, option buttons, timing, condition and bias sequence)
 * in one Fixed3D panel that fills the control, and hands them out through typed interface
 * properties. The constructor subscribes to each pane's EditMenuChangeRequest, and every handler
 * relays the same list and menu through this control's own EditMenuChangeRequest, so a host
 * subscribes once instead of once per pane. SetEditMenu pushes one user account state into all six
 * panes, while Configure reaches only the option buttons pane. On resize the bias sequence pane is
 * stretched down to the bottom edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels.Primitives.PrimitiveTest;
using Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// Multi Channel IV Sweep Measurement のセットアップ GUI の実装クラスです。
    /// </summary>
    public class MultiChannelIvSweepMeasurementSetupUI : System.Windows.Forms.UserControl, IMultiChannelIvSweepMeasurementSetupUI {
        /// <summary>
        /// Container for designer-managed components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Panel panel;

        private IvSweepTimingSetupUI ivSweepTimingSetupUI;
        private IvSweepConditionSetupUI ivSweepConditionSetupUI;
        private IvSweepBiasSequenceSetupUI ivSweepBiasSequenceSetupUI;

        private IvSweepMeasurementOptionButtonsUI ivSweepMeasurementOptionButtonsUI;

        private MultiChannelIvSweepVar2SetupUI multiChannelIvSweepVar2SetupUI;
        private MultiChannelIvSweepVar1SetupUI multiChannelIvSweepVar1SetupUI;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MultiChannelIvSweepMeasurementSetupUI() {
            // Must run first: the child panes are created here, and the subscriptions below would
            // throw NullReferenceException on the still-null fields.
            InitializeComponent();

            // All six subscriptions route to handlers that forward in the same way; a new child
            // pane needs its own line here for its requests to reach the host.
            this.multiChannelIvSweepVar1SetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(multiChannelIvSweepVar1SetupUI_EditMenuChangeRequest);
            this.multiChannelIvSweepVar2SetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(multiChannelIvSweepVar2SetupUI_EditMenuChangeRequest);
            this.ivSweepBiasSequenceSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepBiasSequenceSetupUI_EditMenuChangeRequest);
            this.ivSweepConditionSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepConditionSetupUI_EditMenuChangeRequest);
            this.ivSweepTimingSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepTimingSetupUI_EditMenuChangeRequest);
            this.ivSweepMeasurementOptionButtonsUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest);
        }

        /// <summary>
        /// IV Sweep Variable 1 のセットアップ GUI を表すオブジェクトを取得します。
        /// </summary>
        public IMultiChannelIvSweepVar1SetupUI Var1SetupUI {
            get { return this.multiChannelIvSweepVar1SetupUI; }
        }
        /// <summary>
        /// IV Sweep Variable 2 のセットアップ GUI を表すオブジェクトを取得します。
        /// </summary>
        public IMultiChannelIvSweepVar2SetupUI Var2SetupUI {
            get { return this.multiChannelIvSweepVar2SetupUI; }
        }
        /// <summary>
        /// IV Sweep Timing のセットアップ GUI を表すオブジェクトを取得します。
        /// </summary>
        public IIvSweepTimingSetupUI TimingSetupUI {
            get { return this.ivSweepTimingSetupUI; }
        }
        /// <summary>
        /// IV Sweep Condition のセットアップ GUI を表すオブジェクトを取得します。
        /// </summary>
        public IIvSweepConditionSetupUI ConditionSetupUI {
            get { return this.ivSweepConditionSetupUI; }
        }
        /// <summary>
        /// IV Sweep BiasSequence のセットアップ GUI を表すオブジェクトを取得します。
        /// </summary>
        public IBiasParamCollectionEditPane BiasSequenceSetupUI {
            // Typed as IBiasParamCollectionEditPane rather than a setup UI interface, so callers
            // see only the collection edit pane members.
            get { return this.ivSweepBiasSequenceSetupUI; }
        }
        /// <summary>
        /// IV Sweep オプションのセットアップ GUI を表すオブジェクトを取得します。
        /// </summary>
        public IIvSweepMeasurementOptionButtonsUI OptionButtonsUI {
            get { return this.ivSweepMeasurementOptionButtonsUI; }
        }

        /// <summary>
        /// configuration で指定された内容に応じて GUI 内の表示要素を設定すします。
        /// </summary>
        /// <param name="configuration">
        /// GUI 初期化時のパラメータ調整に適用する情報を指定します。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// configuration に null が指定された場合にスローされます。
        /// </exception>
        public void Configure(IPrimitiveTestSetupEditorConfiguration configuration) {
            // Only the option buttons pane consumes the configuration; the other five panes are
            // left unchanged by this call.
            Throw.ForNull(configuration);

            this.ivSweepMeasurementOptionButtonsUI.Configure(configuration);
        }

        /// <summary>
        /// GUI で扱う入力可能な編集メニューを更新します。
        /// </summary>
        /// <param name="userState">アクセスユーザの状態。</param>
        public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState) {
            this.multiChannelIvSweepVar1SetupUI.SetEditMenu(userState);
            this.multiChannelIvSweepVar2SetupUI.SetEditMenu(userState);
            this.ivSweepBiasSequenceSetupUI.SetEditMenu(userState);
            this.ivSweepConditionSetupUI.SetEditMenu(userState);
            this.ivSweepTimingSetupUI.SetEditMenu(userState);
            this.ivSweepMeasurementOptionButtonsUI.SetEditMenu(userState);
        }

        // 編集メニューの表示状態を変更するための要求を受け取ります。
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Explicit add and remove wrap the private field, so the forwarding handlers can
        /// null-check it and invoke it directly.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        // 子 GUI からの編集メニュー変更要求を転送します。
        private void multiChannelIvSweepVar1SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            // With no subscriber the request is dropped; list and menu pass through unchanged, so
            // the host cannot tell which pane sent them.
            if (this.editMenuChangeRequest != null) this.editMenuChangeRequest(list, menu);
        }
        // 子 GUI からの編集メニュー変更要求を転送します。
        private void multiChannelIvSweepVar2SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) this.editMenuChangeRequest(list, menu);
        }
        // 子 GUI からの編集メニュー変更要求を転送します。
        private void ivSweepTimingSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) this.editMenuChangeRequest(list, menu);
        }
        // 子 GUI からの編集メニュー変更要求を転送します。
        private void ivSweepConditionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) this.editMenuChangeRequest(list, menu);
        }
        // 子 GUI からの編集メニュー変更要求を転送します。
        private void ivSweepBiasSequenceSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) this.editMenuChangeRequest(list, menu);
        }
        // 子 GUI からの編集メニュー変更要求を転送します。
        private void ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) this.editMenuChangeRequest(list, menu);
        }

        /// <summary>
        /// Explicit interface implementations expose the UserControl's ParentForm and Visible
        /// through IMultiChannelIvSweepMeasurementSetupUI without adding public members.
        /// </summary>
        System.Windows.Forms.Form IMultiChannelIvSweepMeasurementSetupUI.ParentForm {
            get { return base.ParentForm; }
        }

        bool IMultiChannelIvSweepMeasurementSetupUI.Visible {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        // リサイズされたら BiasSequenceUI の高さを下端に合わせます。
        protected override void OnResize(EventArgs args) {
            base.OnResize(args);
            // Location.Y is relative to the panel while Height is this control's height; at the
            // designer size of 511 the pane becomes 511 - 392 = 119 pixels tall, filling the space
            // under the timing pane, which ends at y 392.
            ivSweepBiasSequenceSetupUI.Height = this.Height - ivSweepBiasSequenceSetupUI.Location.Y;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Creates the six panes, adds them to the panel and stacks them vertically: Var1 at y 0
        /// (height 215), option buttons at 221, Var2 at 256, timing at 332 with condition at x 376,
        /// y 363 beside it, and bias sequence at 392. Layout is suspended while properties are set
        /// and resumed without forcing a layout pass.
        /// </summary>
        private void InitializeComponent() {
            this.panel = new System.Windows.Forms.Panel();
            this.multiChannelIvSweepVar1SetupUI = new MultiChannelIvSweepVar1SetupUI();
            this.multiChannelIvSweepVar2SetupUI = new MultiChannelIvSweepVar2SetupUI();
            this.ivSweepMeasurementOptionButtonsUI = new IvSweepMeasurementOptionButtonsUI();
            this.ivSweepBiasSequenceSetupUI = new IvSweepBiasSequenceSetupUI();
            this.ivSweepConditionSetupUI = new IvSweepConditionSetupUI();
            this.ivSweepTimingSetupUI = new IvSweepTimingSetupUI();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.multiChannelIvSweepVar1SetupUI);
            this.panel.Controls.Add(this.multiChannelIvSweepVar2SetupUI);
            this.panel.Controls.Add(this.ivSweepMeasurementOptionButtonsUI);
            this.panel.Controls.Add(this.ivSweepBiasSequenceSetupUI);
            this.panel.Controls.Add(this.ivSweepConditionSetupUI);
            this.panel.Controls.Add(this.ivSweepTimingSetupUI);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(665, 511);
            this.panel.TabIndex = 0;
            // 
            // multiChannelIvSweepVar1SetupUI
            // 
            this.multiChannelIvSweepVar1SetupUI.Add_Enabled = true;
            this.multiChannelIvSweepVar1SetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.multiChannelIvSweepVar1SetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.multiChannelIvSweepVar1SetupUI.Delete_Enabled = true;
            this.multiChannelIvSweepVar1SetupUI.Down_Enabled = true;
            this.multiChannelIvSweepVar1SetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.multiChannelIvSweepVar1SetupUI.Location = new System.Drawing.Point(0, 0);
            this.multiChannelIvSweepVar1SetupUI.Name = "multiChannelIvSweepVar1SetupUI";
            this.multiChannelIvSweepVar1SetupUI.NoOfStepFieldReadOnly = false;
            this.multiChannelIvSweepVar1SetupUI.Size = new System.Drawing.Size(660, 215);
            this.multiChannelIvSweepVar1SetupUI.TabIndex = 1;
            this.multiChannelIvSweepVar1SetupUI.Up_Enabled = true;
            // 
            // multiChannelIvSweepVar2SetupUI
            // 
            this.multiChannelIvSweepVar2SetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.multiChannelIvSweepVar2SetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.multiChannelIvSweepVar2SetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.multiChannelIvSweepVar2SetupUI.Location = new System.Drawing.Point(0, 256);
            this.multiChannelIvSweepVar2SetupUI.Name = "multiChannelIvSweepVar2SetupUI";
            this.multiChannelIvSweepVar2SetupUI.Size = new System.Drawing.Size(660, 76);
            this.multiChannelIvSweepVar2SetupUI.TabIndex = 3;
            // 
            // ivSweepMeasurementOptionButtonsUI
            // 
            this.ivSweepMeasurementOptionButtonsUI.AdcIntegButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.BackColor = System.Drawing.SystemColors.Control;
            this.ivSweepMeasurementOptionButtonsUI.Location = new System.Drawing.Point(3, 221);
            this.ivSweepMeasurementOptionButtonsUI.Name = "ivSweepMeasurementOptionButtonsUI";
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonVisibled = false;
            this.ivSweepMeasurementOptionButtonsUI.RangeButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.Size = new System.Drawing.Size(460, 29);
            this.ivSweepMeasurementOptionButtonsUI.SpguSetupButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.TabIndex = 2;
            // 
            // ivSweepBiasSequenceSetupUI
            // 
            this.ivSweepBiasSequenceSetupUI.Add_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepBiasSequenceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepBiasSequenceSetupUI.Delete_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Down_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ivSweepBiasSequenceSetupUI.Location = new System.Drawing.Point(0, 392);
            this.ivSweepBiasSequenceSetupUI.Name = "ivSweepBiasSequenceSetupUI";
            this.ivSweepBiasSequenceSetupUI.Size = new System.Drawing.Size(660, 112);
            this.ivSweepBiasSequenceSetupUI.TabIndex = 6;
            this.ivSweepBiasSequenceSetupUI.Up_Enabled = true;
            // 
            // ivSweepConditionSetupUI
            // 
            this.ivSweepConditionSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepConditionSetupUI.Location = new System.Drawing.Point(376, 363);
            this.ivSweepConditionSetupUI.Name = "ivSweepConditionSetupUI";
            this.ivSweepConditionSetupUI.Size = new System.Drawing.Size(282, 23);
            this.ivSweepConditionSetupUI.TabIndex = 5;
            // 
            // ivSweepTimingSetupUI
            // 
            this.ivSweepTimingSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepTimingSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepTimingSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ivSweepTimingSetupUI.Location = new System.Drawing.Point(0, 332);
            this.ivSweepTimingSetupUI.Name = "ivSweepTimingSetupUI";
            this.ivSweepTimingSetupUI.Size = new System.Drawing.Size(360, 60);
            this.ivSweepTimingSetupUI.TabIndex = 4;
            // 
            // MultiChannelIvSweepMeasurementSetupUI
            // 
            this.Controls.Add(this.panel);
            this.Name = "MultiChannelIvSweepMeasurementSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
