/*
 * Links a CV sweep test setup object to its setup screen and keeps the two in step. The
 * constructor takes the sweep, ADC, SMU ADC and timing scripts from the setup's Function and
 * passes each to base.AddAutoRef. It also subscribes to three button events and builds sub-editors
 * for the var1, signal source, bias sequence, advanced, integration time and range parts, then
 * takes the field coordinators for integration time, timing and stop condition from the screen.
 * The first Refresh binds proxies, itemizer, messenger and keypad, and every Refresh re-syncs the
 * sub-editors. The proxies route each field's reads and writes through private methods that act on
 * the cached scripts.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using NumericProxy = Agilent.B1500.GuiModels.NumericProxy;
using DescriptorProxy = Agilent.B1500.GuiModels.DescriptorProxy;
using MessageDialog = Agilent.B1500.GuiModels.MessageDialog;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/*--------------------------------------------------------------------*
	 * Cv Sweep Measurement Setup Editor
	 *--------------------------------------------------------------------*/
	/// <summary>
	/// ＣＶ掃引設定編集物が、ＩＦに対して提供するクラスで、
	/// 単体CVsweep測定用の測定設定編集物を表す。
	/// </summary>
	/// <exception cref="System.ArgumentNullException">
	/// 任意の編集物にnullが入っていたことを表す。
	/// 引き続く処理は不可能。
	/// </exception>
	public class CvSweepMeasurementSetupEditor : MultiAutoRefHolder, ISetupPageEditor
	{
		/// <value>
		/// 掃引設定をアクセスするインタフェースを表す。
		/// </value>
		private ICvSweepTestSetup abs;
		/// <summary>
		/// These script fields are set in the constructor from abs.Function, and the proxy
		/// delegates below read and write through them.
		/// </summary>
		private ICvSweepSourceScript sweepScript;
		private ICmuAdcScript adcScript;
		private IAdcScript smuAdcScript;
		private ICvSweepTimingScript timingScript;

		/// <summary>
		/// The screen whose panels are enabled, disabled and hidden here; Refresh hides it while it
		/// updates.
		/// </summary>
		private ICvSweepMeasurementSetupUI gui;

		/// <summary>
		/// Each sub-editor owns one part of the screen and gets its itemizer, messenger and keypad
		/// from this class, not directly from the caller.
		/// </summary>
		private CvSweepMeasurementSetupVar1Editor var1Editor;
		private CvSweepMeasurementSetupSignalEditor signalEditor;
		private BiasParamCollectionEditController biasParamController;
		private CvSweepAdvancedSetupFormEditor advancedSetupEditor;
		private AdcIntegrationTimeSetupFormEditor integSetupEditor;
		private CvSweepRangeSetupFormEditor rangeSetupEditor;

		/// <summary>
		/// These coordinators come from the screen; their Proxy is assigned only in SetProxies,
		/// which runs on the first Refresh.
		/// </summary>
		private IDescriptorFieldCoordinator integTimeMode;
		private INumericTextFieldCoordinator integTimeFactor;
		private INumericTextFieldCoordinator timingHold;
		private INumericTextFieldCoordinator timingDelay;
		private IDescriptorFieldCoordinator conditionSweep;

		/// <summary>
		/// The constructor creates default instances; SetItemizer and SetMessenger may later
		/// replace them, including with null.
		/// </summary>
		private IItemizer itemizer;
		private IMessenger messenger;
		private NumericKeyPad keypad;

		/// <summary>
		/// False until the first Refresh has done the one-time wiring; it also decides whether
		/// SetItemizer and SetMessenger push a new value to the children at once.
		/// </summary>
		private Boolean refreshed;


		/// <summary>
		/// 初期化を行うためのコンストラクタ。
		/// </summary>
		/// <param name="abs">
		/// ＣＶ掃引設定編集物。
		/// </param>
		/// <param name="gui">
		/// ＣＶ掃引設定編集画面。
		/// </param>
		public CvSweepMeasurementSetupEditor(
			ICvSweepTestSetup abs,
			ICvSweepMeasurementSetupUI gui)
			: base(new object[] { abs })
		{
			// The null check comes after the base constructor, which has already received abs in
			// its array; the exception carries no parameter name.
			if ((abs == null) || (gui == null)) throw new ArgumentNullException();

			// 恒等性比較用
			this.abs = abs;

			// 参照管理
			base.AddAutoRef(this.sweepScript = abs.Function.Sweep);
			// Each assignment expression both stores the script field and hands the same reference
			// to AddAutoRef.
			base.AddAutoRef(this.adcScript = abs.Function.Adc);
			base.AddAutoRef(this.smuAdcScript = abs.Function.SmuAdc);
			base.AddAutoRef(this.timingScript = abs.Function.Timing);
			
			// イベント登録
			this.gui = gui;
			// Each handler opens one modal sub-form (advanced, integration time or range) and
			// locks it first when the user has no write access.
			this.gui.AdvancedClicked += new EventHandler(gui_AdvancedClicked);
			this.gui.IntegClicked += new EventHandler(gui_IntegClicked);
			this.gui.RangeClicked += new EventHandler(gui_RangeClicked);

			// 画面と編集物の配線
			this.var1Editor = new CvSweepMeasurementSetupVar1Editor(
				abs.Function,
				gui.Var1SetupUI);
			// The signal editor is bound to the secondary part of the sweep script rather than to
			// abs.Function as a whole.
			this.signalEditor = new CvSweepMeasurementSetupSignalEditor(
				sweepScript.Secondary.Sweep, gui.SignalSourceSetupUI);
			this.biasParamController = new BiasParamCollectionEditController(
				abs.Function.Bias, gui.BiasSequenceSetupUI);
			this.advancedSetupEditor = new CvSweepAdvancedSetupFormEditor(abs.Function);
			this.integSetupEditor = new AdcIntegrationTimeSetupFormEditor(
				abs.Function.Monitor, abs.Function.SmuAdc);
			// The range editor receives abs.Function.Monitor for both of its arguments.
			this.rangeSetupEditor = new CvSweepRangeSetupFormEditor(
				abs.Function.Monitor, abs.Function.Monitor);

			// for common fields
			this.integTimeMode = gui.IntegTimeSetupUI.ModeCoordinator;
			this.integTimeFactor = gui.IntegTimeSetupUI.FactorCoordinator;
			this.timingHold = gui.TimingSetupUI.HoldCoordinator;
			this.timingDelay = gui.TimingSetupUI.DelayCoordinator;
			this.conditionSweep = gui.ConditionSetupUI.ConditionCoordinator;

			// デフォルト設定
			this.itemizer = new ItemizerBase();
			this.messenger = new MessageDialog();
			this.keypad = new NumericKeyPad();
			// The keypad asks for user functions and variables through delegates, so the lists are
			// read from abs each time they are requested, not copied here.
			this.keypad.SetFunctionsQuery(QueryFunctions);
			this.keypad.SetVariablesQuery(QueryVariables);

			// 初期設定
			this.refreshed = false;
		}


		/// <summary>
		/// 保持リソースを開放する。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, only base.Dispose runs and the sub-editors are left alone.
			if (disposing)
			{
				// マネージリソース開放
				this.advancedSetupEditor.Dispose();
				this.rangeSetupEditor.Dispose();
				this.biasParamController.Dispose();
				this.signalEditor.Dispose();
				this.var1Editor.Dispose();
			}
			base.Dispose(disposing);
		}


/*====================================================================*
	ISetupPageEditor member 
 *====================================================================*/

		/// <summary>
		/// 画面を更新する。
		/// </summary>
		public void Refresh()
		{
			// visiter will mind to show and hide
			this.gui.Visible = false;
			// The wiring block runs only on the first call; later calls only re-sync the fields.
			if (!refreshed)
			{
				// Proxies must be set before anything else: SetModeValue casts
				// integTimeFactor.Proxy to INumericProxyManip, so it depends on the NumericProxy
				// assigned in SetIntegTimeProxies.
				this.SetProxies();
				this.SetItemizer();
				this.SetMessenger();
                this.SetKeypad();

				// The flag is set only after all four steps, so any SetItemizer or SetMessenger
				// call made earlier just stores its value and lets this block apply it.
				this.refreshed = true;
			}
			// This runs on every Refresh, so var1, signal and bias values edited elsewhere reach
			// the screen each time the page is shown.
			this.UpdateFields();
			this.gui.Visible = true;
		}
		
		/// <summary>
		/// 画面に対して、アイテマイザをセットする。
		/// </summary>
		/// <param name="itemizer">
		/// アイテマイザ。
		/// </param>
		public void SetItemizer(IItemizer itemizer)
		{
			// Before the first Refresh only the field changes; afterwards the new itemizer,
			// possibly null, is pushed to every child at once.
			this.itemizer = itemizer; // may be null
			if (this.refreshed)
			{
				this.SetItemizer();
			}
		}

		/// <summary>
		/// メッセンジャをセットする。
		/// </summary>
		public void SetMessenger(IMessenger messenger)
		{
			// Follows the same rule as SetItemizer: the messenger is stored, and it is sent to the
			// children only after the first Refresh.
			this.messenger = messenger; // may be null
			if (this.refreshed)
			{
				this.SetMessenger();
			}
		}

		/// <summary>
		/// 画面をロックする。
		/// </summary>
		public void LockCurrentSetup()
		{
			// The panels are disabled directly, while the three sub-forms are locked through their
			// own methods, so their state also holds while a form is open.
			this.gui.Var1SetupUI.Enabled = false;
			this.gui.SignalSourceSetupUI.Enabled = false;
			this.gui.IntegTimeSetupUI.Enabled = false;
			this.gui.TimingSetupUI.Enabled = false;
			this.gui.ConditionSetupUI.Enabled = false;
			this.gui.BiasSequenceSetupUI.Enabled = false;

			this.advancedSetupEditor.LockCurrentSetup();
			this.integSetupEditor.LockUI();
			this.rangeSetupEditor.LockUI();
		}

		/// <summary>
		/// 画面をロック解除する。
		/// </summary>
		public void UnlockCurrentSetup()
		{
			// Mirrors LockCurrentSetup exactly, enabling the same six panels and unlocking the
			// same three sub-forms.
			this.gui.Var1SetupUI.Enabled = true;
			this.gui.SignalSourceSetupUI.Enabled = true;
			this.gui.IntegTimeSetupUI.Enabled = true;
			this.gui.TimingSetupUI.Enabled = true;
			this.gui.ConditionSetupUI.Enabled = true;
			this.gui.BiasSequenceSetupUI.Enabled = true;

			this.advancedSetupEditor.UnlockCurrentSetup(); 
			this.integSetupEditor.UnlockUI();
			this.rangeSetupEditor.UnlockUI();
		}


		/// <summary>
		/// 全ページ画面のEnsurePageExitのコンテンツとして呼び出される。
		/// 
		/// ページを移動することの警告もしくは確認を要求したい場合
		/// のために、EnsurePageExit()として記述されている。
		/// 
		/// 明示的に要求している警告や確認があるとき以外は、
		/// 全て、exitPage()として棄却しなければならない。
		/// </summary>
		public void ExitPage()
		{
            //generate constants
            abs.Function.Inspect();

            //generate names
            abs.DefineChannels();
		}


/*====================================================================*
	private worker (external invokation) 
 *====================================================================*/

		/// <summary>
		/// 初期化と更新の時、各フィールドの代理人をセットする。
		/// </summary>
		private void SetProxies()
		{
			// integ time
			this.SetIntegTimeProxies();

			// timing
			this.SetTimingProxies();

			// condition 
			this.SetConditionProxies();
		}

		/// <summary>
		/// 全フィールドを、編集物の値から計算して、画面に反映させる。
		/// </summary>
		private void UpdateFields()
		{
			// Only the var1, signal and bias sub-editors are re-synced here; the integration time,
			// timing and condition fields are driven by their proxies.
			this.UpdatePrimaryField();
			this.UpdateSecondaryField();
			this.UpdateConstantsField();
		}

		/// <summary>
		/// ＣＶ掃引設定第一独立変数フィールドを
		/// ＣＶ掃引設定の値と同期する。
		/// </summary>
		private void UpdatePrimaryField()
		{
			this.var1Editor.Refresh();
		}

		/// <summary>
		/// ＣＶ掃引設定第二独立変数フィールドを
		/// ＣＶ掃引設定の値と同期する。
		/// </summary>
		private void UpdateSecondaryField()
		{
			this.signalEditor.Refresh();
		}

		/// <summary>
		/// ＣＶ掃引設定定数フィールドを、ＣＶ掃引設定の値と同期する。
		/// </summary>
		private void UpdateConstantsField()
		{
			this.biasParamController.Refresh();
		}
		
		/// <summary>
		/// Sends the same itemizer to the two embedded sub-editors, the five field coordinators and
		/// the four sub-setting editors.
		/// </summary>
		private void SetItemizer()
		{
			this.var1Editor.SetItemizer(this.itemizer);
			this.signalEditor.SetItemizer(this.itemizer);

			// for common fields
			this.integTimeMode.Itemizer = this.itemizer;
			this.integTimeFactor.Itemizer = this.itemizer;
			this.timingHold.Itemizer = this.itemizer;
			this.timingDelay.Itemizer = this.itemizer;
			this.conditionSweep.Itemizer = this.itemizer;

			// sub settings
			this.biasParamController.SetItemizer(this.itemizer);
			this.advancedSetupEditor.SetItemizer(this.itemizer);
			this.integSetupEditor.SetItemizer(this.itemizer);
			this.rangeSetupEditor.SetItemizer(this.itemizer);
		}

		/// <summary>
		/// Covers the same targets as SetItemizer, so both stay in step when either one is
		/// replaced.
		/// </summary>
		private void SetMessenger()
		{
            this.var1Editor.SetMessenger(this.messenger);
            this.signalEditor.SetMessenger(this.messenger);

			// for common fields
			this.integTimeMode.Messenger = this.messenger;
			this.integTimeFactor.Messenger = this.messenger;
			this.timingHold.Messenger = this.messenger;
			this.timingDelay.Messenger = this.messenger;
			this.conditionSweep.Messenger = this.messenger;

			// sub settings
			this.biasParamController.SetMessenger(this.messenger);
			this.advancedSetupEditor.SetMessenger(this.messenger);
			this.integSetupEditor.SetMessenger(this.messenger);
			this.rangeSetupEditor.SetMessenger(this.messenger);
		}

		/// <summary>
		/// Only the three numeric coordinators get the keypad; the mode and condition descriptor
		/// fields take no numeric entry.
		/// </summary>
		private void SetKeypad()
		{
			this.var1Editor.SetKeypad(this.keypad);
			this.signalEditor.SetKeypad(this.keypad);

			// for common fields
			this.integTimeFactor.SetKeypad(this.keypad);
			this.timingHold.SetKeypad(this.keypad);
			this.timingDelay.SetKeypad(this.keypad);

			// sub settings
			this.biasParamController.SetKeypad(this.keypad);
			this.advancedSetupEditor.SetKeypad(this.keypad);
			this.integSetupEditor.SetKeypad(this.keypad);
			this.rangeSetupEditor.SetKeypad(this.keypad);
		}

		/// <summary>
		/// ユーザによる関数の一覧を取得することを要求する。
		/// </summary>
		/// <returns>
		/// ユーザによる関数の一覧。
		/// </returns>
		private String[] QueryFunctions()
		{
			// Called by the keypad through the delegate set in the constructor.
			return abs.QueryExternalFunctions();
		}

		/// <summary>
		/// ユーザによる変数の一覧を取得することを要求する。
		/// </summary>
		/// <returns>
		/// ユーザによる変数の一覧。
		/// </returns>
		private String[] QueryVariables()
		{
			return abs.QueryExternalVariables();
		}


/*====================================================================*
 * integ time part
 *====================================================================*/

		/// <summary>
		/// 積分時間をセットする。
		/// </summary>
		/// <param name="dsc">
		/// 積分時間。
		/// </param>
		private void SetModeValue(IDescriptor dsc)
		{
			// The factor proxy is told its value changed because the factor getters read
			// adcScript.IntegTime, which may now point at a different object after the mode
			// switch.
			this.adcScript.Mode = dsc;

			//別のオプションが影響を受けていることを通知するためのもの
			((INumericProxyManip)this.integTimeFactor.Proxy).AssertValueChange();
		}

		/// <summary>
		/// 針数値をゲットする。
		/// </summary>
		/// <returns>
		/// 針数値。
		/// </returns>
		private IDescriptor GetModeValue()
		{
			return this.adcScript.Mode;
		}

		/// <summary>
		/// 関数スクリプトをセットする。
		/// </summary>
		/// <param name="text">
		/// 関数スクリプト。
		/// </param>
		private void SetModeScript(String text)
		{
			this.adcScript.ModeScript = text;
		}

		/// <summary>
		/// スクリプトをゲットする。
		/// </summary>
		/// <returns>
		/// スクリプト。
		/// </returns>
		private String GetModeScript()
		{
			return this.adcScript.ModeScript;
		}

		/// <summary>
		/// 設定可能な積分時間モードの一覧を取得する。
		/// </summary>
		/// <returns>
		/// 設定可能な針数値の列挙集合。
		/// </returns>
		private IDescriptorSet GetModeCandidates()
		{
			return this.adcScript.Modes;
		}


/*====================================================================*
 * factor part
 *====================================================================*/

		/// <summary>
		/// 針数をセットする。
		/// </summary>
		/// <param name="value">
		/// 針数。
		/// </param>
		private void SetFactorValue(IQualifiedDouble value)
		{
			// Writes the coefficient of whichever integration time object adcScript.IntegTime
			// currently returns.
			this.adcScript.IntegTime.Coeff = value;
		}

		/// <summary>
		/// 針数をゲットする。
		/// </summary>
		/// <returns>
		/// 針数。
		/// </returns>
		private IQualifiedDouble GetFactorValue()
		{
			return this.adcScript.IntegTime.Coeff;
		}

		/// <summary>
		/// +step する。
		/// </summary>
		private IQualifiedDouble IncFactor(UInt32 step)
		{
			// Adds Resolution times step to the value; for example, a coefficient of 3 with
			// resolution 1 and step 2 is written back as 5. The result is then read again from the
			// script rather than returned from val.
			IQualifiedDouble val = this.adcScript.IntegTime.Coeff;
			val.Value += this.adcScript.IntegTime.Coeff.Resolution*step;
			this.adcScript.IntegTime.Coeff = val;
			return this.adcScript.IntegTime.Coeff;
		}

		/// <summary>
		/// -step する。
		/// </summary>
		private IQualifiedDouble DecFactor(UInt32 step)
		{
			// Mirrors IncFactor by subtracting Resolution times step; for example, 5 with
			// resolution 1 and step 2 gives 3.
			IQualifiedDouble val = this.adcScript.IntegTime.Coeff;
			val.Value -= this.adcScript.IntegTime.Coeff.Resolution*step;
			this.adcScript.IntegTime.Coeff = val;
			return this.adcScript.IntegTime.Coeff;
		}

		/// <summary>
		/// スクリプトをセットする。
		/// </summary>
		/// <param name="text"> 
		/// スクリプト。
		/// </param>
		private void SetFactorScript(String text)
		{
			// The script is stored on the Auto or the Plc object, depending on which one IntegTime
			// equals; if it equals neither, the text is dropped.
			if (this.adcScript.IntegTime.Equals(this.adcScript.Auto))
				this.adcScript.Auto.CoeffScript = text;
			else if (this.adcScript.IntegTime.Equals(this.adcScript.Plc))
				this.adcScript.Plc.CoeffScript = text;
		}

		/// <summary>
		/// スクリプトをゲットする。
		/// </summary>
		/// <returns>
		/// スクリプト。
		/// </returns>
		String GetFactorScript()
		{
			// Stays null when IntegTime matches neither Auto nor Plc.
			String script = null;
			if (this.adcScript.IntegTime.Equals(this.adcScript.Auto))
				script = this.adcScript.Auto.CoeffScript;
			else if (this.adcScript.IntegTime.Equals(this.adcScript.Plc))
				script = this.adcScript.Plc.CoeffScript;

			return script;
		}

		/// <summary>
		/// 針数の単位をゲットする。
		/// </summary>
		/// <returns>
		/// 針数の単位。
		/// </returns>
		private String GetFactorUnit()
		{
			// The factor is a coefficient, so it has no physical unit.
			return PhysicalUnit.None.ToString();
		}


/*====================================================================*
 * time part
 *====================================================================*/
        /***** Hold  ******/

		/// <summary>
		/// Holdをセットする。
		/// </summary>
		/// <param name="value"> 
		/// Hold。
		/// </param>
		private void SetTimingHoldValue(IQualifiedDouble value)
		{
			// Writes the hold time straight to the timing script; the steppers and the proxy both
			// go through this property.
			this.timingScript.HoldTime = value;
		}

		/// <summary>
		/// Holdをゲットする。
		/// </summary>
		/// <returns> 
		/// Hold。
		/// </returns>
		private IQualifiedDouble GetTimingHoldValue()
		{
			return this.timingScript.HoldTime;
		}

		/// <summary>
		/// +step する。
		/// </summary>
		private IQualifiedDouble IncTimingHold(UInt32 step)
		{
			// Adds Resolution times step; for example, a hold of 0.1 with resolution 0.01 and step
			// 3 becomes 0.13 and is then re-read from the script.
			IQualifiedDouble val = this.timingScript.HoldTime;
			val.Value += this.timingScript.HoldTime.Resolution*step;
			this.timingScript.HoldTime = val;
			return this.timingScript.HoldTime;
		}

		/// <summary>
		/// -step する。
		/// </summary>
		private IQualifiedDouble DecTimingHold(UInt32 step)
		{
			// Subtracts Resolution times step; for example, a hold of 0.13 with resolution 0.01
			// and step 3 becomes 0.1.
			IQualifiedDouble val = this.timingScript.HoldTime;
			val.Value -= this.timingScript.HoldTime.Resolution*step;
			this.timingScript.HoldTime = val;
			return this.timingScript.HoldTime;
		}

		/// <summary>
		/// スクリプトをセットする。
		/// </summary>
		/// <param name="value"> 
		/// スクリプト。
		/// </param>
		private void SetTimingHoldScript(String value)
		{
			this.timingScript.HoldTimeScript = value;
		}
		
		/// <summary>
		/// スクリプトをゲットする。
		/// </summary>
		/// <returns> 
		/// スクリプト。
		/// </returns>
		private String GetTimingHoldScript()
		{
			return this.timingScript.HoldTimeScript;
		}

		/// <summary>
		/// 設定可能なHoldの一覧を取得する。
		/// </summary>
		/// <returns> 
		/// 設定可能なHoldの列挙集合。
		/// </returns>
		private IQualifiedDouble[] GetTimingHoldCandidates()
		{
			// The candidate list the hold field offers, taken from the timing script each time it
			// is asked for.
			return this.timingScript.HoldTimes;
		}
		
		/// <summary>
		/// Holdの単位をゲットする。
		/// </summary>
		/// <returns> 
		/// Holdの単位。
		/// </returns>
		private String GetTimingHoldUnit()
		{
			// Hold and delay both report the time unit.
			return PhysicalUnit.Time.ToString();
		}

        /***** Delay  ******/
		/// <summary>
		/// Delayをセットする。
		/// </summary>
		/// <param name="value"> 
		/// Delay。
		/// </param>
		private void SetTimingDelayValue(IQualifiedDouble value)
		{
			this.timingScript.DelayTime = value;
		}

		/// <summary>
		/// Delayをゲットする。
		/// </summary>
		/// <returns> 
		/// Delay。
		/// </returns>
		private IQualifiedDouble GetTimingDelayValue()
		{
			return this.timingScript.DelayTime;
		}

		/// <summary>
		/// +step する。
		/// </summary>
		private IQualifiedDouble IncTimingDelay(UInt32 step)
		{
			// Same stepping as hold, applied to DelayTime; for example, 0.2 with resolution 0.01
			// and step 5 becomes 0.25.
			IQualifiedDouble val = this.timingScript.DelayTime;
			val.Value += this.timingScript.DelayTime.Resolution*step;
			this.timingScript.DelayTime = val;
			return this.timingScript.DelayTime;
		}

		/// <summary>
		/// -step する。
		/// </summary>
		private IQualifiedDouble DecTimingDelay(UInt32 step)
		{
			// Subtracts Resolution times step from DelayTime and returns the value as re-read from
			// the script.
			IQualifiedDouble val = this.timingScript.DelayTime;
			val.Value -= this.timingScript.DelayTime.Resolution*step;
			this.timingScript.DelayTime = val;
			return this.timingScript.DelayTime;
		}

		/// <summary>
		/// スクリプトをセットする。
		/// </summary>
		/// <param name="value"> 
		/// スクリプト。
		/// </param>
		private void SetTimingDelayScript(String value)
		{
			this.timingScript.DelayTimeScript = value;
		}

		/// <summary>
		/// スクリプトをゲットする。
		/// </summary>
		/// <returns> 
		/// スクリプト。
		/// </returns>
		private String GetTimingDelayScript()
		{
			return this.timingScript.DelayTimeScript;
		}
		
		/// <summary>
		/// 設定可能なDelayの一覧を取得する。
		/// </summary>
		/// <returns> 
		/// 設定可能なDelayの列挙集合。
		/// </returns>
		private IQualifiedDouble[] GetTimingDelayCandidates()
		{
			return this.timingScript.DelayTimes;
		}

		/// <summary>
		/// Delayの単位をゲットする。
		/// </summary>
		/// <returns> 
		/// Delayの単位。
		/// </returns>
		private String GetTimingDelayUnit()
		{
			return PhysicalUnit.Time.ToString();
		}


/*====================================================================*
 * condition part
 *====================================================================*/

		/// <summary>
		/// 中止条件をセットする。
		/// </summary>
		/// <param name="dsc">
		/// 中止条件。
		/// </param>
		private void SetConditionValue(IDescriptor dsc)
		{
			// The stop condition belongs to the primary sweep only.
			this.sweepScript.Primary.StopCondition = dsc;
		}

		/// <summary>
		/// 中止条件をゲットする。
		/// </summary>
		/// <returns>
		/// 中止条件。
		/// </returns>
		private IDescriptor GetConditionValue()
		{
			return this.sweepScript.Primary.StopCondition;
		}

		/// <summary>
		/// 関数スクリプトをセットする。
		/// </summary>
		/// <param name="text">
		/// 関数スクリプト。
		/// </param>
		private void SetConditionScript(String text)
		{
			this.sweepScript.Primary.StopConditionScript = text;
		}

		/// <summary>
		/// 関数スクリプトをゲットする。
		/// </summary>
		/// <returns>
		/// 関数スクリプト。
		/// </returns>
		private String GetConditionScript()
		{
			return this.sweepScript.Primary.StopConditionScript;
		}

		/// <summary>
		/// 設定可能な中止条件の一覧を取得する。
		/// </summary>
		/// <returns>
		/// 設定可能な中止条件の列挙集合。
		/// </returns>
		private IDescriptorSet GetConditionCandidates()
		{
			return this.sweepScript.Primary.StopConditions;
		}


/*====================================================================*
 * private invoker
 *====================================================================*/

		/// <summary>
		/// 積分時間の代理人のセットアップを行う。
		/// </summary>
		private void SetIntegTimeProxies()
		{
			// The mode proxy gets value, script and candidate delegates, so the field can offer a
			// list of modes.
			this.integTimeMode.Proxy = new DescriptorProxy(
				SetModeValue, GetModeValue,
				SetModeScript, GetModeScript,
				GetModeCandidates);

			// The factor proxy gets null for candidates, so unlike hold and delay it offers no
			// candidate list.
			this.integTimeFactor.Proxy = new NumericProxy(
				SetFactorValue, GetFactorValue,
				SetFactorScript, GetFactorScript,
				null, GetFactorUnit);
		}

		/// <summary>
		/// 時間関連の代理人のセットアップを行う。
		/// </summary>
		private void SetTimingProxies()
		{
			// Hold and delay each get value, script, candidate and unit delegates.
			this.timingHold.Proxy = new NumericProxy(
				SetTimingHoldValue, GetTimingHoldValue,
				SetTimingHoldScript, GetTimingHoldScript,
				GetTimingHoldCandidates, GetTimingHoldUnit);

			this.timingDelay.Proxy = new NumericProxy(
				SetTimingDelayValue, GetTimingDelayValue,
				SetTimingDelayScript, GetTimingDelayScript,
				GetTimingDelayCandidates, GetTimingDelayUnit);	
		}
				
		/// <summary>
		/// 中止条件の代理人のセットアップを行う。
		/// </summary>
		private void SetConditionProxies()
		{
			// The stop condition proxy reads its choices from the primary sweep's StopConditions.
			this.conditionSweep.Proxy = new DescriptorProxy(
				SetConditionValue, GetConditionValue,
				SetConditionScript, GetConditionScript,
				GetConditionCandidates);
		}


/*====================================================================*
 * event handler
 *====================================================================*/

		private void gui_AdvancedClicked(Object sender, EventArgs e)
		{
			// Only the advanced form is refreshed before it is shown; the integration time and
			// range forms are shown as they are.
			this.advancedSetupEditor.Refresh();
			// Without write access, the form is locked before it is shown, so the user can view it
			// but not edit it.
			if (!Profile.UserAccountControl.WriteAccess)
			    this.advancedSetupEditor.LockCurrentSetup();
			
			this.advancedSetupEditor.ShowForm();
		}

		private void gui_IntegClicked(Object sender, EventArgs e)
		{
			// Same access check as for the advanced form, applied through the integration time
			// editor's LockUI.
			if (!Profile.UserAccountControl.WriteAccess)
			    this.integSetupEditor.LockUI();
			
			this.integSetupEditor.ShowForm();
		}

		private void gui_RangeClicked(Object sender, EventArgs e)
		{
			// Same access check, applied through the range editor's LockUI before its form opens.
			if (!Profile.UserAccountControl.WriteAccess)
			    this.rangeSetupEditor.LockUI();
			
			this.rangeSetupEditor.ShowForm();
		}
	}
}
