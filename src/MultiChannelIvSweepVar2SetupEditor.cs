/*
 * Binds a secondary IV sweep setup panel to its setup object through a
 * MultiChannelIvSweepVar2SetupProxy. The constructor builds the proxy and hands each of its eight
 * field proxies to the matching coordinator on the UI. Reading those proxy properties also makes
 * the proxy create all of them. The setters then push a shared itemizer, messenger and keypad to
 * the coordinators. Refresh re-reads the values and shows the panel only while the sweep is
 * enabled.
 */
using System;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MultiChannelIvSweepVar2SetupEditor 
        : SingleAutoRefHolder
    {
        private ISecondaryIvSweepScript abs;
        private MultiChannelIvSweepVar2SetupProxy proxy;
        private IMultiChannelIvSweepVar2SetupUI gui;

        #region Constructor

        /// <summary>
        /// iMainFrameType only decides whether power compliance can be edited: a value of 2
        /// disables it and any other value enables it. Throws ArgumentNullException when abs or gui
        /// is null.
        /// </summary>
        public MultiChannelIvSweepVar2SetupEditor(ISecondaryIvSweepScript abs, IMultiChannelIvSweepVar2SetupUI gui, int iMainFrameType)
            : base(abs)
        {
            if (abs == null || gui == null)
                throw new ArgumentNullException();

            this.abs = abs;

            proxy = new MultiChannelIvSweepVar2SetupProxy(this.abs);

            this.gui = gui;
            // Reading each proxy property here creates that proxy. This ensures every field proxy
            // exists before any later call to proxy.Refresh or a proxy setter reaches
            // UpdateValues, which touches all eight.
            this.gui.UnitCoordinator.Proxy = proxy.UnitProxy;
            this.gui.NameCoordinator.Proxy = proxy.NameProxy;
            this.gui.StartCoordinator.Proxy = proxy.StartProxy;
            this.gui.StopCoordinator.Proxy = proxy.StopProxy;
            this.gui.StepCoordinator.Proxy = proxy.StepProxy;
            this.gui.NoOfStepCoordinator.Proxy = proxy.NoOfStepProxy;
            this.gui.ComplianceCoordinator.Proxy = proxy.ComplianceProxy;
            this.gui.PwrCompCoordinator.Proxy = proxy.PwrCompProxy;
            // The panel starts hidden when the sweep is disabled.
            this.gui.Visible = this.abs.Sweep.Enabled;

            if (iMainFrameType == 2)
            {
                this.gui.PwrCompEnabled = false;
            }
            else
            {
                this.gui.PwrCompEnabled = true;
            }
        }

        #endregion

        #region Setter

        public void SetItemizer(IItemizer itemizer)
        {
            this.gui.UnitCoordinator.Itemizer = itemizer;
            this.gui.NameCoordinator.Itemizer = itemizer;
            this.gui.StartCoordinator.Itemizer = itemizer;
            this.gui.StopCoordinator.Itemizer = itemizer;
            this.gui.StepCoordinator.Itemizer = itemizer;
            this.gui.NoOfStepCoordinator.Itemizer = itemizer;
            this.gui.ComplianceCoordinator.Itemizer = itemizer;
            this.gui.PwrCompCoordinator.Itemizer = itemizer;
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.gui.UnitCoordinator.Messenger = messenger;
            this.gui.NameCoordinator.Messenger = messenger;
            this.gui.StartCoordinator.Messenger = messenger;
            this.gui.StopCoordinator.Messenger = messenger;
            this.gui.StepCoordinator.Messenger = messenger;
            this.gui.NoOfStepCoordinator.Messenger = messenger;
            this.gui.ComplianceCoordinator.Messenger = messenger;
            this.gui.PwrCompCoordinator.Messenger = messenger;
        }

        /// <summary>
        /// Unit and name coordinators get no keypad; only the six numeric fields can be keyed in.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.gui.StartCoordinator.SetKeypad(keypad);
            this.gui.StopCoordinator.SetKeypad(keypad);
            this.gui.StepCoordinator.SetKeypad(keypad);
            this.gui.NoOfStepCoordinator.SetKeypad(keypad);
            this.gui.ComplianceCoordinator.SetKeypad(keypad);
            this.gui.PwrCompCoordinator.SetKeypad(keypad);
        }

        #endregion

        #region Manipulater

        /// <summary>
        /// Values are re-read only when the sweep is enabled. Either way, visibility ends equal to
        /// Sweep.Enabled, so disabling the sweep hides the panel without touching the proxy.
        /// </summary>
        public void Refresh()
        {
            if (this.abs.Sweep.Enabled)
            {
                this.proxy.Refresh();
                this.gui.Visible = true;
            }

            this.gui.Visible = this.abs.Sweep.Enabled;
        }

        #endregion
    }
}
