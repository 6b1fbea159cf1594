using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Operation定数編集用バイアスパラメータエディタクラス
    /// </summary>
    /// 
    /// <since>B1500/B2900 Ver.1.1</since>
    /// 
    public partial class IvTSamplingBiasParamEditor : ParamEditor, IBiasParamEditor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        public IvTSamplingBiasParamEditor()
        {
            // This must run first. setFocusCallbacks walks Controls, which is empty until the
            // designer code adds the panel and its seven fields.
            InitializeComponent();
            // This subscribes once per instance. A second call would attach gotFocus and lostFocus
            // again, so each focus change would raise EditMenuChangeRequest twice.
            setFocusCallbacks(this);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="argProxy">PROXYクラス</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        public IvTSamplingBiasParamEditor(BiasParamProxy argProxy)
            : this()
        {
            // The chained parameterless constructor has already created the fields, so the Proxy
            // setter can reach every field's Coordinator. A null argProxy makes that setter throw.
            Proxy = argProxy;
        }
                     
        /// <summary>
        /// IItemizerのセッター関数
        /// 上記のIvTSamplingBiasParamEditorパネルに配置した文字入力可能コントロールそれぞれに対してせっとする。
        /// </summary>
        /// <remarks>
        /// IItemizer型変数へ値を代入する。このセッターで代入するのはIHistoryコントロールであることもある。
        /// 呼び出し元(エディタのオーナーなど)は結局はインスタンスができる型を代入することになるが、呼び出し元からはIItemizer
        /// としかわからないようにして情報を隠蔽し、依存性を減らしている。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public void SetItemizer(IItemizer itemizer)
        {
            // The same itemizer instance goes to all seven coordinators, read-only fields
            // included. SetKeypad, by contrast, reaches only the three numeric fields.
            this.unitTextBox.Coordinator.Itemizer = itemizer;
            this.vNameTextBox.Coordinator.Itemizer = itemizer;
            this.iNameTextBox.Coordinator.Itemizer = itemizer;
            this.modeTextBox.Coordinator.Itemizer = itemizer;
            this.baseTextBox.Coordinator.Itemizer = itemizer;
            this.sourceTextBox.Coordinator.Itemizer = itemizer;
            this.complianceTextBox.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// IMessengerのセッター関数。
        /// 上記のIvTSamplingBiasParamEditorパネルに配置した文字入力可能コントロールそれぞれに対してせっとする。
        /// </summary>
        /// <remarks>
        /// IMessenger型変数へ値を代入する。
        /// 呼び出し元(エディタのオーナーなど)は結局はインスタンスができる型を代入することになるが、呼び出し元からはIMessenger
        /// としかわからないようにして情報を隠蔽し、依存性を減らしている。
        /// </remarks>
        /// <since>B1500/B2900 Ver.2007.07</since>
        ///
        public void SetMessenger(IMessenger messenger)
        {
            // This fans out like SetItemizer: every field, editable or not, shares the one
            // messenger passed in.
            this.unitTextBox.Coordinator.Messenger = messenger;
            this.vNameTextBox.Coordinator.Messenger = messenger;
            this.iNameTextBox.Coordinator.Messenger = messenger;
            this.modeTextBox.Coordinator.Messenger = messenger;
            this.baseTextBox.Coordinator.Messenger = messenger;
            this.sourceTextBox.Coordinator.Messenger = messenger;
            this.complianceTextBox.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// キーパッドのセッター関数
        /// キーパッドを操作することで数値を簡易に変更するのにつかう
        /// </summary>
        /// <param name="keypad">キーパッド</param>
        /// <remarks>
        /// キーパッドを操作することで数値を簡易に変更するのにつかう
        /// パネル上数値が入力できるコントロールの分だけセットする。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public void SetKeypad(GuiModels.NumericKeyPad keypad)
        {
            // Only the three numeric fields get the keypad. Unit, the names and mode are
            // descriptor or string fields and are left without one.
            baseTextBox.Coordinator.SetKeypad(keypad);
            sourceTextBox.Coordinator.SetKeypad(keypad);
            complianceTextBox.Coordinator.SetKeypad(keypad);
        }

        /// <summary>
        /// SetReadOnly内の処理
        /// 上記のIvTSamplingBiasParamEditorパネルに配置した文字入力可能コントロールそれぞれで読み取り専用モードを有効化するか無効化するか
        /// </summary>
        /// <param name="value">読み取り専用モードフラグ</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public void SetReadOnly(bool value)
        {
            // 入力可能コントロールのみ
            baseTextBox.ReadOnly = value;
            // Unit, VName, IName and Mode keep the ReadOnly = true set in InitializeComponent, so
            // SetReadOnly(false) never makes them editable.
            sourceTextBox.ReadOnly = value;
            complianceTextBox.ReadOnly = value;
        }

        /// <summary>
        /// EditMenu設定関数
        /// こういうメニューにしなさいという情報を流してコントロール数分ループさせ、eventを発生
        /// </summary>
        /// <param name="userState">ユーザ状態</param>
        /// <remarks>
        /// どのメニューにするかなど。リストを作り配列に入れてこのメソッドを呼び出す。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // The state is stored before the subscriber check. gotFocus and the Enter handler
            // therefore use the new state even when nobody has subscribed yet.
            this.userAccountState = userState;
            if (editMenuChangeRequest != null)
            {
                // For an Operator, one event is sent with the operator state and unitTextBox as
                // the target, whichever field actually has focus.
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.unitTextBox);
                }
                else
                {
                    // For other users only the focused field reports. Unit, names and mode get the
                    // read-only box state; base, source and compliance get the selectable state.
                    // If no field has focus, nothing is sent.
                    if (this.unitTextBox.Focused)
                        changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.unitTextBox);
                    if (this.vNameTextBox.Focused)
                        changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.vNameTextBox);
                    if (this.iNameTextBox.Focused)
                        changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.iNameTextBox);
                    if (this.modeTextBox.Focused)
                        changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.modeTextBox);
                    if (this.baseTextBox.Focused)
                        changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.baseTextBox);
                    if (this.sourceTextBox.Focused)
                        changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.sourceTextBox);
                    if (this.complianceTextBox.Focused)
                        changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.complianceTextBox);
                }
            }
        }

        #region EditMenuChangeRequestイベント処理
        /// <summary>
        /// Each editor owns its own MenuStateList. The int arrays read from it are passed to
        /// subscribers as they are.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Until SetEditMenu runs, this holds the enum's zero value, and every Operator comparison
        /// below reads that value.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        /// <summary>
        /// This private delegate backs the public EditMenuChangeRequest accessors. SetEditMenu and
        /// changeMenu test it for null so nothing is raised when no handler is attached.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        ///<inheritdoc />
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add {
                this.editMenuChangeRequest += value;
            }
            remove {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// EditMenuChangeRequestイベント発行処理
        /// 編集メニュー状態とコントロールを外部に流す
        /// </summary>
        /// <param name="list">編集メニュー状態</param>
        /// <param name="menu">対象コントロール</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private void changeMenu(int[] list, IEditMenu menu)
        {
            // Without this check, an editor with no subscriber would throw NullReferenceException
            // on every focus change routed here.
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        #endregion EditMenuChangeRequestイベント処理

        #region UnitValueChangedイベント処理
        /// <summary>
        /// This delegate backs Unit_ValueChanged and is invoked only through OnUnitValueChanged.
        /// </summary>
        private event ParamEditEventHandler unit_ValueChanged;
        ///<inheritdoc />
        public event ParamEditEventHandler Unit_ValueChanged
        {
            add
            {
                this.unit_ValueChanged += value;
            }

            remove
            {
                this.unit_ValueChanged -= value;
            }
        }

        /// <summary>
        /// Unit_ValueChangedイベント発行処理
        /// 外部にイベント発行
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        protected void OnUnitValueChanged(ParamEditEventArgs e)
        {
            if (this.unit_ValueChanged != null)
            {
                // The editor itself is passed as the sender, not unitTextBox, and e is forwarded
                // unchanged.
                this.unit_ValueChanged(this, e);
            }

        }

        #endregion UnitValueChangedイベント処理

        #region プロパティ

        /// <summary>
        /// Unitパネルで表示する文字列取得設定メソッド
        /// </summary>
        /// <value >ユニットを文字列を設定する。</value>
        /// <remarks>
        /// set : 文字列を設定する。
        /// get : 設定済の文字列を取得する。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public string Unit
        {
            get
            {
                return this.unitTextBox.Text;
            }
            set
            {
                this.unitTextBox.Text = value;
            }
        }

        /// <summary>
        /// VNameパネルで表示する文字列取得設定メソッド
        /// </summary>
        /// <value >VNameパネルで表示する文字列を設定する。</value>
        /// <remarks>
        /// set : 文字列を設定する。
        /// get : 設定済の文字列を取得する。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public string VName
        {
            get
            {
                return this.vNameTextBox.Text;
            }
            set
            {
                this.vNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// INameパネルで表示する文字列取得設定メソッド
        /// </summary>
        /// <value >INameパネルで表示する文字列を設定する</value>
        /// <remarks>
        /// set : 文字列を設定する。
        /// get : 設定済の文字列を取得する。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public string IName
        {
            get
            {
                return this.iNameTextBox.Text;
            }
            set
            {
                this.iNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Modeパネルで表示する文字列取得設定メソッド
        /// </summary>
        /// <value > Modeパネルで表示する文字列を設定する</value>
        /// <remarks>
        /// set : 文字列を設定する。
        /// get : 設定済の文字列を取得する。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        public string Mode
        {
            get
            {
                return this.modeTextBox.Text;
            }
            set
            {
                this.modeTextBox.Text = value;
            }
        }

        /// <summary>
        /// Baseパネルで表示する文字列取得設定メソッド
        /// </summary>
        /// <value > Baseパネルで表示する文字列を設定する</value>
        /// <remarks>
        /// set : 文字列を設定する。
        /// get : 設定済の文字列を取得する。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        public string Base
        {
            get
            {
                return this.baseTextBox.Text;
            }
            set
            {
                this.baseTextBox.Text = value;
            }
        }

        /// <summary>
        /// Sourceパネルで表示する文字列取得設定メソッド
        /// </summary>
        /// <value > Sourceパネルで表示する文字列を設定する</value>
        /// <remarks>
        /// set : 文字列を設定する。
        /// get : 設定済の文字列を取得する。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        public string Source
        {
            get
            {
                return this.sourceTextBox.Text;
            }
            set
            {
                this.sourceTextBox.Text = value;
            }
        }

        /// <summary>
        /// Complianceパネルで表示する文字列取得設定メソッド
        /// </summary>
        /// <value > Complianceパネルで表示する文字列を設定する</value>
        /// <remarks>
        /// set : 文字列を設定する。
        /// get : 設定済の文字列を取得する。
        /// </remarks>
        /// <since>B1500/B2900 Ver.1.1</since>
        public string Compliance
        {
            get
            {
                return this.complianceTextBox.Text;
            }
            set
            {
                this.complianceTextBox.Text = value;
            }
        }

        /// <summary>
        /// PROXYクラスの設定/取得メソッド
        /// </summary>
        ///
        private BiasParamProxy proxy;

        /// <summary>
        /// PROXYクラスの設定/取得メソッド
        /// </summary>
        /// <value >BiasParamProxyクラス</value>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        public BiasParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }
            set
            {
                this.proxy = value;
                
                // Each field coordinator gets the matching sub-proxy of the BiasParamProxy.
                // value.UnitProxy dereferences value, so a null value throws here after the proxy
                // field has already been overwritten.
                this.unitTextBox.Coordinator.Proxy = value.UnitProxy;
                this.vNameTextBox.Coordinator.Proxy = value.VNameProxy;
                this.iNameTextBox.Coordinator.Proxy = value.INameProxy;
                this.modeTextBox.Coordinator.Proxy = value.ModeProxy;
                this.baseTextBox.Coordinator.Proxy = value.BaseProxy;
                this.sourceTextBox.Coordinator.Proxy = value.SourceProxy;
                this.complianceTextBox.Coordinator.Proxy = value.ComplianceProxy;
                this.DisableInvalidFields();//fields would be disabled or enabled, depending on the validity to operate
            }
        }

        /// <summary>
        /// ボタン位置取得メソッド
        /// </summary>
        /// <value >ボタンの位置を取得する</value>
        /// <since>B1500/B2900 Ver.1.1.2007.08</since>
        ///
        public FieldLocations FieldLocations
        {
            get
            {
                // A new FieldLocations is built on every read, with the seven fields passed in
                // their left-to-right screen order.
                return new FieldLocations(unitTextBox, vNameTextBox, iNameTextBox, modeTextBox, baseTextBox, sourceTextBox, complianceTextBox);
            }
        }
        #endregion //プロパティ

        /// <summary>
        /// PROXYの設定に応じてBaseフィールドの有効/無効を切り替える
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>
        private void DisableInvalidFields()
        {
            // Only the base field depends on the proxy; source and compliance stay as they are.
            // This reads this.proxy, so it must run after the Proxy setter has stored the value.
            this.baseTextBox.Enabled = this.proxy.BaseEnabled;
        }

        /// <summary>
        /// parentコントロールの配下のTextFieldBaseにそれぞれイベントハンドラを登録する
        /// </summary>
        /// <param name="parent">TextFieldBaseがその下にはりつけらているべきなパネル</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        private void setFocusCallbacks(Control parent)
        {
            // This walks depth-first. From the editor it reaches the panel, then the seven fields,
            // then any controls nested inside them. The panel gets the handlers too, but gotFocus
            // and lostFocus ignore any sender that is not one of the three field types.
            foreach (Control curr in parent.Controls)
            {
                if (curr.Controls != null)
                {
                    setFocusCallbacks(curr);
                }
                curr.Enter += new EventHandler(this.gotFocus);
                curr.Leave += new EventHandler(this.lostFocus);
            }
        }

        #region フォーカスイベント処理
        /// <summary>
        /// TextFieldBaseにフォーカスがあたったときにおきる。
        /// グループ編集かどうかによって異なる情報を流す
        /// </summary>
        /// <param name="sender">イベントの発信源オブジェクト</param>
        /// <param name="e">EventArgsクラス</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private void gotFocus(object sender, EventArgs e)
        {
            // The sender's type picks the branch, and a Name comparison picks the field. The
            // designer gives each field a distinct Name, so at most one changeMenu call runs per
            // event.
            if (sender is TextBoxDescriptorField)
            {
                TextBoxDescriptorField textBox = (TextBoxDescriptorField)sender;
                if (this.unitTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.unitTextBox); }
                if (this.modeTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.modeTextBox); }
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField textBox = (TextBoxStringField)sender;
                if (this.vNameTextBox.Name.Equals(textBox.Name))
                {
                    // A string field reports the operator state for an Operator and the read-only
                    // state otherwise.
                    if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.vNameTextBox);
                    }
                    else
                    {
                        changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.vNameTextBox);
                    }
                }
                if (this.iNameTextBox.Name.Equals(textBox.Name))
                {
                    if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.iNameTextBox);
                    }
                    else
                    {
                        changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.iNameTextBox);
                    }
                }
            }
            else if (sender is TextBoxNumericField)
            {
                // A numeric field reports the operator state for an Operator and the selectable
                // state otherwise. For example, a non-Operator focusing sourceTextBox raises
                // MenuEditVariousBoxSelectState with sourceTextBox.
                TextBoxNumericField textBox = (TextBoxNumericField)sender;
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (this.baseTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.baseTextBox); }
                    if (this.sourceTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.sourceTextBox); }
                    if (this.complianceTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.complianceTextBox); }
                }
                else
                {
                    if (this.baseTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.baseTextBox); }
                    if (this.sourceTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.sourceTextBox); }
                    if (this.complianceTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.complianceTextBox); }
                }
            }
        }

        /// <summary>
        /// TextFieldBaseのフォーカスが外れたときにおきる。
        /// 初期状態の編集メニュー状態に戻す。
        /// </summary>
        /// <param name="sender">イベントの発信源オブジェクト</param>
        /// <param name="e">EventArgsクラス</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private void lostFocus(object sender, EventArgs e)
        {
            // Every field goes back to MenuEditInitState when it loses focus, whatever the user
            // account state is.
            if (sender is TextBoxDescriptorField)
            {
                TextBoxDescriptorField textBox = (TextBoxDescriptorField)sender;
                if (this.unitTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditInitState, this.unitTextBox); }
                if (this.modeTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditInitState, this.modeTextBox); }
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField textBox = (TextBoxStringField)sender;
                if (this.vNameTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditInitState, this.vNameTextBox); }
                if (this.iNameTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditInitState, this.iNameTextBox); }
            }
            else if (sender is TextBoxNumericField)
            {
                TextBoxNumericField textBox = (TextBoxNumericField)sender;
                if (this.baseTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditInitState, this.baseTextBox); }
                if (this.sourceTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditInitState, this.sourceTextBox); }
                if (this.complianceTextBox.Name.Equals(textBox.Name)) { changeMenu(this.stateList.MenuEditInitState, this.complianceTextBox); }
            }
        }

        /// <summary>
        /// エディタにフォーカスが入ったときにおきる。
        /// フォーカスのあるコントロールとユーザ状態に応じた編集メニュー状態を流す
        /// </summary>
        /// <param name="sender">イベントの発信源オブジェクト</param>
        /// <param name="e">EventArgsクラス</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private void IvTSamplingBiasParamEditor_Enter(object sender, EventArgs e)
        {
            // For an Operator, all seven fields report the operator state, unit and mode included.
            // When the focus comes through gotFocus, unit and mode report the read-only state
            // instead.
            if (this.userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.unitTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.unitTextBox);
                if (this.vNameTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.vNameTextBox);
                if (this.iNameTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.iNameTextBox);
                if (this.modeTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.modeTextBox);
                if (this.baseTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.baseTextBox);
                if (this.sourceTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.sourceTextBox);
                if (this.complianceTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.complianceTextBox);
            }
            else
            {
                // For other users, the mapping matches SetEditMenu's non-Operator branch:
                // read-only state for the four display fields and selectable state for the numeric
                // ones.
                if (this.unitTextBox.Focused)
                    changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.unitTextBox);
                if (this.vNameTextBox.Focused)
                    changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.vNameTextBox);
                if (this.iNameTextBox.Focused)
                    changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.iNameTextBox);
                if (this.modeTextBox.Focused)
                    changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.modeTextBox);
                if (this.baseTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.baseTextBox);
                if (this.sourceTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.sourceTextBox);
                if (this.complianceTextBox.Focused)
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.complianceTextBox);
            }
        }

        /// <summary>
        /// エディタからフォーカスが外れたときにおきる。
        /// 初期状態の編集メニュー状態に戻す。
        /// </summary>
        /// <param name="sender">イベントの発信源オブジェクト</param>
        /// <param name="e">EventArgsクラス</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        private void IvTSamplingBiasParamEditor_Leave(object sender, EventArgs e)
        {
            // This sends MenuEditInitState for whichever field reports Focused when the editor
            // loses focus. If none does, no event is raised.
            if (this.unitTextBox.Focused)
                changeMenu(this.stateList.MenuEditInitState, this.unitTextBox);
            if (this.vNameTextBox.Focused)
                changeMenu(this.stateList.MenuEditInitState, this.vNameTextBox);
            if (this.iNameTextBox.Focused)
                changeMenu(this.stateList.MenuEditInitState, this.iNameTextBox);
            if (this.modeTextBox.Focused)
                changeMenu(this.stateList.MenuEditInitState, this.modeTextBox);
            if (this.baseTextBox.Focused)
                changeMenu(this.stateList.MenuEditInitState, this.baseTextBox);
            if (this.sourceTextBox.Focused)
                changeMenu(this.stateList.MenuEditInitState, this.sourceTextBox);
            if (this.complianceTextBox.Focused)
                changeMenu(this.stateList.MenuEditInitState, this.complianceTextBox);
        }
        #endregion フォーカスイベント処理

        #region リサイズ処理
        /// <summary>
        /// 幅Property
        /// </summary>
        /// <since>B1500/B2900 Ver.1.1</since>

        // fields which are disabled, use less amount of the whole
        static readonly int unitWidthBasis = 120;
        /// <summary>
        /// Each basis equals the field's designer width. At the designed size of 626, w = 626 - 2 =
        /// 624 = totalWidthBasis, every ratio is 1, and OnResize reproduces InitializeComponent's
        /// layout exactly.
        /// </summary>
        static readonly int vNameWidthBasis = 91;
        static readonly int iNameWidthBasis = 91;
        static readonly int modeWidthBasis = 52;

        // fields which are enabled, use huge amount of the whole
        static readonly int baseWidthBasis = 90;
        static readonly int sourceWidthBasis = 90;
        /// <summary>
        /// totalWidthBasis (120+91+91+52+90+90+90 = 624) is declared after these fields. Static
        /// initializers run in textual order, so moving it above any basis would add that basis as
        /// 0.
        /// </summary>
        static readonly int complianceWidthBasis = 90;

        //the whole object
        static readonly int totalWidthBasis = unitWidthBasis + vNameWidthBasis + iNameWidthBasis + modeWidthBasis + baseWidthBasis + sourceWidthBasis + complianceWidthBasis;

        /// <summary>
        /// リサイズでパネルの横幅変えたときにおきる
        /// 自身の全体横幅から、上記の幅Propertyをもとに各コントロールの横幅を決める
        /// </summary>
        /// <param name="e">EventArgsクラス</param>
        /// <since>B1500/B2900 Ver.1.1</since>
        ///
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);// il contenitore (IvT) deve prima essere ridimensionato

            //if these controls are not created yet, they cannot be resized.
            if (this.unitTextBox == null || this.vNameTextBox == null || this.iNameTextBox == null || this.modeTextBox == null || this.baseTextBox == null || this.sourceTextBox == null || this.complianceTextBox == null)
            {
                // Resize can be raised before all seven fields have been assigned; layout is then
                // skipped until a later resize.
                return;
            }

            //variable of which common value is the width of this object
            int w = this.Width - this.unitTextBox.Left;

            // fields which are disabled, use less width of the whole object
            this.unitTextBox.Width = (w * unitWidthBasis) / totalWidthBasis;
            // Each field starts at its left neighbour's right edge and takes w * basis / 624,
            // using integer division. For example, Width 1250 gives w = 1248, so unit is 240, each
            // name field 182, mode 104, base 180 and source 180.
            this.vNameTextBox.Left = this.unitTextBox.Right;
            this.vNameTextBox.Width = (w * vNameWidthBasis) / totalWidthBasis;
            this.iNameTextBox.Left = this.vNameTextBox.Right;
            this.iNameTextBox.Width = (w * iNameWidthBasis) / totalWidthBasis;
            this.modeTextBox.Left = this.iNameTextBox.Right;
            this.modeTextBox.Width = (w * modeWidthBasis) / totalWidthBasis;

            // fields which are enabled, use huge width of the whole object
            this.baseTextBox.Left = this.modeTextBox.Right;
            // The base field gets its full share even while DisableInvalidFields has it disabled.
            this.baseTextBox.Width = (w * baseWidthBasis) / totalWidthBasis;

            this.sourceTextBox.Left = this.baseTextBox.Right;
            this.sourceTextBox.Width = (w * sourceWidthBasis) / totalWidthBasis;

            this.complianceTextBox.Left = this.sourceTextBox.Right;
            // The last field fills whatever is left, so the pixels lost to integer division all
            // land here. With Width 1250 its Left is 2+240+182+182+104+180+180 = 1070, so its
            // width is 180.
            this.complianceTextBox.Width = (this.Width - this.complianceTextBox.Left);
        }
        #endregion リサイズ処理
    }
}
