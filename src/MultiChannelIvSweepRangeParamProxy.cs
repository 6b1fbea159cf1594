/*
 * Adapts one ISmuIvSweepRangeScript to the GUI's proxy interfaces. It offers a descriptor proxy
 * for the SMU, a string proxy for the sweep name, and four numeric proxies for start, stop,
 * compliance and power compliance. Each proxy is created on the first read of its property,
 * cached, and wired to private callbacks here that read and write setup.Sweep. Script and unit
 * callbacks test whether setup.Sweep equals setup.ISweep to choose between ISweep and VSweep and
 * to swap current and voltage units. After a write, the setters call AssertValueChange on the
 * affected proxies so that bound editors re-read from setup.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using System;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SMU I-V Sweep Range Primitive を受け持つ IParamProxy 実装です。
    /// </summary>
    public class MultiChannelIvSweepRangeParamProxy :ParamProxy
    {
        /// <summary>
        /// 渡された機器限定Primitiveです。
        /// </summary>
        private ISmuIvSweepRangeScript setup;

        /// <summary>
        /// These fields are created lazily by the matching properties and stay null until then. The
        /// Update methods dereference them, so each proxy an Update method notifies must have been
        /// read at least once before a setter runs, or a NullReferenceException results.
        /// </summary>
        private IDescriptorProxy unitProxy;
        private IStringProxy nameProxy;
        private INumericProxy startProxy;
        private INumericProxy stopProxy;
        private INumericProxy complianceProxy;
        private INumericProxy powerComplianceProxy;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="setup">GUI表現対象になる I-V Sweep Range Primitive</param>
        public MultiChannelIvSweepRangeParamProxy(ISmuIvSweepRangeScript setup) :
            base(setup)

        {
            // setup is also handed to the base class, and this field keeps the typed reference the
            // callbacks need.
            this.setup = setup;
            this.unitProxy = null;
            this.nameProxy = null;
            this.startProxy = null;
            this.stopProxy = null;
            this.complianceProxy = null;
            this.powerComplianceProxy = null;
        }

        /// <summary>
        /// Smu Descriptor に関する情報を提示します。
        /// </summary>
        public IDescriptorProxy UnitProxy
        {
            get
            {
                // Built once and cached, so every caller shares one proxy instance. This is why
                // the notifications sent by the Update methods reach the same object that editors
                // are bound to.
                if (unitProxy != null)
                {
                    return unitProxy;
                }
                // The two nulls fill the slots where NumericProxy takes its script set and get
                // methods, so the unit has value, get and enumeration callbacks only.
                return unitProxy = new DescriptorProxy(
                    new DescriptorProxy.SetValueMethod(this.SetUnitValue),
                    new DescriptorProxy.GetValueMethod(this.GetUnitValue),
                    null,
                    null,
                    new DescriptorProxy.EnumeratingMethod(this.EnumerateUnits)
                    );
            }
        }

        /// <summary>
        /// Sweep Name に関する情報を提示します。
        /// </summary>
        public IStringProxy NameProxy
        {
            get
            {
                if (nameProxy != null)
                {
                    return nameProxy;
                }
                return nameProxy = new StringProxy(
                    new StringProxy.SetValueMethod(this.SetNameValue),
                    new StringProxy.GetValueMethod(this.GetNameValue),
                    null,
                    null,
                    new StringProxy.EnumeratingMethod(this.EnumerateNames)
                    );
            }
        }

        /// <summary>
        /// Start に関する情報を提示します。
        /// </summary>
        public INumericProxy StartProxy
        {
            get
            {
                if (startProxy != null)
                {
                    return startProxy;
                }
                // Each numeric proxy gets six callbacks: value set and get, script set and get,
                // the enumerated values, and the unit name.
                return startProxy = new NumericProxy(
                    new NumericProxy.SetValueMethod(this.SetStartValue),
                    new NumericProxy.GetValueMethod(this.GetStartValue),
                    new NumericProxy.SetScriptMethod(this.SetStartScript),
                    new NumericProxy.GetScriptMethod(this.GetStartScript),
                    new NumericProxy.EnumeratingMethod(this.EnumerateStartValues),
                    new NumericProxy.GettingUnitMethod(this.GetStartUnit)
                    );
            }
        }

        /// <summary>
        /// Stop に関する情報を提示します。
        /// </summary>
        public INumericProxy StopProxy
        {
            get
            {
                if (stopProxy != null)
                {
                    return stopProxy;
                }
                return stopProxy = new NumericProxy(
                    new NumericProxy.SetValueMethod(this.SetStopValue),
                    new NumericProxy.GetValueMethod(this.GetStopValue),
                    new NumericProxy.SetScriptMethod(this.SetStopScript),
                    new NumericProxy.GetScriptMethod(this.GetStopScript),
                    new NumericProxy.EnumeratingMethod(this.EnumerateStopValues),
                    new NumericProxy.GettingUnitMethod(this.GetStopUnit)
                    );
            }
        }

        /// <summary>
        /// Compliance に関する情報を提示します。
        /// </summary>
        public INumericProxy ComplianceProxy
        {
            get
            {
                if (complianceProxy != null)
                {
                    return complianceProxy;
                }
                return complianceProxy = new NumericProxy(
                    new NumericProxy.SetValueMethod(this.SetComplianceValue),
                    new NumericProxy.GetValueMethod(this.GetComplianceValue),
                    new NumericProxy.SetScriptMethod(this.SetComplianceScript),
                    new NumericProxy.GetScriptMethod(this.GetComplianceScript),
                    new NumericProxy.EnumeratingMethod(this.EnumerateComplianceValues),
                    new NumericProxy.GettingUnitMethod(this.GetComplianceUnit)
                    );
            }
        }

        /// <summary>
        /// Power Compliance に関する情報を提示します。
        /// </summary>
        public INumericProxy PowerComplianceProxy
        {
            get
            {
                if (powerComplianceProxy != null)
                {
                    return powerComplianceProxy;
                }
                return powerComplianceProxy = new NumericProxy(
                    new NumericProxy.SetValueMethod(this.SetPowerComplianceValue),
                    new NumericProxy.GetValueMethod(this.GetPowerComplianceValue),
                    new NumericProxy.SetScriptMethod(this.SetPowerComplianceScript),
                    new NumericProxy.GetScriptMethod(this.GetPowerComplianceScript),
                    new NumericProxy.EnumeratingMethod(this.EnumeratePowerComplianceValues),
                    new NumericProxy.GettingUnitMethod(this.GetPowerComplianceUnit)
                    );
            }
        }

        /// <summary>
        /// setting source unit
        /// </summary>
        private void SetUnitValue(IDescriptor dsc)
        {
            // The descriptor passed in is not stored. The call only triggers a refresh of all six
            // proxies so they re-read the SMU and every other value from setup.
            UpdateValues();
        }

        /// <summary>
        /// getting source unit
        /// </summary>
        private IDescriptor GetUnitValue()
        {
            // Read through setup.Sweep, the active sweep, so value reads need no ISweep/VSweep
            // branch.
            return this.setup.Sweep.SmuDscr;
        }

        /// <summary>
        /// unitの概形
        /// </summary>
        private IDescriptorSet EnumerateUnits()
        {
            return null;
        }

        /// <summary>
        /// setting source name
        /// </summary>
        private void SetNameValue(string text)
        {
        }

        /// <summary>
        /// getting source name
        /// </summary>
        private string GetNameValue()
        {
            // Read from the active sweep's DatumName, and SetNameValue writes nothing back to
            // setup.
            return this.setup.Sweep.DatumName;
        }

        /// <summary>
        /// name の概形
        /// </summary>
        private string[] EnumerateNames()
        {
            return null;
        }

        /// <summary>
        /// setting start value
        /// </summary>
        private void SetStartValue(IQualifiedDouble value)
        {
            // Value writes go straight to setup.Sweep, whereas the script writes below must branch
            // because they target ISweep or VSweep by name.
            this.setup.Sweep.Start = value;

            // Start is re-notified first, then stop, so editors bound to either re-read from setup
            // after the change.
            UpdateStart();
            UpdateStop();
        }

        /// <summary>
        /// getting start value
        /// </summary>
        private IQualifiedDouble GetStartValue()
        {
            return this.setup.Sweep.Start;
        }

        /// <summary>
        /// setting start script
        /// </summary>
        private void SetStartScript(string script)
        {
            // setup.Sweep equal to setup.ISweep selects ISweep. Anything else goes to VSweep,
            // including a Sweep that equals neither.
            if (setup.Sweep.Equals(setup.ISweep))
            {
                this.setup.ISweep.StartScript = script;
            }
            else
            {
                this.setup.VSweep.StartScript = script;
            }

            UpdateStart();
            UpdateStop();
        }

        /// <summary>
        /// getting start script
        /// </summary>
        private string GetStartScript()
        {
            // Uses the same test as the setter, so a script just written is read back from the
            // same sweep.
            if (setup.Sweep.Equals(setup.ISweep))
            {
                return this.setup.ISweep.StartScript;
            }
            return this.setup.VSweep.StartScript;
        }

        /// <summary>
        /// start value の概形
        /// </summary>
        private IQualifiedDouble[] EnumerateStartValues()
        {
            // The enumerated values come from the active sweep, just like the value itself.
            return this.setup.Sweep.Starts;
        }

        /// <summary>
        /// start の単位系
        /// </summary>
        private string GetStartUnit()
        {
            // Example: with ISweep active, start and stop report Current and compliance reports
            // Voltage. With VSweep active, start and stop report Voltage and compliance reports
            // Current.
            if (setup.Sweep.Equals(setup.ISweep))
            {
                return PhysicalUnit.Current.ToString();
            }
            return PhysicalUnit.Voltage.ToString();
        }

        /// <summary>
        /// setting stop value
        /// </summary>
        private void SetStopValue(IQualifiedDouble value)
        {
            this.setup.Sweep.Stop = value;

            // This mirrors SetStartValue, but stop is re-notified first, then start.
            UpdateStop();
            UpdateStart();
        }

        /// <summary>
        /// getting stop value
        /// </summary>
        private IQualifiedDouble GetStopValue()
        {
            return this.setup.Sweep.Stop;
        }

        /// <summary>
        /// setting stop script
        /// </summary>
        private void SetStopScript(string script)
        {
            // The stop script follows the same ISweep/VSweep choice as the start script, then
            // re-notifies stop before start.
            if (setup.Sweep.Equals(setup.ISweep))
            {
                this.setup.ISweep.StopScript = script;
            }
            else
            {
                this.setup.VSweep.StopScript = script;
            }

            UpdateStop();
            UpdateStart();
        }

        /// <summary>
        /// getting stop script
        /// </summary>
        private string GetStopScript()
        {
            if (setup.Sweep.Equals(setup.ISweep))
            {
                return this.setup.ISweep.StopScript;
            }
            return this.setup.VSweep.StopScript;
        }

        /// <summary>
        /// stop value の概形
        /// </summary>
        private IQualifiedDouble[] EnumerateStopValues()
        {
            // Stops, Compliances and PowerCompliances are all read from the active sweep in the
            // same way.
            return this.setup.Sweep.Stops;
        }

        /// <summary>
        /// stop の単位系
        /// </summary>
        private string GetStopUnit()
        {
            if (setup.Sweep.Equals(setup.ISweep))
            {
                return PhysicalUnit.Current.ToString();
            }
            return PhysicalUnit.Voltage.ToString();
        }

        /// <summary>
        /// setting compliance value
        /// </summary>
        private void SetComplianceValue(IQualifiedDouble value)
        {
            // A compliance write notifies no proxy, unlike writes to start, stop and power
            // compliance.
            this.setup.Sweep.Compliance = value;
        }

        /// <summary>
        /// getting compliance value
        /// </summary>
        private IQualifiedDouble GetComplianceValue()
        {
            return this.setup.Sweep.Compliance;
        }

        /// <summary>
        /// setting compliance script
        /// </summary>
        private void SetComplianceScript(string script)
        {
            // The compliance script goes to the active sweep's ComplianceScript, and as with
            // SetComplianceValue no proxy is re-notified.
            if (setup.Sweep.Equals(setup.ISweep))
            {
                this.setup.ISweep.ComplianceScript = script;
            }
            else
            {
                this.setup.VSweep.ComplianceScript = script;
            }
        }

        /// <summary>
        /// getting compliance script
        /// </summary>
        private string GetComplianceScript()
        {
            if (setup.Sweep.Equals(setup.ISweep))
            {
                return this.setup.ISweep.ComplianceScript;
            }
            return this.setup.VSweep.ComplianceScript;
        }

        /// <summary>
        /// compliance value の概形
        /// </summary>
        private IQualifiedDouble[] EnumerateComplianceValues()
        {
            return this.setup.Sweep.Compliances;
        }

        /// <summary>
        /// compliance の単位系
        /// </summary>
        private string GetComplianceUnit()
        {
            // Compliance uses the unit opposite to the swept quantity: voltage when ISweep is
            // active, current otherwise.
            if (setup.Sweep.Equals(setup.ISweep))
            {
                return PhysicalUnit.Voltage.ToString();
            }
            return PhysicalUnit.Current.ToString();
        }

        /// <summary>
        /// setting power compliance value
        /// </summary>
        private void SetPowerComplianceValue(IQualifiedDouble value)
        {
            // After a power compliance change, start and stop are re-notified as well as power
            // compliance itself, but compliance is not.
            this.setup.Sweep.PowerCompliance = value;
            UpdateStart();
            UpdateStop();
            UpdatePowerCompliance();
        }

        /// <summary>
        /// getting power compliance value
        /// </summary>
        private IQualifiedDouble GetPowerComplianceValue()
        {
            return this.setup.Sweep.PowerCompliance;
        }

        /// <summary>
        /// setting power compliance script
        /// </summary>
        private void SetPowerComplianceScript(string script)
        {
            if (setup.Sweep.Equals(setup.ISweep))
            {
                this.setup.ISweep.PowerComplianceScript = script;
            }
            else
            {
                this.setup.VSweep.PowerComplianceScript = script;
            }

            // The script setter refreshes only power compliance, unlike SetPowerComplianceValue,
            // which also refreshes start and stop.
            UpdatePowerCompliance();
        }

        /// <summary>
        /// getting power compliance script
        /// </summary>
        private string GetPowerComplianceScript()
        {
            if (setup.Sweep.Equals(setup.ISweep))
            {
                return this.setup.ISweep.PowerComplianceScript;
            }
            return this.setup.VSweep.PowerComplianceScript;
        }

        /// <summary>
        /// power compliance value の概形
        /// </summary>
        private IQualifiedDouble[] EnumeratePowerComplianceValues()
        {
            return this.setup.Sweep.PowerCompliances;
        }

        /// <summary>
        /// power compliance の単位系
        /// </summary>
        private string GetPowerComplianceUnit()
        {
            // Wattage is returned whichever sweep is active.
            return PhysicalUnit.Wattage.ToString();
        }

        /// <summary>
        /// ProxyManip の積極的通知による更新です。
        /// </summary>
        private void UpdateValues()
        {
            (unitProxy as IDescriptorProxyManip).AssertValueChange();
            (nameProxy as IStringProxyManip).AssertValueChange();
            // The refresh order is unit, name, start, stop, compliance, then power compliance.
            // Every proxy is dereferenced, so all six must already exist or the refresh stops
            // partway with a NullReferenceException.
            UpdateStart();
            UpdateStop();
            (complianceProxy as INumericProxyManip).AssertValueChange();
            UpdatePowerCompliance();
        }

        /// <summary>
        /// ProxyManip の積極的通知による更新です。
        /// </summary>
        private void UpdateStart()
        {
            (startProxy as INumericProxyManip).AssertValueChange();
        }

        /// <summary>
        /// ProxyManip の積極的通知による更新です。
        /// </summary>
        private void UpdateStop()
        {
            (stopProxy as INumericProxyManip).AssertValueChange();
        }

        /// <summary>
        /// ProxyManip の積極的通知による更新です。
        /// </summary>
        private void UpdatePowerCompliance()
        {
            (powerComplianceProxy as INumericProxyManip).AssertValueChange();
        }
    }
}
