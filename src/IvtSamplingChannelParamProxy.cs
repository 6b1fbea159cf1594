/*
 * Exposes the unit, voltage name, current name and mode of one IV-t sampling channel assignment as
 * proxy objects that views can bind to. Each proxy is created the first time its property is read
 * and is then cached. A proxy holds delegates back into this class, and those delegates read and
 * write the shared setup object directly. A mode change goes through SetModeValue, which then
 * tells every proxy to re-read its value, and tells the unit and mode proxies to re-read their
 * candidate lists as well.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvtSamplingChannelParamProxy : ParamProxy
    {
        /// <summary>
        /// The assignment that every getter and setter delegate reads and writes; the same object
        /// is also passed to the base class.
        /// </summary>
        IIvtSamplingChannelAssignment setup;

        /// <summary>
        /// Each proxy stays null until its property is first read, and is then reused for the life
        /// of this object.
        /// </summary>
        DescriptorProxy unitProxy, modeProxy;
        StringProxy vNameProxy, iNameProxy;

        public IvtSamplingChannelParamProxy(IIvtSamplingChannelAssignment setup)
            : base(setup)
        {
            this.setup = setup;
            this.unitProxy = null;
            this.vNameProxy = null;
            this.iNameProxy = null;
            this.modeProxy = null;
        }

        /// <summary>
        /// Only the unit proxy gets script delegates, so script text for the unit is kept in
        /// setup.UnitScript alongside the chosen descriptor.
        /// </summary>
        public IDescriptorProxy UnitProxy
        {
            get
            {
                if (unitProxy != null)
                    return unitProxy;

                return unitProxy = new DescriptorProxy(SetUnitValue, GetUnitValue,
                                                       SetUnitScript, GetUnitScript,
                                                       EnumerateUnits);

            }
        }

        public bool VNameEnabled
        {
            get
            {
                // True only for a non-empty voltage name; for example, "" gives false.
                return GetVNameValue().Length > 0;
            }
        }

        public IStringProxy VNameProxy
        {
            get
            {
                if (vNameProxy != null)
                    return vNameProxy;

                // No script or candidate delegates are passed for the name proxy, only the value
                // getter and setter.
                return vNameProxy = new StringProxy(SetVNameValue, GetVNameValue,
                                                    null, null,
                                                    null);
            }
        }

        public bool INameEnabled
        {
            get
            {
                return GetINameValue().Length > 0;
            }
        }

        public IStringProxy INameProxy
        {
            get
            {
                if (iNameProxy != null)
                    return iNameProxy;

                return iNameProxy = new StringProxy(SetINameValue, GetINameValue,
                                                    null, null,
                                                    null);
            }
        }

        public IDescriptorProxy ModeProxy
        {
            get
            {
                if (modeProxy != null)
                    return modeProxy;

                return modeProxy = new DescriptorProxy(SetModeValue, GetModeValue,
                                                       null, null,
                                                       EnumerateModes);
            }
        }

        /// <summary>
        /// Accepts only a descriptor found in setup.Units. IndexOf locates it, and the set's own
        /// element is stored. An unknown descriptor gives an index of -1 and leaves Unit unchanged.
        /// </summary>
        void SetUnitValue(Agilent.B1500.DataModels.IDescriptor value)
        {
            IResourceDescriptorSet candidates = setup.Units;
            int index = candidates.IndexOf(value);

            if (index < 0)
                return;

            setup.Unit = candidates[index];
        }

        IDescriptor GetUnitValue()
        {
            return setup.Unit;
        }

        void SetUnitScript(string value)
        {
            setup.UnitScript = value;
        }

        string GetUnitScript()
        {
            return setup.UnitScript;
        }

        IDescriptorSet EnumerateUnits()
        {
            return setup.Units;
        }

        void SetVNameValue(string value)
        {
            setup.VName = value;
        }

        string GetVNameValue()
        {
            return setup.VName;
        }

        void SetINameValue(string text)
        {
            setup.IName = text;
        }

        string GetINameValue()
        {
            return setup.IName;
        }

        /// <summary>
        /// Unlike the other setters, this one calls UpdateValues after storing the mode, so the
        /// unit candidates and all displayed values are announced again.
        /// </summary>
        void SetModeValue(Agilent.B1500.DataModels.IDescriptor value)
        {
            setup.Mode = value;
            UpdateValues();
        }

        IDescriptor GetModeValue()
        {
            return setup.Mode;
        }

        IDescriptorSet EnumerateModes()
        {
            return setup.Modes;
        }

        /// <summary>
        /// Each cached proxy field is cast and used directly, so all four proxies must already have
        /// been created through their properties before the mode is set. Candidate lists are
        /// announced again only for unit and mode, because the name proxies have no candidate
        /// delegate.
        /// </summary>
        void UpdateValues()
        {
            ((IDescriptorProxyManip)unitProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)unitProxy).AssertValueChange();

            ((IStringProxyManip)vNameProxy).AssertValueChange();

            ((IStringProxyManip)iNameProxy).AssertValueChange();

            ((IDescriptorProxyManip)modeProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)modeProxy).AssertValueChange();
        }
    }
}
