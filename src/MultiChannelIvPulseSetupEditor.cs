/*
 * Opens modal setup dialogs for pulsed I/V measurement scripts and connects each dialog's fields
 * to the ADC and pulse script objects it was given. ShowForm picks a layout from the pulse
 * sequence count and the main-frame type. It then builds the matching form and child editors, and
 * hands every child the same itemizer, messenger and keypad before showing the dialog. LockUI and
 * UnlockUI can be called at any time. A flag plus a pair of swappable delegates make sure those
 * calls reach the form only while it is open, and are otherwise just remembered. The nested proxy
 * classes turn script properties into get/set/script/enumerate/unit delegate sets that the form
 * coordinators consume.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MultiChannelIvPulseSetupEditor : MultiAutoRefHolder, IItemizing, IMessaging
    {
        /// <summary>
        /// Only used by the integration-time editors of the multi-pulse layouts; the single-pulse
        /// layout ignores it.
        /// </summary>
        private IAdcScript adcSetup;
        private IMultiChannelIvPulseScript pulseSetup;

        /// <summary>
        /// Point at Fallback except between BindLock and UnBindLock. So they are never null and can
        /// be invoked without checks.
        /// </summary>
        private MethodInvoker lockUI;
        private MethodInvoker unlockUI;
        /// <summary>
        /// Remembered lock state, so that a form created later starts in the locked state requested
        /// before it existed.
        /// </summary>
        private bool uiLocked;
        /// <summary>
        /// Defaults from the constructor; replaced through the public setters and pushed into child
        /// editors each time a form is built.
        /// </summary>
        private IItemizer itemizer;
        private IMessenger messenger;
        /// <summary>
        /// One keypad instance is shared by every child editor of whichever form is opened.
        /// </summary>
        private NumericKeyPad keypad;
        /// <summary>
        /// Compared only against 2 in RunMultiplePulseForm to choose between two form sets.
        /// </summary>
        private int iMainFrameType;

        /// <summary>
        /// Throws ArgumentNullException, with no parameter name, if either script is null. It fills
        /// every collaborator with a default so ShowForm works without any setter being called.
        /// </summary>
        public MultiChannelIvPulseSetupEditor(IAdcScript adcSetup, IMultiChannelIvPulseScript pulseSetup, int MainFrameType) : base(adcSetup, pulseSetup)
        {
            if (adcSetup == null || pulseSetup == null)
            {
                throw new ArgumentNullException();
            }

            this.adcSetup = adcSetup;
            this.pulseSetup = pulseSetup;

            this.lockUI = new MethodInvoker(Fallback);
            this.unlockUI = new MethodInvoker(Fallback);
            this.uiLocked = false;
            this.itemizer = new ItemizerBase();
            this.messenger = new MessageDialog();
            this.keypad = new NumericKeyPad();
            this.iMainFrameType = MainFrameType;
        }

        /// <summary>
        /// Takes effect only for forms opened afterwards, since children receive the itemizer when
        /// RunSinglePulseForm or RunMultiplePulseForm builds them.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        /// <summary>
        /// Like the other setters, an already open dialog keeps the keypad it was wired with.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
        }

        /// <summary>
        /// Blocks until the dialog closes, because the forms are shown with ShowDialog. Returns at
        /// once when the sequence count is 0.
        /// </summary>
        public void ShowForm()
        {
            this.RunForm();
        }

        /// <summary>
        /// The flag is set before the delegate runs, so a lock requested while no form is open is
        /// still applied when the next form is created.
        /// </summary>
        public void LockUI()
        {
            this.uiLocked = true;
            this.lockUI();
        }

        /// <summary>
        /// With no form open this only clears the flag; the Fallback delegate does nothing.
        /// </summary>
        public void UnlockUI()
        {
            this.uiLocked = false;
            this.unlockUI();
        }

        private void RunForm()
        {
            // A count of -1 selects the single-pulse form and 0 shows nothing. Every other value,
            // positive or any other negative, falls to the multi-pulse form.
            switch (this.pulseSetup.Sequence.Count)
            {
                // single pulse
                case -1:
                    this.RunSinglePulseForm();
                    break;
                // no pulse
                case 0:
                    break;
                // multi pulse
                default:                    
                    this.RunMultiplePulseForm();
                    break;
            }
        }
        
        /// <summary>
        /// The editor binds the form's unit, period, width and base fields to the script. Both
        /// objects are disposed when the dialog closes, the editor first because its using block is
        /// innermost.
        /// </summary>
        private void RunSinglePulseForm()
        {
            using (SingleChannelIvPulseSetupForm frm = new SingleChannelIvPulseSetupForm())
            {
                using (SingleChannelIvPulseSetupEditor editor = new SingleChannelIvPulseSetupEditor(this.pulseSetup, frm.PulseSetupUI))
                {
                    // The editor is an IItemizing, not an IItemizer, so this resolves to the
                    // params overload. That overload pushes this.itemizer into the editor rather
                    // than replacing it.
                    this.SetItemizer(editor);
                    this.SetMessenger(editor);
                    editor.SetKeypad(this.keypad);

                    // Applies a lock requested before the form existed, before the dialog appears.
                    if (this.uiLocked)
                    {
                        frm.Lock();
                    }

                    // While ShowDialog blocks, LockUI and UnlockUI are routed to this form's Lock
                    // and Unlock.
                    this.BindLock(frm.Lock, frm.Unlock);
                    frm.ShowDialog();
                    // Restores the no-op delegates before the using blocks dispose the form, so
                    // later lock calls cannot reach a disposed form.
                    this.UnBindLock();
                }
            }
        }        

        /// <summary>
        /// Builds the form, then the child editors bound to its sub-views, wires them and shows the
        /// dialog. The nested usings dispose the editors innermost-first and the form last.
        /// </summary>
        private void RunMultiplePulseForm()
        {
            // Exactly 2 selects the AgB2900A-prefixed form and editors, which have no
            // pulse-averaging editor. Any other value, including 0, uses the default form below.
            if (this.iMainFrameType == 2)
            {
                using (AgB2900AMultiChannelIvPulseSetupForm frm = new AgB2900AMultiChannelIvPulseSetupForm())
                {
                    using (AgB2900AIntegrationTimeSetupEditor itEditor = new AgB2900AIntegrationTimeSetupEditor(this.adcSetup, frm.PulseSetupUI.IntegrationTimeSetupUI))
                    {
                        using (MultiChannelIvPulseParamCollectionEditController paramEditController = new MultiChannelIvPulseParamCollectionEditController(this.pulseSetup.Sequence, frm.PulseSetupUI.PulseParamSetupUI.ParamEditorCollection))
                        {
                            using (AgB2900AMultiChannelIvPulseSharedParamEditor pulseSharedParamEditor = new AgB2900AMultiChannelIvPulseSharedParamEditor(this.pulseSetup, frm.PulseSetupUI))
                            {
                                // Each child gets this.itemizer and this.messenger through the
                                // params overloads; then the shared keypad.
                                this.SetItemizer(itEditor, paramEditController, pulseSharedParamEditor);
                                this.SetMessenger(itEditor, paramEditController, pulseSharedParamEditor);
                                itEditor.SetKeypad(this.keypad);
                                paramEditController.SetKeypad(this.keypad);
                                pulseSharedParamEditor.SetKeypad(this.keypad);
                                // Called only after itemizer, messenger and keypad have been
                                // handed to the controller, and before the dialog is shown.
                                paramEditController.Refresh();

                                if (this.uiLocked)
                                {
                                    frm.Lock();
                                }

                                this.BindLock(frm.Lock, frm.Unlock);
                                frm.ShowDialog();
                                this.UnBindLock();
                            }
                        }
                    }
                }
            }
            else
            {
                // use default pulse form                
                using (MultiChannelIvPulseSetupForm frm = new MultiChannelIvPulseSetupForm())
                {
                    // Unlike the AgB2900A branch, this layout adds a
                    // PulseAveragingCountSetupEditor bound to the pulse script, so four children
                    // are wired instead of three.
                    using (IntegrationTimeSetupEditor itEditor = new IntegrationTimeSetupEditor(this.adcSetup, frm.PulseSetupUI.IntegrationTimeSetupUI))
                    {
                        using (PulseAveragingCountSetupEditor paEditor = new PulseAveragingCountSetupEditor(this.pulseSetup, frm.PulseSetupUI.PulseAveragingCountSetupUI))
                        {
                            using (MultiChannelIvPulseParamCollectionEditController paramEditController = new MultiChannelIvPulseParamCollectionEditController(this.pulseSetup.Sequence, frm.PulseSetupUI.PulseParamSetupUI.ParamEditorCollection))
                            {
                                using (MultiChannelIvPulseSharedParamEditor pulseSharedParamEditor = new MultiChannelIvPulseSharedParamEditor(this.pulseSetup, frm.PulseSetupUI))
                                {
                                    this.SetItemizer(itEditor, paEditor, paramEditController, pulseSharedParamEditor);
                                    this.SetMessenger(itEditor, paEditor, paramEditController, pulseSharedParamEditor);
                                    itEditor.SetKeypad(this.keypad);
                                    paEditor.SetKeypad(this.keypad);
                                    paramEditController.SetKeypad(this.keypad);
                                    pulseSharedParamEditor.SetKeypad(this.keypad);
                                    // Same order as the other branch: every collaborator is set
                                    // before the refresh and the lock check.
                                    paramEditController.Refresh();

                                    if (this.uiLocked)
                                    {
                                        frm.Lock();
                                    }

                                    this.BindLock(frm.Lock, frm.Unlock);
                                    frm.ShowDialog();
                                    this.UnBindLock();
                                }
                            }
                        }
                    }
                }
            }                
        }

        /// <summary>
        /// Stores the form's methods as the targets of LockUI and UnlockUI; pairs with UnBindLock
        /// after ShowDialog returns.
        /// </summary>
        private void BindLock(MethodInvoker lockUI, MethodInvoker unlockUI)
        {
            this.lockUI = lockUI;
            this.unlockUI = unlockUI;
        }

        /// <summary>
        /// Fresh delegates to Fallback make LockUI and UnlockUI harmless again once no form is
        /// shown.
        /// </summary>
        private void UnBindLock()
        {
            this.lockUI = new MethodInvoker(Fallback);
            this.unlockUI = new MethodInvoker(Fallback);
        }

        /// <summary>
        /// Hands the editor's current itemizer to each child in order. An empty argument list does
        /// nothing.
        /// </summary>
        private void SetItemizer(params IItemizing[] param)
        {
            for (int i = 0; i < param.Length; i++)
            {
                param[i].SetItemizer(this.itemizer);
            }
        }

        /// <summary>
        /// Mirrors SetItemizer for the messenger, applied to each child in argument order.
        /// </summary>
        private void SetMessenger(params IMessaging[] param)
        {
            for (int i = 0; i < param.Length; i++)
            {
                param[i].SetMessenger(this.messenger);
            }
        }

        /// <summary>
        /// Shared no-op target, so the lock delegates always have something to call.
        /// </summary>
        private static void Fallback()
        {
            // do nothing
        }

        /// <summary>
        /// Connects the period and measurement-delay fields of the default multi-pulse form to the
        /// script's shared pulse parameters through one MultiChannelIvPulseSharedParamProxy, which
        /// it owns and disposes.
        /// </summary>
        private class MultiChannelIvPulseSharedParamEditor : SingleAutoRefHolder, IItemizing, IMessaging
        {
            private IMultiChannelIvPulseScript abs;
            private MultiChannelIvPulseSharedParamProxy proxy;
            private IMultiChannelIvPulseSetupUI gui;

            public MultiChannelIvPulseSharedParamEditor(IMultiChannelIvPulseScript abs, IMultiChannelIvPulseSetupUI gui) : base(abs)
            {
                if (abs == null || gui == null)
                {
                    throw new ArgumentNullException();
                }

                this.abs = abs;
                // The proxy is created from the same script as this editor, so both fields read
                // and write that script.
                this.proxy = new MultiChannelIvPulseSharedParamProxy(abs);
                this.gui = gui;

                // A NaN period disables the period field; the proxy is still bound below, so the
                // field shows the script's value. Any non-NaN value leaves the enabled state
                // unchanged.
                double period = this.abs.Period.Value;

                if (double.IsNaN(period))
                {
                    this.gui.PulseSharedParamSetupUI.PeriodCoordinator.FieldEnabled = false;                    
                }

                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.Proxy = this.proxy.PeriodProxy;
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.Proxy = this.proxy.MeasurementDelayProxy;
            }

            /// <summary>
            /// Both coordinators get the same itemizer; the same holds for the messenger and keypad
            /// below.
            /// </summary>
            public void SetItemizer(IItemizer itemizer)
            {
                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.Itemizer = itemizer;
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.Itemizer = itemizer;
            }            

            public void SetMessenger(IMessenger messenger)
            {
                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.Messenger = messenger;
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.Messenger = messenger;
            }

            public void SetKeypad(NumericKeyPad keypad)
            {
                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.SetKeypad(keypad);
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.SetKeypad(keypad);
            }

            /// <summary>
            /// Base disposal runs first. The proxy is disposed only on an explicit Dispose, not
            /// when called with false.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    proxy.Dispose();
                }
            }
        }

        /// <summary>
        /// Adapts the script's Period and MeasurementDelayTime to INumericProxy. Each value, its
        /// script text, its list of choices and its unit go through one delegate each.
        /// </summary>
        private class MultiChannelIvPulseSharedParamProxy : SingleAutoRefHolder
        {
            private IMultiChannelIvPulseScript setup;
            private INumericProxy periodProxy;
            private INumericProxy measurementDelayProxy;

            public MultiChannelIvPulseSharedParamProxy(IMultiChannelIvPulseScript setup) : base(setup)
            {
                if (setup == null)
                {
                    throw new ArgumentNullException();
                }

                this.setup = setup;
            }

            /// <summary>
            /// Created on first read and cached, so every caller gets the same NumericProxy
            /// instance.
            /// </summary>
            public INumericProxy PeriodProxy
            {
                get
                {
                    if (this.periodProxy != null)
                    {
                        return this.periodProxy;
                    }

                    // Delegates are passed in the order set, get, set script, get script,
                    // enumerate, unit; the other NumericProxy instances in this file use the same
                    // order.
                    return this.periodProxy = new NumericProxy(SetPeriod,
                        GetPeriod,
                        SetPeriodScript,
                        GetPeriodScript,
                        EnumPeriod,
                        GetPeriodUnit);
                }
            }

            public INumericProxy MeasurementDelayProxy
            {
                get
                {
                    if (this.measurementDelayProxy != null)
                    {
                        return this.measurementDelayProxy;
                    }

                    return this.measurementDelayProxy = new NumericProxy(SetMeasurementDelay,
                        GetMeasurementDelay,
                        SetMeasurementDelayScript,
                        GetMeasurementDelayScript,
                        EnumMeasurementDelay,
                        GetMeasurementDelayUnit);
                }
            }

            /// <summary>
            /// Writes straight to the script; no range or NaN check happens here.
            /// </summary>
            private void SetPeriod(IQualifiedDouble value)
            {
                this.setup.Period = value;
            }

            private IQualifiedDouble GetPeriod()
            {
                return this.setup.Period;
            }

            private void SetPeriodScript(string script)
            {
                this.setup.PeriodScript = script;
            }

            private string GetPeriodScript()
            {
                return this.setup.PeriodScript;
            }

            /// <summary>
            /// Returns the script's own Periods array as the list of choices.
            /// </summary>
            private IQualifiedDouble[] EnumPeriod()
            {
                return this.setup.Periods;
            }

            /// <summary>
            /// Both values of this proxy are reported in the time unit.
            /// </summary>
            private string GetPeriodUnit()
            {
                return PhysicalUnit.Time.ToString();
            }

            /// <summary>
            /// The delay members mirror the period members above, but target MeasurementDelayTime
            /// and its script text.
            /// </summary>
            private void SetMeasurementDelay(IQualifiedDouble value)
            {
                this.setup.MeasurementDelayTime = value;
            }

            private IQualifiedDouble GetMeasurementDelay()
            {
                return this.setup.MeasurementDelayTime;
            }

            private void SetMeasurementDelayScript(string script)
            {
                this.setup.MeasurementDelayTimeScript = script;
            }

            private string GetMeasurementDelayScript()
            {
                return this.setup.MeasurementDelayTimeScript;
            }

            private IQualifiedDouble[] EnumMeasurementDelay()
            {
                return this.setup.MeasurementDelayTimes;
            }

            private string GetMeasurementDelayUnit()
            {
                return PhysicalUnit.Time.ToString();
            }
        }

        /// <summary>
        /// Same wiring as MultiChannelIvPulseSharedParamEditor, including the NaN check that
        /// disables the period field. It targets the AgB2900A form's UI interface and reuses the
        /// same proxy class.
        /// </summary>
        private class AgB2900AMultiChannelIvPulseSharedParamEditor : SingleAutoRefHolder, IItemizing, IMessaging
        {
            private IMultiChannelIvPulseScript abs;
            private MultiChannelIvPulseSharedParamProxy proxy;
            private IAgB2900AMultiChannelIvPulseSetupUI gui;

            public AgB2900AMultiChannelIvPulseSharedParamEditor(IMultiChannelIvPulseScript abs, IAgB2900AMultiChannelIvPulseSetupUI gui) : base(abs)
            {
                if (abs == null || gui == null)
                {
                    throw new ArgumentNullException();
                }

                this.abs = abs;
                this.proxy = new MultiChannelIvPulseSharedParamProxy(abs);
                this.gui = gui;

                // Same rule as the default editor: a NaN period disables the period field, and any
                // other value leaves it as it is.
                double period = this.abs.Period.Value;

                if (double.IsNaN(period))
                {
                    this.gui.PulseSharedParamSetupUI.PeriodCoordinator.FieldEnabled = false;
                }

                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.Proxy = this.proxy.PeriodProxy;
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.Proxy = this.proxy.MeasurementDelayProxy;
            }

            public void SetItemizer(IItemizer itemizer)
            {
                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.Itemizer = itemizer;
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.Itemizer = itemizer;
            }

            public void SetMessenger(IMessenger messenger)
            {
                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.Messenger = messenger;
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.Messenger = messenger;
            }

            public void SetKeypad(NumericKeyPad keypad)
            {
                this.gui.PulseSharedParamSetupUI.PeriodCoordinator.SetKeypad(keypad);
                this.gui.PulseSharedParamSetupUI.MeasurementDelayCoordinator.SetKeypad(keypad);
            }

            /// <summary>
            /// Same order as the default editor: base first, then the owned proxy only when
            /// disposing is true.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    proxy.Dispose();
                }
            }
        }

        /// <summary>
        /// Binds the single-pulse form's unit, period, width and base fields to the first channel
        /// of the script through a SingleChannelIvPulseSetupProxy, which it owns and disposes.
        /// </summary>
        private class SingleChannelIvPulseSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging
        {
            private IMultiChannelIvPulseScript abs;
            private SingleChannelIvPulseSetupProxy proxy;
            private ISingleChannelIvPulseSetupUI gui;

            public SingleChannelIvPulseSetupEditor(IMultiChannelIvPulseScript abs, ISingleChannelIvPulseSetupUI gui) : base(abs)
            {
                if (abs == null || gui == null)
                {
                    throw new ArgumentNullException();
                }

                this.abs = abs;
                this.proxy = new SingleChannelIvPulseSetupProxy(abs);
                this.gui = gui;

                // The unit field gets a proxy but, unlike the other three, receives no itemizer,
                // messenger or keypad in the methods below.
                this.gui.UnitCoordinator.Proxy = this.proxy.UnitProxy;
                this.gui.PeriodCoordinator.Proxy = this.proxy.PeriodProxy;
                this.gui.WidthCoordinator.Proxy = this.proxy.WidthProxy;
                this.gui.BaseCoordinator.Proxy = this.proxy.BaseProxy;
            }

            /// <summary>
            /// Only the period, width and base coordinators are updated; the unit coordinator is
            /// left as is.
            /// </summary>
            public void SetItemizer(IItemizer itemizer)
            {
                this.gui.PeriodCoordinator.Itemizer = itemizer;
                this.gui.WidthCoordinator.Itemizer = itemizer;
                this.gui.BaseCoordinator.Itemizer = itemizer;
            }

            public void SetMessenger(IMessenger messenger)
            {
                this.gui.PeriodCoordinator.Messenger = messenger;
                this.gui.WidthCoordinator.Messenger = messenger;
                this.gui.BaseCoordinator.Messenger = messenger;
            }

            public void SetKeypad(NumericKeyPad keypad)
            {
                this.gui.PeriodCoordinator.SetKeypad(keypad);
                this.gui.WidthCoordinator.SetKeypad(keypad);
                this.gui.BaseCoordinator.SetKeypad(keypad);
            }

            /// <summary>
            /// The proxy is released only when disposing is true, after base disposal.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    proxy.Dispose();
                }
            }
        }

        /// <summary>
        /// Adapts the script's shared period and the first sequence channel's pulse width, base and
        /// unit descriptor to the proxy interfaces used by the single-pulse form.
        /// </summary>
        private class SingleChannelIvPulseSetupProxy : MultiAutoRefHolder
        {
            private IMultiChannelIvPulseScript setup;
            private ISmuIvPulseChannelScript channel;
            private IDescriptorProxy unitProxy;
            private INumericProxy periodProxy;
            private INumericProxy widthProxy;
            private INumericProxy baseProxy;

            /// <summary>
            /// The channel is fixed as Sequence[0] when the proxy is built. Later changes to the
            /// sequence do not change which channel the width and base proxies edit.
            /// </summary>
            public SingleChannelIvPulseSetupProxy(IMultiChannelIvPulseScript setup)
                : base(setup, setup.Sequence[0])
            {
                if (setup == null)
                {
                    throw new ArgumentNullException();
                }

                this.setup = setup;
                this.channel = setup.Sequence[0];
            }

            public IDescriptorProxy UnitProxy
            {
                get
                {
                    if (this.unitProxy != null)
                    {
                        return this.unitProxy;
                    }

                    // Only a setter and getter are given; the three remaining DescriptorProxy
                    // arguments are null.
                    return this.unitProxy = new DescriptorProxy(SetUnit,
                        GetUnit, null, null, null);
                }
            }

            public INumericProxy PeriodProxy
            {
                get
                {
                    if (this.periodProxy != null)
                    {
                        return this.periodProxy;
                    }

                    return this.periodProxy = new NumericProxy(SetPeriod,
                        GetPeriod,
                        SetPeriodScript,
                        GetPeriodScript,
                        EnumPeriod,
                        GetPeriodUnit);
                }
            }

            public INumericProxy WidthProxy
            {
                get
                {
                    if (this.widthProxy != null)
                    {
                        return this.widthProxy;
                    }

                    return this.widthProxy = new NumericProxy(SetWidth,
                        GetWidth,
                        SetWidthScript,
                        GetWidthScript,
                        EnumWidth,
                        GetWidthUnit);
                }
            }

            public INumericProxy BaseProxy
            {
                get
                {
                    if (this.baseProxy != null)
                    {
                        return this.baseProxy;
                    }

                    return this.baseProxy = new NumericProxy(SetBase,
                        GetBase,
                        SetBaseScript,
                        GetBaseScript,
                        EnumBase,
                        GetBaseUnit);
                }
            }

            /// <summary>
            /// Writes are ignored, so the unit shown always comes from GetUnit.
            /// </summary>
            private void SetUnit(IDescriptor value)
            {
                // do not support
            }

            /// <summary>
            /// Read from whichever pulse object the channel's Pulse currently is.
            /// </summary>
            private IDescriptor GetUnit()
            {
                return this.channel.Pulse.SmuDscr;
            }

            /// <summary>
            /// Period lives on the whole script, while width and base below live on the first
            /// channel's pulse.
            /// </summary>
            private void SetPeriod(IQualifiedDouble value)
            {
                this.setup.Period = value;
            }

            private IQualifiedDouble GetPeriod()
            {
                return this.setup.Period;
            }

            private void SetPeriodScript(string script)
            {
                this.setup.PeriodScript = script;
            }

            private string GetPeriodScript()
            {
                return this.setup.PeriodScript;
            }

            private IQualifiedDouble[] EnumPeriod()
            {
                return this.setup.Periods;
            }

            private string GetPeriodUnit()
            {
                return PhysicalUnit.Time.ToString();
            }

            /// <summary>
            /// Value writes go through channel.Pulse. Script writes below must choose between
            /// IPulse and VPulse themselves.
            /// </summary>
            private void SetWidth(IQualifiedDouble value)
            {
                this.channel.Pulse.Duration = value;
            }

            private IQualifiedDouble GetWidth()
            {
                return this.channel.Pulse.Duration;
            }

            private void SetWidthScript(string script)
            {
                // A reference comparison: if Pulse is the IPulse object the current-pulse script
                // is written, otherwise the voltage-pulse script.
                if (this.channel.Pulse == this.channel.IPulse)
                {
                    this.channel.IPulse.DurationScript = script;
                }
                else
                {
                    this.channel.VPulse.DurationScript = script;
                }
            }

            /// <summary>
            /// Uses the same reference test as SetWidthScript, so reads and writes always hit the
            /// same script property.
            /// </summary>
            private string GetWidthScript()
            {
                if (this.channel.Pulse == this.channel.IPulse)
                {
                    return this.channel.IPulse.DurationScript;
                }
                else
                {
                    return this.channel.VPulse.DurationScript;
                }
            }

            /// <summary>
            /// The list of choices comes from the active pulse object, the same one GetWidth reads.
            /// </summary>
            private IQualifiedDouble[] EnumWidth()
            {
                return this.channel.Pulse.Durations;
            }

            private string GetWidthUnit()
            {
                return PhysicalUnit.Time.ToString();
            }

            private void SetBase(IQualifiedDouble value)
            {
                this.channel.Pulse.PulseBase = value;
            }

            private IQualifiedDouble GetBase()
            {
                return this.channel.Pulse.PulseBase;
            }

            /// <summary>
            /// Same IPulse-versus-VPulse choice as the width script, applied to the base-value
            /// script.
            /// </summary>
            private void SetBaseScript(string script)
            {
                if (this.channel.Pulse == this.channel.IPulse)
                {
                    this.channel.IPulse.PulseBaseScript = script;
                }
                else
                {
                    this.channel.VPulse.PulseBaseScript = script;
                }
            }

            private string GetBaseScript()
            {
                if (this.channel.Pulse == this.channel.IPulse)
                {
                    return this.channel.IPulse.PulseBaseScript;
                }
                else
                {
                    return this.channel.VPulse.PulseBaseScript;
                }
            }

            /// <summary>
            /// Like the width list, the base choices come from whichever object channel.Pulse
            /// refers to.
            /// </summary>
            private IQualifiedDouble[] EnumBase()
            {
                return this.channel.Pulse.PulseBases;
            }

            /// <summary>
            /// The base unit follows the active pulse kind: current when Pulse is IPulse, otherwise
            /// voltage. Width and period stay in time.
            /// </summary>
            private string GetBaseUnit()
            {
                if (this.channel.Pulse == this.channel.IPulse)
                {
                    return PhysicalUnit.Current.ToString();
                }
                else
                {
                    return PhysicalUnit.Voltage.ToString();
                }
            }
        }
    }
}
