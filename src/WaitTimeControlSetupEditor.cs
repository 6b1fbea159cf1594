/*
 * Connects a wait-time script object to its setup UI. A proxy built over the script supplies the
 * GUI's four coordinators (output factor, measure factor, output state, measure state), and four
 * Toggle callbacks let the proxy enable or disable each coordinator's field. The state
 * coordinators are shown only when FrameType is 2, and only then do they get the itemizer and
 * messenger. The keypad goes only to the two factor coordinators. Refresh is delegated to the
 * proxy, and Dispose releases the proxy after the base.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class WaitTimeControlSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging
    {
        private IWaitTimeScript abs;
        private WaitTimeControlSetupProxy proxy;
        private IWaitTimeControlSetupUI gui;
        /// <summary>
        /// True only when the constructor's FrameType is 2. It sets GUI StateVisible and decides
        /// whether the state coordinators get an itemizer and messenger.
        /// </summary>
        private bool bStateEnable;

        /// <summary>
        /// Passes FrameType 0, so the state fields are hidden.
        /// </summary>
        public WaitTimeControlSetupEditor(
            IWaitTimeScript abs, IWaitTimeControlSetupUI gui)
            : this(abs, gui, 0)
        {
        }

        public WaitTimeControlSetupEditor(
            IWaitTimeScript abs, IWaitTimeControlSetupUI gui, int FrameType
        )
            : base(abs)
        {
            // This check runs after base(abs) has already received the script.
            if (abs == null || gui == null)
            {
                throw new ArgumentNullException();
            }

            if (FrameType == 2) 
            {
                bStateEnable = true;
            }
            else
            {
                bStateEnable = false;
            }
            
            this.abs = abs;
            // Each Toggle writes FieldEnabled on one coordinator. The state proxies and toggles
            // are wired even when the state fields are hidden.
            this.proxy = new WaitTimeControlSetupProxy(
                this.abs,
                new WaitTimeControlSetupProxy.Toggle(SetOutputFactorFieldEnable),
                new WaitTimeControlSetupProxy.Toggle(SetOutputStateFieldEnable),
                new WaitTimeControlSetupProxy.Toggle(SetMeasureFactorFieldEnable),
                new WaitTimeControlSetupProxy.Toggle(SetMeasureStateFieldEnable));
            this.gui = gui;
            this.gui.OutputFactorCoordinator.Proxy =
              this.proxy.OutputFactorProxy;
            this.gui.MeasureFactorCoordinator.Proxy =
              this.proxy.MeasureFactorProxy;

            this.gui.OutputStateCoordinator.Proxy =
              this.proxy.OutputStateProxy;
            this.gui.MeasureStateCoordinator.Proxy =
              this.proxy.MeasureStateProxy;

            this.gui.StateVisible = bStateEnable;
        }

        public void SetItemizer(IItemizer itemizer)
        {
            this.gui.OutputFactorCoordinator.Itemizer = itemizer;
            this.gui.MeasureFactorCoordinator.Itemizer = itemizer;
            if (bStateEnable)
            {
                this.gui.OutputStateCoordinator.Itemizer = itemizer;
                this.gui.MeasureStateCoordinator.Itemizer = itemizer;
            }
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.gui.OutputFactorCoordinator.Messenger = messenger;
            this.gui.MeasureFactorCoordinator.Messenger = messenger;
            if (bStateEnable)
            {
                this.gui.OutputStateCoordinator.Messenger = messenger;
                this.gui.MeasureStateCoordinator.Messenger = messenger;
            }
        }

        /// <summary>
        /// The keypad is wired to the factor coordinators only, whatever the frame type.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.gui.OutputFactorCoordinator.SetKeypad(keypad);
            this.gui.MeasureFactorCoordinator.SetKeypad(keypad);
        }

        public void Refresh()
        {
            this.proxy.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // The base is disposed first, and the proxy only on an explicit dispose, not from a
            // finalizer.
            base.Dispose(disposing);

            if (disposing)
            {
                this.proxy.Dispose();
            }
        }

        private void SetOutputFactorFieldEnable(bool enable)
        {
            this.gui.OutputFactorCoordinator.FieldEnabled = enable;
        }
        private void SetOutputStateFieldEnable(bool enable)
        {
            this.gui.OutputStateCoordinator.FieldEnabled = enable;
        }
        private void SetMeasureFactorFieldEnable(bool enable)
        {
            this.gui.MeasureFactorCoordinator.FieldEnabled = enable;
        }
        private void SetMeasureStateFieldEnable(bool enable)
        {
            this.gui.MeasureStateCoordinator.FieldEnabled = enable;
        }
    }
}
