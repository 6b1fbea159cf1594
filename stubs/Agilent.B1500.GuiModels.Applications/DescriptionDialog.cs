// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Applications.DescriptionDialog (the "About <test>" box).
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    // A modal box showing a title and a (multi-line, read-only) description, closed with OK.
    public class DescriptionDialog : Form
    {
        private readonly Label titleLabel;
        private readonly TextBox descriptionBox;
        private readonly Button okButton;

        // owner: the form the dialog is centred on (may be null).
        public DescriptionDialog(Form owner)
        {
            SuspendLayout();
            Text = "Description";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 280);

            titleLabel = new Label();
            titleLabel.Name = "titleLabel";
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            titleLabel.Location = new Point(12, 10);
            titleLabel.Size = new Size(396, 20);
            titleLabel.AutoEllipsis = true;
            titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            descriptionBox = new TextBox();
            descriptionBox.Name = "descriptionBox";
            descriptionBox.Multiline = true;
            descriptionBox.ReadOnly = true;
            descriptionBox.WordWrap = true;
            descriptionBox.ScrollBars = ScrollBars.Vertical;
            descriptionBox.Location = new Point(12, 36);
            descriptionBox.Size = new Size(396, 196);
            descriptionBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            descriptionBox.TabIndex = 1;

            okButton = DialogButton.Create("okButton", "OK", new Point(328, 244), 0);
            okButton.DialogResult = DialogResult.OK;

            Controls.Add(titleLabel);
            Controls.Add(descriptionBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
            if (owner != null)
                Owner = owner;
            ResumeLayout(false);
        }

        // The caption of the dialog, also shown as its heading.
        public string Title
        {
            get { return Text; }
            set
            {
                Text = value;
                titleLabel.Text = value;
            }
        }

        // Line breaks may be "\n" or "\r\n"; both are shown as line breaks.
        public string Description
        {
            get { return descriptionBox.Text; }
            set
            {
                string text = value ?? string.Empty;
                descriptionBox.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
                descriptionBox.Select(0, 0);
            }
        }
    }

    // The 80 x 26 push button kept at the bottom right of the small dialogs and pop-ups.
    internal static class DialogButton
    {
        public static Button Create(string name, string text, Point location, int tabIndex)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(80, 26);
            button.Location = location;
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.TabIndex = tabIndex;
            return button;
        }
    }
}
