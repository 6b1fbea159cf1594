// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Applications external-variable ("datum assignment") button and setup form.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IDatumAssignmentButtonUI
    {
        event EventHandler Click;
    }

    // The Display page's "External Variable Setup..." button: a push button filling this control,
    // whose clicks are raised as this control's Click.
    public class DatumAssignmentButtonUI : UserControl, IDatumAssignmentButtonUI
    {
        private readonly Button button;

        public DatumAssignmentButtonUI()
        {
            SuspendLayout();
            button = new Button();
            button.Name = "button";
            button.Text = "External Variable Setup...";
            button.Dock = DockStyle.Fill;
            button.UseVisualStyleBackColor = true;
            button.Click += delegate { OnClick(EventArgs.Empty); };
            Controls.Add(button);
            Size = new Size(200, 24);
            ResumeLayout(false);
        }
    }

    // Opens a dialog over the display setup's external-variable part. The setup's type belongs to the
    // host model, so the dialog edits its public properties with a property grid; while the dialog is
    // open, an item picked in the itemizer is written into the selected text property.
    public class DatumAssignmentSetupFormEditor : IItemizing
    {
        private readonly Form owner;
        private object externalSetup;
        private IItemizer itemizer;
        private Form form;
        private PropertyGrid grid;

        // externalSetup: the model edited; owner: the form the dialog belongs to (may be null).
        public DatumAssignmentSetupFormEditor(object externalSetup, Form owner)
        {
            this.externalSetup = externalSetup;
            this.owner = owner;
        }

        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = Itemizing.Rebind(this.itemizer, itemizer, Itemizer_ItemSelected);
        }

        // Points the editor at (a new instance of) the external-variable setup.
        public void Refresh(object externalSetup)
        {
            this.externalSetup = externalSetup;
            if (grid != null)
                grid.SelectedObject = externalSetup;
        }

        // Shows the dialog modally; changes go to the setup as they are made.
        public void ShowForm()
        {
            if (form == null || form.IsDisposed)
                form = CreateForm();
            grid.SelectedObject = externalSetup;
            if (owner != null)
                form.ShowDialog(owner);
            else
                form.ShowDialog();
        }

        private Form CreateForm()
        {
            Form f = new Form();
            f.Text = "External Variable Setup";
            f.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            f.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            f.ShowInTaskbar = false;
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            f.ClientSize = new Size(400, 320);

            grid = new PropertyGrid();
            grid.Name = "grid";
            grid.ToolbarVisible = false;
            grid.HelpVisible = false;
            grid.Location = new Point(8, 8);
            grid.Size = new Size(384, 266);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.TabIndex = 0;

            Button close = DialogButton.Create("closeButton", "Close", new Point(312, 284), 1);
            close.DialogResult = DialogResult.OK;

            f.Controls.Add(grid);
            f.Controls.Add(close);
            f.AcceptButton = close;
            f.CancelButton = close;
            return f;
        }

        // Writes the picked item's name into the selected writable string property.
        private void Itemizer_ItemSelected(object sender, EventArgs e)
        {
            if (form == null || !form.Visible || grid == null || itemizer == null)
                return;
            string picked = Itemizing.PickedName(itemizer);
            GridItem selected = grid.SelectedGridItem;
            if (picked == null || selected == null)
                return;
            PropertyDescriptor property = selected.PropertyDescriptor;
            if (property == null || property.IsReadOnly || property.PropertyType != typeof(string))
                return;
            object component = selected.Parent != null && selected.Parent.Value != null
                ? selected.Parent.Value : externalSetup;
            try
            {
                property.SetValue(component, picked);
            }
            catch (Exception ex)
            {
                new MessageDialog().Notify(ex.InnerException ?? ex);
            }
            grid.Refresh();
        }
    }
}
