/*
 * Draws a strip of 1-based switch numbers, one label per 32-pixel column, with a blank column
 * after every twelve switches. The constructor and the SwitchCount setter size the control from
 * the count. The Paint handler places each label through getX, and painting is user-drawn and
 * double-buffered.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// This control defines the switch number pane which is placed above the cell editor collection.
    ///</summary>
    public class MatrixOperationSwitchNumber : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private int switchCount = 0;
        /// <summary>
        /// Pixel width of one switch column, and also of each blank gap between dozens.
        /// </summary>
        private int switchSize = 32;
        /// <summary>
        /// When true, numbers are grouped by dozens with a one-column gap between groups.
        /// </summary>
        private bool numberDozen = true;

        public MatrixOperationSwitchNumber(int count)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.switchCount = count;
            this.SetWidth();
            // With user painting, double buffering and all painting done in WM_PAINT, the strip is
            // drawn off-screen and then shown, avoiding flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        public int SwitchCount
        {
            set
            {
                this.switchCount = value;
                // Unlike SetWidth, this always adds three gap columns when grouping by dozens. For
                // 48 switches both give 32 × 48 + 96 = 1632; for 24 switches this gives 864 and
                // SetWidth gives 800.
                this.Width = this.switchSize * this.switchCount + (numberDozen ? (this.switchSize * 3) : 0);
            }
            get
            {
                return this.switchCount;
            }
        }
        #region Methods
        private void MatrixOperationSwitchNumber_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            for (int i = 0; i < this.switchCount; i++)
            {
                // Each label is a 24 × 16 box inset 4 pixels inside its column, with the text
                // centred.
                Rectangle tmpRect = new Rectangle(this.getX(i) + 4, 4, 24, 16);
                g.DrawString(Convert.ToString(i + 1), this.Font, SystemBrushes.ControlText, tmpRect, format);
            }
        }

        private int getX(int index)
        {
            // Adds one column of offset per completed dozen. Example: index 11 sits at 352, index
            // 12 at 384 + 32 = 416, and index 24 at 768 + 64 = 832.
            return this.switchSize * index + (numberDozen && index >= 12 ? this.switchSize * (index / 12) : 0);
        }

        private void SetWidth()
        {
            // Adds one gap for each dozen boundary crossed, (count - 1) / 12. For 48 switches that
            // is 3 gaps, so 1536 + 96 = 1632; for 12 switches there is no gap.
            this.Width = switchSize * switchCount + (numberDozen ? (this.switchCount - 1) / 12 * this.switchSize : 0);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MatrixOperationSwitchNumber
            // 
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MatrixOperationSwitchNumber";
            this.Size = new System.Drawing.Size(32, 24);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MatrixOperationSwitchNumber_Paint);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
