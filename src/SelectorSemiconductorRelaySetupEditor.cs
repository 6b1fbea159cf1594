/*
 * Connects the two channel selectors of a relay setup pane to a script object, so each selector
 * reads and writes that script's channel descriptor and script text. The constructor checks its
 * arguments and registers the script, its candidate set and every candidate descriptor for
 * automatic reference handling. It then fetches the pane's two coordinators and installs one proxy
 * on each. Each proxy is built from delegates to the private getters and setters below, and both
 * proxies share one candidate list. Refresh, LockCurrentSetup and UnlockCurrentSetup then keep the
 * pane's enabled state and shown values in step with the script.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using System;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
    using Agilent.B1500.InterOpModels;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

    public class SelectorSemiconductorRelaySetupEditor : MultiAutoRefHolder
    {
        IDescriptorFieldCoordinator channel1;
        IDescriptorFieldCoordinator channel3;
        ISelectorSemiconductorRelaySetupUI gui;
        ISelectorSemiconductorRelayScript script;

        public SelectorSemiconductorRelaySetupEditor(ISelectorSemiconductorRelayScript script, ISelectorSemiconductorRelaySetupUI gui) : base(new object[] { script })
        {
            // Both arguments are checked before any field is assigned, so a null argument throws
            // before anything is wired.
            if ((((null == script) || (null == gui))))
            {
                throw new System.ArgumentNullException();
            }
            this.script = script;
            base.AddAutoRef(script.Candidates);
            // Only the descriptors in the candidate set at this point are registered one by one;
            // the set itself is registered separately just above.
            IDescriptor[] arr = script.Candidates.ToArray();
            for (int i = 0; (i < arr.Length); i++)
            {
                base.AddAutoRef(arr[i]);
            }
            this.gui = gui;
            // GetCoordinators must run before SetProxies, because SetProxies writes through the
            // channel1 and channel3 fields that GetCoordinators fills.
            this.GetCoordinators();
            this.SetProxies();
        }

        private IDescriptorSet GetCandidates()
        {
            return this.script.Candidates;
        }

        private void GetCoordinators()
        {
            this.channel1 = this.gui.Channel1Coordinator;
            this.channel3 = this.gui.Channel3Coordinator;
            return;
        }

        public void LockCurrentSetup()
        {
            this.gui.Enabled = false;
            return;
        }

        public void Refresh()
        {
            // The enabled state is copied from the script first. Then, for each channel in turn,
            // the proxy signals that the candidates changed and then that the value changed.
            this.gui.Enabled = this.script.Enabled;
            ((IDescriptorProxyManip)this.channel1.Proxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.channel1.Proxy).AssertValueChange();
            ((IDescriptorProxyManip)this.channel3.Proxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.channel3.Proxy).AssertValueChange();
            return;
        }

        public void SetItemizer(IItemizer itemizer)
        {
            this.gui.Channel1Coordinator.Itemizer = itemizer;
            this.gui.Channel3Coordinator.Itemizer = itemizer;
            return;
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.gui.Channel1Coordinator.Messenger = messenger;
            this.gui.Channel3Coordinator.Messenger = messenger;
            return;
        }

        /// <summary>
        /// These pass-through accessors are the delegates handed to the proxies in SetProxies; they
        /// hold no state and forward straight to the script's channel 1 and channel 3 members.
        /// </summary>
        private void SetChannel1Script(string value)
        {
            this.script.Channel1Script = value;
            return;
        }

        private string GetChannel1Script()
        {
            return this.script.Channel1Script;
        }

        private void SetChannel3Script(string value)
        {
            this.script.Channel3Script = value;
            return;
        }

        private string GetChannel3Script()
        {
            return this.script.Channel3Script;
        }

        private void SetChannel1Value(IDescriptor dsc)
        {
            this.script.Channel1 = dsc;
            return;
        }

        private IDescriptor GetChannel1Value()
        {
            return this.script.Channel1;
        }

        private void SetChannel3Value(IDescriptor dsc)
        {
            this.script.Channel3 = dsc;
            return;
        }

        private IDescriptor GetChannel3Value()
        {
            return this.script.Channel3;
        }

        public void SetProxies()
        {
            // The channel 1 and channel 3 proxies differ only in which script members they reach;
            // both enumerate the same candidate set through GetCandidates.
            this.channel1.Proxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(this.SetChannel1Value), new DescriptorProxy.GetValueMethod(this.GetChannel1Value), new DescriptorProxy.SetScriptMethod(this.SetChannel1Script), new DescriptorProxy.GetScriptMethod(this.GetChannel1Script), new DescriptorProxy.EnumeratingMethod(this.GetCandidates));
            this.channel3.Proxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(this.SetChannel3Value), new DescriptorProxy.GetValueMethod(this.GetChannel3Value), new DescriptorProxy.SetScriptMethod(this.SetChannel3Script), new DescriptorProxy.GetScriptMethod(this.GetChannel3Script), new DescriptorProxy.EnumeratingMethod(this.GetCandidates));
            return;
        }

        public void UnlockCurrentSetup()
        {
            // Unlocking restores the script's own Enabled flag rather than forcing true, so a
            // script that is disabled stays disabled after a lock and unlock.
            this.gui.Enabled = this.script.Enabled;
            return;
        }
    }
}
