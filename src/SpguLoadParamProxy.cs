/*
 * Adapts one load-script entry into three field proxies that an editor row binds to: a unit
 * descriptor, a name string and a numeric load. Each sub-proxy is created lazily on first access,
 * from delegates that point at private methods here. Those methods read or write the wrapped
 * script. Unit and name are display-only, so their setters do nothing. The load reads and writes
 * script.Load and LoadScript, offers script.Loads as candidates, and reports an impedance unit.
 * UpdateValues asks the sub-proxies to announce their current values again.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using TRC = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using TRD = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SpguLoadParamProxy
        : Agilent.B1500.GuiModels.Composition.ParamProxy
    {
        private TRC.ISpguLoadScript script = null;
        private int index = 0;
        private Agilent.B1500.GuiModels.IDescriptorProxy unitProxy = null;
        private Agilent.B1500.GuiModels.IStringProxy nameProxy = null;
        private Agilent.B1500.GuiModels.INumericProxy loadProxy = null;

        public SpguLoadParamProxy(int index, TRC.ISpguLoadScript script)
            : base(new object[] { script })
        {
            // The script is kept without a null check, and every getter below dereferences it.
            this.script = script;
            this.index = index;
            this.unitProxy = null;
            this.nameProxy = null;
            this.loadProxy = null;
        }

        /// <summary>
        /// Precondition: UnitProxy, NameProxy and LoadProxy must each have been read first.
        /// Otherwise the field is null, the as-cast yields null, and the call throws
        /// NullReferenceException. The name has no candidate list, so only its value change is
        /// asserted.
        /// </summary>
        public void UpdateValues()
        {
            // これとりあえずの対策。
            (this.unitProxy as IDescriptorProxyManip).AssertCandidatesChange();
            (this.unitProxy as IDescriptorProxyManip).AssertValueChange();

            (this.nameProxy as IStringProxyManip).AssertValueChange();

            (this.loadProxy as INumericProxyManip).AssertCandidatesChange();
            (this.loadProxy as INumericProxyManip).AssertValueChange();
        }

        public IDescriptorProxy UnitProxy
        {
            get
            {
                if (this.unitProxy == null)
                {
                    // EnumUnit returns null, so the unit descriptor offers no candidate list.
                    this.unitProxy = new DescriptorProxy(
                                         new DescriptorProxy.SetValueMethod(this.SetUnitValue),
                                         new DescriptorProxy.GetValueMethod(this.GetUnitValue),
                                         null,
                                         null,
                                         new DescriptorProxy.EnumeratingMethod(this.EnumUnit)
                                         );
                }

                return this.unitProxy;
            }
        }

        /// <summary>
        /// Changes made through the unit proxy never reach the script, which matches the read-only
        /// unit field in the editor.
        /// </summary>
        private void SetUnitValue(IDescriptor dsc)
        {
            //NO-OP
        }

        private IDescriptor GetUnitValue()
        {
            // The unit shown is whatever descriptor the script currently reports in SpguDscr.
            return this.script.SpguDscr;
        }

        private IDescriptorSet EnumUnit()
        {
            return null;
        }

        public IStringProxy NameProxy
        {
            get
            {
                if (this.nameProxy == null)
                {
                    this.nameProxy = new StringProxy(
                                         new StringProxy.SetValueMethod(this.SetNameValue),
                                         new StringProxy.GetValueMethod(this.GetNameValue),
                                         null,
                                         null,
                                         null
                                         );
                }

                return this.nameProxy;
            }
        }

        /// <summary>
        /// Name edits are discarded, so the displayed name always comes from script.VName.
        /// </summary>
        private void SetNameValue(string value)
        {
            //NO-OP
        }

        private string GetNameValue()
        {
            return this.script.VName;
        }

        public INumericProxy LoadProxy
        {
            get
            {
                if (this.loadProxy == null)
                {
                    // Unlike unit and name, the load proxy wires every slot: value, script text,
                    // candidates and unit.
                    this.loadProxy = new NumericProxy(
                                         new NumericProxy.SetValueMethod(this.SetLoadValue),
                                         new NumericProxy.GetValueMethod(this.GetLoadValue),
                                         new NumericProxy.SetScriptMethod(this.SetLoadScript),
                                         new NumericProxy.GetScriptMethod(this.GetLoadScript),
                                         new NumericProxy.EnumeratingMethod(this.GetLoadCandidates),
                                         new NumericProxy.GettingUnitMethod(this.GetLoadUnit)
                                         );
                }

                return this.loadProxy;
            }
        }

        private void SetLoadValue(Agilent.B1500.DataModels.IQualifiedDouble value)
        {
            // Writes straight through to the script entry with no checking here, so validation, if
            // any, rests with the script.
            this.script.Load = value;
        }

        private Agilent.B1500.DataModels.IQualifiedDouble GetLoadValue()
        {
            return this.script.Load;
        }

        private void SetLoadScript(string value)
        {
            // Keeps the textual form of the load in the script alongside the numeric Load.
            this.script.LoadScript = value;
        }

        private string GetLoadScript()
        {
            return this.script.LoadScript;
        }

        private IQualifiedDouble[] GetLoadCandidates()
        {
            // The candidate list comes from script.Loads on each call.
            return this.script.Loads;
        }

        private string GetLoadUnit()
        {
            // An enum's ToString gives the member name, so the unit label is the name of
            // PhysicalUnit.Impedance.
            return DataModels.PhysicalUnit.Impedance.ToString();
        }
    }
}
