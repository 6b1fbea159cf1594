/*
 * Exposes each setting of a sampling stop-condition setup script as a GUI-bindable proxy: enable
 * state, enable delay, name, threshold, event and event count. Each proxy is created on first
 * access and cached. Its delegates read and write the same property pair on the wrapped setup, a
 * value and its script text, and can also list choices or report a unit. Some setters notify other
 * proxies after writing: enable setters re-assert the enable proxy, and name setters re-assert the
 * threshold proxy, whose unit is read from the setup. Refresh re-asserts all six cached proxies at
 * once.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    ///     プロセスパラメータのsetupプロキシ（終了条件）
    /// </summary>
    public class IvtSamplingStopConditionSetupProxy : ParamProxy
    {
        /// <summary>
        /// Single backing store for every proxy below; the proxies hold no values of their own and
        /// always read through these delegates into this object.
        /// </summary>
        private readonly IIvtSamplingStopConditionScript setup;

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="setup">IV取得のsetupスクリプト（終了条件）</param>
        public IvtSamplingStopConditionSetupProxy(
            IIvtSamplingStopConditionScript setup)
            :
            base(
            setup
            )
        {
            // The base constructor has already received setup by the time this check runs.
            if (setup == null)
            {
                throw new ArgumentNullException();
            }

            // Kept in a field so that every delegate handed to the proxies can reach the same
            // setup instance.
            this.setup = setup;

            // プロキシはまだ生成していない。生成はプロパティーが最初に呼ばれた時
            this.enableDisableProxy = null;
            // All six proxy fields start empty and are filled only by their property getters, so
            // each proxy is built lazily.
            this.enableDelayProxy = null;
            this.nameProxy = null;
            this.thresholdProxy = null;
            this.eventProxy = null;
            this.eventNoProxy = null;
        }

        #region プロパティー
        /// <summary>有効なのかを取得する。</summary>
        /// <value>有効の場合はtrue、無効の場合はfalse。</value>
        public bool Enabled
        {
            // Plain boolean view of the enabled state, read live from the setup rather than
            // through EnableDisableProxy.
            get
            {
                return ( this.setup.Enabled );
            }
        }

        /// <summary>
        /// Cache for EnableDisableProxy; stays null until the property is first read.
        /// </summary>
        private IDescriptorProxy enableDisableProxy;

        /// <summary>終了条件の有効・無効を表すプロキシを取得する。</summary>
        public IDescriptorProxy EnableDisableProxy
        {
            get
            {
                // Later reads return the same instance, so listeners attached to it keep receiving
                // AssertValueChange notifications.
                if (this.enableDisableProxy != null )
                {
                    return ( this.enableDisableProxy );
                }
                else
                {
                    // The delegates are, in order: set value, get value, set script, get script,
                    // and list choices. The assignment inside return caches the new proxy and
                    // returns it in one step.
                    return ( this.enableDisableProxy
                        = new DescriptorProxy(
                            this.SetEnableDisableValue,
                            this.GetEnableDisableValue,
                            this.SetEnableDisableScript,
                            this.GetEnableDisableScript,
                            this.EnumerateEnableDisableValues
                        )
                    );
                }
            }
        }

        /// <summary>
        /// Cache for EnableDelayProxy; stays null until first read.
        /// </summary>
        private INumericProxy enableDelayProxy;

        /// <summary>終了条件の遅延時間を表すプロキシを取得する。</summary>
        public INumericProxy EnableDelayProxy
        {
            get
            {
                if (this.enableDelayProxy != null)
                {
                    return ( this.enableDelayProxy );
                }
                else
                {
                    // Numeric proxies take a sixth delegate that supplies the unit string; here it
                    // always reports the time unit.
                    return ( this.enableDelayProxy
                        = new NumericProxy(
                            this.SetEnableDelayValue,
                            this.GetEnableDelayValue,
                            this.SetEnableDelayScript,
                            this.GetEnableDelayScript,
                            this.EnumerateEnableDelayValues,
                            this.GetEnableDelayUnit
                        )
                    );
                }
            }
        }

        /// <summary>
        /// Cache for NameProxy; stays null until first read.
        /// </summary>
        private IDescriptorProxy nameProxy;

        /// <summary>終了条件の名称を表すプロキシを取得する。</summary>
        public IDescriptorProxy NameProxy
        {
            get
            {
                if (this.nameProxy != null)
                {
                    return ( this.nameProxy );
                }
                else
                {
                    // Setting the name through this proxy also re-asserts the threshold proxy,
                    // because the threshold unit depends on the setup state.
                    return ( this.nameProxy
                        = new DescriptorProxy(
                            this.SetNameValue,
                            this.GetNameValue,
                            this.SetNameScript,
                            this.GetNameScript,
                            this.EnumerateNameValues
                        )
                    );
                }
            }
        }

        /// <summary>
        /// Cache for ThresholdProxy; stays null until first read.
        /// </summary>
        private INumericProxy thresholdProxy;

        /// <summary>終了条件の閾値を表すプロキシを取得する。</summary>
        public INumericProxy ThresholdProxy
        {
            get
            {
                if (this.thresholdProxy != null)
                {
                    return ( this.thresholdProxy );
                }
                else
                {
                    // Unlike the delay and event-count proxies, this one gets no enumerating
                    // method, so it has no list of choices. Its unit is fetched from setup.Unit on
                    // each call, not fixed at creation.
                    return ( this.thresholdProxy
                        = new NumericProxy(
                            this.SetThresholdValue,
                            this.GetThresholdValue,
                            this.SetThresholdScript,
                            this.GetThresholdScript,
                            (NumericProxy.EnumeratingMethod) null,
                            this.GetThresholdUnit
                        )
                    );
                }
            }
        }

        /// <summary>
        /// Cache for EventProxy; stays null until first read.
        /// </summary>
        private IDescriptorProxy eventProxy;

        /// <summary>終了条件のイベントのプロキシを取得する。</summary>
        public IDescriptorProxy EventProxy
        {
            get
            {
                if (this.eventProxy != null)
                {
                    return ( this.eventProxy );
                }
                else
                {
                    return ( this.eventProxy
                        = new DescriptorProxy(
                            this.SetEventValue,
                            this.GetEventValue,
                            this.SetEventScript,
                            this.GetEventScript,
                            this.EnumerateEventValues
                        )
                    );
                }
            }
        }

        /// <summary>
        /// Cache for EventNoProxy; stays null until first read.
        /// </summary>
        private INumericProxy eventNoProxy;

        /// <summary>イベント回数のプロキシを取得する。</summary>
        public INumericProxy EventNoProxy
        {
            get
            {
                if (this.eventNoProxy != null)
                {
                    return ( this.eventNoProxy );
                }
                else
                {
                    // Choices come from setup.EventCounts, but the unit delegate is null, so the
                    // event count carries no unit.
                    return ( this.eventNoProxy
                        = new NumericProxy(
                            this.SetEventNoValue,
                            this.GetEventNoValue,
                            this.SetEventNoScript,
                            this.GetEventNoScript,
                            this.EnumerateEventNoValues, 
                            (NumericProxy.GettingUnitMethod) null
                        )
                    );
                }
            }
        }
        #endregion プロパティー

        /// <summary>すべてのプロキシの値を更新する。</summary>
        public void Refresh()
        {
            // Re-asserts a value change on all six cached proxies so that bound views re-read the
            // setup, for example after the setup was changed outside these proxies.
            this.UpdateValues();
        }

        /// <summary>しきい値のプロキシを更新する。</summary>
        public void RefreshThresholdProxy()
        {
            // Re-asserts only the threshold proxy, for callers that changed something affecting
            // the threshold or its unit without going through NameProxy.
            this.UpdateThresholdProxyValue();
        }

        /// <summary>終了条件の有効・無効をセットする。</summary>
        private void SetEnableDisableValue(IDescriptor value)
        {
            // Writes the chosen descriptor into the setup, then re-asserts this same proxy. Views
            // therefore re-read the value as the setup now reports it, not as it was passed in.
            this.setup.Enable = value;

            // 有効・無効を更新する
            this.UpdateEnableDisableProxyValue();
        }

        /// <summary>終了条件の有効・無効を取得する。</summary>
        private IDescriptor GetEnableDisableValue()
        {
            return ( this.setup.Enable );
        }

        /// <summary>終了条件の有効・無効のスクリプトをセットする。</summary>
        private void SetEnableDisableScript(string script)
        {
            // Setting the script takes the same path as setting the value: write to the setup,
            // then re-assert the enable proxy.
            this.setup.EnableScript = script;

            this.UpdateEnableDisableProxyValue();
        }

        /// <summary>終了条件の有効・無効のスクリプトを取得する。</summary>
        private string GetEnableDisableScript()
        {
            return ( this.setup.EnableScript );
        }

        /// <summary>終了条件の有効・無効の選択肢を取得する。</summary>
        private IDescriptorSet EnumerateEnableDisableValues()
        {
            // The choice list is taken live from the setup on each call, not copied when the proxy
            // is created.
            return ( this.setup.Enables );
        }

        /// <summary>終了条件の遅延時間をセットする。</summary>
        private void SetEnableDelayValue(IQualifiedDouble value)
        {
            // Delay and its script are written without notifying any proxy, unlike the enable and
            // name setters.
            this.setup.EnableDelay = value;
        }

        /// <summary>終了条件の遅延時間を取得する。</summary>
        private IQualifiedDouble GetEnableDelayValue()
        {
            return ( this.setup.EnableDelay );
        }

        /// <summary>終了条件の遅延時間のスクリプトをセットする。</summary>
        private void SetEnableDelayScript(string script)
        {
            this.setup.EnableDelayScript = script;
        }

        /// <summary>終了条件の遅延時間のスクリプトを取得する。</summary>
        private string GetEnableDelayScript()
        {
            return ( this.setup.EnableDelayScript );
        }

        /// <summary>終了条件の遅延時間の選択肢を取得する。</summary>
        private IQualifiedDouble[] EnumerateEnableDelayValues()
        {
            // Gives the numeric proxy its list of selectable delays, read from the setup on each
            // call.
            return ( this.setup.EnableDelays );
        }

        /// <summary>終了条件の遅延時間の単位を取得する。</summary>
        private string GetEnableDelayUnit()
        {
            // Constant unit: the delay is always expressed in time, whatever the setup holds.
            return ( PhysicalUnit.Time.ToString() );
        }

        /// <summary>終了条件の名称をセットする。</summary>
        private void SetNameValue(IDescriptor value)
        {
            // After the name changes, the threshold proxy is re-asserted so that views re-read its
            // value and its unit from setup.Unit.
            this.setup.Name = value;

            // しきい値の単位を更新する
            this.UpdateThresholdProxyValue();
        }

        /// <summary>終了条件の名称を取得する。</summary>
        private IDescriptor GetNameValue()
        {
            return ( this.setup.Name );
        }

        /// <summary>終了条件の名称のスクリプトをセットする。</summary>
        private void SetNameScript(string script)
        {
            // Changing the name through its script has the same knock-on effect on the threshold
            // as changing the value directly.
            this.setup.NameScript = script;

            // しきい値の単位を更新する
            this.UpdateThresholdProxyValue();
        }

        /// <summary>終了条件の名称のスクリプトを取得する。</summary>
        private string GetNameScript()
        {
            return ( this.setup.NameScript );
        }

        /// <summary>終了条件の名称の選択肢を取得する。</summary>
        private IDescriptorSet EnumerateNameValues()
        {
            return ( this.setup.Names );
        }

        /// <summary>終了条件の閾値をセットする。</summary>
        private void SetThresholdValue(IQualifiedDouble value)
        {
            // Writing the threshold triggers no notification; only name changes and
            // RefreshThresholdProxy re-assert this proxy.
            this.setup.Threshold = value;
        }

        /// <summary>終了条件の閾値を取得する。</summary>
        private IQualifiedDouble GetThresholdValue()
        {
            return ( this.setup.Threshold );
        }

        /// <summary>終了条件の閾値のスクリプトをセットする。</summary>
        private void SetThresholdScript(string script)
        {
            this.setup.ThresholdScript = script;
        }

        /// <summary>終了条件の閾値のスクリプトを取得する。</summary>
        private string GetThresholdScript()
        {
            return ( this.setup.ThresholdScript );
        }

        /// <summary>終了条件の閾値の単位を取得する。</summary>
        private string GetThresholdUnit()
        {
            // Unit text is derived from setup.Unit on each call, so it follows whatever that
            // property currently returns.
            return ( this.setup.Unit.ToString() );
        }

        /// <summary>終了条件のイベントをセットする。</summary>
        private void SetEventValue(IDescriptor value)
        {
            // Event, event count and their scripts are written straight to the setup with no
            // follow-up notification.
            this.setup.Event = value;
        }

        /// <summary>終了条件のイベントを取得する。</summary>
        private IDescriptor GetEventValue()
        {
            return ( this.setup.Event );
        }

        /// <summary>終了条件のイベントのスクリプトをセットする。</summary>
        private void SetEventScript(string script)
        {
            this.setup.EventScript = script;
        }

        /// <summary>終了条件のイベントのスクリプトを取得する。</summary>
        private string GetEventScript()
        {
            return ( this.setup.EventScript );
        }

        /// <summary>終了条件のイベントの選択肢を取得する。</summary>
        private IDescriptorSet EnumerateEventValues()
        {
            return ( this.setup.Events );
        }

        /// <summary>終了条件のイベント回数をセットする。</summary>
        private void SetEventNoValue(IQualifiedDouble value)
        {
            // The count is an IQualifiedDouble like the other numeric settings, even though the
            // proxy gets no unit for it.
            this.setup.EventCount = value;
        }

        /// <summary>終了条件のイベント回数を取得する。</summary>
        private IQualifiedDouble GetEventNoValue()
        {
            return ( this.setup.EventCount );
        }

        /// <summary>終了条件のイベント回数のスクリプトをセットする。</summary>
        private void SetEventNoScript(string script)
        {
            this.setup.EventCountScript = script;
        }

        /// <summary>終了条件のイベント回数のスクリプトを取得する。</summary>
        private string GetEventNoScript()
        {
            return ( this.setup.EventCountScript );
        }

        /// <summary>終了条件のイベント回数の選択肢を取得する。</summary>
        private IQualifiedDouble[] EnumerateEventNoValues()
        {
            // Supplies EventNoProxy with its selectable counts, read from the setup on each call.
            return ( this.setup.EventCounts );
        }

        /// <summary>すべての値を更新する。</summary>
        private void UpdateValues()
        {
            ( (IDescriptorProxyManip) ( this.enableDisableProxy ) ).AssertValueChange();
            ( (INumericProxyManip) ( this.enableDelayProxy ) ).AssertValueChange();

            ( (IDescriptorProxyManip) ( this.nameProxy ) ).AssertValueChange();
            ( (INumericProxyManip) ( this.thresholdProxy ) ).AssertValueChange();

            ( (IDescriptorProxyManip) ( this.eventProxy ) ).AssertValueChange();
            ( (INumericProxyManip) ( this.eventNoProxy ) ).AssertValueChange();
        }

        /// <summary>有効・無効を更新する。</summary>
        private void UpdateEnableDisableProxyValue()
        {
            ( (IDescriptorProxyManip) ( this.enableDisableProxy ) ).AssertValueChange();
        }

        /// <summary>しきい値を更新する。</summary>
        private void UpdateThresholdProxyValue()
        {
            ( (INumericProxyManip) ( this.thresholdProxy ) ).AssertValueChange();
        }
    }
}
