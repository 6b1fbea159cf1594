/*
 * Binds the options pane's Primary Setup combo box to the procedure script, reading and writing
 * its PrimarySetup and offering its PrimarySetups as the choices. The constructor registers the
 * setups with the base holder, then fetches the coordinator and installs a proxy on it; Refresh
 * later tells that proxy to re-announce its candidates and value.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileAdvancedOptionsEditor
        : MultiAutoRefHolder
    {
        private        IVersatileProcedureScript            abs;
        private        IVersatileAdvancedOptionsUI           gui;
        private IDescriptorFieldCoordinator    initFW;

        public VersatileAdvancedOptionsEditor(IVersatileProcedureScript abs, IVersatileAdvancedOptionsUI gui)
            : base(abs)
        {
            if (abs == null || gui == null)
            {
                throw new System.ArgumentNullException();
            }

            this.abs = abs;
            this.gui = gui;

            // The setups set and each descriptor it holds are registered with AddAutoRef before
            // the coordinator is bound.
            base.AddAutoRef(abs.PrimarySetups);
            foreach (IDescriptor e in abs.PrimarySetups.ToArray())
            {
                base.AddAutoRef(e);
            }

            // GetCoordinators must run first, because SetProxies stores the proxy on initFW.
            this.GetCoordinators();
            this.SetProxies();
        }

        /// <summary>
        /// The casts throw InvalidCastException if the coordinator's proxy does not implement
        /// IDescriptorProxyManip; candidates are announced before the value.
        /// </summary>
        public void Refresh()
        {
            ((IDescriptorProxyManip)initFW.Proxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)initFW.Proxy).AssertValueChange();
        }
        public void SetItemizer(IItemizer itemizer)
        {
            gui.InitializeFWCoordinator.Itemizer = itemizer;
        }
        public void SetMessenger(IMessenger messenger)
        {
            gui.InitializeFWCoordinator.Messenger = messenger;
        }

        private void GetCoordinators()
        {
            initFW = gui.InitializeFWCoordinator;
        }

        public void SetProxies()
        {
            // The value goes through PrimarySetup and the candidates come from PrimarySetups; the
            // two other slots stay null.
            initFW.Proxy = new DescriptorProxy(this.SetInitFWValue, this.GetInitFWValue, null, null, this.GetInitFWCandidates);
        }

        private void SetInitFWValue(IDescriptor dsc)
        {
            abs.PrimarySetup = dsc;
        }
        private IDescriptor GetInitFWValue()
        {
            return abs.PrimarySetup;
        }
        private IDescriptorSet GetInitFWCandidates()
        {
            return abs.PrimarySetups;
        }
    }
}
