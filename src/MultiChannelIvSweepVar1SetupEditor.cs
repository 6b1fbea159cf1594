/*
 * Connects the primary-sweep (Var1) part of a multi-channel IV sweep script to its UI. A proxy
 * built from the script supplies the direction, linear/log and step-count coordinators. A child
 * controller edits the range collection held in the script's Sequence. Changes to linear/log, to
 * the step count or to any range start or stop value recompute whether the step-count field is
 * read-only. Power-compliance changes from the range editor are re-raised as PwrCompChanged.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.InterOpModels;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
    using System;
    using System.Windows.Forms;

    public class MultiChannelIvSweepVar1SetupEditor : SingleAutoRefHolder, IItemizing, IMessaging {
        private IPrimaryMultiChannelIvSweepScript setup;
        private IMultiChannelIvSweepVar1SetupUI gui;
        private MultiChannelIvSweepVar1SetupProxy proxy;
        private MultiChannelIvSweepRangeParamCollectionEditController rangesEditor;
        private EventHandler onPwrCompChanged;

        /// <summary>
        /// Any null setup or gui throws before anything is wired. The proxy must exist before the
        /// coordinators receive its sub-proxies.
        /// </summary>
        public MultiChannelIvSweepVar1SetupEditor(IPrimaryMultiChannelIvSweepScript setup, IMultiChannelIvSweepVar1SetupUI gui, int iMainFrameType) : base(setup) {
            if ((setup == null) || (gui == null)) {
                throw new ArgumentNullException();
            }
            this.setup = setup;
            this.gui = gui;
            // A main frame type of 2 disables the power-compliance input; every other value
            // enables it. The same type is also handed to the range editor.
            if (iMainFrameType == 0x2) {
                this.gui.PwrCompEnabled = false;
            }
            else {
                this.gui.PwrCompEnabled = true;
            }
            this.proxy = new MultiChannelIvSweepVar1SetupProxy(setup);
            this.gui.DirectionCoordinator.Proxy = this.proxy.DirectionProxy;
            this.gui.LinearLogCoordinator.Proxy = this.proxy.LinearLogProxy;
            this.proxy.LinearLogProxy.ValueChanged += new EventHandler(this.LinearLogProxy_ValueChanged);
            this.gui.NoOfStepCoordinator.Proxy = this.proxy.NoOfStepProxy;
            this.proxy.NoOfStepProxy.ValueChanged += new EventHandler(this.NoOfStepProxy_ValueChanged);
            // This object owns rangesEditor: it subscribes to its events here and disposes it in
            // Dispose.
            this.rangesEditor = new MultiChannelIvSweepRangeParamCollectionEditController(this.setup.Sequence, this.gui.RangeCollectionSetupUI, iMainFrameType);
            this.rangesEditor.StartChanged += new EventHandler(this.rangesEditor_StartOrStopChanged);
            this.rangesEditor.StopChanged += new EventHandler(this.rangesEditor_StartOrStopChanged);
            this.rangesEditor.PwrCompChanged += new EventHandler(this.rangesEditor_PwrCompChanged);
            // Seeded with the empty Fallback so rangesEditor_PwrCompChanged can raise without a
            // null check.
            this.onPwrCompChanged = Fallback;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.rangesEditor.Dispose();
            }
            base.Dispose(disposing);
        }

        public event EventHandler PwrCompChanged {
            add {
                this.onPwrCompChanged = (EventHandler)Delegate.Combine(this.onPwrCompChanged, value);
            }
            remove {
                this.onPwrCompChanged = (EventHandler)Delegate.Remove(this.onPwrCompChanged, value);
            }
        }

        /// <summary>
        /// Refreshes the step-count field's read-only state and the range rows without reloading
        /// the proxy values, unlike UpdateFields.
        /// </summary>
        public void Refresh() {
            this.UpdateNoOfStepField();
            this.rangesEditor.Refresh();
        }

        /// <summary>
        /// Reloads the proxy from the script, then the range fields.
        /// </summary>
        public void UpdateFields() {
            this.proxy.Refresh();
            this.rangesEditor.UpdateFields();
        }

        /// <summary>
        /// Passes the same itemizer to all three coordinators and the range editor. SetMessenger
        /// below follows the same pattern.
        /// </summary>
        public void SetItemizer(IItemizer itemizer) {
            this.gui.DirectionCoordinator.Itemizer = itemizer;
            this.gui.LinearLogCoordinator.Itemizer = itemizer;
            this.gui.NoOfStepCoordinator.Itemizer = itemizer;
            this.rangesEditor.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger) {
            this.gui.DirectionCoordinator.Messenger = messenger;
            this.gui.LinearLogCoordinator.Messenger = messenger;
            this.gui.NoOfStepCoordinator.Messenger = messenger;
            this.rangesEditor.SetMessenger(messenger);
        }

        /// <summary>
        /// Only the step-count coordinator takes the keypad here. Direction and linear/log are not
        /// given one.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad) {
            this.gui.NoOfStepCoordinator.SetKeypad(keypad);
            this.rangesEditor.SetKeypad(keypad);
        }

        /// <summary>
        /// The step-count field is read-only exactly when the proxy reports NoOfStepEnable as
        /// false.
        /// </summary>
        private void UpdateNoOfStepField() {
            this.gui.NoOfStepFieldReadOnly = !this.proxy.NoOfStepEnable;
        }

        /// <summary>
        /// A linear/log switch can change both whether the step count is editable and what the
        /// range rows show, so both are refreshed.
        /// </summary>
        private void LinearLogProxy_ValueChanged(object sender, EventArgs args) {
            this.UpdateNoOfStepField();
            this.rangesEditor.UpdateFields();
        }

        private void NoOfStepProxy_ValueChanged(object sender, EventArgs args) {
            this.UpdateNoOfStepField();
        }

        /// <summary>
        /// A start or stop edit signals a value change on the step-count proxy before the field's
        /// editability is recomputed.
        /// </summary>
        private void rangesEditor_StartOrStopChanged(object sender, EventArgs args) {
            ((INumericProxyManip)this.gui.NoOfStepCoordinator.Proxy).AssertValueChange();
            this.UpdateNoOfStepField();
        }

        private void rangesEditor_PwrCompChanged(object sender, EventArgs args) {
            this.onPwrCompChanged(this, EventArgs.Empty);
        }

        private static void Fallback(object sender, EventArgs args) {
        }
    }
}
