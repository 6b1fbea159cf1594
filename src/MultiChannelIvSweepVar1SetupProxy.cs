/*
 * Adapts a multi-channel IV sweep primary setup to GUI proxies. Three lazily built proxies, for
 * the sweep locus, the scale and the step value, each wrap delegates that read and write the same
 * setup object. Values go through a cast to IPrimaryMultiChannelIvSweepSetup, while scripts go
 * through the script interface held in the field. Writing the scale, by descriptor or by script,
 * signals a value change on both the scale and step proxies, and writing the step value signals
 * the step proxy. Refresh, NoOfStepEnable and these signals use the proxy fields directly, so the
 * proxy properties must be read first.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using System;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
    using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;

    public class MultiChannelIvSweepVar1SetupProxy : ParamProxy
    {
        /// <summary>
        /// Held as the script interface; value members are reached by casting it to
        /// IPrimaryMultiChannelIvSweepSetup, which throws if the object does not also implement
        /// that interface.
        /// </summary>
        IPrimaryMultiChannelIvSweepScript setup;
        IDescriptorProxy directionProxy;
        IDescriptorProxy linearLogProxy;
        INumericProxy noOfStepProxy;

        public MultiChannelIvSweepVar1SetupProxy(IPrimaryMultiChannelIvSweepScript setup)
            : base(setup)
        {
            if (setup == null)
                throw new ArgumentNullException();

            this.setup = setup;

            // Proxies start unset and are built on the first read of their properties, then reused
            // on later reads.
            this.directionProxy = null;
            this.linearLogProxy = null;
            this.noOfStepProxy = null;
        }

        public IDescriptorProxy DirectionProxy
        {
            get
            {
                if (this.directionProxy != null)
                    return this.directionProxy;

                // The null script delegates give the locus proxy no script form, so only
                // descriptors listed in Loci can be chosen.
                return this.directionProxy = new DescriptorProxy(SetLocusDscr, GetLocusDscr, null, null, EnumerateLocusDscrs);
            }
        }

        public IDescriptorProxy LinearLogProxy
        {
            get
            {
                if (this.linearLogProxy != null)
                    return this.linearLogProxy;

                return this.linearLogProxy = new DescriptorProxy(
                    SetSeriesDscr, GetSeriesDscr, SetSeriesScript, GetSeriesScript, EnumerateSeriesDscrs);
            }
        }

        public INumericProxy NoOfStepProxy
        {
            get
            {
                if (this.noOfStepProxy != null)
                    return this.noOfStepProxy;

                return this.noOfStepProxy = new NumericProxy(
                    SetStepValue, GetStepValue, SetStepScript, GetStepScript, EnumerateStepValues, GetStepUnit);
            }
        }

        public bool NoOfStepEnable
        {
            get
            {
                // True when the step value is valid or, failing that, a step script has been
                // entered.
                return (this.noOfStepProxy.GetValue().Validity.Valid || (this.noOfStepProxy.GetScript() != null));
            }
        }

        /// <summary>
        /// Signals a value change on all three proxies so that bound views re-read them from the
        /// setup.
        /// </summary>
        public void Refresh()
        {
            ((IDescriptorProxyManip)this.directionProxy).AssertValueChange();
            ((IDescriptorProxyManip)this.linearLogProxy).AssertValueChange();
            ((INumericProxyManip)this.noOfStepProxy).AssertValueChange();
        }

        private void SetLocusDscr(IDescriptor dscr)
        {
            ((IPrimaryMultiChannelIvSweepSetup)this.setup).Locus = dscr;
        }

        private IDescriptor GetLocusDscr()
        {
            return ((IPrimaryMultiChannelIvSweepSetup)this.setup).Locus;
        }

        private IDescriptorSet EnumerateLocusDscrs()
        {
            return ((IPrimaryMultiChannelIvSweepSetup)this.setup).Loci;
        }

        /// <summary>
        /// After the scale is written, both the scale proxy and the step proxy are signalled,
        /// because the step value and its choices come from the same setup.
        /// </summary>
        private void SetSeriesDscr(IDescriptor dscr)
        {
            ((IPrimaryMultiChannelIvSweepSetup)this.setup).Scale = dscr;
            UpdateSeries();
            UpdateNoOfStep();
        }

        private IDescriptor GetSeriesDscr()
        {
            return ((IPrimaryMultiChannelIvSweepSetup)this.setup).Scale;
        }

        private void SetSeriesScript(string script)
        {
            // The script path signals the same two proxies as the descriptor path, so views update
            // the same way for either kind of edit.
            this.setup.ScaleScript = script;
            UpdateSeries();
            UpdateNoOfStep();
        }

        private string GetSeriesScript()
        {
            return this.setup.ScaleScript;
        }

        private IDescriptorSet EnumerateSeriesDscrs()
        {
            return ((IPrimaryMultiChannelIvSweepSetup)this.setup).Scales;
        }

        private void SetStepValue(IQualifiedDouble value)
        {
            ((IPrimaryMultiChannelIvSweepSetup)this.setup).Step = value;
            UpdateNoOfStep();
        }

        private IQualifiedDouble GetStepValue()
        {
            return ((IPrimaryMultiChannelIvSweepSetup)this.setup).Step;
        }

        private void SetStepScript(string script)
        {
            this.setup.StepScript = script;
        }

        private string GetStepScript()
        {
            return this.setup.StepScript;
        }

        private IQualifiedDouble[] EnumerateStepValues()
        {
            return ((IPrimaryMultiChannelIvSweepSetup)this.setup).Steps;
        }

        private string GetStepUnit()
        {
            // The step proxy is given no unit, so it is shown as a bare number.
            return string.Empty;
        }

        private void UpdateSeries()
        {
            ((IDescriptorProxyManip)this.linearLogProxy).AssertValueChange();
        }

        /// <summary>
        /// Like UpdateSeries, this needs the proxy field to have been built already by its property
        /// getter.
        /// </summary>
        private void UpdateNoOfStep()
        {
            ((INumericProxyManip)this.noOfStepProxy).AssertValueChange();
        }
    }
}
