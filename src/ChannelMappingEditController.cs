using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor
{
    /// <summary>
    /// Maps the channels of imported ALWG data onto the channels of the data being edited. Each
    /// imported channel gets a choice of the current channels (or none); a channel of the same
    /// name is proposed first, otherwise the next current channel not yet proposed.
    /// </summary>
    public class ChannelMappingEditController : IDisposable
    {
        private readonly string[] currentNames;
        private readonly string[] importedNames;
        private readonly ChannelMappingEditForm ui;

        public ChannelMappingEditController(IAlwgPatternSequenceList current, IAlwgPatternSequenceList imported,
            ChannelMappingEditForm argUI)
        {
            if (current == null || imported == null || argUI == null)
            {
                throw new ArgumentNullException();
            }
            ui = argUI;
            currentNames = GetChannelNames(current);
            importedNames = GetChannelNames(imported);

            // First the channels of the same name, then the rest in order onto the current
            // channels still free.
            int[] proposal = new int[importedNames.Length];
            bool[] taken = new bool[currentNames.Length];
            for (int i = 0; i < importedNames.Length; i++)
            {
                proposal[i] = Array.IndexOf(currentNames, importedNames[i]);
                if (proposal[i] >= 0)
                {
                    taken[proposal[i]] = true;
                }
            }
            int free = 0;
            for (int i = 0; i < importedNames.Length; i++)
            {
                if (proposal[i] >= 0)
                {
                    continue;
                }
                while (free < taken.Length && taken[free])
                {
                    free++;
                }
                if (free < taken.Length)
                {
                    proposal[i] = free;
                    taken[free] = true;
                }
            }
            ui.SetRows(importedNames, currentNames, proposal);
        }

        /// <summary>
        /// Shows the mapping dialog; true when the user confirmed it.
        /// </summary>
        public bool OpenDialog()
        {
            return ui.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// For each imported channel, in order, the name of the current channel it is mapped to,
        /// or null when it is not mapped.
        /// </summary>
        public string[] AssignedChannelNames
        {
            get
            {
                int[] assigned = ui.GetAssignments();
                string[] names = new string[assigned.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = (assigned[i] >= 0 && assigned[i] < currentNames.Length) ? currentNames[assigned[i]] : null;
                }
                return names;
            }
        }

        /// <summary>
        /// Clears the rows; the dialog itself belongs to the editor form and is reused.
        /// </summary>
        public void Dispose()
        {
            ui.SetRows(new string[0], new string[0], new int[0]);
        }

        private static string[] GetChannelNames(IAlwgPatternSequenceList sequences)
        {
            string[] names = new string[sequences.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = sequences[i].ChannelName;
            }
            return names;
        }
    }

    /// <summary>
    /// The channel mapping dialog: one row per imported channel with a list of the current
    /// channels to map it to, and OK / Cancel.
    /// </summary>
    public class ChannelMappingEditForm : Form
    {
        private const string NotMapped = "(None)";
        private const int RowHeight = 28;

        private Label label_Imported;
        private Label label_Current;
        private Panel panel_Rows;
        private Button button_OK;
        private Button button_Cancel;
        private ComboBox[] comboBoxes = new ComboBox[0];

        public ChannelMappingEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one row per imported channel; selection[i] is the index of the current channel
        /// proposed for row i, or -1 for none.
        /// </summary>
        public void SetRows(string[] importedNames, string[] currentNames, int[] selection)
        {
            panel_Rows.SuspendLayout();
            Control[] oldRows = new Control[panel_Rows.Controls.Count];
            panel_Rows.Controls.CopyTo(oldRows, 0);
            panel_Rows.Controls.Clear();
            foreach (Control control in oldRows)
            {
                control.Dispose();
            }
            comboBoxes = new ComboBox[importedNames.Length];
            for (int i = 0; i < importedNames.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(0, i * RowHeight + 4);
                label.Size = new Size(150, 20);
                label.Text = importedNames[i];

                ComboBox comboBox = new ComboBox();
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.Location = new Point(160, i * RowHeight);
                comboBox.Size = new Size(150, 21);
                comboBox.Items.Add(NotMapped);
                comboBox.Items.AddRange(currentNames);
                comboBox.SelectedIndex = selection[i] + 1;
                comboBox.TabIndex = i;

                panel_Rows.Controls.Add(label);
                panel_Rows.Controls.Add(comboBox);
                comboBoxes[i] = comboBox;
            }
            panel_Rows.ResumeLayout(true);
        }

        /// <summary>
        /// The chosen current channel index per row, -1 for none.
        /// </summary>
        public int[] GetAssignments()
        {
            int[] assignments = new int[comboBoxes.Length];
            for (int i = 0; i < assignments.Length; i++)
            {
                assignments[i] = comboBoxes[i].SelectedIndex - 1;
            }
            return assignments;
        }

        private void InitializeComponent()
        {
            this.label_Imported = new Label();
            this.label_Current = new Label();
            this.panel_Rows = new Panel();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label_Imported
            // 
            this.label_Imported.Location = new Point(12, 12);
            this.label_Imported.Name = "label_Imported";
            this.label_Imported.Size = new Size(150, 20);
            this.label_Imported.Text = "Imported channel";
            // 
            // label_Current
            // 
            this.label_Current.Location = new Point(172, 12);
            this.label_Current.Name = "label_Current";
            this.label_Current.Size = new Size(150, 20);
            this.label_Current.Text = "Map to channel";
            // 
            // panel_Rows
            // 
            this.panel_Rows.AutoScroll = true;
            this.panel_Rows.Location = new Point(12, 36);
            this.panel_Rows.Name = "panel_Rows";
            this.panel_Rows.Size = new Size(336, 196);
            this.panel_Rows.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Location = new Point(176, 244);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(80, 28);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(264, 244);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(80, 28);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            // 
            // ChannelMappingEditForm
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(360, 284);
            this.Controls.Add(this.label_Imported);
            this.Controls.Add(this.label_Current);
            this.Controls.Add(this.panel_Rows);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelMappingEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Channel Mapping";
            this.ResumeLayout(false);
        }
    }
}
