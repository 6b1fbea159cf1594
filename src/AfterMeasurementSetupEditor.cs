/*
 * Binds a post-output script's bias-hold and output-value choices to the two descriptor fields of
 * an after-measurement pane. The constructor registers the script's two candidate sets and their
 * descriptors with AddAutoRef. It then caches the pane's two coordinators and gives each one a
 * DescriptorProxy whose delegates read and write the script's properties directly. A choice made
 * in the pane therefore lands on the script without an intermediate copy.
 */
using System;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

using IPostOutputSetup = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.IPostOutputSetup;
using IPostOutputScript = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IPostOutputScript;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region class AfterMeasurementSetupEditor 
    public class AfterMeasurementSetupEditor : Agilent.B1500.InterOpModels.MultiAutoRefHolder
    {
        /// <summary>
        /// The edited script; every proxy delegate below reads or writes its properties.
        /// </summary>
        private IPostOutputScript abs;
        private IAfterMeasurementSetupUI gui;

        /// <summary>
        /// Cached from the pane by GetCoordinators; SetProxies and Refresh dereference these, so
        /// they must be set first.
        /// </summary>
        private IDescriptorFieldCoordinator biasHold;
        private IDescriptorFieldCoordinator outputValue;

        public AfterMeasurementSetupEditor(IPostOutputScript abs, IAfterMeasurementSetupUI gui) : base(abs)
        {
            // Either argument being null throws before any field is assigned or any proxy is
            // wired.
            if (abs == null || gui == null) throw new ArgumentNullException();

            this.abs = abs;

            AddAutoRef(abs.BiasRetentions);
            
            // The loop walks the array taken here, so descriptors added to the set later are not
            // passed to AddAutoRef by this constructor.
            IDescriptor[] ds1 = abs.BiasRetentions.ToArray();
            for (int i=0; i<ds1.Length; ++i) AddAutoRef(ds1[i]);

            AddAutoRef(abs.PostOutputs);
            
            IDescriptor[] ds2 = abs.PostOutputs.ToArray();
            for (int i=0; i<ds2.Length; ++i) AddAutoRef(ds2[i]);

            // gui must be assigned before GetCoordinators, which reads its coordinator properties,
            // and that must run before SetProxies.
            this.gui = gui;

            GetCoordinators();
            SetProxies();
        }

        /// <summary>
        /// Each cast assumes the proxy currently on the coordinator implements
        /// IDescriptorProxyManip; if it does not, an InvalidCastException is thrown.
        /// </summary>
        public void Refresh()
        {
            ((IDescriptorProxyManip)this.biasHold.Proxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.biasHold.Proxy).AssertValueChange();
            
            ((IDescriptorProxyManip)this.outputValue.Proxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.outputValue.Proxy).AssertValueChange();
            return;
        }
        
        /// <summary>
        /// Reads the coordinators from gui at call time rather than using the cached fields.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            gui.BiasHoldCoordinator.Itemizer = itemizer;
            gui.OutputValueCoordinator.Itemizer = itemizer;
            return;
        }

        public void SetMessenger(IMessenger messenger)
        {
            gui.BiasHoldCoordinator.Messenger = messenger;
            gui.OutputValueCoordinator.Messenger = messenger;
            return;
        }

        private void GetCoordinators()
        {
            this.biasHold = gui.BiasHoldCoordinator;
            this.outputValue = gui.OutputValueCoordinator;
            return;
        }

        /// <summary>
        /// Public and repeatable: each call replaces both proxies with new ones wired to this
        /// editor's accessors.
        /// </summary>
        public void SetProxies()
        {
            biasHold.Proxy = new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(SetBiasHoldValue),
                new DescriptorProxy.GetValueMethod(GetBiasHoldValue),
                new DescriptorProxy.SetScriptMethod(SetBiasHoldScript),
                new DescriptorProxy.GetScriptMethod(GetBiasHoldScript),
                new DescriptorProxy.EnumeratingMethod(GetBiasHoldCandidates));

            outputValue.Proxy = new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(SetPostOutputValue),
                new DescriptorProxy.GetValueMethod(GetPostOutputValue),
                new DescriptorProxy.SetScriptMethod(SetPostOutputScript),
                new DescriptorProxy.GetScriptMethod(GetPostOutputScript),
                new DescriptorProxy.EnumeratingMethod(GetPostOutputCandidates));

            return;
        }

        /// <summary>
        /// Bias-hold setter for the proxy: stores the chosen descriptor on the script as its bias
        /// retention.
        /// </summary>
        private void SetBiasHoldValue(IDescriptor dsc)
        {
            this.abs.BiasRetention = dsc;
            return;
        }

        private IDescriptor GetBiasHoldValue()
        {
            return this.abs.BiasRetention;
        }
        
        private void SetBiasHoldScript(String value)
        {
            this.abs.BiasRetentionScript = value;
            return;
        }

        private String GetBiasHoldScript()
        {
            return this.abs.BiasRetentionScript;
        }

        /// <summary>
        /// Candidates for the bias-hold field; this is the same set whose descriptors the
        /// constructor registered.
        /// </summary>
        private IDescriptorSet GetBiasHoldCandidates()
        {
            return this.abs.BiasRetentions;
        }

        /// <summary>
        /// Post-output counterparts of the bias-hold accessors, wired to the output-value field.
        /// </summary>
        private void SetPostOutputValue(IDescriptor dsc)
        {
            this.abs.PostOutput = dsc;
            return;
        }

        private IDescriptor GetPostOutputValue()
        {
            return this.abs.PostOutput;
        }

        private void SetPostOutputScript(String value)
        {
            this.abs.PostOutputScript = value;
            return;
        }

        private String GetPostOutputScript()
        {
            return this.abs.PostOutputScript;
        }

        private IDescriptorSet GetPostOutputCandidates()
        {
            return this.abs.PostOutputs;
        }
    }
    #endregion
}
