/*
 * Adapts an IVersatileObservableScript to three editable fields: unit, type and name. Each field
 * gets a proxy object that is created on first access and then cached. Each proxy calls back into
 * private get, set and enumerate methods that read or write the script directly. Setting the unit
 * also calls UpdateValues, which signals candidate and value changes on the unit, type and name
 * proxies.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileMeasurementDataParamProxy : ParamProxy
    {
        /// <summary>
        /// The script that every getter and setter reads and writes. It is also passed to the base
        /// ParamProxy.
        /// </summary>
        private IVersatileObservableScript setup;
        private DescriptorProxy unitProxy = null;
        private DescriptorProxy typeProxy = null;
        private StringProxy nameProxy = null;

        public VersatileMeasurementDataParamProxy(IVersatileObservableScript setup)
            : base(setup)
        {
            this.setup = setup;
        }

        /// <summary>
        /// Created on first read and reused afterwards. Unit values are listed through
        /// EnumerateUnits.
        /// </summary>
        public IDescriptorProxy UnitProxy
        {
            get
            {
                if (unitProxy == null)
                {
                    return unitProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(this.SetUnitValue), new DescriptorProxy.GetValueMethod(this.GetUnitValue), null, null, new DescriptorProxy.EnumeratingMethod(this.EnumerateUnits));
                }
                else
                {
                    return unitProxy;
                }
            }
        }

        /// <summary>
        /// Cached in the same way as UnitProxy, but it lists the script's Types.
        /// </summary>
        public IDescriptorProxy TypeProxy
        {
            get
            {
                if (typeProxy == null)
                {
                    return typeProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(this.SetTypeValue), new DescriptorProxy.GetValueMethod(this.GetTypeValue), null, null, new DescriptorProxy.EnumeratingMethod(this.EnumerateTypes));
                }
                else
                {
                    return typeProxy;
                }
            }
        }

        /// <summary>
        /// Has no enumerating callback, so the name is free text with no candidate list.
        /// </summary>
        public IStringProxy NameProxy
        {
            get
            {
                if (nameProxy == null)
                {
                    return nameProxy = new StringProxy(new StringProxy.SetValueMethod(this.SetNameValue), new StringProxy.GetValueMethod(this.GetNameValue), null, null, null);
                }
                else
                {
                    return nameProxy;
                }
            }
        }

        /// <summary>
        /// Looks the value up in the script's Units and stores the set's own entry, not the
        /// argument. A value not found in Units (IndexOf below 0) is ignored, with no error and no
        /// notices.
        /// </summary>
        private void SetUnitValue(IDescriptor value)
        {
            IResourceDescriptorSet collection = setup.Units;
            int index = collection.IndexOf(value);
            if (index < 0) return;
            setup.Unit = collection[index];
            // After a unit change, listeners on all three proxies are told to refresh.
            UpdateValues();
        }

        private IDescriptor GetUnitValue()
        {
            return setup.Unit;
        }

        private IDescriptorSet EnumerateUnits()
        {
            return setup.Units;
        }

        /// <summary>
        /// Follows the same lookup rule as SetUnitValue, but a type change raises no notices here.
        /// </summary>
        private void SetTypeValue(IDescriptor value)
        {
            IDescriptorSet collection = setup.Types;
            int index = collection.IndexOf(value);
            if (index < 0) return;
            setup.Type = collection[index];
        }

        private IDescriptor GetTypeValue()
        {
            return setup.Type;
        }

        private IDescriptorSet EnumerateTypes()
        {
            return setup.Types;
        }

        /// <summary>
        /// The name is written as given, with no check for null or empty text.
        /// </summary>
        private void SetNameValue(String value)
        {
            setup.Name = value;
        }

        private String GetNameValue()
        {
            return setup.Name;
        }

        /// <summary>
        /// Casts each cached proxy to its manip interface to raise change notices. Unit and type
        /// get candidate and value notices, while name gets a value notice only, since it has no
        /// list.
        /// </summary>
        private void UpdateValues()
        {
            ((IDescriptorProxyManip)unitProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)unitProxy).AssertValueChange();

            ((IDescriptorProxyManip)typeProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)typeProxy).AssertValueChange();

            ((IStringProxyManip)nameProxy).AssertValueChange();

        }
    }
}
