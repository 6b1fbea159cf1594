// Stand-in for the GUI framework's Agilent.B1500.GuiModels field coordinators, which move values between a field control and its proxy.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    // ---------------- interfaces ----------------

    public interface ITextFieldCoordinator
    {
        IMessenger Messenger { get; set; }
        IItemizer Itemizer { get; set; }
        string FieldText { get; }
        bool FieldEnabled { get; set; }
        bool FieldFocused { get; }
        bool FocusField();
        void ValidateField();
    }

    public interface IKeypadCoordinator
    {
        void SetKeypad(NumericKeyPad keypad);
    }

    public interface INumericTextFieldCoordinator : ITextFieldCoordinator, IKeypadCoordinator
    {
        INumericProxy Proxy { get; set; }
        event EventHandler ValueChanged;
    }

    public interface IDescriptorFieldCoordinator : ITextFieldCoordinator
    {
        IDescriptorProxy Proxy { get; set; }
        event EventHandler ValueChanged;
    }

    public interface IStringTextFieldCoordinator : ITextFieldCoordinator
    {
        IStringProxy Proxy { get; set; }
        event EventHandler ValueChanged;
    }

    public interface IStringTextFieldWithKeypadCoordinator : IStringTextFieldCoordinator, IKeypadCoordinator
    {
        event EventHandler KeypadOpen;
        event EventHandler KeypadClosed;
    }

    public interface IStringLabelFieldCoordinator
    {
        IStringReadProxy Proxy { get; set; }
    }

    public interface IVectorFieldCoordinator : ITextFieldCoordinator, IKeypadCoordinator
    {
        IVectorProxy Proxy { get; set; }
    }

    // ---------------- rotary knob ----------------

    // The front-panel knob. No hardware is attached in this stand-in, so it never fires by itself.
    public class RotaryKnob
    {
        public delegate void StepEventHandler(object sender, StepEventArgs args);

        public class StepEventArgs : EventArgs
        {
        }

        private static readonly RotaryKnob instance = new RotaryKnob();

        // The one knob every focused field listens to.
        public static RotaryKnob Instance { get { return instance; } }

        public event EventHandler Clicked;
        public event StepEventHandler SteppedRight;
        public event StepEventHandler SteppedLeft;
    }

    // ---------------- base coordinator ----------------

    // Base of the field coordinators: messenger and itemizer (a null argument keeps the previous one),
    // and the rotary-knob hooks used while the field is focused.
    public abstract class FieldCoordinator
    {
        private static IMessenger defaultMessenger;
        private readonly Control field;
        private IMessenger messenger;
        private IItemizer itemizer;
        private bool knobAttached;
        private bool itemizerAttached;

        protected FieldCoordinator(Control field)
        {
            this.field = field;
        }

        public IMessenger Messenger
        {
            get
            {
                if (messenger != null) return messenger;
                return defaultMessenger ?? (defaultMessenger = new MessageDialog());
            }
            set { if (value != null) messenger = value; }
        }

        public IItemizer Itemizer
        {
            get { return itemizer ?? (itemizer = new ItemizerBase()); }
            set
            {
                if (value == null) return;
                bool attached = itemizerAttached;
                DetachItemizer();
                itemizer = value;
                if (attached) AttachItemizer();
            }
        }

        protected abstract Control GetFieldControl();

        protected void AttachRotaryKnob()
        {
            if (knobAttached) return;
            knobAttached = true;
            RotaryKnob.Instance.Clicked += OnRotaryKnobClicked;
            RotaryKnob.Instance.SteppedRight += OnRotaryKnobSteppedRight;
            RotaryKnob.Instance.SteppedLeft += OnRotaryKnobSteppedLeft;
        }

        protected void DetachRotaryKnob()
        {
            if (!knobAttached) return;
            knobAttached = false;
            RotaryKnob.Instance.Clicked -= OnRotaryKnobClicked;
            RotaryKnob.Instance.SteppedRight -= OnRotaryKnobSteppedRight;
            RotaryKnob.Instance.SteppedLeft -= OnRotaryKnobSteppedLeft;
        }

        protected virtual void OnRotaryKnobClicked(object sender, EventArgs args) { }
        protected virtual void OnRotaryKnobSteppedRight(object sender, RotaryKnob.StepEventArgs args) { }
        protected virtual void OnRotaryKnobSteppedLeft(object sender, RotaryKnob.StepEventArgs args) { }

        // The itemizer is listened to only while the field is active (between Enter and Leave).
        internal void AttachItemizer()
        {
            if (itemizerAttached) return;
            itemizerAttached = true;
            Itemizer.ItemSelected += Itemizer_ItemSelected;
        }

        internal void DetachItemizer()
        {
            if (!itemizerAttached) return;
            itemizerAttached = false;
            Itemizer.ItemSelected -= Itemizer_ItemSelected;
        }

        private void Itemizer_ItemSelected(object sender, EventArgs e)
        {
            string picked = Itemizing.PickedName(Itemizer);
            if (picked != null)
                OnItemPicked(picked);
        }

        // Called with the name of the item picked in the itemizer while the field is active.
        internal virtual void OnItemPicked(string text) { }

        // Reports a model error; a failing messenger must not break the GUI event.
        internal void Notify(Exception exception)
        {
            try { Messenger.Notify(exception); }
            catch (Exception) { }
        }

        // Moves the change handler from the old proxy (if any) to the new one (if any); returns the new one.
        internal static TProxy Rebind<TProxy>(TProxy old, TProxy value, EventHandler handler)
            where TProxy : class, IFieldProxyEvents
        {
            if (old != null)
            {
                old.ValueChanged -= handler;
                old.CandidatesChanged -= handler;
            }
            if (value != null)
            {
                value.ValueChanged += handler;
                value.CandidatesChanged += handler;
            }
            return value;
        }
    }

    // ---------------- text box coordinators ----------------

    // The protocol shared by the text box fields: commit the typed text on Validating, Enter key,
    // itemizer pick, keypad close and ValidateField(); then re-read the proxy so the field shows what
    // the model holds. Model exceptions go to the messenger. The field follows the proxy's change events.
    internal abstract class TextBoxFieldCoordinator<TProxy> : FieldCoordinator, ITextFieldCoordinator, IKeypadCoordinator
        where TProxy : class, IFieldProxyEvents
    {
        protected readonly TextBoxField field;
        protected TProxy proxy;
        private NumericKeyPad keypad;
        private bool enabledByCaller = true;
        private bool valueShown = true;
        private string shownText;

        protected TextBoxFieldCoordinator(TextBoxField field) : base(field)
        {
            this.field = field;
            this.field.Enter += delegate { AttachRotaryKnob(); AttachItemizer(); };
            this.field.Leave += delegate { DetachRotaryKnob(); DetachItemizer(); };
            this.field.InnerTextBox.Validating += delegate(object s, CancelEventArgs e) { Commit(); };
            this.field.CommitRequested += delegate { Commit(); };
            this.field.ItemSelected += delegate { Commit(); };
            this.field.KeypadButtonClick += delegate { RunKeypad(); };
            this.field.Disposed += delegate { proxy = Rebind(proxy, null, ProxyChanged); };
        }

        public TProxy Proxy
        {
            get { return proxy; }
            set
            {
                proxy = Rebind(proxy, value, ProxyChanged);
                Refresh();
            }
        }

        public event EventHandler ValueChanged;
        public event EventHandler KeypadOpen;
        public event EventHandler KeypadClosed;

        protected override Control GetFieldControl() { return this.field.Control; }

        public string FieldText { get { return this.field.Text; } }

        // Caller-controlled enabling; an invalid value disables the field as well.
        public bool FieldEnabled
        {
            get { return enabledByCaller; }
            set { enabledByCaller = value; ApplyEnabled(); }
        }

        public bool FieldFocused { get { return this.field.Focused; } }

        public bool FocusField() { return this.field.Control.Focus(); }

        public void ValidateField() { Commit(); }

        // null keeps the current keypad.
        public void SetKeypad(NumericKeyPad keypad)
        {
            if (keypad != null) this.keypad = keypad;
        }

        // Reads the text to show; shown = false blanks and disables the field (invalid value).
        protected abstract string ReadText(out bool shown);

        // Writes the typed text to the proxy; false if nothing was written.
        protected abstract bool WriteText(string text);

        // The texts offered in the field's drop-down (none by default).
        protected virtual string[] ReadCandidates() { return new string[0]; }

        // Re-reads the proxy into the this.field.
        public void Refresh()
        {
            if (this.field.IsDisposed) return;
            if (proxy == null)
            {
                shownText = null;
                return;
            }
            string text;
            bool shown;
            string[] candidates;
            try
            {
                text = ReadText(out shown) ?? string.Empty;
                candidates = ReadCandidates();
            }
            catch (Exception ex)
            {
                Notify(ex);
                return;
            }
            this.field.Text = text;
            this.field.Candidates = candidates;
            shownText = text;
            valueShown = shown;
            ApplyEnabled();
            this.field.Highlight();
        }

        // Commits the field text if it was edited since the last refresh.
        public void Commit()
        {
            if (proxy == null || this.field.ReadOnly || !this.field.Control.Enabled) return;
            string text = this.field.Text;
            if (text == shownText) return;
            bool written = false;
            try
            {
                written = WriteText(text);
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
            Refresh();
            if (written) Raise(ValueChanged);
        }

        internal override void OnItemPicked(string text)
        {
            if (this.field.ReadOnly) return;
            this.field.Text = text;
            Commit();
        }

        protected void ProxyChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        private void ApplyEnabled()
        {
            this.field.Control.Enabled = enabledByCaller && valueShown;
        }

        private void RunKeypad()
        {
            if (keypad == null) keypad = new NumericKeyPad();
            keypad.ParentField = field;
            Raise(KeypadOpen);
            keypad.ShowDialog(this.field.FindForm());
            Raise(KeypadClosed);
            Commit();
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    // Numeric field: "1.5", "1.5m", "-2e-3", "10 uA" go to SetValue; other text goes to SetScript.
    internal sealed class NumericTextFieldCoordinator : TextBoxFieldCoordinator<INumericProxy>, INumericTextFieldCoordinator
    {
        public NumericTextFieldCoordinator(TextBoxNumericField field) : base(field) { }

        protected override string ReadText(out bool shown)
        {
            shown = true;
            string script = proxy.GetScript();
            if (script != null) return script;
            IQualifiedDouble value = proxy.GetValue();
            if (value == null || (value.Validity != null && !value.Validity.Valid))
            {
                shown = false;
                return string.Empty;
            }
            return EngineeringNumber.Format(value.Value, proxy.GetUnit());
        }

        protected override string[] ReadCandidates()
        {
            IQualifiedDouble[] values = proxy.GetCandidates() ?? new IQualifiedDouble[0];
            string unit = proxy.GetUnit();
            var texts = new System.Collections.Generic.List<string>();
            foreach (IQualifiedDouble value in values)
                if (value != null && (value.Validity == null || value.Validity.Valid))
                    texts.Add(EngineeringNumber.Format(value.Value, unit));
            return texts.ToArray();
        }

        protected override bool WriteText(string text)
        {
            text = text.Trim();
            if (text.Length == 0) return false;
            NumericProxy known = proxy as NumericProxy;
            double value;
            if (EngineeringNumber.TryParse(text, proxy.GetUnit(), out value))
            {
                if (known != null && !known.CanSetValue) return false;
                proxy.SetValue(new QualifiedDouble(value));
                return true;
            }
            if (known != null && !known.CanSetScript) return false;
            proxy.SetScript(text);
            return true;
        }
    }

    // Descriptor text field: a candidate name goes to SetValue, other text to SetScript (if supported).
    internal sealed class DescriptorTextFieldCoordinator : TextBoxFieldCoordinator<IDescriptorProxy>, IDescriptorFieldCoordinator
    {
        public DescriptorTextFieldCoordinator(TextBoxDescriptorField field) : base(field) { }

        protected override string ReadText(out bool shown)
        {
            shown = true;
            string script = proxy.GetScript();
            if (script != null) return script;
            IDescriptor value = proxy.GetValue();
            return value != null ? value.Name : string.Empty;
        }

        protected override string[] ReadCandidates()
        {
            return DescriptorText.Names(proxy.GetCandidates());
        }

        protected override bool WriteText(string text)
        {
            return DescriptorText.Write(proxy, text.Trim());
        }
    }

    // String field: the text goes to SetValue as typed.
    internal sealed class StringTextFieldCoordinator : TextBoxFieldCoordinator<IStringProxy>, IStringTextFieldWithKeypadCoordinator
    {
        public StringTextFieldCoordinator(TextBoxField field) : base(field) { }

        protected override string ReadText(out bool shown)
        {
            shown = true;
            return proxy.GetValue();
        }

        protected override string[] ReadCandidates()
        {
            return proxy.GetCandidates() ?? new string[0];
        }

        protected override bool WriteText(string text)
        {
            StringProxy known = proxy as StringProxy;
            if (known != null && !known.CanSetValue) return false;
            proxy.SetValue(text);
            return true;
        }
    }

    // Vector field: the field text is the vector's script.
    internal sealed class VectorTextFieldCoordinator : TextBoxFieldCoordinator<IVectorProxy>, IVectorFieldCoordinator
    {
        public VectorTextFieldCoordinator(TextBoxVectorField field) : base(field) { }

        // The script, or without one the values of the table, comma-separated (the field is the
        // only place the list can be seen and typed, as the framework's grid is not stood in for).
        protected override string ReadText(out bool shown)
        {
            shown = true;
            VectorProxy known = proxy as VectorProxy;
            if (known == null) return string.Empty;
            string script = known.GetFieldScript();
            if (!string.IsNullOrEmpty(script)) return script;
            QualifiedDoubleTable data = known.GetData();
            if (data == null) return string.Empty;
            string unit = known.GetCellUnit();
            System.Collections.Generic.List<string> cells = new System.Collections.Generic.List<string>();
            foreach (double value in data.Values)
                cells.Add(EngineeringNumber.Format(value, unit));
            return string.Join(", ", cells);
        }

        // A list of numbers becomes the table's data (one column, or one row if the table has one
        // row and several columns); any other text is the script.
        protected override bool WriteText(string text)
        {
            VectorProxy known = proxy as VectorProxy;
            if (known == null) return false;
            text = text.Trim();
            if (text.Length == 0) return false;
            string[] parts = text.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            double[] values = new double[parts.Length];
            bool numbers = parts.Length > 0;
            for (int i = 0; i < parts.Length && numbers; i++)
                numbers = EngineeringNumber.TryParse(parts[i], known.GetCellUnit(), out values[i]);
            if (numbers)
            {
                QualifiedDoubleTable old = known.GetData();
                bool row = old != null && old.Rows == 1 && old.Columns > 1;
                double[,] table = row ? new double[1, values.Length] : new double[values.Length, 1];
                for (int i = 0; i < values.Length; i++)
                    table[row ? 0 : i, row ? i : 0] = values[i];
                known.SetData(new QualifiedDoubleTable(table));
                return true;
            }
            if (!known.CanSetFieldScript) return false;
            known.SetFieldScript(text);
            return true;
        }
    }

    // Matching of typed text against descriptor candidates (text fields and editable combos).
    internal static class DescriptorText
    {
        public static string[] Names(IDescriptorSet candidates)
        {
            var names = new System.Collections.Generic.List<string>();
            if (candidates != null)
                foreach (object item in candidates)
                {
                    IDescriptor d = item as IDescriptor;
                    if (d != null && d.Name != null) names.Add(d.Name);
                }
            return names.ToArray();
        }

        public static IDescriptor Find(IDescriptorSet candidates, string name)
        {
            if (candidates == null) return null;
            IDescriptor loose = null;
            foreach (object item in candidates)
            {
                IDescriptor d = item as IDescriptor;
                if (d == null || d.Name == null) continue;
                if (d.Name == name) return d;
                if (loose == null && string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)) loose = d;
            }
            return loose;
        }

        public static bool Write(IDescriptorProxy proxy, string text)
        {
            if (text.Length == 0) return false;
            IDescriptor match = Find(proxy.GetCandidates(), text);
            DescriptorProxy known = proxy as DescriptorProxy;
            if (match != null)
            {
                if (known != null && !known.CanSetValue) return false;
                proxy.SetValue(match);
                return true;
            }
            if (known != null && !known.CanSetScript) return false;
            proxy.SetScript(text);
            return true;
        }
    }

    // ---------------- combo box coordinator ----------------

    // Fills the combo with the candidate names and selects the current value; a choice calls SetValue.
    internal sealed class DescriptorComboFieldCoordinator : FieldCoordinator, IDescriptorFieldCoordinator
    {
        private readonly ComboBoxDescriptorField field;
        private IDescriptorProxy proxy;
        private IDescriptor[] shownCandidates = new IDescriptor[0];
        private string shownText;
        private bool enabledByCaller = true;
        private bool binding;

        public DescriptorComboFieldCoordinator(ComboBoxDescriptorField field) : base(field)
        {
            this.field = field;
            this.field.Enter += delegate { AttachRotaryKnob(); AttachItemizer(); };
            this.field.Leave += delegate { DetachRotaryKnob(); DetachItemizer(); };
            this.field.comboBox.SelectionChangeCommitted += delegate { CommitSelection(); };
            // A choice left in the list is stored when the field is left or Enter is pressed, as Mono raises
            // SelectionChangeCommitted only for some of the ways a user picks.
            this.field.comboBox.Validating += delegate(object s, CancelEventArgs e) { ValidateField(); };
            this.field.comboBox.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) ValidateField();
            };
            this.field.Disposed += delegate { proxy = Rebind(proxy, null, ProxyChanged); };
        }

        public event EventHandler ValueChanged;

        public IDescriptorProxy Proxy
        {
            get { return proxy; }
            set
            {
                proxy = Rebind(proxy, value, ProxyChanged);
                binding = true;
                try { Refresh(); }
                finally { binding = false; }
            }
        }

        protected override Control GetFieldControl() { return this.field.comboBox; }

        public string FieldText { get { return this.field.Text; } }

        public bool FieldEnabled
        {
            get { return enabledByCaller; }
            set { enabledByCaller = value; this.field.comboBox.Enabled = value; }
        }

        public bool FieldFocused { get { return this.field.Focused; } }

        public bool FocusField() { return this.field.comboBox.Focus(); }

        public void ValidateField()
        {
            if (this.field.comboBox.SelectedIndex >= 0 && this.field.comboBox.Text == this.field.comboBox.SelectedItem.ToString()
                && this.field.comboBox.Text != shownText)
                CommitSelection();
            else
                CommitText();
        }

        private void ProxyChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        // Re-reads candidates, value and script.
        public void Refresh()
        {
            if (proxy == null) return;
            IDescriptorSet candidates;
            IDescriptor value;
            string script;
            try
            {
                // Script first and the value only without one, as the text fields do (proxies set
                // their enabled flags as they are read, so the last read decides).
                candidates = proxy.GetCandidates();
                script = proxy.GetScript();
                value = script == null ? proxy.GetValue() : null;
            }
            catch (Exception ex)
            {
                Notify(ex);
                return;
            }

            var list = new System.Collections.Generic.List<IDescriptor>();
            if (candidates != null)
                foreach (object item in candidates)
                    if (item is IDescriptor) list.Add((IDescriptor)item);
            shownCandidates = list.ToArray();
            object[] names = new object[shownCandidates.Length];
            for (int i = 0; i < names.Length; i++) names[i] = shownCandidates[i].Name ?? string.Empty;
            this.field.Items = names;

            int index = -1;
            if (script == null && value != null)
            {
                index = Array.IndexOf(shownCandidates, value);
                if (index < 0)
                    for (int i = 0; i < shownCandidates.Length && index < 0; i++)
                        if (shownCandidates[i].Name == value.Name) index = i;
            }
            this.field.comboBox.SelectedIndex = index;
            string text = script ?? (value != null ? value.Name : string.Empty);
            if (index < 0 && !this.field.SelectionOnly) this.field.comboBox.Text = text ?? string.Empty;

            string previous = shownText;
            shownText = this.field.comboBox.Text;
            if (!binding && previous != null && previous != shownText) this.field.OnValueChanged();
        }

        // The user picked a list entry.
        private void CommitSelection()
        {
            if (proxy == null) return;
            int index = this.field.comboBox.SelectedIndex;
            if (index < 0 || index >= shownCandidates.Length) return;
            bool written = false;
            try
            {
                DescriptorProxy known = proxy as DescriptorProxy;
                if (known == null || known.CanSetValue)
                {
                    proxy.SetValue(shownCandidates[index]);
                    written = true;
                }
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
            AfterCommit(written);
        }

        // The user typed a name or a script (editable combo only).
        private void CommitText()
        {
            if (proxy == null || this.field.SelectionOnly || !this.field.comboBox.Enabled) return;
            string text = this.field.comboBox.Text;
            if (text == shownText) return;
            bool written = false;
            try { written = DescriptorText.Write(proxy, text.Trim()); }
            catch (Exception ex) { Notify(ex); }
            AfterCommit(written);
        }

        private void AfterCommit(bool written)
        {
            string before = shownText;
            Refresh();
            if (!written) return;
            if (before == shownText) this.field.OnValueChanged(); // Refresh reported only a changed text
            EventHandler h = ValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        internal override void OnItemPicked(string text)
        {
            if (proxy == null) return;
            bool written = false;
            try { written = DescriptorText.Write(proxy, text.Trim()); }
            catch (Exception ex) { Notify(ex); }
            AfterCommit(written);
        }
    }

    // ---------------- label coordinator ----------------

    // Shows a read-only proxy's text in a LabelStringField and follows its changes.
    public class StringLabelFieldCoordinator : IStringLabelFieldCoordinator
    {
        private readonly LabelStringField field;
        private IStringReadProxy proxy;

        public StringLabelFieldCoordinator(LabelStringField field)
        {
            if (field == null) throw new ArgumentNullException("field");
            this.field = field;
            this.field.Disposed += delegate
            {
                if (proxy != null) proxy.ValueChanged -= Proxy_ValueChanged;
                proxy = null;
            };
            // Shows the empty text until a proxy is set, so a field never holds a null text
            // (a subclass keeping its text elsewhere would hand null to the window system).
            Refresh();
        }

        public IStringReadProxy Proxy
        {
            get { return proxy; }
            set
            {
                if (proxy != null) proxy.ValueChanged -= Proxy_ValueChanged;
                proxy = value;
                if (proxy != null) proxy.ValueChanged += Proxy_ValueChanged;
                Refresh();
            }
        }

        public void Refresh()
        {
            if (this.field.IsDisposed) return;
            this.field.ShowText(proxy != null ? proxy.GetValue() : string.Empty);
        }

        private void Proxy_ValueChanged(object sender, EventArgs e)
        {
            Refresh();
        }
    }
}
