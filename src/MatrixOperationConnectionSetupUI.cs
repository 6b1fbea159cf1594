/*
 * Windows Forms pane for setting up matrix switches. It holds a title pane, an output-name pane
 * above a scrollable switch grid, a column of parameter editors beside the grid, and Store
 * Favorite and Clear All buttons. The base pane's add, delete, up and down buttons are hidden.
 * Scroll and resize events from the switch grid keep the output pane aligned horizontally and the
 * parameter editors aligned vertically with the grid. Button clicks are re-raised as
 * OnStoreFavorite and OnClearAll, and a coordinator reaches the sub-panes through the typed
 * properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MatrixOperationConnectionSetupUI : TitledParamCollectionEditPane, IMatrixOperationConnectionSetupUI, IParamsEditCoordinatorUI
    {
        
        #region public event

        public event EventHandler OnStoreFavorite;

        public event EventHandler OnClearAll;

        #endregion public event

        #region private member

        // condition table
        private MatrixOperationSwitchEditorCollection switchEditors;
        // output name
        private MatrixOperationOutputPane outputPane;

        #endregion private member

        #region Constructor

        public MatrixOperationConnectionSetupUI()
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();

            // This only works after InitializeComponent, because the scroll pane is created there.
            this.switchEditors = switchScrollPane.SwitchEditors;

            // Add button etc. is unneccessary in matrix operation.
            this.button_Add.Visible = this.button_Delete.Visible = this.button_Up.Visible = this.button_Down.Visible = false;

            // editor and scroll events
            paramEditors.ControlAdded += editors_EditorAdded;
            paramEditors.ControlRemoved += editors_EditorRemoved;
            // A resize realigns both neighbours. A horizontal scroll moves only the output pane,
            // and a vertical scroll moves only the parameter editors.
            switchScrollPane.Resize += switchScrollPane_Resize;
            switchScrollPane.OnHScroll += switchEditors_OnHScroll;
            switchScrollPane.OnVScroll += switchEditors_OnVScroll;

        }
        #endregion Constructor

        #region property


        /// <summary>
        /// Gets the editors.
        /// </summary>
        /// <value>The editors.</value>
        public IMatrixOperationParamEditorCollection Editors
        {
            get
            {
                return paramEditors;
            }
        }

        /// <summary>
        /// The switch editors come from the scroll pane and are captured once in the constructor.
        /// </summary>
        public IMatrixOperationSwitchEditorCollection SwEditors
        {
            get
            {
                return switchEditors;
            }
        }

        /// <summary>
        /// Gets the output pane.
        /// </summary>
        /// <value>The output pane.</value>
        public IMatrixOperationOutputPane OutputPane
        {
            get
            {
                return outputPane;
            }
        }

        /// <summary>
        /// Gets the connection title pane.
        /// </summary>
        /// <value>The connection title pane.</value>
        public IMatrixOperationConnectionTitlePane ConnectionTitle
        {
            get
            {
                return patternNamePane;
            }
        }

        /// <summary>
        /// Gets/Sets available switch number in this setup.
        /// </summary>
        public int SwitchCount
        {
            get
            {
                // Passes straight through to the scroll pane, which the designer sets to 48.
                return switchScrollPane.SwitchCount;
            }
            set
            {
                switchScrollPane.SwitchCount = value;
            }
        }

        #endregion property

        #region public method

        /// <summary>
        /// Locks the current setup.
        /// </summary>
        public void LockCurrentSetup()
        {
            // Disables the title and both buttons. The parameter editors and the switch grid are
            // left as they are.
            patternNamePane.Enabled = false;
            button_StoreFavorite.Enabled = false;
            button_ClearAll.Enabled = false;
        }

        /// <summary>
        /// Unlocks the current setup.
        /// </summary>
        public void UnlockCurrentSetup()
        {
            patternNamePane.Enabled = true;
            button_StoreFavorite.Enabled = true;
            button_ClearAll.Enabled = true;
        }

        #endregion public member

        #region local method
        private void AdjustLocationOfLabels()
        {
            // Column labels are placed from the first editor's field offsets plus the panel's
            // Left. With panel_Params.Left 0 and InputLabelLeft 16, label_Input sits at 16. With
            // no editors, the labels keep their current positions.
            if (this.paramEditors.Count != 0)
            {
                int labelLeft = this.panel_Params.Left;
                this.label_Input.Left = labelLeft + this.paramEditors[0].FieldLocations.InputLabelLeft;
                this.label_Terminal.Left = labelLeft + this.paramEditors[0].FieldLocations.TerminalLabelLeft;
                this.label_All.Left = labelLeft + this.paramEditors[0].FieldLocations.AllCheckBoxLeft;
            }
        }
        #endregion local method

        #region event handler

        private void editors_EditorAdded(object sender, ControlEventArgs e)
        {
            // Acts only when the count reaches 1, that is, on the first parameter editor: the
            // placeholder text is removed and the labels are aligned to it.
            if (e.Control is MatrixOperationParamEditor && paramEditors.Count == 1)
            {
                this.basepanel.Controls.Remove(this.label_NoEntry);
                this.AdjustLocationOfLabels();
            }
        }

        private void editors_EditorRemoved(object sender, ControlEventArgs e)
        {
            // After the last editor is removed, the placeholder is re-added at child index 0,
            // which puts it in front of its siblings.
            if (paramEditors.Count == 0)
            {
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            }

            // Resets the base pane's button states on every removal, whatever the remaining count.
            base.Add_Enabled = true;
            base.Delete_Enabled = false;
            base.Up_Enabled = false;
            base.Down_Enabled = false;
        }

        private void editors_Resize(object sender, EventArgs e)
        {
            this.AdjustLocationOfLabels();
        }

        #region common setup

        private void button_StoreFavorite_Click(object sender, EventArgs e)
        {
            // Re-raises the click with the button as sender. Nothing happens when no one has
            // subscribed.
            if (OnStoreFavorite != null)
                OnStoreFavorite(sender, e);
        }

        private void button_ClearAll_Click(object sender, EventArgs e)
        {
            if (this.OnClearAll != null)
            {
                this.OnClearAll(sender, e);
            }
        }

        #endregion common setup

        #region scroll

        void switchEditors_OnHScroll(object sender, EventArgs e)
        {
            AdjustOutputPanePosition();
        }

        void switchEditors_OnVScroll(object sender, EventArgs e)
        {
            AdjustParamEditorsPosition();
        }

        void switchScrollPane_Resize(object sender, EventArgs e)
        {
            AdjustOutputPanePosition();
            AdjustParamEditorsPosition();
        }

        private void AdjustOutputPanePosition()
        {
            // Copying the grid's Left moves the output pane inside panel_Output by the same
            // horizontal offset as the scrolled grid, so output names stay above their switch
            // columns.
            this.outputPane.Left = this.switchEditors.Left;
        }

        private void AdjustParamEditorsPosition()
        {
            // Parameter rows follow the grid's vertical offset. When the grid has no vertical
            // scroll bar, both are pinned to 0.
            this.paramEditors.Top = this.switchEditors.Top;
            if (!this.switchScrollPane.Switch_VScroll)
            {
                this.paramEditors.Top = this.switchEditors.Top = 0;
            }
        }

        #endregion scroll

        #endregion event handler
        #region WINDOWS GENERATED CODE

        /// <summary>
        /// Disposes the designer's component container, then the base pane.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_StoreFavorite;
        private MatrixOperationParamEditorCollection paramEditors;
        private System.Windows.Forms.Label label_Input;
        private System.Windows.Forms.Label label_Terminal;
        private System.Windows.Forms.Label label_All;
        private System.Windows.Forms.Label label_Output;
        private System.Windows.Forms.Label label_NoEntry;
        private System.Windows.Forms.Panel panel_Output;
        private System.Windows.Forms.Panel panel_Params;
        private System.Windows.Forms.Button button_ClearAll;
        /// <summary>
        /// The designer sets this grid to 48 switches and anchors it on all four sides, so it grows
        /// with the pane.
        /// </summary>
        private MatrixOperationSwitchScrollPane switchScrollPane;
        /// <summary>
        /// Exposed to callers as ConnectionTitle. LockCurrentSetup and UnlockCurrentSetup toggle
        /// its Enabled state.
        /// </summary>
        private MatrixOperationConnectionTitlePane patternNamePane;

        /// <summary>
        /// this method is for Designer only. (don't use source edit)
        /// </summary>
        private void InitializeComponent()
        {
            this.button_StoreFavorite = new System.Windows.Forms.Button();
            this.paramEditors = new MatrixOperationParamEditorCollection();
            this.outputPane = new MatrixOperationOutputPane();
            this.label_Input = new System.Windows.Forms.Label();
            this.label_Terminal = new System.Windows.Forms.Label();
            this.label_All = new System.Windows.Forms.Label();
            this.label_Output = new System.Windows.Forms.Label();
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.panel_Output = new System.Windows.Forms.Panel();
            this.panel_Params = new System.Windows.Forms.Panel();
            this.button_ClearAll = new System.Windows.Forms.Button();
            this.switchScrollPane = new MatrixOperationSwitchScrollPane();
            this.patternNamePane = new MatrixOperationConnectionTitlePane();
            this.basepanel.SuspendLayout();
            this.panel_Output.SuspendLayout();
            this.panel_Params.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(195, 194, 185);
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(628, 22);
            this.label_Caption.Text = "Switch Setup";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(8, 40);
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(80, 40);
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(8, 70);
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(80, 70);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.patternNamePane);
            this.basepanel.Controls.Add(this.switchScrollPane);
            this.basepanel.Controls.Add(this.button_ClearAll);
            this.basepanel.Controls.Add(this.panel_Params);
            this.basepanel.Controls.Add(this.panel_Output);
            this.basepanel.Controls.Add(this.label_Output);
            this.basepanel.Controls.Add(this.label_All);
            this.basepanel.Controls.Add(this.label_Terminal);
            this.basepanel.Controls.Add(this.label_Input);
            this.basepanel.Controls.Add(this.button_StoreFavorite);
            this.basepanel.Size = new System.Drawing.Size(628, 678);
            this.basepanel.Controls.SetChildIndex(this.button_StoreFavorite, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Input, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Terminal, 0);
            this.basepanel.Controls.SetChildIndex(this.label_All, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Output, 0);
            this.basepanel.Controls.SetChildIndex(this.panel_Output, 0);
            this.basepanel.Controls.SetChildIndex(this.panel_Params, 0);
            this.basepanel.Controls.SetChildIndex(this.button_ClearAll, 0);
            this.basepanel.Controls.SetChildIndex(this.switchScrollPane, 0);
            this.basepanel.Controls.SetChildIndex(this.patternNamePane, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            // 
            // button_StoreFavorite
            // 
            this.button_StoreFavorite.BackColor = System.Drawing.SystemColors.Control;
            this.button_StoreFavorite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.button_StoreFavorite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_StoreFavorite.Location = new System.Drawing.Point(376, 8);
            this.button_StoreFavorite.Name = "button_StoreFavorite";
            this.button_StoreFavorite.Size = new System.Drawing.Size(240, 24);
            this.button_StoreFavorite.TabIndex = 1;
            this.button_StoreFavorite.Text = "Export to Current My Favorite Group";
            this.button_StoreFavorite.UseVisualStyleBackColor = false;
            this.button_StoreFavorite.Click += new System.EventHandler(this.button_StoreFavorite_Click);
            // 
            // paramEditors
            // 
            this.paramEditors.AutoScroll = true;
            this.paramEditors.Location = new System.Drawing.Point(0, 0);
            this.paramEditors.Name = "paramEditors";
            this.paramEditors.Size = new System.Drawing.Size(232, 464);
            this.paramEditors.SMUPorts = 8;
            this.paramEditors.TabIndex = 17;
            this.paramEditors.TabStop = false;
            // 
            // outputPane
            // 
            this.outputPane.Location = new System.Drawing.Point(10, 0);
            this.outputPane.Name = "outputPane";
            this.outputPane.Size = new System.Drawing.Size(1662, 120);
            this.outputPane.TabIndex = 18;
            this.outputPane.TabStop = false;
            // 
            // label_Input
            // 
            this.label_Input.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Input.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Input.Location = new System.Drawing.Point(16, 144);
            this.label_Input.Name = "label_Input";
            this.label_Input.Size = new System.Drawing.Size(66, 16);
            this.label_Input.TabIndex = 20;
            this.label_Input.Text = "Input :";
            // 
            // label_Terminal
            // 
            this.label_Terminal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Terminal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Terminal.Location = new System.Drawing.Point(136, 144);
            this.label_Terminal.Name = "label_Terminal";
            this.label_Terminal.Size = new System.Drawing.Size(58, 16);
            this.label_Terminal.TabIndex = 21;
            this.label_Terminal.Text = "Label :";
            // 
            // label_All
            // 
            this.label_All.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_All.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_All.Location = new System.Drawing.Point(200, 144);
            this.label_All.Name = "label_All";
            this.label_All.Size = new System.Drawing.Size(34, 16);
            this.label_All.TabIndex = 22;
            this.label_All.Text = "All";
            // 
            // label_Output
            // 
            this.label_Output.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Output.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Output.Location = new System.Drawing.Point(160, 44);
            this.label_Output.Name = "label_Output";
            this.label_Output.Size = new System.Drawing.Size(76, 16);
            this.label_Output.TabIndex = 23;
            this.label_Output.Text = "Output :";
            this.label_Output.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(56, 320);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(408, 23);
            this.label_NoEntry.TabIndex = 24;
            this.label_NoEntry.Text = "To add a connection parameter, press the [Add] button in this area.";
            // 
            // panel_Output
            // 
            this.panel_Output.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Output.Controls.Add(this.outputPane);
            this.panel_Output.Location = new System.Drawing.Point(242, 40);
            this.panel_Output.Name = "panel_Output";
            this.panel_Output.Size = new System.Drawing.Size(366, 120);
            this.panel_Output.TabIndex = 26;
            // 
            // panel_Params
            // 
            this.panel_Params.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_Params.Controls.Add(this.paramEditors);
            this.panel_Params.Location = new System.Drawing.Point(0, 160);
            this.panel_Params.Name = "panel_Params";
            this.panel_Params.Size = new System.Drawing.Size(232, 500);
            this.panel_Params.TabIndex = 27;
            // 
            // button_ClearAll
            // 
            this.button_ClearAll.BackColor = System.Drawing.SystemColors.Control;
            this.button_ClearAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.button_ClearAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ClearAll.Location = new System.Drawing.Point(163, 104);
            this.button_ClearAll.Name = "button_ClearAll";
            this.button_ClearAll.Size = new System.Drawing.Size(64, 24);
            this.button_ClearAll.TabIndex = 2;
            this.button_ClearAll.Text = "Clear All";
            this.button_ClearAll.UseVisualStyleBackColor = false;
            this.button_ClearAll.Click += new System.EventHandler(this.button_ClearAll_Click);
            // 
            // switchScrollPane
            // 
            this.switchScrollPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.switchScrollPane.Location = new System.Drawing.Point(232, 160);
            this.switchScrollPane.Name = "switchScrollPane";
            this.switchScrollPane.Size = new System.Drawing.Size(392, 508);
            this.switchScrollPane.SwitchCount = 48;
            this.switchScrollPane.TabIndex = 29;
            this.switchScrollPane.TabStop = false;
            // 
            // patternNamePane
            // 
            this.patternNamePane.Location = new System.Drawing.Point(8, 8);
            this.patternNamePane.Name = "patternNamePane";
            this.patternNamePane.Size = new System.Drawing.Size(304, 24);
            this.patternNamePane.TabIndex = 0;
            // 
            // MatrixOperationConnectionSetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "MatrixOperationConnectionSetupUI";
            this.Size = new System.Drawing.Size(628, 700);
            this.basepanel.ResumeLayout(false);
            this.panel_Output.ResumeLayout(false);
            this.panel_Params.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
