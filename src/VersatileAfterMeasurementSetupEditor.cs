/*
 * Connects a post-output script's bias retention settings to the bias hold field of an
 * after-measurement pane. The constructor registers the descriptors, takes the pane's coordinator
 * and installs a proxy whose delegates read and write the script. Edits in the field therefore
 * land directly on the script's BiasRetention and BiasRetentionScript properties. Refresh tells
 * the proxy that the candidates and the value have changed.
 */
using System;

using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileAfterMeasurementSetupEditor : MultiAutoRefHolder
    {
		private IPostOutputScript abs;
        private IVersatileAfterMeasurementSetupUI gui;


        private IDescriptorFieldCoordinator biasHold;


        public VersatileAfterMeasurementSetupEditor(IPostOutputScript abs, IVersatileAfterMeasurementSetupUI gui)
            : base(abs)
        {
            // If either argument is null, this throws an ArgumentNullException that names no
            // parameter.
            if ((abs == null) || (gui==null))
            {
                throw new ArgumentNullException();
            }
            this.abs = abs;
            this.gui = gui;
            
            AddAutoRef(abs.BiasRetentions);
            // ToArray takes a snapshot, so only the descriptors in the set at construction are
            // registered one by one; the set itself was registered on the line above.
            foreach (IDescriptor candidate in abs.BiasRetentions.ToArray())
            {
                AddAutoRef(candidate);
            }

            // This must run before SetProxies, which writes biasHold.Proxy and would throw a
            // NullReferenceException while biasHold is still null.
            GetCoordinator();

            SetProxies();

		}

  
		/// <summary>
		/// Candidates are asserted before the value. The casts throw InvalidCastException if the
		/// coordinator's proxy has been replaced by one that is not an IDescriptorProxyManip.
		/// </summary>
		public void Refresh()
		{
            ((IDescriptorProxyManip)biasHold.Proxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)biasHold.Proxy).AssertValueChange();
		}


        public void SetItemizer(IItemizer itemizer)
        {
            gui.BiasHoldCoordinator.Itemizer = itemizer;
        }



        public void SetMessenger(IMessenger messenger)
        {
            gui.BiasHoldCoordinator.Messenger = messenger;
        }



        private void GetCoordinator()
        {
            biasHold = gui.BiasHoldCoordinator;
        }


        /// <summary>
        /// Each call installs a new DescriptorProxy. All five delegates go straight to abs with
        /// nothing cached, so reads return the script's current properties.
        /// </summary>
        public void SetProxies()
        {
            biasHold.Proxy = new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(SetBiasHoldValue),
                new DescriptorProxy.GetValueMethod(GetBiasHoldValue),
                new DescriptorProxy.SetScriptMethod(SetBiasHoldScript),
                new DescriptorProxy.GetScriptMethod(GetBiasHoldScript),
                new DescriptorProxy.EnumeratingMethod(GetBiasHoldCandidates));
        }



        private void SetBiasHoldValue(IDescriptor dsc)
        {
            abs.BiasRetention = dsc;
        }



        private IDescriptor GetBiasHoldValue()
        {
            return abs.BiasRetention;
        }

        private void SetBiasHoldScript(string value)
        {
            abs.BiasRetentionScript = value;
        }



        private string GetBiasHoldScript()
        {
            return abs.BiasRetentionScript;
        }



        private IDescriptorSet GetBiasHoldCandidates()
        {
            return abs.BiasRetentions;
        }
    }
}
