// Stand-in for the host's Agilent.B1500.Analysis.Operation automatic-analysis setup panel.
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Analysis.Operation
{
    // A panel showing the automatic-analysis values: a check box for "at every VAR2 step", the step count and
    // its expression. AutoAnalysisSetupEditor fills it and writes the edited values back to the setup.
    public class AutoAnalysisSetupUI : UserControl, IEditMenu
    {
        private readonly CheckBox var2StepCheckBox;
        private readonly TextBox var2StepCountBox;
        private readonly TextBox var2StepScriptBox;
        private readonly Label var2StepCountLabel;
        private readonly Label var2StepScriptLabel;

        private readonly MenuStateList stateList = new MenuStateList();
        private MenuStateList.UserAccountState userState;
        private IItemizer itemizer;
        private IMessenger messenger;
        // True while the editor fills the fields, so that filling them is not taken for an edit.
        private bool showing;

        public AutoAnalysisSetupUI()
        {
            var2StepCheckBox = new CheckBox { Name = "var2StepCheckBox", Text = "Analyze at every VAR2 step", Location = new Point(16, 16), AutoSize = true, TabIndex = 0 };
            var2StepCountLabel = new Label { Text = "VAR2 step count", Location = new Point(36, 51), AutoSize = true };
            var2StepCountBox = new TextBox { Name = "var2StepCountBox", Location = new Point(220, 48), Width = 80, TabIndex = 1 };
            var2StepScriptLabel = new Label { Text = "Step count expression", Location = new Point(36, 83), AutoSize = true };
            var2StepScriptBox = new TextBox { Name = "var2StepScriptBox", Location = new Point(220, 80), Width = 240, TabIndex = 2 };

            Controls.AddRange(new Control[] { var2StepCheckBox, var2StepCountLabel, var2StepCountBox, var2StepScriptLabel, var2StepScriptBox });

            var2StepCheckBox.CheckedChanged += delegate { UpdateEnabling(); Commit(); };
            foreach (TextBox box in new[] { var2StepCountBox, var2StepScriptBox })
            {
                box.Leave += delegate { Commit(); };
                box.KeyDown += TextBox_KeyDown;
                box.Enter += delegate { ReportMenu(); };
            }
            var2StepCheckBox.Enter += delegate { ReportMenu(); };
            foreach (Control c in new Control[] { var2StepCheckBox, var2StepCountBox, var2StepScriptBox })
                c.Leave += delegate { RequestMenu(stateList.MenuEditInitState); };
        }

        // Raised when the focused field changes, with the edit-menu verbs that apply to it and the object that performs them.
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        // Raised when the user has changed a value (check box toggled, or a text field committed by Enter or leaving it).
        internal event EventHandler ValuesEdited;

        // The values as the user left them.
        internal bool Var2StepEnable { get { return var2StepCheckBox.Checked; } }
        internal string Var2StepCountText { get { return var2StepCountBox.Text.Trim(); } }
        internal string Var2StepScript { get { return var2StepScriptBox.Text.Length == 0 ? null : var2StepScriptBox.Text; } }

        // Shows the setup values; not an edit.
        internal void ShowValues(bool var2StepEnable, int var2StepCount, string var2StepScript)
        {
            showing = true;
            try
            {
                var2StepCheckBox.Checked = var2StepEnable;
                var2StepCountBox.Text = var2StepCount.ToString();
                var2StepScriptBox.Text = var2StepScript ?? string.Empty;
                UpdateEnabling();
            }
            finally
            {
                showing = false;
            }
        }

        // Shows an error, e.g. a value the setup refused.
        internal void Notify(Exception exception)
        {
            if (messenger != null)
                messenger.Notify(exception);
        }

        // The account decides which edit-menu verbs the text fields offer.
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userState = userState;
            ReportMenu();
        }

        // The application's item list: a picked item's name is inserted into the step count expression.
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = Itemizing.Rebind(this.itemizer, itemizer, Itemizer_ItemSelected);
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        private void UpdateEnabling()
        {
            bool on = var2StepCheckBox.Checked;
            var2StepCountLabel.Enabled = var2StepCountBox.Enabled = on;
            var2StepScriptLabel.Enabled = var2StepScriptBox.Enabled = on;
        }

        private void Commit()
        {
            if (!showing && ValuesEdited != null)
                ValuesEdited(this, EventArgs.Empty);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Commit();
            }
        }

        private void Itemizer_ItemSelected(object sender, EventArgs e)
        {
            string picked = Itemizing.PickedName(itemizer);
            if (!var2StepScriptBox.Focused || picked == null)
                return;
            var2StepScriptBox.SelectedText = picked;
        }

        // Reports the edit menu of the focused field.
        private void ReportMenu()
        {
            if (var2StepCheckBox.Focused)
                RequestMenu(stateList.MenuEditCheckBoxSelectState);
            else if (FocusedBox != null)
                RequestMenu(userState == MenuStateList.UserAccountState.Operator
                    ? stateList.MenuEditVariousBoxSelectOperatorState
                    : stateList.MenuEditTextBoxSelectState);
        }

        private void RequestMenu(int[] list)
        {
            if (EditMenuChangeRequest != null)
                EditMenuChangeRequest(list, this);
        }

        private TextBox FocusedBox
        {
            get
            {
                if (var2StepCountBox.Focused) return var2StepCountBox;
                if (var2StepScriptBox.Focused) return var2StepScriptBox;
                return null;
            }
        }

        // ---- the edit-menu verbs, applied to the focused field ----

        void IEditMenu.Cut() { if (FocusedBox != null) FocusedBox.Cut(); }
        void IEditMenu.Copy() { if (FocusedBox != null) FocusedBox.Copy(); }
        void IEditMenu.Paste() { if (FocusedBox != null) FocusedBox.Paste(); }
        void IEditMenu.Delete() { if (FocusedBox != null) FocusedBox.SelectedText = string.Empty; }
        void IEditMenu.DeleteAll() { if (FocusedBox != null) FocusedBox.Clear(); }
        void IEditMenu.SelectAll() { if (FocusedBox != null) FocusedBox.SelectAll(); }
        void IEditMenu.UnSelectAll() { if (FocusedBox != null) FocusedBox.SelectionLength = 0; }
        void IEditMenu.Select() { if (var2StepCheckBox.Focused) var2StepCheckBox.Checked = !var2StepCheckBox.Checked; }
        void IEditMenu.Rename() { }
        void IEditMenu.Extended() { }
        void IEditMenu.RemarkFlag() { }
    }
}
