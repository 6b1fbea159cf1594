/*
 * Binds a text box holding an ALWG data value to a proxy that reads and writes that value, either
 * as a script string or as a data object. Text that is typed, picked from an itemizer or entered
 * on the numeric keypad is pushed into the proxy as a script. The field is then rewritten from the
 * proxy's script, so it shows what the proxy holds. The editor button instead opens a shared
 * dialog on the proxy's data object. AlwgDataProxy routes each get and set through delegates,
 * using its own defaults for any that are not supplied.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AlwgDataFieldCoordinator : FieldCoordinator, IAlwgDataFieldCoordinator, ITextFieldCoordinator, IKeypadCoordinator
    {
        /// <summary>
        /// Placeholder shown when the proxy has no script; ValidateValue skips text equal to it, so
        /// the placeholder is not sent to the proxy as a script.
        /// </summary>
        public const string DefaultFieldSymbol = "...";

        private TextBoxAlwgDataField field;
        private IAlwgDataProxy proxy;
        private IItemizer itemizer;
        private NumericKeyPad keypad;

        /// <summary>
        /// Backing delegates for the public events below; the constructor seeds each with the no-op
        /// Fallback, so they can be invoked without a null check even when nobody has subscribed.
        /// </summary>
        private event EventHandler onGotFocus;
        private event EventHandler onLostFocus;
        private event EventHandler onValueChanged;
        private event EventHandler onTextChanged;
        private event EventHandler onKeypadOpen;
        private event EventHandler onKeypadClosed;

        /// <summary>
        /// Starts with a default proxy, a base itemizer and a private keypad, each replaceable
        /// later through Proxy, Itemizer and SetKeypad.
        /// </summary>
        public AlwgDataFieldCoordinator(TextBoxAlwgDataField field)
            : base(field)
        {
            if (field == null)
                throw new ArgumentNullException();

            this.field = field;
            this.field.Enter += new EventHandler(this.EnableCoordinator);
            this.field.Leave += new EventHandler(this.DisableCoordinator);

            this.field.Validating += new CancelEventHandler(this.field_Validating);
            this.field.ItemSelected += new EventHandler(this.field_ItemSelected);
            this.field.TextChanged += new EventHandler(this.field_TextChanged);
            this.field.ButtonClick += new EventHandler(this.field_KeypabButtonClick);
            this.field.EditorButtonClick += new EventHandler(this.editor_ButtonClick);

            this.proxy = new AlwgDataProxy();
            this.proxy.ValueChanged += new EventHandler(this.proxy_ValueChanged);
            this.itemizer = new ItemizerBase();
            this.keypad = new NumericKeyPad();

            this.onGotFocus = new EventHandler(Fallback);
            this.onLostFocus = new EventHandler(Fallback);
            this.onTextChanged = new EventHandler(Fallback);
            this.onValueChanged = new EventHandler(Fallback);
            this.onKeypadOpen = new EventHandler(Fallback);
            this.onKeypadClosed = new EventHandler(Fallback);
        }

        public event EventHandler GotFocus
        {
            add { this.onGotFocus += value; }
            remove { this.onGotFocus -= value; }
        }

        public event EventHandler LostFocus
        {
            add { this.onLostFocus += value; }
            remove { this.onLostFocus -= value; }
        }

        public event EventHandler TextChanged
        {
            add { this.onTextChanged += value; }
            remove { this.onTextChanged -= value; }
        }

        public event EventHandler ValueChanged
        {
            add { this.onValueChanged += value; }
            remove { this.onValueChanged -= value; }
        }

        public event EventHandler KeypadOpen
        {
            add { this.onKeypadOpen += value; }
            remove { this.onKeypadOpen -= value; }
        }

        public event EventHandler KeypadClosed
        {
            add { this.onKeypadClosed += value; }
            remove { this.onKeypadClosed -= value; }
        }

        /// <summary>
        /// Moves the ValueChanged subscription from the old proxy to the new one, so a detached
        /// proxy no longer rewrites this field. A null value installs a fresh default proxy and
        /// returns without refreshing the field. A real proxy is followed by UpdateField, so the
        /// text at once shows its script or the placeholder.
        /// </summary>
        IAlwgDataProxy IAlwgDataFieldCoordinator.Proxy
        {
            get { return this.proxy; }
            set
            {
                this.proxy.ValueChanged -= new EventHandler(this.proxy_ValueChanged);
                if (value == null)
                {
                    this.proxy = new AlwgDataProxy();
                    this.proxy.ValueChanged += new EventHandler(this.proxy_ValueChanged);
                    return;
                }
                this.proxy = value;
                this.proxy.ValueChanged += new EventHandler(this.proxy_ValueChanged);
                this.UpdateField();
            }
        }

        IMessenger ITextFieldCoordinator.Messenger
        {
            get { return base.Messenger; }
            // Null assignments are ignored, keeping the current messenger.
            set { if (value != null) base.Messenger = value; }
        }

        IItemizer ITextFieldCoordinator.Itemizer
        {
            get { return this.itemizer; }
            // Null is ignored, keeping the current itemizer; Activate subscribes to whichever
            // itemizer is current on focus entry.
            set { if (value != null) this.itemizer = value; }
        }

        string ITextFieldCoordinator.FieldText
        {
            get { return this.field.Text; }
        }

        bool ITextFieldCoordinator.FieldEnabled
        {
            get { return this.field.Enabled; }
            set { this.field.Enabled = value; }
        }

        bool ITextFieldCoordinator.FieldFocused
        {
            get { return this.field.Focused; }
        }

        bool ITextFieldCoordinator.FocusField()
        {
            return this.field.Focus();
        }

        void ITextFieldCoordinator.ValidateField()
        {
        }

        public void SetKeypad(NumericKeyPad keypad)
        {
            // A null keypad keeps the current one.
            this.keypad = (keypad != null) ? keypad : this.keypad;
        }

        protected override Control GetFieldControl()
        {
            return this.field.Control;
        }

        /// <summary>
        /// Pressing the rotary knob asks the field to validate its value; stepping the knob left or
        /// right does nothing here.
        /// </summary>
        protected override void OnRotaryKnobClicked(object sender, EventArgs args)
        {
            this.field.ValidateValue();
        }

        protected override void OnRotaryKnobSteppedRight(object sender, RotaryKnob.StepEventArgs args)
        {
        }

        protected override void OnRotaryKnobSteppedLeft(object sender, RotaryKnob.StepEventArgs args)
        {
        }

        /// <summary>
        /// Hands the shared editor-dialog coordinator this field's itemizer and messenger, then
        /// opens it on the proxy's current data object. Only when OpenDialog returns true is that
        /// same object passed to the proxy's SetValue and the field refreshed; a false return
        /// leaves the proxy untouched.
        /// </summary>
        private void InvokeEditor()
        {
            AlwgEditorFormCoordinator cor = AlwgEditorFormCoordinator.Instance;
            IAlwgData data = this.proxy.GetValue();
            cor.SetItemizer(this.itemizer);
            cor.SetMessenger(this.Messenger);
            if (cor.OpenDialog(data))
            {
                this.proxy.SetValue(data);
                this.UpdateField();
            }
        }

        /// <summary>
        /// Runs on focus entry, and DeActivate undoes both steps on focus loss, so this field
        /// reacts to the knob and the itemizer only while it has focus.
        /// </summary>
        private void Activate()
        {
            this.AttachRotaryKnob();
            this.itemizer.ItemSelected += new EventHandler(this.itemizer_ItemSelected);
        }

        private void DeActivate()
        {
            this.DetachRotaryKnob();
            this.itemizer.ItemSelected -= new EventHandler(this.itemizer_ItemSelected);
        }

        /// <summary>
        /// Example: with text "..." nothing is sent; with any other text, SetScript receives the
        /// text as typed.
        /// </summary>
        private void ValidateValue()
        {
            if (this.field.Text == AlwgDataFieldCoordinator.DefaultFieldSymbol)
                return;
            this.proxy.SetScript(this.field.Text);
        }

        /// <summary>
        /// Rewrites the text from the proxy instead of keeping what was typed, so the proxy decides
        /// what the user sees. Example: the default proxy ignores SetScript and its GetScript
        /// returns null, so any entry is replaced by "...".
        /// </summary>
        private void UpdateField()
        {
            string script = this.proxy.GetScript();
            if (script != null)
                this.field.Text = script;
            else
                this.field.Text = AlwgDataFieldCoordinator.DefaultFieldSymbol;
            this.field.Highlight();
        }

        private void EnableCoordinator(object sender, EventArgs args)
        {
            // Activation runs before GotFocus is raised, so subscribers see the knob and itemizer
            // already attached.
            this.Activate();
            this.onGotFocus.Invoke(this, args);
        }

        private void DisableCoordinator(object sender, EventArgs args)
        {
            this.DeActivate();
            this.onLostFocus.Invoke(this, args);
        }

        private void field_Validating(object sender, CancelEventArgs args)
        {
            // Commits and refreshes but never sets Cancel, so focus is always allowed to leave.
            this.ValidateValue();
            this.UpdateField();
        }

        private void field_ItemSelected(object sender, EventArgs args)
        {
            this.ValidateValue();
            this.UpdateField();
        }

        private void itemizer_ItemSelected(object sender, EventArgs args)
        {
            // A null selection list is ignored; otherwise the first selected item's text is
            // written into the field and committed like typed text.
            if (this.itemizer.SelectedItems != null)
            {
                this.field.Text = this.itemizer.SelectedItems[0].ToString();
                this.ValidateValue();
                this.UpdateField();
            }
        }

        private void field_TextChanged(object sender, EventArgs args)
        {
            // Forwards every text change, including those made by UpdateField and the itemizer
            // handler, with this coordinator as sender.
            this.onTextChanged.Invoke(this, args);
        }

        private void field_KeypabButtonClick(object sender, EventArgs args)
        {
            // The keypad is pointed at this field before the modal ShowDialog blocks; KeypadClosed
            // is raised before the field text is committed to the proxy and the field refreshed.
            this.keypad.ParentField = this.field;
            this.onKeypadOpen(this, EventArgs.Empty);
            this.keypad.ShowDialog();
            this.onKeypadClosed(this, EventArgs.Empty);
            this.ValidateValue();
            this.UpdateField();
        }

        private void editor_ButtonClick(object sender, EventArgs args)
        {
            this.InvokeEditor();
        }

        private void proxy_ValueChanged(object sender, EventArgs args)
        {
            // Any change the proxy reports, such as through AssertValueChange, refreshes the field
            // from the proxy's script.
            this.UpdateField();
        }

        private void proxy_CandidatesChanged(object sender, EventArgs args)
        {
        }

        private static void Fallback(object sender, EventArgs args)
        {
        }

        private static void Fallback(object sender, CancelEventArgs args)
        {
        }
    }

    /// <summary>
    /// Adapts four delegates to IAlwgDataProxy, so an owner can expose a value to the field
    /// coordinator without subclassing. IAlwgDataProxyManip lets that owner raise ValueChanged or
    /// CandidatesChanged after changing the value itself.
    /// </summary>
    public class AlwgDataProxy : ProxyBase, IAlwgDataProxy, IAlwgDataProxyManip
    {
        public delegate void SetValueMethod(IAlwgData data);
        public delegate IAlwgData GetValueMethod();

        public delegate void SetScriptMethod(string script);
        public delegate string GetScriptMethod();

        private AlwgDataProxy.SetValueMethod setValue;
        private AlwgDataProxy.GetValueMethod getValue;

        private AlwgDataProxy.SetScriptMethod setScript;
        private AlwgDataProxy.GetScriptMethod getScript;

        public AlwgDataProxy()
        {
            this.setValue = new AlwgDataProxy.SetValueMethod(this.DefaultSetValue);
            this.getValue = new AlwgDataProxy.GetValueMethod(this.DefaultGetValue);
            this.setScript = new AlwgDataProxy.SetScriptMethod(this.DefaultSetScript);
            this.getScript = new AlwgDataProxy.GetScriptMethod(this.DefaultGetScript);
        }

        public AlwgDataProxy(
            AlwgDataProxy.SetValueMethod setValue,
            AlwgDataProxy.GetValueMethod getValue,
            AlwgDataProxy.SetScriptMethod setScript,
            AlwgDataProxy.GetScriptMethod getScript)
            : this()
        {
            // Each argument left null keeps the default set by the parameterless constructor,
            // which runs first. Example: passing only getScript gives a proxy whose script reads
            // come from the owner, while SetScript and SetValue calls are ignored.
            if (setValue != null)
                this.setValue = setValue;
            if (getValue != null)
                this.getValue = getValue;
            if (setScript != null)
                this.setScript = setScript;
            if (getScript != null)
                this.getScript = getScript;
        }

        void IAlwgDataProxy.SetValue(IAlwgData data)
        {
            this.setValue.Invoke(data);
        }

        IAlwgData IAlwgDataProxy.GetValue()
        {
            return this.getValue.Invoke();
        }

        void IAlwgDataProxy.SetScript(string script)
        {
            this.setScript.Invoke(script);
        }

        string IAlwgDataProxy.GetScript()
        {
            return this.getScript.Invoke();
        }

        void IAlwgDataProxyManip.AssertValueChange()
        {
            // AlwgDataFieldCoordinator answers this event by rewriting its field from GetScript.
            this.onValueChanged.Invoke(this, EventArgs.Empty);
        }

        void IAlwgDataProxyManip.AssertCandidatesChange()
        {
            this.onCandidatesChanged.Invoke(this, EventArgs.Empty);
        }

        private void DefaultSetValue(IAlwgData data)
        {
        }

        private IAlwgData DefaultGetValue()
        {
            throw new NotImplementedException();
        }

        private void DefaultSetScript(string data)
        {
        }

        private string DefaultGetScript()
        {
            // A null script makes the coordinator show the placeholder.
            return null;
        }
    }
}
