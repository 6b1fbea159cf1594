/*
 * Exposes the pulse averaging count of a multi-channel pulse script as a numeric proxy for the
 * GUI. CountProxy builds the proxy on first read: with a model, its value, script and enumeration
 * delegates read and write the model's pulse averaging count members; without one, a stub ignores
 * writes and reports 1 marked invalid. Refresh makes the proxy announce a value change so bound
 * fields read it again.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// パルス平均化回数セットアッププロキシクラスです。
    /// </summary>
    public class PulseAveragingCountSetupProxy : ParamProxy
    {
        /// <summary>
        /// モデルです。
        /// </summary>
        private IMultiChannelIvPulseScript setup;
        /// <summary>
        /// 平均化回数のプロキシです。
        /// </summary>
        private INumericProxy countProxy;


        /// <summary>
        /// PulseAveragingCountSetupProxy クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="setup">IMultiChannelIvPulseScript。</param>
        public PulseAveragingCountSetupProxy( IMultiChannelIvPulseScript setup ) : base( setup )
        {
            this.setup = setup;
            // Left null here; CountProxy creates it on first access, and Refresh needs that to
            // have happened.
            this.countProxy = null;
        }


        /// <summary>
        /// 平均化回数のプロキシを取得します。
        /// </summary>
        /// <value>平均化回数のプロキシ。</value>
        public INumericProxy CountProxy
        {
            get
            {
                // Later reads return the same instance, so everything bound to it shares one
                // proxy.
                if ( countProxy != null ) { return countProxy; }
                // The choice is made once: because setup is never reassigned, a null setup at
                // first read gives the stub for the life of this object.
                return countProxy = ( setup != null ) ? CreateProxy() : CreateStubProxy();
            }
        }


        /// <summary>
        /// 表示を更新します。
        /// </summary>
        public void Refresh()
        {
            // countProxy is cast to INumericProxyManip to call AssertValueChange, which assumes it
            // holds the NumericProxy built by CreateProxy or CreateStubProxy.
            UpdateValues();
        }


        /// <summary>
        /// 値の変化を通知します。
        /// </summary>
        private void UpdateValues()
        {
            ( (INumericProxyManip) countProxy ).AssertValueChange();
        }


        /// <summary>
        /// プロキシの作成
        /// </summary>
        /// <returns></returns>
        private INumericProxy CreateProxy()
        {
            // Value and script text reads and writes go straight to the model, and EnumCount
            // supplies the model's list of counts.
            return new NumericProxy(
                new NumericProxy.SetValueMethod( SetCount ),
                new NumericProxy.GetValueMethod( GetCount ),
                new NumericProxy.SetScriptMethod( SetCountScript ),
                new NumericProxy.GetScriptMethod( GetCountScript ),
                new NumericProxy.EnumeratingMethod( EnumCount ),
                null
            );
        }

        /// <summary>
        /// スタブプロキシの作成
        /// </summary>
        /// <returns></returns>
        private INumericProxy CreateStubProxy()
        {
            // Only the value get and set are supplied; the stub has no script or enumeration.
            return new NumericProxy(
                new NumericProxy.SetValueMethod( SetStubCount ),
                new NumericProxy.GetValueMethod( GetStubCount ),
                null, null, null, null
            );
        }


        /// <summary>
        /// 平均化回数の設定。
        /// </summary>
        private void SetCount( IQualifiedDouble value )
        {
            setup.PulseAveragingCount = value;
        }

        /// <summary>
        /// 平均化回数の取得。
        /// </summary>
        private IQualifiedDouble GetCount()
        {
            return setup.PulseAveragingCount;
        }

        /// <summary>
        /// 平均化回数のスクリプト設定。
        /// </summary>
        private void SetCountScript( string script )
        {
            setup.PulseAveragingCountScript = script;
        }

        /// <summary>
        /// 平均化回数のスクリプト取得。
        /// </summary>
        private string GetCountScript()
        {
            return setup.PulseAveragingCountScript;
        }

        /// <summary>
        /// 平均化回数の列挙。
        /// </summary>
        private IQualifiedDouble[] EnumCount()
        {
            return setup.PulseAveragingCounts;
        }


        /// <summary>
        /// スタブの設定
        /// </summary>
        /// <param name="value">値</param>
        private void SetStubCount( IQualifiedDouble value )
        {
            // 何もしない。
        }

        /// <summary>
        /// スタブの取得
        /// </summary>
        /// <returns>値</returns>
        private IQualifiedDouble GetStubCount()
        {
            // A full-scale value of 1 with an invalid qualifier, which the editor reads to leave
            // the count field disabled.
            return new FullScaleQualifiedDouble( 1, new InvalidValidityQualifier() );
        }
    }
}
