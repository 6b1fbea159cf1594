/*
 * Hosts a C-V sweep test setup editor as five tab pages: channel, measurement, function, auto
 * analysis and display, each filled by its own setup panel. Tab changes become one selection event
 * per page, and the Apply button raises its own event. Edit-menu change requests from the child
 * panels and the title pane all funnel through changeMenu into one outward event. Leaving a tab is
 * vetoed whenever the CheckPage handler returns false. SetAccountMenu pushes one user account
 * state to the title pane and to all five panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Profile;
using Agilent.B1500.Test.Bench.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class CvSweepSetupEditorUI : TestSetupEditorUI, ICvSweepSetupEditorUI, ITestSetupEditorUI
    {
        /// <summary>
        /// Unlike the delegates below, this one starts null, so changeMenu must test it before
        /// invoking.
        /// </summary>
        EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// These backing delegates for the selection and Apply events are seeded with Fallback in
        /// the constructor, so the handlers that raise them can invoke them without a null check.
        /// </summary>
        EventHandler onChannelSelected;
        EventHandler onMeasureSelected;
        EventHandler onFuncSelected;
        EventHandler onAnalysisSelected;
        EventHandler onDispSelected;
        EventHandler onApplyFunctionButtonClicked;

        #region component members
        private IContainer components;
        private Panel tabControlPanel;
        private TabControl tabControl;
        private TestSetupEditorUI.ExtTabPage channelSetupTabPage;
        private TestSetupEditorUI.ExtTabPage functionSetupTabPage;
        private FunctionSetupUI functionSetupUI;
        private CvSweepMeasurementSetupUI cvSweepMeasurementSetupUI;
        private ChannelSetupUI channelSetupUI;
        private TestSetupEditorUI.ExtTabPage measureSetupTabPage;
        private TestSetupEditorUI.ExtTabPage autoAnalysisSetupTabPage;
        private TestSetupEditorUI.ExtTabPage displaySetupTabPage;
        private DisplaySetupUI displaySetupUI;
        private AutoAnalysisSetupUI autoAnalysisSetupUI;
        private Button applyFunctionButton;
        private Panel pnlFunctionButtons;
        #endregion

        #region public attributes
        /// <summary>
        /// A handler must be attached before the user first leaves a tab, because the Deselecting
        /// lambda calls this with no null check. With several handlers, only the last one's return
        /// value decides.
        /// </summary>
        public event Func<bool> CheckPage;
        #endregion

        #region public members
        public CvSweepSetupEditorUI()
        {
            // This must run first, because it creates the child panels that the lines below
            // subscribe to.
            InitializeComponent();
            this.onChannelSelected      = Fallback;
            this.onMeasureSelected      = Fallback;
            this.onFuncSelected         = Fallback;
            this.onAnalysisSelected     = Fallback;
            this.onDispSelected         = Fallback;
            this.onApplyFunctionButtonClicked = Fallback;
            channelSetupUI.ChannelDefinitionSetupUI.EditMenuChangeRequest +=
                ChannelDefinitionSetupUI_EditMenuChangeRequest;
            channelSetupUI.MiscellaneousVarSetupUI.EditMenuChangeRequest +=
                MiscellaneousVarSetupUI_EditMenuChangeRequest;
            cvSweepMeasurementSetupUI.EditMenuChangeRequest += cvSweepMeasurementSetupUI_EditMenuChangeRequest;
            functionSetupUI.AnalysisSetupUI.EditMenuChangeRequest +=
                AnalysisSetupUI_EditMenuChangeRequest;
            functionSetupUI.UserSetupUI.EditMenuChangeRequest +=
                UserSetupUI_EditMenuChangeRequest;
            autoAnalysisSetupUI.EditMenuChangeRequest +=
                autoAnalysisSetupUI_EditMenuChangeRequest;
            displaySetupUI.EditMenuChangeRequest += displaySetupUI_EditMenuChangeRequest;
            TitlePaneUI.EditMenuChangeRequest += TitlePaneUI_EditMenuChangeRequest;
            // Deselecting fires before the selection moves. Setting Cancel keeps the current tab,
            // so SelectedIndexChanged does not fire and no page event is raised.
            tabControl.Deselecting += ((sender,e) => e.Cancel = !CheckPage());
        }

        public event EventHandler ChannelSetupSelected
        {
            add { this.onChannelSelected += value; }
            remove { this.onChannelSelected -= value; }
        }

        public event EventHandler MeasurementSetupSelected
        {
            add { this.onMeasureSelected += value; }
            remove { this.onMeasureSelected -= value; }
        }

        public event EventHandler FunctionSetupSelected
        {
            add { this.onFuncSelected += value; }
            remove { this.onFuncSelected -= value; }
        }

        public event EventHandler AnalysisSetupSelected
        {
            add { this.onAnalysisSelected += value; }
            remove { this.onAnalysisSelected -= value; }
        }

        public event EventHandler DisplaySetupSelected
        {
            add { this.onDispSelected += value; }
            remove { this.onDispSelected -= value; }
        }

        public event EventHandler ApplyFunctionButtonClicked
        {
            add { this.onApplyFunctionButtonClicked += value; }
            remove { this.onApplyFunctionButtonClicked -= value; }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        public bool ApplyFunctionButtonEnabled
        {
            get { return this.applyFunctionButton.Enabled; }
            set { this.applyFunctionButton.Enabled = value; }
        }

        public IChannelSetupUI ChannelSetupUI
        {
            get { return this.channelSetupUI; }
        }

        public ICvSweepMeasurementSetupUI MeasurementSetupUI
        {
            get { return this.cvSweepMeasurementSetupUI; }
        }

        public IFunctionSetupUI FunctionSetupUI
        {
            get { return this.functionSetupUI; }
        }

        public AutoAnalysisSetupUI AnalysisSetupUI
        {
            get { return this.autoAnalysisSetupUI; }
        }

        public IDisplaySetupUI DisplaySetupUI
        {
            get { return this.displaySetupUI; }
        }

        /// <summary>
        /// These page accessors let callers pass a page back to SelectTabPage or compare it with
        /// the selected tab.
        /// </summary>
        public TabPage ChannelPage
        {
            get { return this.channelSetupTabPage; }
        }

        public TabPage MeasurementPage
        {
            get { return this.measureSetupTabPage; }
        }

        public TabPage FunctionPage
        {
            get { return this.functionSetupTabPage; }
        }

        public TabPage AnalysisPage
        {
            get { return this.autoAnalysisSetupTabPage; }
        }

        public TabPage DisplayPage
        {
            get { return this.displaySetupTabPage; }
        }

        /// <summary>
        /// A change made here goes through the same Deselecting veto and SelectedIndexChanged
        /// dispatch as a user click.
        /// </summary>
        public void SelectTabPage(TabPage tabpage)
        {
            this.tabControl.SelectedTab = tabpage;
        }

        /// <summary>
        /// Panels are updated in the same order as the tabs, after the title pane.
        /// </summary>
        public void SetAccountMenu(MenuStateList.UserAccountState userState)
        {
            this.TitlePaneUI.SetEditMenu(userState);
            this.channelSetupUI.SetEditMenu(userState);
            this.cvSweepMeasurementSetupUI.SetEditMenu(userState);
            this.functionSetupUI.SetEditMenu(userState);
            this.autoAnalysisSetupUI.SetEditMenu(userState);
            this.displaySetupUI.SetEditMenu(userState);
        }
        #endregion

        #region internal members
        /// <summary>
        /// The shared style traits are applied at load time, after the base load handling, rather
        /// than in the designer code.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            (new TabControlTraits()).ApplyTo(this.tabControl);
            (new ButtonTraits()).ApplyTo(this.applyFunctionButton);
        }
        #endregion

        /// <summary>
        /// Pages are matched by reference. A tab that matches none of the five raises nothing.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == this.channelSetupTabPage)
            {
                onChannelSelected(this, e);
            }
            else if (tabControl.SelectedTab == this.measureSetupTabPage)
            {
                onMeasureSelected(this, e);
            }
            else if (tabControl.SelectedTab == this.functionSetupTabPage)
            {
                onFuncSelected(this, e);
            }
            else if (tabControl.SelectedTab == this.autoAnalysisSetupTabPage)
            {
                onAnalysisSelected(this, e);
            }
            else if (tabControl.SelectedTab == this.displaySetupTabPage)
            {
                onDispSelected(this, e);
            }
        }

        private void applyFunctionButton_Click(object sender, EventArgs e)
        {
            // EventArgs.Empty is passed instead of the click arguments, so handlers get no details
            // of the click.
            this.onApplyFunctionButtonClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each of the eight handlers forwards its list and menu unchanged to changeMenu, so the
        /// outward subscriber cannot tell which panel made the request.
        /// </summary>
        void ChannelDefinitionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void MiscellaneousVarSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void cvSweepMeasurementSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void UserSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void AnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void displaySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void autoAnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        void changeMenu(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        #region internal members
        /// <summary>
        /// Matches the EventHandler signature so it can seed every selection delegate and does
        /// nothing when invoked.
        /// </summary>
        private static void Fallback(Object sender, EventArgs args)
        {
            //In this case, all events are connected to presenter, so fallback should not be called.
        }

        /// <summary>
        /// Places the Apply panel directly under the function panel's RealHeight and gives it the
        /// same left edge and width. With the designer value 481, Top becomes 481 and the 28-pixel
        /// panel ends at 509, the tab page height. The null checks skip resizes that arrive before
        /// these fields are assigned.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.pnlFunctionButtons != null && this.functionSetupUI != null)
            {
                this.pnlFunctionButtons.Top = this.functionSetupUI.RealHeight;
                this.pnlFunctionButtons.Left = this.functionSetupUI.Left;
                this.pnlFunctionButtons.Width = this.functionSetupUI.Width;
            }
        }
        /// <summary>
        /// The container owns designer components. The child controls are disposed through the base
        /// class.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region designer code
        /// <summary>
        /// Layout is suspended on every container until all properties are set, then resumed
        /// without an immediate relayout. Tabs are added in Channel, Measurement, Function, Auto
        /// Analysis, Display order, which matches their TabIndex values 0 to 4. tabControlPanel
        /// sits 24 pixels down, and SetChildIndex 0 brings it to the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.channelSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.channelSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.ChannelSetupUI();
            this.measureSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.cvSweepMeasurementSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.CvSweepMeasurementSetupUI();
            this.functionSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.pnlFunctionButtons = new System.Windows.Forms.Panel();
            this.applyFunctionButton = new System.Windows.Forms.Button();
            this.functionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionSetupUI();
            this.autoAnalysisSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.autoAnalysisSetupUI = new Agilent.B1500.Analysis.Operation.AutoAnalysisSetupUI();
            this.displaySetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.displaySetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.DisplaySetupUI();
            this.tabControlPanel = new System.Windows.Forms.Panel();
            this.tabControl.SuspendLayout();
            this.channelSetupTabPage.SuspendLayout();
            this.measureSetupTabPage.SuspendLayout();
            this.functionSetupTabPage.SuspendLayout();
            this.pnlFunctionButtons.SuspendLayout();
            this.autoAnalysisSetupTabPage.SuspendLayout();
            this.displaySetupTabPage.SuspendLayout();
            this.tabControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.channelSetupTabPage);
            this.tabControl.Controls.Add(this.measureSetupTabPage);
            this.tabControl.Controls.Add(this.functionSetupTabPage);
            this.tabControl.Controls.Add(this.autoAnalysisSetupTabPage);
            this.tabControl.Controls.Add(this.displaySetupTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(677, 536);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // channelSetupTabPage
            // 
            this.channelSetupTabPage.AutoScroll = true;
            this.channelSetupTabPage.AutoScrollControlIntoView = true;
            this.channelSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.channelSetupTabPage.Controls.Add(this.channelSetupUI);
            this.channelSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.channelSetupTabPage.Name = "channelSetupTabPage";
            this.channelSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.channelSetupTabPage.TabIndex = 0;
            this.channelSetupTabPage.Text = "Channel";
            // 
            // channelSetupUI
            // 
            this.channelSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.channelSetupUI.Location = new System.Drawing.Point(0, 0);
            this.channelSetupUI.Name = "channelSetupUI";
            this.channelSetupUI.Size = new System.Drawing.Size(669, 509);
            this.channelSetupUI.TabIndex = 0;
            // 
            // measureSetupTabPage
            // 
            this.measureSetupTabPage.AutoScroll = true;
            this.measureSetupTabPage.AutoScrollControlIntoView = true;
            this.measureSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.measureSetupTabPage.Controls.Add(this.cvSweepMeasurementSetupUI);
            this.measureSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.measureSetupTabPage.Name = "measureSetupTabPage";
            this.measureSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.measureSetupTabPage.TabIndex = 1;
            this.measureSetupTabPage.Text = "Measurement";
            // 
            // cvSweepMeasurementSetupUI
            // 
            this.cvSweepMeasurementSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cvSweepMeasurementSetupUI.Location = new System.Drawing.Point(0, 0);
            this.cvSweepMeasurementSetupUI.Name = "cvSweepMeasurementSetupUI";
            this.cvSweepMeasurementSetupUI.Size = new System.Drawing.Size(669, 509);
            this.cvSweepMeasurementSetupUI.TabIndex = 0;
            // 
            // functionSetupTabPage
            // 
            this.functionSetupTabPage.AutoScroll = true;
            this.functionSetupTabPage.AutoScrollControlIntoView = true;
            this.functionSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.functionSetupTabPage.Controls.Add(this.pnlFunctionButtons);
            this.functionSetupTabPage.Controls.Add(this.functionSetupUI);
            this.functionSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.functionSetupTabPage.Name = "functionSetupTabPage";
            this.functionSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.functionSetupTabPage.TabIndex = 2;
            this.functionSetupTabPage.Text = "Function";
            // 
            // pnlFunctionButtons
            // 
            this.pnlFunctionButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFunctionButtons.Controls.Add(this.applyFunctionButton);
            this.pnlFunctionButtons.Location = new System.Drawing.Point(566, 480);
            this.pnlFunctionButtons.Name = "pnlFunctionButtons";
            this.pnlFunctionButtons.Size = new System.Drawing.Size(100, 28);
            this.pnlFunctionButtons.TabIndex = 2;
            // 
            // applyFunctionButton
            // 
            this.applyFunctionButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.applyFunctionButton.Location = new System.Drawing.Point(14, 0);
            this.applyFunctionButton.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.applyFunctionButton.Name = "applyFunctionButton";
            this.applyFunctionButton.Size = new System.Drawing.Size(86, 28);
            this.applyFunctionButton.TabIndex = 1;
            this.applyFunctionButton.Text = "Apply";
            this.applyFunctionButton.Click += new System.EventHandler(this.applyFunctionButton_Click);
            // 
            // functionSetupUI
            // 
            this.functionSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionSetupUI.Location = new System.Drawing.Point(0, 0);
            this.functionSetupUI.Name = "functionSetupUI";
            this.functionSetupUI.RealHeight = 481;
            this.functionSetupUI.Size = new System.Drawing.Size(669, 509);
            this.functionSetupUI.TabIndex = 1;
            // 
            // autoAnalysisSetupTabPage
            // 
            this.autoAnalysisSetupTabPage.AutoScroll = true;
            this.autoAnalysisSetupTabPage.AutoScrollControlIntoView = true;
            this.autoAnalysisSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.autoAnalysisSetupTabPage.Controls.Add(this.autoAnalysisSetupUI);
            this.autoAnalysisSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.autoAnalysisSetupTabPage.Name = "autoAnalysisSetupTabPage";
            this.autoAnalysisSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.autoAnalysisSetupTabPage.TabIndex = 3;
            this.autoAnalysisSetupTabPage.Text = "Auto Analysis";
            // 
            // autoAnalysisSetupUI
            // 
            this.autoAnalysisSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoAnalysisSetupUI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoAnalysisSetupUI.Location = new System.Drawing.Point(0, 0);
            this.autoAnalysisSetupUI.Name = "autoAnalysisSetupUI";
            this.autoAnalysisSetupUI.Size = new System.Drawing.Size(669, 509);
            this.autoAnalysisSetupUI.TabIndex = 0;
            // 
            // displaySetupTabPage
            // 
            this.displaySetupTabPage.AutoScroll = true;
            this.displaySetupTabPage.AutoScrollControlIntoView = true;
            this.displaySetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.displaySetupTabPage.Controls.Add(this.displaySetupUI);
            this.displaySetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.displaySetupTabPage.Name = "displaySetupTabPage";
            this.displaySetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.displaySetupTabPage.TabIndex = 4;
            this.displaySetupTabPage.Text = "Display";
            // 
            // displaySetupUI
            // 
            this.displaySetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displaySetupUI.Location = new System.Drawing.Point(0, 0);
            this.displaySetupUI.Name = "displaySetupUI";
            this.displaySetupUI.Size = new System.Drawing.Size(669, 509);
            this.displaySetupUI.TabIndex = 1;
            // 
            // tabControlPanel
            // 
            this.tabControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPanel.Controls.Add(this.tabControl);
            this.tabControlPanel.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel.Name = "tabControlPanel";
            this.tabControlPanel.Size = new System.Drawing.Size(677, 536);
            this.tabControlPanel.TabIndex = 1;
            // 
            // CvSweepSetupEditorUI
            // 
            this.Controls.Add(this.tabControlPanel);
            this.Name = "CvSweepSetupEditorUI";
            this.Size = new System.Drawing.Size(677, 560);
            this.Controls.SetChildIndex(this.tabControlPanel, 0);
            this.tabControl.ResumeLayout(false);
            this.channelSetupTabPage.ResumeLayout(false);
            this.measureSetupTabPage.ResumeLayout(false);
            this.functionSetupTabPage.ResumeLayout(false);
            this.pnlFunctionButtons.ResumeLayout(false);
            this.autoAnalysisSetupTabPage.ResumeLayout(false);
            this.displaySetupTabPage.ResumeLayout(false);
            this.tabControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ITestSetupEditorUI members

        /// <summary>
        /// This explicit interface implementation returns the inherited Control.ParentForm through
        /// the interface.
        /// </summary>
        Form ITestSetupEditorUI.ParentForm
        {
            get
            {
                return this.ParentForm;
            }
        }

        #endregion
    }
}
