// Stand-in for the GUI framework's Agilent.B1500.GuiModels.NumericKeyPad, the modal on-screen keypad of the numeric fields.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    // A modal keypad that edits the text of ParentField: digits, '.', '-', 'E', SI prefixes, Back, Clear,
    // and optional lists of variable / function names (from SetVariablesQuery / SetFunctionsQuery).
    // OK writes the edited text back into ParentField; Cancel leaves it untouched. The owning field's
    // coordinator validates the text after ShowDialog returns.
    public class NumericKeyPad : Form
    {
        public delegate string[] VariablesQuery();
        public delegate string[] FunctionsQuery();

        private readonly TextBox display;
        private readonly ListBox variablesList;
        private readonly ListBox functionsList;
        private VariablesQuery variablesQuery;
        private FunctionsQuery functionsQuery;
        private Control parentField;

        private static readonly string[] KeyRows =
        {
            "7 8 9 T G",
            "4 5 6 M k",
            "1 2 3 m u",
            "0 . - n p",
            "E ( ) f",
        };

        public NumericKeyPad()
        {
            Text = "Keypad";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            KeyPreview = true;

            const int key = 40, gap = 4, left = 8;
            display = new TextBox();
            display.Name = "display";
            display.Location = new Point(left, 8);
            display.Size = new Size(5 * key + 4 * gap, 24);
            Controls.Add(display);

            int top = 40;
            for (int r = 0; r < KeyRows.Length; r++)
            {
                string[] keys = KeyRows[r].Split(' ');
                for (int c = 0; c < keys.Length; c++)
                    AddKey(keys[c], left + c * (key + gap), top + r * (key + gap), key, key, InsertKey);
            }
            int bottom = top + KeyRows.Length * (key + gap);
            AddKey("Back", left, bottom, 2 * key + gap, 30, delegate { Backspace(); });
            AddKey("Clear", left + 2 * (key + gap), bottom, 2 * key + gap, 30, delegate { display.Clear(); display.Focus(); });

            Button ok = AddKey("OK", left, bottom + 34, 2 * key + gap, 30, null);
            ok.DialogResult = DialogResult.OK;
            ok.Name = "buttonOK";
            Button cancel = AddKey("Cancel", left + 2 * (key + gap), bottom + 34, 2 * key + gap, 30, null);
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Name = "buttonCancel";
            AcceptButton = ok;
            CancelButton = cancel;

            int listLeft = left + 5 * (key + gap) + gap;
            variablesList = AddList("variablesList", listLeft, 8, bottom + 64 - 8);
            functionsList = AddList("functionsList", listLeft + 124, 8, bottom + 64 - 8);
            ClientSize = new Size(left + 5 * (key + gap), bottom + 72);
        }

        // The small keypad icon shown on the keypad buttons of the fields (the embedded
        // "Agilent.B1500.GuiModels.NumericKeyPad.bmp"); null when the resource is absent.
        internal static Image ButtonImage
        {
            get
            {
                using (var stream = typeof(NumericKeyPad).Assembly.GetManifestResourceStream("Agilent.B1500.GuiModels.NumericKeyPad.bmp"))
                {
                    if (stream == null) return null;
                    using (var image = Image.FromStream(stream))
                        return new Bitmap(image); // a copy that does not need the stream
                }
            }
        }

        // The field whose text the keypad edits.
        public Control ParentField
        {
            get { return parentField; }
            set { parentField = value; }
        }

        // null removes the list.
        public void SetVariablesQuery(VariablesQuery query)
        {
            variablesQuery = query;
        }

        public void SetFunctionsQuery(FunctionsQuery query)
        {
            functionsQuery = query;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            display.Text = parentField != null ? parentField.Text : string.Empty;
            FillList(variablesList, variablesQuery != null ? variablesQuery() : null);
            FillList(functionsList, functionsQuery != null ? functionsQuery() : null);
            int width = display.Right + 8;
            if (variablesList.Visible) width = variablesList.Right + 8;
            if (functionsList.Visible) width = (variablesList.Visible ? functionsList.Right : variablesList.Right) + 8;
            if (functionsList.Visible && !variablesList.Visible) functionsList.Left = variablesList.Left;
            ClientSize = new Size(width, ClientSize.Height);
            display.Focus();
            display.SelectAll();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK && parentField != null)
                parentField.Text = display.Text;
            base.OnFormClosed(e);
        }

        private Button AddKey(string caption, int x, int y, int w, int h, EventHandler click)
        {
            Button b = new Button();
            b.Text = caption;
            b.Location = new Point(x, y);
            b.Size = new Size(w, h);
            b.TabStop = false;
            if (click != null) b.Click += click;
            Controls.Add(b);
            return b;
        }

        private ListBox AddList(string name, int x, int y, int h)
        {
            ListBox list = new ListBox();
            list.Name = name;
            list.Location = new Point(x, y);
            list.Size = new Size(120, h);
            list.Visible = false;
            list.DoubleClick += delegate { if (list.SelectedItem != null) Insert(list.SelectedItem.ToString()); };
            Controls.Add(list);
            return list;
        }

        private static void FillList(ListBox list, string[] names)
        {
            list.Items.Clear();
            if (names != null)
                foreach (string n in names)
                    if (!string.IsNullOrEmpty(n)) list.Items.Add(n);
            list.Visible = list.Items.Count > 0;
        }

        private void InsertKey(object sender, EventArgs e)
        {
            Insert(((Button)sender).Text);
        }

        // Replaces the selection (or inserts at the caret) with the given text.
        public void Insert(string text)
        {
            int start = display.SelectionStart;
            string current = display.Text;
            display.Text = current.Substring(0, start) + text + current.Substring(start + display.SelectionLength);
            display.SelectionStart = start + text.Length;
            display.SelectionLength = 0;
            display.Focus();
        }

        // Deletes the selection, or the character before the caret.
        public void Backspace()
        {
            int start = display.SelectionStart;
            int length = display.SelectionLength;
            string current = display.Text;
            if (length == 0 && start > 0) { start--; length = 1; }
            if (length > 0)
            {
                display.Text = current.Remove(start, length);
                display.SelectionStart = start;
            }
            display.Focus();
        }
    }
}
