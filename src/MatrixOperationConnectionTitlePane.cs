using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Title line of the matrix connection pane: a caption and a text box holding the name of the
    /// connection pattern. The text box is bound through <code>ConnectionTitleCoordinator</code>.
    /// </summary>
    public class MatrixOperationConnectionTitlePane : UserControl, IMatrixOperationConnectionTitlePane
    {
        private Label label_Title;
        private TextBoxStringField textBox_Title;

        public MatrixOperationConnectionTitlePane()
        {
            InitializeComponent();
        }

        #region IMatrixOperationConnectionTitlePane

        /// <summary>
        /// Coordinator of the pattern name text box.
        /// </summary>
        public IStringTextFieldCoordinator ConnectionTitleCoordinator
        {
            get { return textBox_Title.Coordinator; }
        }

        #endregion

        /// <summary>
        /// Keeps the text box filling the width left of the caption.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (textBox_Title != null)
            {
                textBox_Title.Width = Math.Max(0, this.ClientSize.Width - textBox_Title.Left);
            }
        }

        private void InitializeComponent()
        {
            this.label_Title = new Label();
            this.textBox_Title = new TextBoxStringField();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.label_Title.Location = new Point(0, 0);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new Size(56, 24);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "Name:";
            this.label_Title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_Title
            // 
            this.textBox_Title.Font = new Font("Tahoma", 9F);
            this.textBox_Title.Location = new Point(56, 0);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.Size = new Size(248, 24);
            this.textBox_Title.TabIndex = 1;
            // 
            // MatrixOperationConnectionTitlePane
            // 
            this.Controls.Add(this.textBox_Title);
            this.Controls.Add(this.label_Title);
            this.Name = "MatrixOperationConnectionTitlePane";
            this.Size = new Size(304, 24);
            this.ResumeLayout(false);
        }
    }
}
