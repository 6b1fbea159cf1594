// Stand-in for the GUI framework's Agilent.B1500.GuiModels field controls (text, numeric, string, descriptor, vector, combo and label fields).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    // A field control that owns a coordinator.
    public interface ITextFieldControl
    {
        ITextFieldCoordinator Coordinator { get; }
    }

    // A field whose proxy can be handed over untyped (used by keypad-capable fields).
    public interface ITextFieldWithKeypad
    {
        object Proxy { get; set; }
    }

    // A UserControl wrapping one TextBox (the protected `textBox`, created and parented here so that
    // subclass Designer code can configure it), with an optional keypad button on the right.
    // Text, ReadOnly, PasswordChar, BorderStyle and Focused refer to the inner text box.
    public class TextBoxField : UserControl, IEditMenu
    {
        protected TextBox textBox;
        private Button keypadButton;
        private bool keypadButtonShown;
        private Button candidatesButton;
        private string[] candidates = new string[0];

        public TextBoxField()
        {
            textBox = new TextBox();
            textBox.Name = "textBox";
            textBox.Dock = DockStyle.Fill;
            textBox.BorderStyle = BorderStyle.Fixed3D;
            textBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            textBox.KeyDown += TextBox_KeyDown;
            Controls.Add(textBox);
            Size = new Size(100, 20);
        }

        // Raised when an item was picked into the field; coordinators commit the text.
        public event EventHandler ItemSelected;

        // Raised by the keypad button; coordinators run the keypad.
        internal event EventHandler KeypadButtonClick;

        // Raised by ValidateValue() and by the Enter key; coordinators commit the text.
        internal event EventHandler CommitRequested;

        // The inner editing control.
        public Control Control { get { return textBox; } }

        internal TextBox InnerTextBox { get { return textBox; } }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value ?? string.Empty; }
        }

        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set
            {
                textBox.ReadOnly = value;
                if (candidatesButton != null) candidatesButton.Visible = candidates.Length > 0 && !value;
            }
        }

        public char PasswordChar
        {
            get { return textBox.PasswordChar; }
            set { textBox.PasswordChar = value; }
        }

        public new BorderStyle BorderStyle
        {
            get { return textBox.BorderStyle; }
            set { textBox.BorderStyle = value; }
        }

        public new bool Focused
        {
            get { return textBox.Focused || base.Focused; }
        }

        // Shows the keypad button at the right edge.
        protected bool KeypadButtonShown
        {
            get { return keypadButtonShown; }
            set
            {
                keypadButtonShown = value;
                if (value && keypadButton == null)
                {
                    keypadButton = new Button();
                    keypadButton.Name = "keypadButton";
                    keypadButton.Image = NumericKeyPad.ButtonImage;
                    if (keypadButton.Image == null) keypadButton.Text = "#";
                    keypadButton.Width = 18;
                    keypadButton.Dock = DockStyle.Right;
                    keypadButton.TabStop = false;
                    keypadButton.Click += delegate { OnKeypadButtonClick(); };
                    Controls.Add(keypadButton);
                    Controls.SetChildIndex(textBox, 0); // the fill control docks last
                }
                if (keypadButton != null) keypadButton.Visible = value;
            }
        }

        // The proxy's candidates, offered by a drop-down button at the right edge (hidden when empty).
        internal string[] Candidates
        {
            get { return candidates; }
            set
            {
                candidates = value ?? new string[0];
                if (candidates.Length > 0 && candidatesButton == null)
                {
                    candidatesButton = new Button();
                    candidatesButton.Name = "candidatesButton";
                    candidatesButton.Text = "v";
                    candidatesButton.Width = 16;
                    candidatesButton.Dock = DockStyle.Right;
                    candidatesButton.TabStop = false;
                    candidatesButton.Click += delegate { ShowCandidates(); };
                    Controls.Add(candidatesButton);
                    Controls.SetChildIndex(textBox, 0); // the fill control docks last
                }
                if (candidatesButton != null) candidatesButton.Visible = candidates.Length > 0 && !ReadOnly;
            }
        }

        // Drops the candidate list below the field; a pick goes into the field and raises ItemSelected.
        private void ShowCandidates()
        {
            var menu = new ContextMenuStrip();
            foreach (string candidate in candidates)
            {
                string text = candidate;
                menu.Items.Add(text, null, delegate { SelectItem(text); });
            }
            menu.Show(this, new Point(0, Height));
        }

        // Opens the keypad as the button does.
        internal void OnKeypadButtonClick()
        {
            EventHandler h = KeypadButtonClick;
            if (h != null) h(this, EventArgs.Empty);
        }

        public void Cut() { textBox.Cut(); }
        public void Copy() { textBox.Copy(); }
        public void Paste() { textBox.Paste(); }
        void IEditMenu.Delete() { textBox.SelectedText = string.Empty; }
        void IEditMenu.DeleteAll() { textBox.Clear(); }
        void IEditMenu.Rename() { }
        void IEditMenu.Select() { textBox.Focus(); }
        void IEditMenu.SelectAll() { textBox.SelectAll(); }
        void IEditMenu.UnSelectAll() { textBox.SelectionLength = 0; }
        void IEditMenu.Extended() { }
        void IEditMenu.RemarkFlag() { }

        // Selects the whole text when the field has focus, so typing replaces it.
        public void Highlight()
        {
            if (textBox.Focused) textBox.SelectAll();
        }

        // Commits the typed text now (as leaving the field does).
        public void ValidateValue()
        {
            EventHandler h = CommitRequested;
            if (h != null) h(this, EventArgs.Empty);
        }

        // Puts an item's text into the field and reports it.
        internal void SelectItem(string text)
        {
            Text = text;
            EventHandler h = ItemSelected;
            if (h != null) h(this, EventArgs.Empty);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !textBox.Multiline)
            {
                ValidateValue();
                e.Handled = true;
            }
        }
    }

    public class TextBoxNumericField : TextBoxField
    {
        private readonly NumericTextFieldCoordinator coordinator;

        public TextBoxNumericField()
        {
            coordinator = new NumericTextFieldCoordinator(this);
        }

        public INumericTextFieldCoordinator Coordinator { get { return coordinator; } }

        public bool ToggledNumericKeyPadButton
        {
            get { return KeypadButtonShown; }
            set { KeypadButtonShown = value; }
        }
    }

    public class TextBoxStringField : TextBoxField
    {
        private readonly StringTextFieldCoordinator coordinator;

        public TextBoxStringField()
        {
            coordinator = new StringTextFieldCoordinator(this);
        }

        public IStringTextFieldCoordinator Coordinator { get { return coordinator; } }
    }

    public class TextBoxStringFieldWithKeypad : TextBoxField
    {
        private readonly StringTextFieldCoordinator coordinator;

        public TextBoxStringFieldWithKeypad()
        {
            coordinator = new StringTextFieldCoordinator(this);
            KeypadButtonShown = true;
        }

        public IStringTextFieldWithKeypadCoordinator Coordinator { get { return coordinator; } }
    }

    public class TextBoxDescriptorField : TextBoxField
    {
        private readonly DescriptorTextFieldCoordinator coordinator;

        public TextBoxDescriptorField()
        {
            coordinator = new DescriptorTextFieldCoordinator(this);
        }

        public IDescriptorFieldCoordinator Coordinator { get { return coordinator; } }
    }

    // A vector (table) field. Only the field text (the vector's script) is edited here; the grid
    // flags are kept for the Designer.
    public class TextBoxVectorField : TextBoxField
    {
        private readonly VectorTextFieldCoordinator coordinator;

        public TextBoxVectorField()
        {
            coordinator = new VectorTextFieldCoordinator(this);
        }

        public IVectorFieldCoordinator Coordinator { get { return coordinator; } }

        public bool GridEditable { get; set; }

        public bool GridOnly { get; set; }
    }

    // Base of the selection (combo box) fields: a UserControl wrapping one ComboBox.
    public class SelectionFieldBase : UserControl, IEditMenu
    {
        internal readonly ComboBox comboBox;

        public SelectionFieldBase()
        {
            comboBox = new ComboBox();
            comboBox.Name = "comboBox";
            comboBox.Dock = DockStyle.Fill;
            comboBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            Controls.Add(comboBox);
            Size = new Size(100, 21);
        }

        // Raised when the shown value changed (by the user or by the model).
        public event EventHandler ValueChanged;

        internal void OnValueChanged()
        {
            EventHandler h = ValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return comboBox.Text; }
            set { comboBox.Text = value ?? string.Empty; }
        }

        public new bool Focused
        {
            get { return comboBox.Focused || base.Focused; }
        }

        private bool Editable { get { return comboBox.DropDownStyle != ComboBoxStyle.DropDownList; } }

        public void Cut()
        {
            if (!Editable || comboBox.SelectedText.Length == 0) return;
            Clipboard.SetText(comboBox.SelectedText);
            comboBox.SelectedText = string.Empty;
        }

        public void Copy()
        {
            string text = Editable && comboBox.SelectedText.Length > 0 ? comboBox.SelectedText : comboBox.Text;
            if (text.Length > 0) Clipboard.SetText(text);
        }

        public void Paste()
        {
            if (Editable && Clipboard.ContainsText()) comboBox.SelectedText = Clipboard.GetText();
        }

        void IEditMenu.Delete() { }
        void IEditMenu.DeleteAll() { }
        void IEditMenu.Rename() { }
        void IEditMenu.Select() { comboBox.Focus(); comboBox.DroppedDown = true; }
        void IEditMenu.SelectAll() { }
        void IEditMenu.UnSelectAll() { }
        void IEditMenu.Extended() { }
        void IEditMenu.RemarkFlag() { }
    }

    // A drop-down of the proxy's candidate descriptors; choosing one writes it to the proxy.
    // Free text (when SelectionOnly is false) is matched against the names or sent as a script.
    public class ComboBoxDescriptorField : SelectionFieldBase
    {
        private readonly DescriptorComboFieldCoordinator coordinator;
        private int selectionStart;
        private int selectionLength;

        public ComboBoxDescriptorField()
        {
            coordinator = new DescriptorComboFieldCoordinator(this);
        }

        public IDescriptorFieldCoordinator Coordinator { get { return coordinator; } }

        public DrawMode DrawMode
        {
            get { return comboBox.DrawMode; }
            set { comboBox.DrawMode = value; }
        }

        // The list entries (the coordinator fills them with the candidate names).
        public object[] Items
        {
            get
            {
                object[] items = new object[comboBox.Items.Count];
                comboBox.Items.CopyTo(items, 0);
                return items;
            }
            set
            {
                comboBox.BeginUpdate();
                comboBox.Items.Clear();
                if (value != null) comboBox.Items.AddRange(value);
                comboBox.EndUpdate();
            }
        }

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value < comboBox.Items.Count ? value : -1; }
        }

        public int SelectionStart
        {
            get { return comboBox.DropDownStyle == ComboBoxStyle.DropDownList ? selectionStart : comboBox.SelectionStart; }
            set
            {
                selectionStart = Math.Max(0, value);
                if (comboBox.DropDownStyle != ComboBoxStyle.DropDownList) comboBox.SelectionStart = selectionStart;
            }
        }

        public int SelectionLength
        {
            get { return comboBox.DropDownStyle == ComboBoxStyle.DropDownList ? selectionLength : comboBox.SelectionLength; }
            set
            {
                selectionLength = Math.Max(0, value);
                if (comboBox.DropDownStyle != ComboBoxStyle.DropDownList) comboBox.SelectionLength = selectionLength;
            }
        }

        // True: only the listed names can be chosen (no typing).
        public bool SelectionOnly
        {
            get { return comboBox.DropDownStyle == ComboBoxStyle.DropDownList; }
            set { comboBox.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }

    // A read-only text shown in a Label (the protected `label`), fed by a string read proxy.
    public class LabelStringField : UserControl
    {
        protected Label label;
        protected IStringLabelFieldCoordinator coordinator;

        public LabelStringField()
        {
            label = new Label();
            label.Name = "label";
            label.Dock = DockStyle.Fill;
            label.AutoSize = false;
            Controls.Add(label);
            Size = new Size(100, 20);
            coordinator = new StringLabelFieldCoordinator(this);
        }

        public IStringLabelFieldCoordinator Coordinator { get { return coordinator; } }

        public ContentAlignment TextAlign
        {
            get { return label.TextAlign; }
            set { label.TextAlign = value; }
        }

        public new BorderStyle BorderStyle
        {
            get { return label.BorderStyle; }
            set { label.BorderStyle = value; }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return label.Text; }
            set { SetText(value); }
        }

        // Shows the proxy's text; subclasses may draw it themselves.
        protected virtual void SetText(string text)
        {
            label.Text = text ?? string.Empty;
        }

        internal void ShowText(string text)
        {
            SetText(text);
        }
    }
}
