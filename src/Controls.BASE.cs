using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System.Collections.Generic;

namespace  Agilent.B1500.Test.Operation.PrimitiveTest {
    #region [ ITestSelectorPaneUI ]

    /// <summary>
    /// ユーザインターフェイスのテスト選択ペインのインターフェイスを表します。
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public interface ITestSelectorPaneUI : IDisposable {
        /// <summary>
        /// 項目がクリック時、発生します。
        /// </summary>
        event EventHandler ItemClicked;
        /// <summary>
        /// リストボックスコントロールに表示されている項目の数を取得します。
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        int Count { get; }
        /// <summary>
        /// コントロールが有効かどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        bool Enabled { get; set;}
        /// <summary>
        /// 選択された項目を取得します。
        /// </summary>
        /// <returns>テスト設定可能な要素</returns>
        TestSetupItem GetSelectedItem();
        /// <summary>
        /// 指定したコレクションをリストボックスコントロールに追加します。
        /// </summary>
        /// <param name="items">The items.</param>
        void AddRange(TestSetupItemCollection items);
        /// <summary>
        /// コントロールが表示状態かどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if visible; otherwise, <c>false</c>.
        /// </value>
        bool Visible { get; set; }
    }

    #endregion [ ITestSelectorPaneUI ]

    #region [ ITestSetupTitlePaneUI  ]

    /// <summary>
    /// ユーザインターフェイスのテスト編集タイトルペインのインターフェイスを表します。
    /// </summary>
    public interface ITestSetupTitlePaneUI {
        /// <summary>
        /// [情報]ボタンがクリック時、発生します。
        /// </summary>
        event EventHandler InformationButtonClicked;
        /// <summary>
        /// [編集]メニューの変更が必要な場合、発生します。
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        /// <summary>
        /// 名前に対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The name coordinator.
        /// </value>
        IStringLabelFieldCoordinator TestNameCoordinator { get; }
        /// <summary>
        /// タイトルに対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The title coordinator.
        /// </value>
        IStringTextFieldCoordinator TestTitleCoordinator { get; }
        /// <summary>
        /// テスト編集アイコンを設定します。
        /// </summary>
        /// <param name="icon">The icon.</param>
        void SetIcon(Image icon);
        /// <summary>
        /// [編集]メニューを設定します。
        /// </summary>
        /// <param name="userState">ユーザアカウントの状態</param>
        void SetEditMenu(MenuStateList.UserAccountState userState);
    }

    #endregion [ ITestSetupTitlePaneUI ]

    #region [ ITestSetupEditorUI ]

    /// <summary>
    /// ユーザインターフェイスのテスト編集のインターフェイスを表します。
    /// </summary>
    public interface ITestSetupEditorUI {
        /// <summary>
        /// タイトルペインを取得します
        /// </summary>
        ITestSetupTitlePaneUI TitlePaneUI { get;}
        /// <summary>
        /// テスト編集フォームを取得します。
        /// </summary>
        /// <value>
        /// The form.
        /// </value>
        Form ParentForm { get;}
    }

    #endregion [ ITestSetupEditorUI ]

    #region [ IWaitTimeControlSetupUI ]

    /// <summary>
    /// ユーザインターフェイスの待ち時間制御のインターフェイスを表します。
    /// </summary>
    public interface IWaitTimeControlSetupUI {
        /// <summary>
        /// コントロールが入力可能かどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        bool Enabled { get; set; }
        /// <summary>
        /// 状態項目が表示されるかどうかを表す値を設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if [state visible]; otherwise, <c>false</c>.
        /// </value>
        bool StateVisible { set; }
        /// <summary>
        /// 出力状態に対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The output state coordinator.
        /// </value>
        IDescriptorFieldCoordinator OutputStateCoordinator { get; }
        /// <summary>
        /// 出力係数に対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The output factor coordinator.
        /// </value>
        INumericTextFieldCoordinator OutputFactorCoordinator { get; }
        /// <summary>
        /// 測定状態に対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The measure state coordinator.
        /// </value>
        IDescriptorFieldCoordinator MeasureStateCoordinator { get; }
        /// <summary>
        /// 測定係数に対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The measure factor coordinator.
        /// </value>
        INumericTextFieldCoordinator MeasureFactorCoordinator { get; }
    }

    #endregion [ IWaitTimeControlSetupUI ]

    #region [ IVersatileAdvancedOptionsUI ]

    /// <summary>
    /// ユーザインターフェイスの Versatile 詳細オプションのインターフェイスを表します。
    /// </summary>
    public interface IVersatileAdvancedOptionsUI {
        /// <summary>
        /// コントロールが入力可能かどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        bool Enabled { get; set; }
        /// <summary>
        /// FW 初期化に対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The initialize FW coordinator.
        /// </value>
        IDescriptorFieldCoordinator InitializeFWCoordinator { get; }
    }

    #endregion [ IVersatileAdvancedOptionsUI ]

    #region [ IVersatileAfterMeasurementSetupUI ]

    /// <summary>
    /// ユーザインターフェイスの Versatile 測定後設定のインターフェイスを表します。
    /// </summary>
    public interface IVersatileAfterMeasurementSetupUI {
        /// <summary>
        /// コントロールが入力可能かどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        bool Enabled { get; set; }
        /// <summary>
        /// バイアス保持に対する連携コーディネータを取得します。
        /// </summary>
        /// <value>
        /// The bias hold coordinator.
        /// </value>
        IDescriptorFieldCoordinator BiasHoldCoordinator { get; }
    }

    #endregion [ IVersatileAfterMeasurementSetupUI ]

    #region [ IVersatileSetupEditorUI ]

    /// <summary>
    /// ユーザインターフェイスの Versatile テスト編集操作のインターフェイスを表します。
    /// </summary>
    public interface IVersatileSetupEditorUI : ITestSetupEditorUI {
        /// <summary>
        /// チャネル設定のタブが選択された場合に発生します。
        /// </summary>
        event EventHandler ChannelSetupSelected;
        /// <summary>
        /// 測定設定のタブが選択された場合に発生します。
        /// </summary>
        event EventHandler MeasurementSetupSelected;
        /// <summary>
        /// 関数設定のタブが選択された場合に発生します。
        /// </summary>
        event EventHandler FunctionSetupSelected;
        /// <summary>
        /// 自動解析設定のタブが選択された場合に発生します。
        /// </summary>
        event EventHandler AnalysisSetupSelected;
        /// <summary>
        /// 表示設定のタブが選択された場合に発生します。
        /// </summary>
        event EventHandler DisplaySetupSelected;
        /// <summary>
        /// Raised when the apply button for the function setup is clicked. Whether the button is
        /// enabled is controlled through ApplyFunctionButtonEnabled on this same interface, so the
        /// presenter that subscribes here also decides when the button is available.
        /// </summary>
        event EventHandler ApplyFunctionButtonClicked;
        /// <summary>
        /// [編集]メニューの変更が必要な場合、発生します。
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        /// <summary>
        /// ページを変更しようとするときに発生します。
        /// </summary>
        event Func<bool> CheckPage;
        /// <summary>
        /// Versatile テスト編集 チャネル設定 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The channel setup UI.
        /// </value>
        IVersatileChannelSetupUI ChannelSetupUI { get; }
        /// <summary>
        /// Versatile テスト編集 測定設定 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The measurement setup UI.
        /// </value>
        IVersatileMeasurementSetupUI MeasurementSetupUI { get; }
        /// <summary>
        /// Versatile テスト編集 アプリケーション関数設定 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The function setup UI.
        /// </value>
        IFunctionSetupUI FunctionSetupUI { get; }
        /// <summary>
        /// Versatile テスト編集 自動解析設定 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The analysis setup UI.
        /// </value>
        Agilent.B1500.Analysis.Operation.AutoAnalysisSetupUI AnalysisSetupUI { get; }
        /// <summary>
        /// Versatile テスト編集 表示設定 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The display setup UI.
        /// </value>
        IDisplaySetupUI DisplaySetupUI { get; }

        /// <summary>
        /// 適用ボタンを有効にするかどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply function button enabled]; otherwise, <c>false</c>.
        /// </value>
        bool ApplyFunctionButtonEnabled { get; set; }
        /// <summary>
        /// チャネル設定ページを取得します
        /// </summary>
        /// <value>
        /// The channel page.
        /// </value>
        TabPage ChannelPage { get; }
        /// <summary> 
        /// 測定設定ページを取得します
        /// </summary>
        /// <value>
        /// The measurement page.
        /// </value>
        TabPage MeasurementPage { get; }
        /// <summary>
        /// 関数設定ページを取得します
        /// </summary>
        /// <value>
        /// The function page.
        /// </value>
        TabPage FunctionPage { get; }
        /// <summary>
        /// 自動解析設定ページを取得します
        /// </summary>
        /// <value>
        /// The analysis page.
        /// </value>
        TabPage AnalysisPage { get; }
        /// <summary>
        /// 表示設定ページを取得します
        /// </summary>
        /// <value>
        /// The display page.
        /// </value>
        TabPage DisplayPage { get; }
        /// <summary>
        /// 指定したページを選択状態にします。
        /// </summary>
        /// <param name="tabpage">The tabpage.</param>
        void SelectTabPage(TabPage tabpage);
        /// <summary>
        /// ユーザーアカウントのメニューを設定します
        /// </summary>
        /// <param name="userState">ユーザアカウントの状態</param>
        void SetAccountMenu(MenuStateList.UserAccountState userState);
    }

    #endregion [ IVersatileSetupEditorUI  ]

    #region [ IVersatileChannelSetupUI ]

    /// <summary>
    /// ユーザインターフェイスの Versatile テスト編集 チャネル設定 のインターフェイスを表します。
    /// </summary>
    public interface IVersatileChannelSetupUI {
        /// <summary>
        /// Versatile テスト編集 チャネル定義 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The versatile channel definition UI.
        /// </value>
        IVersatileChannelParamCollectionEditPane VersatileChannelDefinitionUI { get; }
        /// <summary>
        /// Versatile テスト編集 測定データ ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The versatile measurement data UI.
        /// </value>
        IVersatileMeasurementDataParamCollectionEditPane VersatileMeasurementDataUI { get; }
        /// <summary>
        /// Versatile テスト編集 その他の変数定義 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The miscellaneous variable setup UI.
        /// </value>
        IMiscellaneousVarSetupUI MiscellaneousVarSetupUI { get; }
        /// <summary>
        /// コントロールが表示状態かどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if visible; otherwise, <c>false</c>.
        /// </value>
        bool Visible { get; set; }
    }

    #endregion [ IVersatileChannelSetupUI ]

    #region [ IVersatileMeasurementSetupUI ]

    /// <summary>
    /// ユーザインターフェイスの Versatile テスト編集 測定設定 のインターフェイスを表します。
    /// </summary>
    public interface IVersatileMeasurementSetupUI {
        /// <summary>
        /// 詳細設定ボタンがクリックされた場合に発生します。
        /// </summary>
        event EventHandler AdvancedClicked;
        /// <summary>
        /// Versatile テスト編集 コマンド設定 ユーザインターフェイスを取得します。
        /// </summary>
        /// <value>
        /// The command setup UI.
        /// </value>
        IVersatileCommandParamCollectionEditPane CommandSetupUI { get; }
        /// <summary>
        /// コントロールが表示状態かどうかを表す値を取得または設定します。
        /// </summary>
        /// <value>
        ///   <c>true</c> if visible; otherwise, <c>false</c>.
        /// </value>
        bool Visible { get; set; }
    }

    #endregion [ IVersatileMeasurementSetupUI ]

    #region [ IVersatileCommandParamCollectionEditPane ]

    /// <summary>
    /// ユーザインターフェイスの Versatile コマンド パラメータ 編集ペイン のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamsEditCoordinatorUI" />
    public interface IVersatileCommandParamCollectionEditPane : IParamsEditCoordinatorUI {
        /// <summary>
        /// Versatile コマンド パラメータ エディタのコレクションを取得します。
        /// </summary>
        /// <value>
        /// The editors.
        /// </value>
        IVersatileCommandParamEditorCollection Editors { get; }
    }

    #endregion [ IVersatileCommandParamCollectionEditPane ]

    #region [ IVersatileMeasurementDataParamCollectionEditPane ]

    /// <summary>
    /// ユーザインターフェイスの Versatile 測定データのパラメータ 編集ペイン のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamsEditCoordinatorUI" />
    public interface IVersatileMeasurementDataParamCollectionEditPane : IParamsEditCoordinatorUI {
        /// <summary>
        /// Versatile 測定データ パラメータ エディタのコレクションを取得します。
        /// </summary>
        /// <value>
        /// The editors.
        /// </value>
        IVersatileMeasurementDataParamEditorCollection Editors { get; }
    }

    #endregion[ IVersatileMeasurementDataParamCollectionEditPane ]

    #region [ IVersatileChannelParamCollectionEditPane ]

    /// <summary>
    /// ユーザインターフェイスの Versatile チャネル 定義のパラメータ 編集ペイン のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamsEditCoordinatorUI" />
    public interface IVersatileChannelParamCollectionEditPane : IParamsEditCoordinatorUI {
        /// <summary>
        /// Versatile チャネル エディタのコレクションを取得します。
        /// </summary>
        /// <value>
        /// The editors.
        /// </value>
        IVersatileChannelParamEditorCollection Editors { get; }
        /// <summary>
        /// スロットに割り当てられたSMUを追加するボタンが押された時に発生します。
        /// </summary>
        event ParamEditEventHandler AddSmuItem;
        /// <summary>
        /// スロットに割り当てられたSPGUを追加するボタンが押された時に発生します。
        /// </summary>
        event ParamEditEventHandler AddSpguItem;
        /// <summary>
        /// "スロットに割り当てられたSMU追加"ボタンの入力可能の状態を示す値を取得または設定します。
        /// </summary>
        /// <value>
        /// <c>true</c> if [add SMU enabled]; otherwise, <c>false</c>.
        /// </value>
        bool AddSmu_Enabled { get; set; }
        /// <summary>
        /// "スロットに割り当てられたSPGU追加"ボタンの入力可能の状態を示す値を取得または設定します。
        /// </summary>
        /// <value>
        /// <c>true</c> if [add SPGU enabled]; otherwise, <c>false</c>.
        /// </value>
        bool AddSpgu_Enabled { get; set; }
    }

    #endregion [ IVersatileChannelParamCollectionEditPane ]

    #region [ IVersatileCommandParamEditorEvent ]

    /// <summary>
    /// Click event of the command rows, re-raised by the collection with the clicked row as target.
    /// </summary>
    public interface IVersatileCommandParamEditorEvent : IParamEditorUIEvent {
        new event ParamEditEventHandler Item_Clicked;
    }

    #endregion [ IVersatileCommandParamEditorEvent ]

    #region [ IVersatileCommandParamEditorCollection ]

    /// <summary>
    /// ユーザインターフェイスの Versatile コマンド パラメータ エディタ コレクション のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorCollectionUI" />
    /// <seealso cref="System.Collections.IEnumerable" />
    /// <seealso cref="IVersatileCommandParamEditorEvent" />
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorUIEvent" />
    /// <seealso cref="Agilent.B1500.GuiModels.IItemizing" />
    /// <seealso cref="Agilent.B1500.GuiModels.IMessaging" />
    public interface IVersatileCommandParamEditorCollection : IParamEditorCollectionUI, IEnumerable ,IVersatileCommandParamEditorEvent , IParamEditorUIEvent , IItemizing , IMessaging  {
        /// <summary>
        /// インデックスの Versatile コマンドパラメータ エディタを取得します。
        /// </summary>
        /// <value>
        /// The <see cref="IVersatileCommandParamEditor"/>.
        /// </value>
        /// <param name="index">The index.</param>
        /// <returns>
        /// Versatile コマンドパラメータ エディタ
        /// </returns>
        IVersatileCommandParamEditor this[int index] { get; }


        /// <summary>
        /// Removes every command parameter editor from the collection. The indexer is read-only, so
        /// this is the only member declared here that changes the contents. Any index obtained
        /// before the call should not be passed to the indexer afterwards.
        /// </summary>
        void Clear();
    }

    #endregion [ IVersatileCommandParamEditorCollection ]

    #region [ IVersatileMeasurementDataParamEditorEvent ]

    /// <summary>
    /// Click event of the measurement data rows, re-raised by the collection with the clicked row as target.
    /// </summary>
    public interface IVersatileMeasurementDataParamEditorEvent : IParamEditorUIEvent {
        new event ParamEditEventHandler Item_Clicked;
    }

    #endregion [ IVersatileMeasurementDataParamEditorEvent ]

    #region [ IVersatileMeasurementDataParamEditorCollection ]

    /// <summary>
    /// ユーザインターフェイスの Versatile 測定データ パラメータ エディタ コレクション のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorCollectionUI" />
    /// <seealso cref="System.Collections.IEnumerable" />
    /// <seealso cref="IVersatileMeasurementDataParamEditorEvent" />
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorUIEvent" />
    /// <seealso cref="Agilent.B1500.GuiModels.IItemizing" />
    /// <seealso cref="Agilent.B1500.GuiModels.IMessaging" />
    public interface IVersatileMeasurementDataParamEditorCollection : IParamEditorCollectionUI, IEnumerable, IVersatileMeasurementDataParamEditorEvent, IParamEditorUIEvent  , IItemizing , IMessaging {
        /// <summary>
        /// インデックスの Versatile 測定データパラメータ エディタを取得します。
        /// </summary>
        /// <value>
        /// The <see cref="IVersatileMeasurementDataParamEditor"/>.
        /// </value>
        /// <param name="index">The index.</param>
        /// <returns>
        /// Versatile 測定データパラメータ エディタ
        /// </returns>
        IVersatileMeasurementDataParamEditor this[int index] { get; }
        /// <summary>
        /// Removes every measurement data parameter editor from the collection. The indexer is
        /// read-only, so this is the only member declared here that changes the contents. Any index
        /// obtained before the call should not be passed to the indexer afterwards.
        /// </summary>
        void Clear();
    }

    #endregion [ IVersatileMeasurementDataParamEditorCollection ]

    #region [ IVersatileChannelParamEditorEvent ]

    /// <summary>
    /// Click event of the channel rows, re-raised by the collection with the clicked row as target.
    /// </summary>
    public interface IVersatileChannelParamEditorEvent : IParamEditorUIEvent {
        new event ParamEditEventHandler Item_Clicked;
    }

    #endregion [ IVersatileChannelParamEditorEvent ]

    #region [ IVersatileChannelParamEditorCollection ]

    /// <summary>
    /// ユーザインターフェイスの Versatile チャンネル パラメータ エディタ コレクション のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorCollectionUI" />
    /// <seealso cref="System.Collections.IEnumerable" />
    /// <seealso cref="IVersatileChannelParamEditorEvent" />
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorUIEvent" />
    /// <seealso cref="Agilent.B1500.GuiModels.IItemizing" />
    /// <seealso cref="Agilent.B1500.GuiModels.IMessaging" />
    public interface IVersatileChannelParamEditorCollection : IParamEditorCollectionUI, IEnumerable ,IVersatileChannelParamEditorEvent , IParamEditorUIEvent , IItemizing, IMessaging {
        /// <summary>
        /// インデックスの Versatile チャンネルパラメータ エディタを取得します。
        /// </summary>
        /// <value>
        /// The <see cref="IVersatileChannelParamEditor"/>.
        /// </value>
        /// <param name="index">The index.</param>
        /// <returns>
        /// Versatile チャンネルパラメータ エディタ
        /// </returns>
        IVersatileChannelParamEditor this[int index] { get; }
        /// <summary>
        /// Removes every channel parameter editor from the collection. The indexer is read-only, so
        /// this is the only member declared here that changes the contents. Any index obtained
        /// before the call should not be passed to the indexer afterwards.
        /// </summary>
        void Clear();

    }

    #endregion [ IVersatileChannelParamEditorCollection ]

    #region [ IVersatileCommandParamEditorManip ]

    /// <summary>
    /// Command row: its proxy and where its fields sit (IVersatileCommandParamEditor narrows both).
    /// </summary>
    public interface IVersatileCommandParamEditorManip : IParamEditorUIManipulator {
        VersatileCommandParamProxy Proxy { get; set; }
        FieldLocations FieldLocations { get; }
    }

    #endregion [ IVersatileCommandParamEditorManip ]

    #region [ IVersatileCommandParamEditor ]

    /// <summary>
    /// ユーザインターフェイスの Versatile コマンド パラメータ エディタ のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.Test.Operation.PrimitiveTest.IVersatileCommandParamEditorManip" />
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorUIManipulator" />
    /// <seealso cref="Agilent.B1500.GuiModels.IItemizing" />
    /// <seealso cref="Agilent.B1500.GuiModels.IMessaging" />
    public interface IVersatileCommandParamEditor : IVersatileCommandParamEditorManip, IParamEditorUIManipulator, IItemizing , IMessaging {

        /// <summary>
        /// 型のプロキシを取得または設定します
        /// </summary>
        /// <value>Versatile コマンドパラメータ型のプロキシ</value>
        new VersatileCommandParamProxy Proxy { get; set; }
        /// <summary>
        /// フィールドのロケーションを取得します
        /// </summary>
        /// <value>
        /// The field locations.
        /// </value>
        new FieldLocations FieldLocations { get; }

        /// <summary>
        /// Sets the line number shown for this command row. Only command editors declare this;
        /// measurement data and channel editors have no line number. The number comes from the
        /// caller, and nothing in this contract renumbers rows by itself when editors are added,
        /// removed or cleared.
        /// </summary>
        void SetLineNumber(int number);
    }

    #endregion [ IVersatileCommandParamEditor ]

    #region [ IVersatileMeasurementDataParamEditor ]

    /// <summary>
    /// ユーザインターフェイスの Versatile 測定データ パラメータ エディタ のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.Test.Operation.PrimitiveTest.IVersatileMeasurementDataParamEditorManip" />
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorUIManipulator" />
    /// <seealso cref="Agilent.B1500.GuiModels.IItemizing" />
    /// <seealso cref="Agilent.B1500.GuiModels.IMessaging" />
    public interface IVersatileMeasurementDataParamEditor : IVersatileMeasurementDataParamEditorManip, IParamEditorUIManipulator, IItemizing , IMessaging {

        /// <summary>
        /// 型のプロキシを取得または設定します
        /// </summary>
        /// <value>Versatile 測定データパラメータ型のプロキシ</value>
        new VersatileMeasurementDataParamProxy Proxy { get; set; }
        /// <summary>
        /// フィールドのロケーションを取得します
        /// </summary>
        /// <value>
        /// The field locations.
        /// </value>
        new FieldLocations FieldLocations { get; }

        /// <summary>
        /// Whether the row is the selected one (its radio button).
        /// </summary>
        new bool Selected { get; set; }
    }

    #endregion [ IVersatileMeasurementDataParamEditor ]

    #region [ IVersatileChannelParamEditorManip ]

    /// <summary>
    /// Channel row: its proxy and where its fields sit (IVersatileChannelParamEditor narrows both).
    /// </summary>
    public interface IVersatileChannelParamEditorManip : IParamEditorUIManipulator {
        VersatileChannelParamProxy Proxy { get; set; }
        FieldLocations FieldLocations { get; }
    }

    #endregion [ IVersatileChannelParamEditorManip ]

    #region [ IVersatileChannelParamEditor ]

    /// <summary>
    /// ユーザインターフェイスの Versatile チャンネル パラメータ エディタ のインターフェイスを表します。
    /// </summary>
    /// <seealso cref="Agilent.B1500.Test.Operation.PrimitiveTest.IVersatileChannelParamEditorManip" />
    /// <seealso cref="Agilent.B1500.GuiModels.Composition.IParamEditorUIManipulator" />
    /// <seealso cref="Agilent.B1500.GuiModels.IItemizing" />
    /// <seealso cref="Agilent.B1500.GuiModels.IMessaging" />
    public interface IVersatileChannelParamEditor : IVersatileChannelParamEditorManip, IParamEditorUIManipulator, IItemizing , IMessaging {

        /// <summary>
        /// 型のプロキシを取得または設定します
        /// </summary>
        /// <value>Versatile チャンネルパラメータ型のプロキシ</value>
        new VersatileChannelParamProxy Proxy { get; set; }

        /// <summary>
        /// フィールドのロケーションを取得します
        /// </summary>
        /// <value>
        /// The field locations.
        /// </value>
        new FieldLocations FieldLocations { get; }
    }

    #endregion [ IVersatileChannelParamEditor ]

}
