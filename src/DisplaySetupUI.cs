/*
 * Hosts the display setup editing panes: an XY graph parameter pane with the datum assignment
 * button above it, and list and output parameter panes side by side below. It exposes them through
 * IDisplaySetupUI. Each pane's EditMenuChangeRequest is forwarded to one public event, and the
 * button's focus changes raise the same event with this control as the menu. Of the IEditMenu
 * members, only Select does anything: it raises ButtonClick. OnResize rescales the regions from
 * the 665×511 designer layout. Docking the graph pane to Fill disables the datum button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;
using System.ComponentModel;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class DisplaySetupUI : UserControl, IDisplaySetupUI, IEditMenu
    {
        private System.ComponentModel.Container components;

        /// <summary>
        /// Starts with the no-op Fallback, so Select can invoke it without a null check. Outside
        /// subscribers can only add or remove their own handlers, so it stays non-null.
        /// </summary>
        private EventHandler onClick;

        /// <summary>
        /// A single subscriber list shared by the three pane forwarders and the button's Enter and
        /// Leave handlers.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// The designer heights of the whole control and the graph panel; the graph panel keeps
        /// this 302/511 share of the height on resize.
        /// </summary>
        private static readonly int totalHeightBasis = 511;
        private static readonly int xyParamHeightBasis = 302;
        /// <summary>
        /// Fixed pixel gaps used by OnResize: right edge, gap between the graph and lower regions,
        /// bottom edge, and gap between the two lower panes.
        /// </summary>
        private static readonly int rightSpaceWidth = 9;
        private static readonly int centerSpaceHeight = 6;

        private static readonly int underSpaceHeight = 5;
        private static readonly int panelWidthMargin = 4;
        private System.Windows.Forms.Panel panel;

        MenuStateList stateList = new MenuStateList();
        private Panel listParamPanel;
        private Panel listPanel;
        private Panel paramPanel;
        private XYGraphParamCollectionEditPane xyGraphParamCollectionEditPane;
        private OutputParamCollectionEditPane outputParamCollectionEditPane;
        private ListDisplayParamCollectionEditPane listDisplayParamCollectionEditPane;
        private DatumAssignmentButtonUI datumAssignmentButtonUI;
        private Panel xyGraphParamCollectionPanel;
        /// <summary>
        /// Holds the enum default until SetEditMenu is called, and it decides which menu state the
        /// button's Enter handler sends.
        /// </summary>
        MenuStateList.UserAccountState userAccountState;

        #region public

        public DisplaySetupUI()
        {
            InitializeComponent();

            xyGraphParamCollectionEditPane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(xyGraphParamCollectionEditPane_EditMenuChangeRequest);
            outputParamCollectionEditPane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(outputParamCollectionEditPane_EditMenuChangeRequest);
            listDisplayParamCollectionEditPane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(listDisplayParamCollectionEditPane_EditMenuChangeRequest);

            onClick = new EventHandler(Fallback);
        }

        /// <summary>
        /// Each forwarder passes the pane's state list and menu through unchanged, so subscribers
        /// see the pane itself as the menu target.
        /// </summary>
        void listDisplayParamCollectionEditPane_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        void outputParamCollectionEditPane_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        void xyGraphParamCollectionEditPane_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        #region DisplaySetup ÉÅÉìÉo

        public IXYGraphParamsEditCoordinatorUI XyGraphParamSetupUI
        {
            get
            {
                return this.xyGraphParamCollectionEditPane;
            }
        }

        public IListDisplayParamsEditCoordinatorUI ListDisplayParamSetupUI
        {
            get
            {
                return this.listDisplayParamCollectionEditPane;
            }
        }

        public IOutputParamsEditCoordinatorUI OutputParamSetupUI
        {
            get
            {
                return this.outputParamCollectionEditPane;
            }
        }

        public IDatumAssignmentButtonUI ExternalVarButtonUI
        {
            get
            {
                return this.datumAssignmentButtonUI;
            }
        }

        /// <summary>
        /// Custom accessors add handlers to and remove them from onClick, which Select invokes.
        /// </summary>
        public event EventHandler ButtonClick
        {
            add
            {
                this.onClick += value;
            }
            remove
            {
                this.onClick -= value;
            }
        }
        #endregion

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Stores the state for the button's Enter handler and passes it to all three panes.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;

            this.xyGraphParamCollectionEditPane.SetEditMenu(this.userAccountState);
            this.listDisplayParamCollectionEditPane.SetEditMenu(this.userAccountState);
            this.outputParamCollectionEditPane.SetEditMenu(this.userAccountState);

            listDisplayParamCollectionEditPane.SetEditMenu(this.userAccountState);
        }
        #endregion

        #region protected

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // For example, Width 665 with panel Left 8 and right gap 9 gives 648 for both the
            // graph panel and the lower region.
            xyGraphParamCollectionPanel.Width = listParamPanel.Width = this.Width - xyGraphParamCollectionPanel.Left - rightSpaceWidth;
            this.xyGraphParamCollectionEditPane.Width = xyGraphParamCollectionPanel.Width;

            // Integer arithmetic: height 511 gives 511*302/511 = 302, and height 1022 gives 604.
            // The result truncates toward zero.
            xyGraphParamCollectionPanel.Height = this.Height * xyParamHeightBasis / totalHeightBasis;
            // Subtracting the pane's Top (30 in the designer) leaves room for the datum button
            // above it: 302 - 30 = 272.
            this.xyGraphParamCollectionEditPane.Height = xyGraphParamCollectionPanel.Height - xyGraphParamCollectionEditPane.Top;
            // The lower region starts 6 pixels below the graph panel and ends 5 pixels above the
            // bottom: at height 511, Top = 308 and Height = 511 - 308 - 5 = 198.
            listParamPanel.Top = xyGraphParamCollectionPanel.Bottom + centerSpaceHeight;
            listParamPanel.Height = this.Height - listParamPanel.Top - underSpaceHeight;

            // The list pane takes half of the width left after two margins: (648 - 8) / 2 = 320.
            listPanel.Width = (listParamPanel.Width - panelWidthMargin * 2) / 2;

            // The output pane starts one margin to the right of the list pane and takes the rest:
            // Left 324, Width 648 - 324 = 324.
            paramPanel.Left = listPanel.Right + panelWidthMargin;
            paramPanel.Width = listParamPanel.Width - paramPanel.Left;

            listPanel.Height = paramPanel.Height = listParamPanel.Height;
        }
        #endregion

        #region Fallback

        /// <summary>
        /// Empty default handler that keeps onClick invocable.
        /// </summary>
        static void Fallback(object sender, EventArgs args)
        {
        }
        #endregion

        /// <summary>
        /// When focus enters the button, an Operator account gets the initial menu state and other
        /// accounts get the button-selected state, with this control as the menu target.
        /// </summary>
        private void datumAssignmentButtonUI_Enter(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// Leaving the button always returns the edit menu to its initial state.
        /// </summary>
        private void datumAssignmentButtonUI_Leave(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void xyGraphParamCollectionEditPane_DockChanged(object sender, EventArgs e)
        {
            //ODIÇÃèÍçáÇÕèÓïÒï\é¶ï“èWÇÃÇ›Ç∆Ç∑ÇÈÇΩÇﬂÔºå
            if (this.xyGraphParamCollectionEditPane.Dock == DockStyle.Fill)
            {
                this.datumAssignmentButtonUI.Enabled = false;
            }
            else
            {
                this.datumAssignmentButtonUI.Enabled = true;
            }
        }

        #region IEditMenu ÉÅÉìÉo

        /// <summary>
        /// These IEditMenu members have no effect on this control.
        /// </summary>
        public void Cut()
        {
        }

        public void Copy()
        {
        }

        public void Paste()
        {
        }

        public void Rename()
        {
        }

        public void Delete()
        {
        }

        public void DeleteAll()
        {
        }

        void IEditMenu.Select()
        {
            // Raises ButtonClick with this control as sender; DisplaySetupEditor subscribes here
            // to open the external variable form.
            this.onClick(this, new EventArgs());
        }

        public void SelectAll()
        {
        }

        public void UnSelectAll()
        {
        }

        public void Extended()
        {
        }

        public void RemarkFlag()
        {
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when it exists, then lets the base class dispose the
            // child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The sizes set here are the design basis that OnResize scales from: a 665×511 control and
        /// a 648×302 graph panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.listParamPanel = new System.Windows.Forms.Panel();
            this.listPanel = new System.Windows.Forms.Panel();
            this.listDisplayParamCollectionEditPane = new ListDisplayParamCollectionEditPane();
            this.paramPanel = new System.Windows.Forms.Panel();
            this.outputParamCollectionEditPane = new OutputParamCollectionEditPane();
            this.xyGraphParamCollectionPanel = new System.Windows.Forms.Panel();
            this.xyGraphParamCollectionEditPane = new XYGraphParamCollectionEditPane();
            this.datumAssignmentButtonUI = new Agilent.B1500.GuiModels.Applications.DatumAssignmentButtonUI();
            this.panel.SuspendLayout();
            this.listParamPanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            this.paramPanel.SuspendLayout();
            this.xyGraphParamCollectionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.listParamPanel);
            this.panel.Controls.Add(this.xyGraphParamCollectionPanel);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(665, 511);
            this.panel.TabIndex = 0;
            // 
            // listParamPanel
            // 
            this.listParamPanel.Controls.Add(this.listPanel);
            this.listParamPanel.Controls.Add(this.paramPanel);
            this.listParamPanel.Location = new System.Drawing.Point(8, 308);
            this.listParamPanel.Name = "listParamPanel";
            this.listParamPanel.Size = new System.Drawing.Size(648, 198);
            this.listParamPanel.TabIndex = 1;
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.listDisplayParamCollectionEditPane);
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(320, 198);
            this.listPanel.TabIndex = 0;
            // 
            // listDisplayParamCollectionEditPane
            // 
            this.listDisplayParamCollectionEditPane.Add_Enabled = true;
            this.listDisplayParamCollectionEditPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listDisplayParamCollectionEditPane.Delete_Enabled = true;
            this.listDisplayParamCollectionEditPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listDisplayParamCollectionEditPane.Down_Enabled = true;
            this.listDisplayParamCollectionEditPane.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.listDisplayParamCollectionEditPane.Location = new System.Drawing.Point(0, 0);
            this.listDisplayParamCollectionEditPane.Name = "listDisplayParamCollectionEditPane";
            this.listDisplayParamCollectionEditPane.Size = new System.Drawing.Size(320, 198);
            this.listDisplayParamCollectionEditPane.TabIndex = 3;
            this.listDisplayParamCollectionEditPane.Up_Enabled = true;
            // 
            // paramPanel
            // 
            this.paramPanel.Controls.Add(this.outputParamCollectionEditPane);
            this.paramPanel.Location = new System.Drawing.Point(324, 0);
            this.paramPanel.Name = "paramPanel";
            this.paramPanel.Size = new System.Drawing.Size(320, 198);
            this.paramPanel.TabIndex = 1;
            // 
            // outputParamCollectionEditPane
            // 
            this.outputParamCollectionEditPane.Add_Enabled = true;
            this.outputParamCollectionEditPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.outputParamCollectionEditPane.Delete_Enabled = true;
            this.outputParamCollectionEditPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputParamCollectionEditPane.Down_Enabled = true;
            this.outputParamCollectionEditPane.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.outputParamCollectionEditPane.Location = new System.Drawing.Point(0, 0);
            this.outputParamCollectionEditPane.Name = "outputParamCollectionEditPane";
            this.outputParamCollectionEditPane.Size = new System.Drawing.Size(320, 198);
            this.outputParamCollectionEditPane.TabIndex = 4;
            this.outputParamCollectionEditPane.Up_Enabled = true;
            // 
            // xyGraphParamCollectionPanel
            // 
            this.xyGraphParamCollectionPanel.Controls.Add(this.xyGraphParamCollectionEditPane);
            this.xyGraphParamCollectionPanel.Controls.Add(this.datumAssignmentButtonUI);
            this.xyGraphParamCollectionPanel.Location = new System.Drawing.Point(8, 0);
            this.xyGraphParamCollectionPanel.Name = "xyGraphParamCollectionPanel";
            this.xyGraphParamCollectionPanel.Size = new System.Drawing.Size(648, 302);
            this.xyGraphParamCollectionPanel.TabIndex = 0;
            // 
            // xyGraphParamCollectionEditPane
            // 
            this.xyGraphParamCollectionEditPane.Add_Enabled = true;
            this.xyGraphParamCollectionEditPane.AutoScaling = false;
            this.xyGraphParamCollectionEditPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xyGraphParamCollectionEditPane.Delete_Enabled = true;
            this.xyGraphParamCollectionEditPane.Down_Enabled = true;
            this.xyGraphParamCollectionEditPane.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.xyGraphParamCollectionEditPane.Location = new System.Drawing.Point(0, 30);
            this.xyGraphParamCollectionEditPane.Name = "xyGraphParamCollectionEditPane";
            this.xyGraphParamCollectionEditPane.ParamEnabled = true;
            this.xyGraphParamCollectionEditPane.Size = new System.Drawing.Size(648, 272);
            this.xyGraphParamCollectionEditPane.TabIndex = 2;
            this.xyGraphParamCollectionEditPane.Up_Enabled = true;
            this.xyGraphParamCollectionEditPane.DockChanged += new System.EventHandler(this.xyGraphParamCollectionEditPane_DockChanged);
            // 
            // datumAssignmentButtonUI
            // 
            this.datumAssignmentButtonUI.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.datumAssignmentButtonUI.Location = new System.Drawing.Point(323, 3);
            this.datumAssignmentButtonUI.Name = "datumAssignmentButtonUI";
            this.datumAssignmentButtonUI.Size = new System.Drawing.Size(324, 24);
            this.datumAssignmentButtonUI.TabIndex = 0;
            this.datumAssignmentButtonUI.Enter += new System.EventHandler(this.datumAssignmentButtonUI_Enter);
            this.datumAssignmentButtonUI.Leave += new System.EventHandler(this.datumAssignmentButtonUI_Leave);
            // 
            // DisplaySetupUI
            // 
            this.Controls.Add(this.panel);
            this.Name = "DisplaySetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.panel.ResumeLayout(false);
            this.listParamPanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            this.paramPanel.ResumeLayout(false);
            this.xyGraphParamCollectionPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Explicit interface members forward to the inherited Control properties. ParentForm is
        /// null while the control is not placed on a form.
        /// </summary>
        bool IDisplaySetupUI.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        Form IDisplaySetupUI.ParentForm
        {
            get
            {
                return this.ParentForm;
            }
        }
    }
}
