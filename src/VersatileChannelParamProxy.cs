using System;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// The proxy object to assist editing of VersatileChannelParam.
    /// </summary>
    public class VersatileChannelParamProxy : ParamProxy
    {
        #region Item

        /// <summary>
        /// VersatileChannelParam.
        /// </summary>
        private IVersatileChannelAssignment setup;

        #endregion

        #region Method proxies

        /// <summary>
        /// Unit proxy object.
        /// </summary>
        private DescriptorProxy unitProxy;

        #endregion

        #region VName

        /// <summary>
        /// This value tells whether the enabled script is provided or not.
        /// </summary>
        private bool vNameEnabled;

        /// <summary>
        /// Proxy for VName.
        /// </summary>
        private StringProxy vNameProxy;

        #endregion

        #region IName

        /// <summary>
        /// This value tells whether the enabled script is provided or not.
        /// </summary>
        private bool iNameEnabled;

        /// <summary>
        /// Proxy for IName.
        /// </summary>
        private StringProxy iNameProxy;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with abstraction.
        /// </summary>
        /// <param name="setup">Abstraction provider of the row</param>
        public VersatileChannelParamProxy(IVersatileChannelAssignment setup)
            : base(setup)
        {

            // Every child proxy starts null and is built on first access through its property.
            this.setup = setup;
            this.unitProxy = null;
            this.vNameEnabled = false;
            this.vNameProxy = null;
            this.iNameEnabled = false;
            this.iNameProxy = null;

        }

        #endregion

        #region Interface ParamProxy implementations

        /// <summary>
        /// A setter and getter couple for Unit.
        /// </summary>
        public IDescriptorProxy UnitProxy
        {

            get
            {

                // The proxy is built once and cached, so every caller shares the same instance and
                // its change notifications.
                if (this.unitProxy != null)
                {

                    return this.unitProxy;

                }
                else
                {

                    // Unit edits can be made by value, by script or by choosing from the Units
                    // candidates.
                    return this.unitProxy =
                        new DescriptorProxy(
                            new DescriptorProxy.SetValueMethod(SetUnitValue),
                            new DescriptorProxy.GetValueMethod(GetUnitValue),
                            new DescriptorProxy.SetScriptMethod(SetUnitScript),
                            new DescriptorProxy.GetScriptMethod(GetUnitScript),
                            new DescriptorProxy.EnumeratingMethod(EnumerateUnits)
                            );

                }

            }

        }
        /// <summary>
        /// This value tells whether the enabled script is provided or not.
        /// </summary>
        public bool VNameEnabled
        {

            get { return this.vNameEnabled; }

        }

        /// <summary>
        /// Creates proxies to get or set port.
        /// 
        /// Provided for ParamProxy.
        /// </summary>
        public IStringProxy VNameProxy
        {

            get
            {

                if (this.vNameProxy != null)
                {

                    return this.vNameProxy;

                }
                else
                {

                    // VName has only a value getter and setter; script and candidate delegates are
                    // null, so no dropdown is offered.
                    return this.vNameProxy =
                        new StringProxy(
                            new StringProxy.SetValueMethod(SetVNameValue),
                            new StringProxy.GetValueMethod(GetVNameValue),
                            null,
                            null,
                            null
                            );

                }

            }

        }
        /// <summary>
        /// This value tells whether the enabled script is provided or not.
        /// </summary>
        public bool INameEnabled
        {

            get { return this.iNameEnabled; }

        }

        /// <summary>
        /// Creates proxies to get or set port.
        /// 
        /// Provided for ParamProxy.
        /// </summary>
        public IStringProxy INameProxy
        {

            get
            {

                if (this.iNameProxy != null)
                {

                    return this.iNameProxy;

                }
                else
                {

                    // Built like VNameProxy: value only, with no script or candidates.
                    return this.iNameProxy =
                        new StringProxy(
                            new StringProxy.SetValueMethod(SetINameValue),
                            new StringProxy.GetValueMethod(GetINameValue),
                            null,
                            null,
                            null
                            );

                }

            }

        }

        #endregion

        #region Individual proxies

        #region SetUnitValue, GetUnitValue, EnumerateUnits

        // SetUnitValue
        private void SetUnitValue(IDescriptor value)
        {

            IResourceDescriptorSet candidates = setup.Units;


            // Does not set the value unlisted.
            int index = candidates.IndexOf(value);

            // A value not found in setup.Units is ignored and the stored unit stays as it was.
            if (index < 0)
            {

                return;

            }

            // The stored entry is the one taken from the candidate set, not the object that was
            // passed in.
            setup.Unit = candidates[index];

        }


        // GetUnitValue
        private IDescriptor GetUnitValue()
        {

            return setup.Unit;

        }

        // SetUnitScript.
        private void SetUnitScript(string value)
        {

            setup.UnitScript = value;

        }

        // GetUnitScript.
        private string GetUnitScript()
        {

            return setup.UnitScript;

        }


        // EnumerateUnits.
        private Agilent.B1500.DataModels.IDescriptorSet EnumerateUnits()
        {

            return setup.Units;

        }

        #endregion //SetUnitValue, GetUnitValue, EnumerateUnits


        #region Port Name Value

        // SetVNameValue.
        private void SetVNameValue(string value)
        {

            setup.VName = value;

        }

        // GetVNameValue.
        private string GetVNameValue()
        {

            string value = setup.VName;

            // The enabled flag changes only as a side effect of reading; VNameEnabled stays false
            // until this getter has run. Throws if setup.VName is null.
            vNameEnabled = value.Length > 0;

            return value;

        }

        // SetINameValue.
        private void SetINameValue(string value)
        {

            setup.IName = value;

        }

        // GetINameValue.
        private string GetINameValue()
        {

            string value = setup.IName;

            // Same as VName: INameEnabled is set only on a read, and a null IName throws.
            iNameEnabled = value.Length > 0;

            return value;

        }

        #endregion //Port Name Value

        #endregion //Individual proxies

        #region Assertion methods

        // UpdateValues
        // Asserts all fields of proxies to be changed.
        private void UpdateValues()
        {

            ((IDescriptorProxyManip)this.unitProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.unitProxy).AssertValueChange();

            ((IStringProxyManip)this.vNameProxy).AssertValueChange();
            ((IStringProxyManip)this.iNameProxy).AssertValueChange();

        }

        #endregion

    }
}
