/*
 * Hosts the switch editor collection, with the switch number strip fixed directly beneath it,
 * inside a clipping panel. Both are scrolled together by the pane's own scroll bars rather than by
 * AutoScroll. Scrolling moves the editors to a negative offset, re-anchors the strip under them,
 * then raises OnHScroll or OnVScroll. Resizing the pane, adding or removing an editor, or setting
 * SwitchCount all go through scrollPane_Resize. That method updates the bars via autoScrollBar and
 * clamps the offsets so no blank space shows at the right or bottom.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MatrixOperationSwitchScrollPane : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel basepanel;
        public event System.EventHandler OnHScroll;
        public event System.EventHandler OnVScroll;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private MatrixOperationSwitchEditorCollection switchEditors;
        private MatrixOperationSwitchNumber switchNumber;
        private System.Windows.Forms.Panel switchpanel;

        /// <summary>
        /// Must run after InitializeComponent: the number strip takes the editors' count (48 as set
        /// there), and the initial visibility of both bars depends on the sizes it assigns.
        /// </summary>
        public MatrixOperationSwitchScrollPane()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //create switch number display pane here
            switchNumber = new MatrixOperationSwitchNumber(this.switchEditors.SwitchCount);
            this.switchpanel.Controls.Add(this.switchNumber);
            this.switchNumber.Location = new Point(0,
                this.switchEditors.Bottom);
            this.hScrollBar.Visible = (this.switchEditors.Width > this.switchpanel.Width);
            this.vScrollBar.Visible = (this.GetSwitchHeight() > this.switchpanel.Height);
            this.hScrollBar.Scroll += new ScrollEventHandler(hScrollBar_Scroll);
            this.vScrollBar.Scroll += new ScrollEventHandler(vScrollBar_Scroll);
            this.Resize += new EventHandler(scrollPane_Resize);
            // Adding or removing an editor changes the content size, so both events rerun the
            // resize logic.
            this.switchEditors.ControlAdded += new ControlEventHandler(switchEditors_Edit);
            this.switchEditors.ControlRemoved += new ControlEventHandler(this.switchEditors_Edit);
        }
        public MatrixOperationSwitchEditorCollection SwitchEditors
        {
            get
            {
                return this.switchEditors;
            }
        }
        public int SwitchCount
        {
            set
            {
                // Keeps the editors and the number strip on the same count, then forces a relayout
                // because both widths change.
                this.switchEditors.SwitchCount = this.switchNumber.SwitchCount = value;
                OnResize(EventArgs.Empty);
            }
            get
            {
                return this.switchEditors.SwitchCount;
            }
        }

        /// <summary>
        /// True while the vertical bar is shown, meaning the editors and strip together are taller
        /// than the visible panel.
        /// </summary>
        public bool Switch_VScroll
        {
            get
            {
                return this.vScrollBar.Visible;
            }
        }
        #region Private methods
        private void switchEditors_Edit(object sender, ControlEventArgs e)
        {
            OnResize(EventArgs.Empty);
        }
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar value is the scrolled distance, so the content's left edge moves to its
            // negative. The strip is then moved to stay aligned with the editors.
            this.switchEditors.Location = new Point(-1 * e.NewValue, this.switchEditors.Location.Y);
            this.switchNumber.Location = new Point(this.switchEditors.Left, this.switchEditors.Bottom);
            if (this.OnHScroll != null)
            {
                this.OnHScroll(this, EventArgs.Empty);
            }
        }
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.switchEditors.Location = new Point(this.switchEditors.Location.X, -1 * e.NewValue);
            this.switchNumber.Location = new Point(this.switchEditors.Left, this.switchEditors.Bottom);
            if (this.OnVScroll != null)
            {
                this.OnVScroll(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Example: editors 1632 wide in a 208-pixel panel, scrolled to Left -1500, would end at
        /// 132 and leave blank space, so Left becomes 208 - 1632 = -1424. Content narrower than the
        /// panel is reset to Left 0.
        /// </summary>
        private void scrollPane_Resize(object sender, EventArgs e)
        {
            this.autoScrollBar();

            if (this.switchEditors.Width > this.switchpanel.Width)
            {
                if (this.switchEditors.Width + this.switchEditors.Left < this.switchpanel.Width)
                {
                    this.switchEditors.Left = this.switchpanel.Width - this.switchEditors.Width;
                }
            }
            else
            {
                this.switchEditors.Left = 0;
            }
            // The same clamp applied vertically, using the combined height of the editors and the
            // strip.
            if (this.GetSwitchHeight() > this.switchpanel.Height)
            {
                if (this.GetSwitchHeight() + this.switchEditors.Top < this.switchpanel.Height)
                {
                    this.switchEditors.Top = this.switchpanel.Height - this.GetSwitchHeight();
                }
            }
            else
            {
                this.switchEditors.Top = 0;
            }
            // Runs last so the strip follows whatever offset the clamps settled on.
            this.switchNumber.Location = new Point(this.switchEditors.Left, this.switchEditors.Bottom);

        }

        /// <summary>
        /// Shows each bar only when the content exceeds the panel in that direction, and then syncs
        /// its range with the content size and current offset. A hidden bar keeps its previous
        /// range.
        /// </summary>
        private void autoScrollBar()
        {
            this.hScrollBar.Visible = (this.switchEditors.Width > this.switchpanel.Width);
            this.vScrollBar.Visible = (this.GetSwitchHeight() > this.switchpanel.Height);
            if (this.switchEditors.Width > this.switchpanel.Width)
            {
                this.hScrollBar.Maximum = this.switchEditors.Width;
                // One arrow click moves one 32-pixel column, the same width the number strip uses
                // per switch; one page is the visible panel width.
                this.hScrollBar.SmallChange = 32;
                this.hScrollBar.LargeChange = this.switchpanel.Width;
                // The value mirrors the negative offset, falling back to Maximum when the offset
                // lies beyond the whole content width.
                this.hScrollBar.Value = (this.switchEditors.Left + this.hScrollBar.Maximum) < 0 ? this.hScrollBar.Maximum : this.switchEditors.Left * -1;
            }
            if (this.GetSwitchHeight() > this.switchpanel.Height)
            {
                this.vScrollBar.Maximum = this.GetSwitchHeight();
                this.vScrollBar.LargeChange = this.switchpanel.Height;
                this.vScrollBar.Value = (this.switchEditors.Top + this.vScrollBar.Maximum) < 0 ? this.vScrollBar.Maximum : this.switchEditors.Top * -1;
            }
        }

        private int GetSwitchHeight()
        {
            // The strip sits under the editors, so its height (24 from its designer size) counts
            // toward the scrollable height.
            return this.switchEditors.Height + this.switchNumber.Height;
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.basepanel = new System.Windows.Forms.Panel();
            this.switchpanel = new System.Windows.Forms.Panel();
            this.switchEditors = new Agilent.B1500.Test.Operation.PrimitiveTest.MatrixOperationSwitchEditorCollection();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.basepanel.SuspendLayout();
            this.switchpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.switchpanel);
            this.basepanel.Controls.Add(this.vScrollBar);
            this.basepanel.Controls.Add(this.hScrollBar);
            this.basepanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basepanel.Location = new System.Drawing.Point(0, 0);
            this.basepanel.Name = "basepanel";
            this.basepanel.Size = new System.Drawing.Size(224, 200);
            this.basepanel.TabIndex = 0;
            // 
            // switchpanel
            // 
            this.switchpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.switchpanel.Controls.Add(this.switchEditors);
            this.switchpanel.Location = new System.Drawing.Point(0, 0);
            this.switchpanel.Name = "switchpanel";
            this.switchpanel.Size = new System.Drawing.Size(208, 184);
            this.switchpanel.TabIndex = 2;
            // 
            // switchEditors
            // 
            this.switchEditors.Location = new System.Drawing.Point(0, 0);
            this.switchEditors.Name = "switchEditors";
            this.switchEditors.Size = new System.Drawing.Size(32, 32);
            this.switchEditors.SMUPorts = 8;
            this.switchEditors.SwitchCount = 48;
            this.switchEditors.TabIndex = 0;
            this.switchEditors.TabStop = false;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.Location = new System.Drawing.Point(208, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 184);
            this.vScrollBar.TabIndex = 1;
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.Location = new System.Drawing.Point(0, 184);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(208, 17);
            this.hScrollBar.TabIndex = 0;
            // 
            // MatrixOperationSwitchScrollPane
            // 
            this.Controls.Add(this.basepanel);
            this.Name = "MatrixOperationSwitchScrollPane";
            this.Size = new System.Drawing.Size(224, 200);
            this.basepanel.ResumeLayout(false);
            this.switchpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
