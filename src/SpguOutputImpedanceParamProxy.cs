/*
 * Adapts one per-channel output impedance script into three field proxies for an editor row: a
 * unit descriptor, a name string and an impedance descriptor. Each proxy is created lazily on
 * first access from delegates that read and write the script, so values are fetched from the
 * script on demand rather than held here. Unit and name are display-only because their setters do
 * nothing and unit offers no candidate set. Impedance writes both the descriptor and its script
 * text back and takes its choices from the script.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SpguOutputImpedanceParamProxy : ParamProxy
    {
        private ISpguOutputImpedanceScript script;

        private int index;
        private IDescriptorProxy unitProxy;
        private IStringProxy nameProxy;
        private IDescriptorProxy impedanceProxy;

        public SpguOutputImpedanceParamProxy(int index, ISpguOutputImpedanceScript script)
            : base(script)
        {
            this.script = script;
            this.index = index;

            this.unitProxy = null;
            this.nameProxy = null;
            this.impedanceProxy = null;
        }

        /// <summary>
        /// Reads the proxy fields directly rather than through the getters, so all three getters
        /// must have been used first; binding an editor row does that.
        /// </summary>
        public void UpdateValues()
        {
            ((IDescriptorProxyManip)this.unitProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.unitProxy).AssertValueChange();
            ((IStringProxyManip)this.nameProxy).AssertValueChange();
            ((IDescriptorProxyManip)this.impedanceProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.impedanceProxy).AssertValueChange();
        }

        #region Unit

        public IDescriptorProxy UnitProxy
        {
            get
            {
                if (this.unitProxy == null)
                {
                    // The two null slots are where the impedance proxy passes its script-text
                    // setter and getter, so unit has no script-text form.
                    this.unitProxy = new DescriptorProxy(
                        this.SetUnitValue,
                        this.GetUnitValue,
                        null,
                        null,
                        this.EnumUnit);
                }
                return this.unitProxy;
            }
        }

        /// <summary>
        /// Edits to the unit are dropped, and the displayed value always comes back from the
        /// script's SpguDscr.
        /// </summary>
        private void SetUnitValue(IDescriptor dsc)
        {
            /*no-op*/
        }

        private IDescriptor GetUnitValue()
        {
            return this.script.SpguDscr;
        }

        private IDescriptorSet EnumUnit()
        {
            //編集可能情報がないのでnullを返す
            return null;
        }
        #endregion

        #region Name

        public IStringProxy NameProxy
        {
            get
            {
                if (this.nameProxy == null)
                {
                    // Only a setter and a getter are given, and the setter is a no-op, so the name
                    // field only mirrors the script's VName.
                    this.nameProxy = new StringProxy
                        (
                            this.SetNameValue,
                            this.GetNameValue,
                            null,
                            null,
                            null
                        );
                }
                return this.nameProxy;
            }
        }

        private void SetNameValue(string value)
        {
            /*no-op*/
        }

        private string GetNameValue()
        {
            return this.script.VName;
        }

        #endregion

        #region Impedance

        public IDescriptorProxy ImpedanceProxy
        {
            get
            {
                if (this.impedanceProxy == null)
                {
                    // The only proxy here with all five delegates: value, script text and a
                    // candidate set, all routed to the script.
                    this.impedanceProxy = new DescriptorProxy(
                        this.SetImpedanceValue,
                        this.GetImpedanceValue,
                        this.SetImpedanceScript,
                        this.GetImpedanceScript,
                        this.EnumImpedance);
                }
                return this.impedanceProxy;
            }
        }

        private void SetImpedanceValue(IDescriptor value)
        {
            // Writes straight to the script, and GetImpedanceValue reads the same property, so the
            // combo reflects whatever the script keeps after the write.
            this.script.Impedance = value;
        }

        private IDescriptor GetImpedanceValue()
        {
            return this.script.Impedance;
        }

        private void SetImpedanceScript(string value)
        {
            // Script-text form of the impedance, stored separately from the descriptor value.
            this.script.ImpedanceScript = value;
        }

        private string GetImpedanceScript()
        {
            return this.script.ImpedanceScript;
        }

        private IDescriptorSet EnumImpedance()
        {
            // Fetched from the script on every call, so the candidate list follows any change in
            // the script's available impedances.
            return this.script.Impedances;
        }
        #endregion
    }
}
