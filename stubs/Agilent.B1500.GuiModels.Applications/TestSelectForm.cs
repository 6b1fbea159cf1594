// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Applications.TestSelectForm (the test selector's pop-up).
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    // A small borderless pop-up shown beside the selected test in the selector list: the test's
    // description and a Select button. The selector positions it (screen coordinates), shows and
    // hides it, and handles SelectButton.Click; the pop-up hides itself when Select is clicked.
    public class TestSelectForm : Form
    {
        private readonly Label descriptionLabel;
        private readonly Button selectButton;

        public TestSelectForm()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ControlBox = false;
            BackColor = SystemColors.Info;
            Padding = new Padding(1);
            ClientSize = new Size(240, 96);

            descriptionLabel = new Label();
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.ForeColor = SystemColors.InfoText;
            descriptionLabel.Location = new Point(6, 6);
            descriptionLabel.Size = new Size(228, 54);
            descriptionLabel.AutoEllipsis = true;
            descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            selectButton = DialogButton.Create("selectButton", "Select", new Point(154, 64), 0);
            selectButton.BackColor = SystemColors.Control;
            // The pop-up has done its job once a test is selected, so it hides itself (subscribed
            // before the selector's handler, so it hides first).
            selectButton.Click += delegate { Hide(); };

            Controls.Add(descriptionLabel);
            Controls.Add(selectButton);
            ResumeLayout(false);
        }

        // Showing the pop-up leaves the focus in the selector list.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public string Description
        {
            get { return descriptionLabel.Text; }
            set { descriptionLabel.Text = value ?? string.Empty; }
        }

        public Button SelectButton
        {
            get { return selectButton; }
        }

        // A one-pixel frame, since the form has no border of its own.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;
            e.Graphics.DrawRectangle(SystemPens.WindowFrame, r);
        }
    }
}
