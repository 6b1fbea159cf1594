/*
 * Builds the ALWG editor dialog and its editor pane. The dialog places the pane above a row of
 * file buttons; each file button raises one of four request events for outside handlers, which
 * reach the bound data through the accessor methods. After an import the pane asks its controller
 * to reload. The pane only shows text and raises events: a shared updating flag silences them
 * while the controller writes into its controls, and committed edits arrive through the text
 * boxes' Validated events. Closing the dialog validates its children first so the last edit
 * reaches the data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor
{
    /// <summary>
    /// The ALWG waveform editor dialog. It holds the editor pane (bound to the data by an
    /// <code>AlwgEditor</code> controller), the file buttons that raise the import/export requests,
    /// and the channel mapping dialog used when imported data is merged.
    /// </summary>
    public class AlwgEditorForm : Form
    {
        private AlwgEditorUI editorUI;
        private ChannelMappingEditForm channelMappingEditUI;
        private Panel panel_Buttons;
        private Button button_ImportPattern;
        private Button button_ExportPattern;
        private Button button_ImportData;
        private Button button_ExportData;
        private Button button_Close;

        private string initialDirectory = string.Empty;
        private IMessenger messenger = null;

        /// <summary>
        /// The owner is set after InitializeComponent, so CenterParent overrides the CenterScreen
        /// set there.
        /// </summary>
        public AlwgEditorForm(Form owner)
        {
            InitializeComponent();
            if (owner != null)
            {
                this.Owner = owner;
                this.StartPosition = FormStartPosition.CenterParent;
            }
        }

        #region Properties

        /// <summary>
        /// The editor pane; an AlwgEditor controller binds the data to it.
        /// </summary>
        public AlwgEditorUI EditorUI
        {
            get { return editorUI; }
        }

        /// <summary>
        /// The channel mapping dialog, created on first use and owned by this form.
        /// </summary>
        public ChannelMappingEditForm ChannelMappingEditUI
        {
            get
            {
                // A closed dialog is disposed, so a new one is made whenever the old one is gone.
                if (channelMappingEditUI == null || channelMappingEditUI.IsDisposed)
                {
                    channelMappingEditUI = new ChannelMappingEditForm();
                }
                return channelMappingEditUI;
            }
        }

        /// <summary>
        /// Folder the import/export handlers start from.
        /// </summary>
        public string InitialDirectory
        {
            get { return initialDirectory; }
            // Null is stored as an empty string, so the getter never returns null.
            set { initialDirectory = (value != null) ? value : string.Empty; }
        }

        /// <summary>
        /// True when the data differs from what it was when the dialog opened.
        /// </summary>
        public bool DataModified
        {
            // Read from the pane, where the controller updates it after each edit and each reload.
            get { return editorUI.Modified; }
        }

        #endregion

        #region Accessors for the import/export handlers

        public void SetMessenger(IMessenger argMessenger)
        {
            messenger = argMessenger;
        }

        /// <summary>
        /// The data being edited (null before a controller has bound it).
        /// </summary>
        public IAlwgData GetData()
        {
            return editorUI.Data;
        }

        /// <summary>
        /// The pattern list of the data being edited.
        /// </summary>
        public IAlwgPatternList GetPatternList()
        {
            return (editorUI.Data != null) ? editorUI.Data.PatternList : null;
        }

        /// <summary>
        /// The pattern selected in the editor, or null.
        /// </summary>
        public IAlwgPattern GetSelectedPatternForExport()
        {
            return editorUI.SelectedPattern;
        }

        /// <summary>
        /// Asks whether an existing pattern of the given name may be replaced.
        /// </summary>
        public bool ConfirmOverwritePattern(string patternName)
        {
            string text = "The pattern \"" + patternName + "\" already exists.\nDo you want to overwrite it?";
            // True only when the user picks Yes.
            return MessageBox.Show(this, text, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes;
        }

        #endregion

        #region Events

        public event FileOp.EventHandler ImportAlwgPatternRequested;
        public event FileOp.EventHandler ExportAlwgPatternRequested;
        public event FileOp.EventHandler ImportAlwgDataRequested;
        public event FileOp.EventHandler ExportAlwgDataRequested;

        /// <summary>
        /// Raises one file request. After an import the pane is reloaded from the data, since the
        /// handler has changed it.
        /// </summary>
        private void RaiseFileRequest(FileOp.EventHandler handler, bool import)
        {
            // With no subscriber nothing happens, not even a reload.
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(this, new FileOp.EventArgs());
            }
            catch (Exception ex)
            {
                if (messenger == null)
                {
                    // Without a messenger the exception is rethrown with its stack, and the reload
                    // below is skipped.
                    throw;
                }
                messenger.Notify(ex);
            }
            if (import)
            {
                // Runs after a reported failure as well; the pane passes it to the controller's
                // Reload, which also refreshes Modified.
                editorUI.RequestReload();
            }
        }

        private void button_ImportPattern_Click(object sender, EventArgs e)
        {
            RaiseFileRequest(ImportAlwgPatternRequested, true);
        }

        private void button_ExportPattern_Click(object sender, EventArgs e)
        {
            RaiseFileRequest(ExportAlwgPatternRequested, false);
        }

        private void button_ImportData_Click(object sender, EventArgs e)
        {
            RaiseFileRequest(ImportAlwgDataRequested, true);
        }

        private void button_ExportData_Click(object sender, EventArgs e)
        {
            RaiseFileRequest(ExportAlwgDataRequested, false);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Commits the text field that still has focus, so its edit reaches the data.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Validated fires only when a field is validated, so without this the text still being
            // typed would never be committed; it runs before the base call so closing handlers see
            // the updated data and DataModified.
            this.ValidateChildren();
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The mapping dialog is created on demand and never added to Controls, so it is
            // disposed here.
            if (disposing && channelMappingEditUI != null)
            {
                channelMappingEditUI.Dispose();
                channelMappingEditUI = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The pane is docked to fill and the 40-pixel button panel to the bottom; the pane is
        /// added first, so the panel is docked first and the pane takes only the space above it.
        /// CancelButton makes Escape click Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.editorUI = new AlwgEditorUI();
            this.panel_Buttons = new Panel();
            this.button_ImportPattern = new Button();
            this.button_ExportPattern = new Button();
            this.button_ImportData = new Button();
            this.button_ExportData = new Button();
            this.button_Close = new Button();
            this.panel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorUI
            // 
            this.editorUI.Dock = DockStyle.Fill;
            this.editorUI.Name = "editorUI";
            this.editorUI.TabIndex = 0;
            // 
            // buttons
            // 
            SetupButton(this.button_ImportPattern, "button_ImportPattern", "Import Pattern...", 8, 1);
            SetupButton(this.button_ExportPattern, "button_ExportPattern", "Export Pattern...", 128, 2);
            SetupButton(this.button_ImportData, "button_ImportData", "Import Data...", 248, 3);
            SetupButton(this.button_ExportData, "button_ExportData", "Export Data...", 368, 4);
            SetupButton(this.button_Close, "button_Close", "Close", 520, 5);
            this.button_ImportPattern.Click += new EventHandler(this.button_ImportPattern_Click);
            this.button_ExportPattern.Click += new EventHandler(this.button_ExportPattern_Click);
            this.button_ImportData.Click += new EventHandler(this.button_ImportData_Click);
            this.button_ExportData.Click += new EventHandler(this.button_ExportData_Click);
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.button_ImportPattern);
            this.panel_Buttons.Controls.Add(this.button_ExportPattern);
            this.panel_Buttons.Controls.Add(this.button_ImportData);
            this.panel_Buttons.Controls.Add(this.button_ExportData);
            this.panel_Buttons.Controls.Add(this.button_Close);
            this.panel_Buttons.Dock = DockStyle.Bottom;
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new Size(640, 40);
            this.panel_Buttons.TabIndex = 1;
            // 
            // AlwgEditorForm
            // 
            this.CancelButton = this.button_Close;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.editorUI);
            this.Controls.Add(this.panel_Buttons);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlwgEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ALWG Waveform Editor";
            this.panel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places a button in the bottom row at the given x.
        /// </summary>
        private static void SetupButton(Button button, string name, string text, int x, int tabIndex)
        {
            button.Name = name;
            button.Text = text;
            // Buttons are 112 wide at x 8, 128, 248 and 368, a step of 120 that leaves 8 pixels
            // between them; Close at 520 ends 8 pixels from the 640-pixel right edge.
            button.Size = new Size(112, 28);
            button.Location = new Point(x, 6);
            button.TabIndex = tabIndex;
        }
    }

    /// <summary>
    /// The editor pane of the ALWG dialog: the pattern list with the selected pattern's name and
    /// points, and the channel list with the selected channel's pattern sequence. It only shows
    /// and collects text; the AlwgEditor controller reads and writes the data.
    /// </summary>
    public class AlwgEditorUI : UserControl
    {
        private GroupBox groupBox_Patterns;
        private ListBox listBox_Patterns;
        private Button button_AddPattern;
        private Button button_DeletePattern;
        private Label label_PatternName;
        private TextBox textBox_PatternName;
        private Label label_Points;
        private TextBox textBox_Points;
        private GroupBox groupBox_Sequences;
        private ListBox listBox_Channels;
        private Label label_Sequence;
        private TextBox textBox_Sequence;

        /// <summary>
        /// True while the controller writes into the controls; Raise drops every event then, so the
        /// controller's own updates never come back as edits.
        /// </summary>
        private bool updating = false;

        public AlwgEditorUI()
        {
            InitializeComponent();
        }

        #region State kept for the dialog

        /// <summary>
        /// The data bound by the controller.
        /// </summary>
        public IAlwgData Data { get; set; }

        /// <summary>
        /// The pattern shown in the pattern fields, set by the controller.
        /// </summary>
        public IAlwgPattern SelectedPattern { get; set; }

        /// <summary>
        /// Whether the data differs from its state when it was bound, set by the controller.
        /// </summary>
        public bool Modified { get; set; }

        #endregion

        #region Fields

        public int SelectedPatternIndex
        {
            get { return listBox_Patterns.SelectedIndex; }
            // Setting an index raises no PatternSelected, so the controller must show the pattern
            // itself.
            set { WhileUpdating(() => listBox_Patterns.SelectedIndex = value); }
        }

        public string PatternName
        {
            get { return textBox_PatternName.Text; }
            set { WhileUpdating(() => textBox_PatternName.Text = value); }
        }

        /// <summary>
        /// One "time, voltage" point per line.
        /// </summary>
        public string PatternPoints
        {
            get { return textBox_Points.Text; }
            set { WhileUpdating(() => textBox_Points.Text = value); }
        }

        /// <summary>
        /// Enables the name and points fields (off when no pattern is selected).
        /// </summary>
        public bool PatternFieldsEnabled
        {
            set
            {
                // The delete button follows the same flag, so deleting needs a selected pattern;
                // the add button stays enabled.
                textBox_PatternName.Enabled = value;
                textBox_Points.Enabled = value;
                button_DeletePattern.Enabled = value;
            }
        }

        public int SelectedChannelIndex
        {
            get { return listBox_Channels.SelectedIndex; }
            set { WhileUpdating(() => listBox_Channels.SelectedIndex = value); }
        }

        /// <summary>
        /// The pattern names of the selected channel's sequence, one per line.
        /// </summary>
        public string SequenceText
        {
            get { return textBox_Sequence.Text; }
            set { WhileUpdating(() => textBox_Sequence.Text = value); }
        }

        public bool SequenceFieldEnabled
        {
            set { textBox_Sequence.Enabled = value; }
        }

        public void SetPatternNames(string[] names)
        {
            WhileUpdating(() => FillList(listBox_Patterns, names));
        }

        public void SetChannelNames(string[] names)
        {
            WhileUpdating(() => FillList(listBox_Channels, names));
        }

        /// <summary>
        /// Asks the controller to read the data again (after an import changed it).
        /// </summary>
        public void RequestReload()
        {
            // Goes through Raise, so it is ignored if called while the pane is updating.
            Raise(ReloadRequested);
        }

        #endregion

        #region Events to the controller

        public event EventHandler PatternSelected;
        public event EventHandler PatternAddRequested;
        public event EventHandler PatternDeleteRequested;
        public event EventHandler PatternNameEdited;
        public event EventHandler PatternPointsEdited;
        public event EventHandler ChannelSelected;
        public event EventHandler SequenceEdited;
        public event EventHandler ReloadRequested;

        private void Raise(EventHandler handler)
        {
            if (handler != null && !updating)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Changes made by the controller raise no events back to it.
        /// </summary>
        private void WhileUpdating(Action action)
        {
            // The previous value is restored rather than false, so nested calls keep events off
            // until the outermost one ends; finally restores it even if the action throws.
            bool old = updating;
            updating = true;
            try
            {
                action();
            }
            finally
            {
                updating = old;
            }
        }

        private static void FillList(ListBox list, string[] names)
        {
            // BeginUpdate and EndUpdate avoid a redraw per item; clearing the list drops the
            // selection to -1, and the event that raises is silenced by the caller's
            // WhileUpdating.
            list.BeginUpdate();
            list.Items.Clear();
            if (names != null)
            {
                list.Items.AddRange(names);
            }
            list.EndUpdate();
        }

        /// <summary>
        /// List selection changes and button clicks raise a pane event at once, while the three
        /// text boxes raise theirs on Validated, so edits are committed when focus leaves a field
        /// rather than on each keystroke. The points and sequence boxes accept Enter for new lines.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Patterns = new GroupBox();
            this.listBox_Patterns = new ListBox();
            this.button_AddPattern = new Button();
            this.button_DeletePattern = new Button();
            this.label_PatternName = new Label();
            this.textBox_PatternName = new TextBox();
            this.label_Points = new Label();
            this.textBox_Points = new TextBox();
            this.groupBox_Sequences = new GroupBox();
            this.listBox_Channels = new ListBox();
            this.label_Sequence = new Label();
            this.textBox_Sequence = new TextBox();
            this.groupBox_Patterns.SuspendLayout();
            this.groupBox_Sequences.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Patterns
            // 
            this.groupBox_Patterns.Controls.Add(this.listBox_Patterns);
            this.groupBox_Patterns.Controls.Add(this.button_AddPattern);
            this.groupBox_Patterns.Controls.Add(this.button_DeletePattern);
            this.groupBox_Patterns.Controls.Add(this.label_PatternName);
            this.groupBox_Patterns.Controls.Add(this.textBox_PatternName);
            this.groupBox_Patterns.Controls.Add(this.label_Points);
            this.groupBox_Patterns.Controls.Add(this.textBox_Points);
            this.groupBox_Patterns.Location = new Point(8, 8);
            this.groupBox_Patterns.Name = "groupBox_Patterns";
            this.groupBox_Patterns.Size = new Size(624, 236);
            this.groupBox_Patterns.TabIndex = 0;
            this.groupBox_Patterns.TabStop = false;
            this.groupBox_Patterns.Text = "Patterns";
            // 
            // listBox_Patterns
            // 
            this.listBox_Patterns.IntegralHeight = false;
            this.listBox_Patterns.Location = new Point(12, 24);
            this.listBox_Patterns.Name = "listBox_Patterns";
            this.listBox_Patterns.Size = new Size(200, 166);
            this.listBox_Patterns.TabIndex = 0;
            this.listBox_Patterns.SelectedIndexChanged += (s, e) => Raise(PatternSelected);
            // 
            // button_AddPattern
            // 
            this.button_AddPattern.Location = new Point(12, 198);
            this.button_AddPattern.Name = "button_AddPattern";
            this.button_AddPattern.Size = new Size(96, 26);
            this.button_AddPattern.TabIndex = 1;
            this.button_AddPattern.Text = "Add";
            this.button_AddPattern.Click += (s, e) => Raise(PatternAddRequested);
            // 
            // button_DeletePattern
            // 
            this.button_DeletePattern.Location = new Point(116, 198);
            this.button_DeletePattern.Name = "button_DeletePattern";
            this.button_DeletePattern.Size = new Size(96, 26);
            this.button_DeletePattern.TabIndex = 2;
            this.button_DeletePattern.Text = "Delete";
            this.button_DeletePattern.Click += (s, e) => Raise(PatternDeleteRequested);
            // 
            // label_PatternName
            // 
            this.label_PatternName.Location = new Point(228, 24);
            this.label_PatternName.Name = "label_PatternName";
            this.label_PatternName.Size = new Size(120, 20);
            this.label_PatternName.TabIndex = 3;
            this.label_PatternName.Text = "Name";
            // 
            // textBox_PatternName
            // 
            this.textBox_PatternName.Location = new Point(228, 44);
            this.textBox_PatternName.Name = "textBox_PatternName";
            this.textBox_PatternName.Size = new Size(384, 21);
            this.textBox_PatternName.TabIndex = 4;
            this.textBox_PatternName.Validated += (s, e) => Raise(PatternNameEdited);
            // 
            // label_Points
            // 
            this.label_Points.Location = new Point(228, 72);
            this.label_Points.Name = "label_Points";
            this.label_Points.Size = new Size(384, 20);
            this.label_Points.TabIndex = 5;
            this.label_Points.Text = "Points (time [s], voltage [V]; one point per line)";
            // 
            // textBox_Points
            // 
            this.textBox_Points.AcceptsReturn = true;
            this.textBox_Points.Location = new Point(228, 92);
            this.textBox_Points.Multiline = true;
            this.textBox_Points.Name = "textBox_Points";
            this.textBox_Points.ScrollBars = ScrollBars.Vertical;
            this.textBox_Points.Size = new Size(384, 132);
            this.textBox_Points.TabIndex = 6;
            this.textBox_Points.Validated += (s, e) => Raise(PatternPointsEdited);
            // 
            // groupBox_Sequences
            // 
            this.groupBox_Sequences.Controls.Add(this.listBox_Channels);
            this.groupBox_Sequences.Controls.Add(this.label_Sequence);
            this.groupBox_Sequences.Controls.Add(this.textBox_Sequence);
            this.groupBox_Sequences.Location = new Point(8, 252);
            this.groupBox_Sequences.Name = "groupBox_Sequences";
            this.groupBox_Sequences.Size = new Size(624, 180);
            this.groupBox_Sequences.TabIndex = 1;
            this.groupBox_Sequences.TabStop = false;
            this.groupBox_Sequences.Text = "Pattern Sequences";
            // 
            // listBox_Channels
            // 
            this.listBox_Channels.IntegralHeight = false;
            this.listBox_Channels.Location = new Point(12, 24);
            this.listBox_Channels.Name = "listBox_Channels";
            this.listBox_Channels.Size = new Size(200, 144);
            this.listBox_Channels.TabIndex = 0;
            this.listBox_Channels.SelectedIndexChanged += (s, e) => Raise(ChannelSelected);
            // 
            // label_Sequence
            // 
            this.label_Sequence.Location = new Point(228, 24);
            this.label_Sequence.Name = "label_Sequence";
            this.label_Sequence.Size = new Size(384, 20);
            this.label_Sequence.TabIndex = 1;
            this.label_Sequence.Text = "Patterns output in order (one pattern name per line)";
            // 
            // textBox_Sequence
            // 
            this.textBox_Sequence.AcceptsReturn = true;
            this.textBox_Sequence.Location = new Point(228, 44);
            this.textBox_Sequence.Multiline = true;
            this.textBox_Sequence.Name = "textBox_Sequence";
            this.textBox_Sequence.ScrollBars = ScrollBars.Vertical;
            this.textBox_Sequence.Size = new Size(384, 124);
            this.textBox_Sequence.TabIndex = 2;
            this.textBox_Sequence.Validated += (s, e) => Raise(SequenceEdited);
            // 
            // AlwgEditorUI
            // 
            this.Controls.Add(this.groupBox_Patterns);
            this.Controls.Add(this.groupBox_Sequences);
            this.Name = "AlwgEditorUI";
            this.Size = new Size(640, 440);
            this.groupBox_Patterns.ResumeLayout(false);
            this.groupBox_Patterns.PerformLayout();
            this.groupBox_Sequences.ResumeLayout(false);
            this.groupBox_Sequences.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
