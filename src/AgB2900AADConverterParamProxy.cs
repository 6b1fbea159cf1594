/*
 * Adapts one SMU monitor setup to the four fields of an A/D converter row. It exposes unit, name,
 * ADC and measurement as properties and wraps each in a lazily created sub-proxy built from
 * private get, set and enumerate methods. The monitor is read from the setup once, in the
 * constructor, and every later ADC and measurement read and write uses it. Unit and name can only
 * be read, because their setters and the unit set callback do nothing. UpdateValues tells each
 * sub-proxy that its value, and where it has one its candidate list, may have changed.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AgB2900AADConverterParamProxy : GuiModels.Composition.ParamProxy
	{
		IAgB2900ASmuIvMonitorScript	setup;
		int							index;
        ISmuMonitorSetup            monitor;
        /// <summary>
        /// Fixed at construction: true when the monitor implements ISmuIMonitorScript, which makes
        /// Name return SmuDscr.IName; otherwise Name returns SmuDscr.VName.
        /// </summary>
        bool                        isIMonitor;

        DescriptorProxy unitProxy, adcProxy, measurementProxy;
        StringProxy nameProxy;

		/// <summary>
		/// The monitor, its ADC type set and every descriptor in that set are registered with
		/// AddAutoRef.
		/// </summary>
		public AgB2900AADConverterParamProxy(int argIndex, IAgB2900ASmuIvMonitorScript argSetup) : base(argSetup)
		{
			index = argIndex;
			setup = argSetup;
            this.AddAutoRef(this.monitor = setup.Monitor);
            this.isIMonitor = this.monitor is ISmuIMonitorScript;

            // Sub-proxies start null and are built on first access to their properties.
            // UpdateValues dereferences all four, so each property must be read before that, as
            // the editor's Proxy setter does.
            this.unitProxy = null;
            this.nameProxy = null;
            this.adcProxy = null;
            this.measurementProxy = null;

            IAdcTypeSet adcTypes;
            this.AddAutoRef(adcTypes = this.monitor.AdcTypes);
            IDescriptor[] descriptors = adcTypes.ToArray();
            for (int c = 0; c < descriptors.Length; c++)
                this.AddAutoRef(descriptors[c]);
		}

		public int Index
		{
			get{return this.index;}
			set{this.index = value;}
		}

		public IAgB2900ASmuIvMonitorScript Setup
		{
			get{return this.setup;}
		}

        public IResourceDescriptor Unit
        {
            get { return this.setup.SmuDscr; }
            // The setters of Unit, Units, Name and Adcs ignore their value, so these can only be
            // read.
            set { }
        }

        public IDescriptorSet Units
        {
            // There are no unit candidates; EnumUnit passes this null on to the unit sub-proxy.
            get { return null; }
            set { }
        }

        public string Name
        {
            get
            {
                if (this.isIMonitor)
                    return this.setup.SmuDscr.IName;
                else
                    return this.setup.SmuDscr.VName;
            }
            set { }
        }

        public IAdcType Adc
        {
            get { return this.monitor.AdcType; }
            // Writes go straight to the monitor captured in the constructor; a later change to
            // setup.Monitor is not seen here.
            set { this.monitor.AdcType = value; }
        }

        public IAdcTypeSet Adcs
        {
            get { return this.monitor.AdcTypes; }
            set { }
        }

        public IDescriptor Measurement
        {
            get { return this.monitor.Measurement; }
            set { this.monitor.Measurement = value; }
        }

        public IDescriptorSet Measurements
        {
            get { return this.monitor.Measurements; }
        }

        public void UpdateValues()
        {
            this.unitProxy.AssertCandidatesChange();
            this.unitProxy.AssertValueChange();
            // The name sub-proxy was built with no enumerator, so only a value change is asserted
            // for it.
            this.nameProxy.AssertValueChange();
            this.adcProxy.AssertCandidatesChange();
            this.adcProxy.AssertValueChange();
            this.measurementProxy.AssertCandidatesChange();
            this.measurementProxy.AssertValueChange();
        }

        public IDescriptorProxy UnitProxy
        {
            get
            {
                // Every later read returns this same instance, so UpdateValues notifies the very
                // object the unit field holds.
                if (this.unitProxy == null)
                    this.unitProxy = new DescriptorProxy(this.SetUnitValue,
                                                         this.GetUnitValue,
                                                         null,
                                                         null,
                                                         this.EnumUnit);
                return this.unitProxy;
            }
        }

        /// <summary>
        /// Empty, so a unit chosen through the proxy is discarded.
        /// </summary>
        void SetUnitValue(IDescriptor dsc)
        {
        }

        IDescriptor GetUnitValue()
        {
            return this.Unit;
        }

        IDescriptorSet EnumUnit()
        {
            return this.Units;
        }

        public IStringProxy NameProxy
        {
            get
            {
                if (this.nameProxy == null)
                    this.nameProxy = new StringProxy(this.SetNameValue,
                                                     this.GetNameValue,
                                                     null,
                                                     null,
                                                     null);
                return this.nameProxy;
            }
        }

        /// <summary>
        /// Name's setter ignores its value, so text coming from the name field has no effect.
        /// </summary>
        void SetNameValue(string text)
        {
            this.Name = text;
        }

        string GetNameValue()
        {
            return this.Name;
        }

        public IDescriptorProxy AdcProxy
        {
            get
            {
                if (this.adcProxy == null)
                    this.adcProxy = new DescriptorProxy(this.SetAdcValue,
                                                        this.GetAdcValue,
                                                        null,
                                                        null,
                                                        this.EnumAdc);
                return this.adcProxy;
            }
        }

        void SetAdcValue(IDescriptor dsc)
        {
            // Finds dsc's position in the ADC set and assigns the set's own element, so the
            // monitor receives an IAdcType taken from Adcs rather than dsc itself. If the indexer
            // throws ArgumentOutOfRangeException for an index the set lacks, the exception is
            // swallowed and the ADC stays unchanged.
            IAdcTypeSet adcs = this.Adcs;
            try
            {
                this.Adc = adcs[adcs.IndexOf(dsc)];
            }
            catch (System.ArgumentOutOfRangeException) { }
        }

        IDescriptor GetAdcValue()
        {
            return this.Adc;
        }

        IDescriptorSet EnumAdc()
        {
            return this.Adcs;
        }
        
        public IDescriptorProxy MeasurementProxy
        {
            get
            {
                if (this.measurementProxy == null)
                    this.measurementProxy = new DescriptorProxy(this.SetMeasurementValue,
                                                                this.GetMeasurementValue,
                                                                null,
                                                                null,
                                                                this.EnumMeasurement);
                return this.measurementProxy;
            }
        }

        /// <summary>
        /// Unlike SetAdcValue, this passes the descriptor to the monitor as given, with no lookup
        /// in Measurements.
        /// </summary>
        void SetMeasurementValue(IDescriptor dsc)
        {
            this.Measurement = dsc;
        }

        IDescriptor GetMeasurementValue()
        {
            return this.Measurement;
        }

        IDescriptorSet EnumMeasurement()
        {
            return this.Measurements;
        }
    }
}
