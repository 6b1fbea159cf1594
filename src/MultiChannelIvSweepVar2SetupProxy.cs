/*
 * Adapts an ISecondaryIvSweepScript to the GUI proxy types, exposing eight fields of its current
 * sweep: unit, name, start, stop, step width, step count, compliance and power compliance. Each
 * property lazily builds a proxy from delegates to the private get, set, script and enumerate
 * methods below, then caches it. Values are read and written through setup.Sweep, while script
 * text goes to ISweep or VSweep depending on which one Sweep equals; the same test picks the unit
 * strings. After most edits, UpdateValues tells every cached proxy its value changed, so read-only
 * fields such as stop are shown afresh.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MultiChannelIvSweepVar2SetupProxy
        : ParamProxy
    {
        #region Fields

        /// <summary>
        /// The setup object that every delegate reads from and writes to; it is never null after
        /// construction.
        /// </summary>
        private ISecondaryIvSweepScript setup;

        private IDescriptorProxy unitProxy;
        private IStringProxy nameProxy;
        private INumericProxy startProxy;
        private INumericProxy stopProxy;
        private INumericProxy stepProxy;
        private INumericProxy noOfStepProxy;
        private INumericProxy complianceProxy;
        private INumericProxy powerComplianceProxy;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Throws ArgumentNullException on a null setup. The field proxies start null and are built
        /// only when their property is first read.
        /// </summary>
        public MultiChannelIvSweepVar2SetupProxy(ISecondaryIvSweepScript setup)
            : base(new object[] { setup })
        {
            if (setup == null)
                throw new ArgumentNullException();

            this.setup = setup;
            
            this.unitProxy = null;
            this.nameProxy = null;
            this.startProxy = null;
            this.stopProxy = null;
            this.stepProxy = null;
            this.noOfStepProxy = null;
            this.complianceProxy = null;
            this.powerComplianceProxy = null;
        }

        #endregion

        #region Getter

        /// <summary>
        /// Each proxy property creates its proxy once and returns that same instance on every later
        /// read.
        /// </summary>
        public IDescriptorProxy UnitProxy
        {
            get
            {
                if (this.unitProxy != null)
                    return this.unitProxy;

                // Unit has no script delegates. Its setter only raises change notices, and its
                // enumerator returns null.
                return this.unitProxy = new DescriptorProxy(SetUnitValue, GetUnitValue, null, null, EnumerateUnits);
            }
        }

        public IStringProxy NameProxy
        {
            get
            {
                if (this.nameProxy != null)
                    return this.nameProxy;

                // Name edits from the UI are ignored because SetNameValue is empty, so the name
                // always reflects Sweep.DatumName.
                return this.nameProxy = new StringProxy(SetNameValue, GetNameValue, null, null, EnumerateNames);
            }
        }

        public INumericProxy StartProxy
        {
            get
            {
                if (this.startProxy != null)
                    return this.startProxy;

                return this.startProxy = new NumericProxy(SetStartValue, GetStartValue, SetStartScript, GetStartScript, EnumerateStartValues, GetStartUnit);
            }
        }

        public INumericProxy StopProxy
        {
            get
            {
                if (this.stopProxy != null)
                    return this.stopProxy;

                // Stop has only a getter and a unit, so the UI cannot set it. It is re-read
                // through UpdateValues when start, step or step count change.
                return this.stopProxy = new NumericProxy(null, GetStopValue, null, null, null, GetStopUnit);
            }
        }

        public INumericProxy StepProxy
        {
            get
            {
                if (this.stepProxy != null)
                    return this.stepProxy;

                return this.stepProxy = new NumericProxy(SetStepValue, GetStepValue, SetStepScript, GetStepScript, EnumerateStepValues, GetStepUnit);
            }
        }

        public INumericProxy NoOfStepProxy
        {
            get
            {
                if (this.noOfStepProxy != null)
                    return this.noOfStepProxy;

                return this.noOfStepProxy = new NumericProxy(SetNoOfStepValue, GetNoOfStepValue, SetNoOfStepScript, GetNoOfStepScript, EnumerateNoOfStepValues, GetNoOfStepUnit);
            }
        }

        public INumericProxy ComplianceProxy
        {
            get
            {
                if (this.complianceProxy != null)
                    return this.complianceProxy;

                return this.complianceProxy = new NumericProxy(SetComplianceValue, GetComplianceValue, SetComplianceScript, GetComplianceScript, EnumerateComplianceValues, GetComplianceUnit);
            }
        }

        public INumericProxy PwrCompProxy
        {
            get
            {
                if (this.powerComplianceProxy != null)
                    return this.powerComplianceProxy;

                return this.powerComplianceProxy = new NumericProxy(SetPowerComplianceValue, GetPowerComplianceValue, SetPowerComplianceScript, GetPowerComplianceScript, EnumeratePowerComplianceValues, GetPowerComplianceUnit);
            }
        }

        #endregion

        #region Manipulater
        /// <summary>
        /// Public entry to UpdateValues, which the editor calls only while the sweep is enabled.
        /// </summary>
        public void Refresh()
        {
            this.UpdateValues();
        }
        #endregion

        #region Unit

        /// <summary>
        /// The chosen descriptor is discarded: the unit always comes from Sweep.SmuDscr, and this
        /// method only prompts every field to re-read.
        /// </summary>
        private void SetUnitValue(IDescriptor dsc)
        {
            this.UpdateValues();
        }

        private IDescriptor GetUnitValue()
        {
            return this.setup.Sweep.SmuDscr;
        }

        private IDescriptorSet EnumerateUnits()
        {
            return null;
        }

        #endregion

        #region Name

        private void SetNameValue(string text)
        {
        }

        private string GetNameValue()
        {
            return this.setup.Sweep.DatumName;
        }

        private string[] EnumerateNames()
        {
            return null;
        }

        #endregion

        #region Start
        /// <summary>
        /// Writes straight to Sweep.Start, then notifies every proxy so that the read-only stop
        /// display is re-read.
        /// </summary>
        private void SetStartValue(IQualifiedDouble value)
        {
            this.setup.Sweep.Start = value;
            this.UpdateValues();
        }

        private IQualifiedDouble GetStartValue()
        {
            return this.setup.Sweep.Start;
        }

        /// <summary>
        /// Sweep is compared with ISweep to find which concrete sweep it is. If Sweep is the ISweep
        /// object, the script goes to ISweep; otherwise it goes to VSweep. The same test recurs in
        /// every script and unit method below.
        /// </summary>
        private void SetStartScript(string script)
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                this.setup.ISweep.StartScript = script;
            else
                this.setup.VSweep.StartScript = script;

            this.UpdateValues();
        }

        private string GetStartScript()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return this.setup.ISweep.StartScript;
            else
                return this.setup.VSweep.StartScript;
        }

        /// <summary>
        /// The enumerators return the sweep's own candidate lists unchanged; unit and name have
        /// none.
        /// </summary>
        private IQualifiedDouble[] EnumerateStartValues()
        {
            return this.setup.Sweep.Starts;
        }

        /// <summary>
        /// Start, stop and step share the swept quantity's unit: current when Sweep equals ISweep,
        /// voltage otherwise.
        /// </summary>
        private string GetStartUnit()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return PhysicalUnit.Current.ToString();
            else
                return PhysicalUnit.Voltage.ToString();
        }

        #endregion

        #region Stop
        private IQualifiedDouble GetStopValue()
        {
            return this.setup.Sweep.Stop;
        }

        private string GetStopUnit()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return PhysicalUnit.Current.ToString();
            else
                return PhysicalUnit.Voltage.ToString();
        }
        #endregion

        #region Step
        private void SetStepValue(IQualifiedDouble value)
        {
            this.setup.Sweep.StepWidth = value;
            this.UpdateValues();
        }

        private IQualifiedDouble GetStepValue()
        {
            return this.setup.Sweep.StepWidth;
        }

        private void SetStepScript(string script)
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                this.setup.ISweep.StepWidthScript = script;
            else
                this.setup.VSweep.StepWidthScript = script;

            this.UpdateValues();
        }

        private string GetStepScript()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return this.setup.ISweep.StepWidthScript;
            else
                return this.setup.VSweep.StepWidthScript;
        }

        private IQualifiedDouble[] EnumerateStepValues()
        {
            return this.setup.Sweep.StepWidths;
        }

        private string GetStepUnit()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return PhysicalUnit.Current.ToString();
            else
                return PhysicalUnit.Voltage.ToString();
        }
        #endregion

        #region NoOfStep
        /// <summary>
        /// After the count is set, UpdateValues lets the step width and stop displays show whatever
        /// Sweep now reports.
        /// </summary>
        private void SetNoOfStepValue(IQualifiedDouble value)
        {
            this.setup.Sweep.StepCount = value;
            this.UpdateValues();
        }

        private IQualifiedDouble GetNoOfStepValue()
        {
            return this.setup.Sweep.StepCount;
        }

        private void SetNoOfStepScript(string script)
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                this.setup.ISweep.StepCountScript = script;
            else
                this.setup.VSweep.StepCountScript = script;

            this.UpdateValues();
        }

        private string GetNoOfStepScript()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return this.setup.ISweep.StepCountScript;
            else
                return this.setup.VSweep.StepCountScript;
        }

        private IQualifiedDouble[] EnumerateNoOfStepValues()
        {
            return this.setup.Sweep.StepCounts;
        }

        /// <summary>
        /// Step count is a plain count, so its unit is an empty string.
        /// </summary>
        private string GetNoOfStepUnit()
        {
            return string.Empty;
        }

        #endregion

        #region Compliance
        /// <summary>
        /// Unlike start, step and step count, compliance writes do not call UpdateValues, so the
        /// other proxies are not notified.
        /// </summary>
        private void SetComplianceValue(IQualifiedDouble value)
        {
            this.setup.Sweep.Compliance = value;
        }

        private IQualifiedDouble GetComplianceValue()
        {
            return this.setup.Sweep.Compliance;
        }

        private void SetComplianceScript(string script)
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                this.setup.ISweep.ComplianceScript = script;
            else
                this.setup.VSweep.ComplianceScript = script;
        }

        private string GetComplianceScript()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return this.setup.ISweep.ComplianceScript;
            else
                return this.setup.VSweep.ComplianceScript;
        }

        private IQualifiedDouble[] EnumerateComplianceValues()
        {
            return this.setup.Sweep.Compliances;
        }

        /// <summary>
        /// Compliance is expressed in the other quantity: voltage for a current sweep, current for
        /// a voltage sweep. For example, with Sweep equal to ISweep, GetStartUnit gives current and
        /// this method gives voltage.
        /// </summary>
        private string GetComplianceUnit()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return PhysicalUnit.Voltage.ToString();
            else
                return PhysicalUnit.Current.ToString();
        }
        #endregion

        #region PowerCompliance
        /// <summary>
        /// The power compliance value and script setters likewise skip UpdateValues.
        /// </summary>
        private void SetPowerComplianceValue(IQualifiedDouble value)
        {
            this.setup.Sweep.PowerCompliance = value;
        }

        private IQualifiedDouble GetPowerComplianceValue()
        {
            return this.setup.Sweep.PowerCompliance;
        }

        private void SetPowerComplianceScript(string script)
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                this.setup.ISweep.PowerComplianceScript = script;
            else
                this.setup.VSweep.PowerComplianceScript = script;
        }

        private string GetPowerComplianceScript()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
                return this.setup.ISweep.PowerComplianceScript;
            else
                return this.setup.VSweep.PowerComplianceScript;
        }

        private IQualifiedDouble[] EnumeratePowerComplianceValues()
        {
            return this.setup.Sweep.PowerCompliances;
        }

        /// <summary>
        /// Power compliance is always in watts, whichever sweep is active.
        /// </summary>
        private string GetPowerComplianceUnit()
        {
            return PhysicalUnit.Wattage.ToString();
        }
        #endregion
                
        #region Method

        /// <summary>
        /// Casts each cached proxy to its manipulation interface and raises a value change so the
        /// bound coordinators re-read. Every proxy property must have been read first, as the
        /// editor's constructor does; a field still null here makes the call throw
        /// NullReferenceException.
        /// </summary>
        private void UpdateValues()
        {
            ((IDescriptorProxyManip)this.unitProxy).AssertValueChange();
            ((IStringProxyManip)this.nameProxy).AssertValueChange();
            ((INumericProxyManip)this.startProxy).AssertValueChange();
            ((INumericProxyManip)this.stopProxy).AssertValueChange();
            ((INumericProxyManip)this.stepProxy).AssertValueChange();
            ((INumericProxyManip)this.noOfStepProxy).AssertValueChange();
            ((INumericProxyManip)this.complianceProxy).AssertValueChange();
            ((INumericProxyManip)this.powerComplianceProxy).AssertValueChange();
        }

        #endregion
    }
}
