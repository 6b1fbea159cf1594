/*
 * A tabbed setup editor that hosts five panels (channel, measurement, function, auto analysis and
 * display) and speaks for them to its owner. Each tab selection is raised as its own event.
 * Edit-menu change requests from every child panel and the title pane are sent out through one
 * EditMenuChangeRequest event, and SetAccountMenu pushes one account state down into all of their
 * edit menus. Leaving a tab is cancelled whenever CheckPage returns false. The function tab has an
 * Apply button whose click is raised as an event and whose enabled state can be set from any
 * thread.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileSetupEditorUI : TestSetupEditorUI, IVersatileSetupEditorUI
    {
        /// <summary>
        /// Backing delegates for the six public selection and click events, which are exposed
        /// through custom add/remove accessors.
        /// </summary>
        private EventHandler onChannelSelected;
        private EventHandler onMeasurementSelected;
        private EventHandler onFunctionSelected;
        private EventHandler onAnalysisSelected;
        private EventHandler onDisplaySelected;
        private EventHandler onApplyFunctionButtonClicked;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel tabControlPanel;
        private VersatileChannelSetupUI channelSetupUI;
        private System.Windows.Forms.TabControl tabControl;
        private TestSetupEditorUI.ExtTabPage functionSetupTabPage;
        private FunctionSetupUI functionSetupUI;
        private TestSetupEditorUI.ExtTabPage autoAnalysisSetupTabPage;
        private Agilent.B1500.Analysis.Operation.AutoAnalysisSetupUI autoAnalysisSetupUI;
        private TestSetupEditorUI.ExtTabPage displaySetupTabPage;
        private DisplaySetupUI displaySetupUI;
        private TestSetupEditorUI.ExtTabPage channelSetupTabPage;
        private TestSetupEditorUI.ExtTabPage measurementSetupTabPage;
        private VersatileMeasurementSetupUI measurementSetupUI;
        private System.Windows.Forms.Button applyFunctionButton;
        private System.Windows.Forms.Panel pnlFunctionButtons;

        /// <summary>
        /// Unlike the six fields above, this starts null, so changeMenu tests it before raising.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// Raised from the tab control's Deselecting event, and a false result cancels the tab
        /// switch. With several subscribers, only the last handler's return value decides.
        /// </summary>
        public event Func<bool> CheckPage;

        public VersatileSetupEditorUI()
        {
            InitializeComponent();
            // Seeding each delegate with the empty Fallback lets the handlers raise it without a
            // null check. Because subscribers are only ever combined onto Fallback, it stays in
            // the chain even after all of them are removed.
            this.onChannelSelected = Fallback;
            this.onMeasurementSelected = Fallback;
            this.onFunctionSelected = Fallback;
            this.onAnalysisSelected = Fallback;
            this.onDisplaySelected = Fallback;
            this.onApplyFunctionButtonClicked = Fallback;

            // All requests, including those from the function panel's two sub-panels and the
            // inherited title pane, go through changeMenu, so the owner subscribes only once.
            this.channelSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(channelSetupUI_EditMenuChangeRequest);
            this.measurementSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(measurementSetupUI_EditMenuChangeRequest);
            this.functionSetupUI.AnalysisSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.AnalysisSetupUI_EditMenuChangeRequest);
            this.functionSetupUI.UserSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.UserSetupUI_EditMenuChangeRequest);
            this.autoAnalysisSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(autoAnalysisSetupUI_EditMenuChangeRequest);
            this.displaySetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.displaySetupUI_EditMenuChangeRequest);
            this.TitlePaneUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(TitlePaneUI_EditMenuChangeRequest);

            //checking Tabpage change
            this.tabControl.Deselecting += (sender, e) => e.Cancel = !this.CheckPage();
        }

        /// <summary>
        /// These accessors add to and remove from the Fallback-seeded fields, not from
        /// compiler-generated backing fields.
        /// </summary>
        public event EventHandler ChannelSetupSelected
        {
            add { this.onChannelSelected += value; }
            remove { this.onChannelSelected -= value; }
        }

        public event EventHandler MeasurementSetupSelected
        {
            add { this.onMeasurementSelected += value; }
            remove { this.onMeasurementSelected -= value; }
        }

        public event EventHandler FunctionSetupSelected
        {
            add { this.onFunctionSelected += value; }
            remove { this.onFunctionSelected -= value; }
        }

        public event EventHandler AnalysisSetupSelected
        {
            add { this.onAnalysisSelected += value; }
            remove { this.onAnalysisSelected -= value; }
        }

        public event EventHandler DisplaySetupSelected
        {
            add { this.onDisplaySelected += value; }
            remove { this.onDisplaySelected -= value; }
        }

        public event EventHandler ApplyFunctionButtonClicked
        {
            add { this.onApplyFunctionButtonClicked += value; }
            remove { this.onApplyFunctionButtonClicked -= value; }
        }

        /// <summary>
        /// Subscribers attach directly to the private event, which changeMenu raises for every
        /// child request.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// The getter reads the button directly. The setter uses Control.Invoke when called off the
        /// UI thread, which blocks until the UI thread has applied the value.
        /// </summary>
        public bool ApplyFunctionButtonEnabled
        {
            get
            {
                return this.applyFunctionButton.Enabled;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetStatusMethod(SetApplyFunctionButtonEnabled), value);
                }
                else
                {
                    this.SetApplyFunctionButtonEnabled(value);
                }
            }
        }

        /// <summary>
        /// Most children are exposed through their interfaces, but AnalysisSetupUI returns the
        /// concrete AutoAnalysisSetupUI type.
        /// </summary>
        public IVersatileChannelSetupUI ChannelSetupUI
        {
            get { return this.channelSetupUI; }
        }

        public IVersatileMeasurementSetupUI MeasurementSetupUI
        {
            get { return this.measurementSetupUI; }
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
        /// These page properties let callers pick a tab for SelectTabPage, or compare against it,
        /// without reaching into the tab control.
        /// </summary>
        public TabPage ChannelPage 
        { 
            get { return this.channelSetupTabPage; } 
        }

        public TabPage MeasurementPage 
        { 
            get { return this.measurementSetupTabPage; } 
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
        /// A selection made here goes through the same SelectedIndexChanged handler as a user
        /// click, so the matching ...Selected event is raised when the tab changes.
        /// </summary>
        public void SelectTabPage(TabPage tabPage)
        {
            this.tabControl.SelectedTab = tabPage;
        }

        /// <summary>
        /// The title pane and all five child panels get the same state, so their edit menus stay
        /// consistent.
        /// </summary>
        public void SetAccountMenu(GuiModels.MenuStateList.UserAccountState userState)
        {
            this.TitlePaneUI.SetEditMenu(userState);
            this.channelSetupUI.SetEditMenu(userState);
            this.measurementSetupUI.SetEditMenu(userState);
            this.functionSetupUI.SetEditMenu(userState);
            this.autoAnalysisSetupUI.SetEditMenu(userState);
            this.displaySetupUI.SetEditMenu(userState);
        }

        /// <summary>
        /// Styling traits are applied once, after base loading, to the tab control and the Apply
        /// button only.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            TabControlTraits traitTabs = new TabControlTraits();
            traitTabs.ApplyTo(this.tabControl);

            ButtonTraits traitAplButton = new ButtonTraits();
            traitAplButton.ApplyTo(this.applyFunctionButton);
        }

        /// <summary>
        /// Control.Invoke takes a Delegate, so this type wraps SetApplyFunctionButtonEnabled for
        /// cross-thread calls.
        /// </summary>
        delegate void SetStatusMethod(bool status);

        private void SetApplyFunctionButtonEnabled(bool value)
        {
            this.applyFunctionButton.Enabled = value;
        }

        // select event handler
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the selected tab by reference against the five pages. A tab that matches
            // none of them, including no selection, raises nothing.
            if (this.tabControl.SelectedTab == this.channelSetupTabPage)
            {
                this.onChannelSelected(this, e);
            }
            else if (this.tabControl.SelectedTab == this.measurementSetupTabPage)
            {
                this.onMeasurementSelected(this, e);
            }
            else if (this.tabControl.SelectedTab == this.functionSetupTabPage)
            {
                this.onFunctionSelected(this, e);
            }
            else if (this.tabControl.SelectedTab == this.autoAnalysisSetupTabPage)
            {
                this.onAnalysisSelected(this, e);
            }
            else if (this.tabControl.SelectedTab == this.displaySetupTabPage)
            {
                this.onDisplaySelected(this, e);
            }
        }

        private void applyFunctionButton_Click(object sender, EventArgs e)
        {
            // Subscribers get this editor as sender, not the button, and always get
            // EventArgs.Empty.
            this.onApplyFunctionButtonClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Default voidmethod.
        /// </summary>
        static void Fallback(object sender, EventArgs args)
        {
            return;
        }

        /// <summary>
        /// tabpage'MenuCmdReqEvent
        /// </summary>
        private void channelSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // This handler and the six below are identical, and each one forwards unchanged to
            // changeMenu.
            this.changeMenu(list, menu);
        }
        private void measurementSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            this.changeMenu(list, menu);
        }
        private void UserSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            this.changeMenu(list, menu);
        }
        private void AnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            this.changeMenu(list, menu);
        }
        private void displaySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            this.changeMenu(list, menu);
        }
        private void autoAnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            this.changeMenu(list, menu);
        }
        private void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            this.changeMenu(list, menu);
        }

        /// <summary>
        /// Passes the list and menu on as they arrived. If nothing has subscribed, the request is
        /// dropped.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Keeps the Apply panel just below the function panel's content and lined up with it. With
        /// the designer values, RealHeight 481 puts the panel's top at 481, so its height of 28
        /// ends at 509, the bottom of the tab page. The null checks cover a resize raised before
        /// InitializeComponent has created these controls.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (this.pnlFunctionButtons != null
                && this.functionSetupUI != null)
            {
                this.pnlFunctionButtons.Top = this.functionSetupUI.RealHeight;
                this.pnlFunctionButtons.Left = this.functionSetupUI.Left;
                this.pnlFunctionButtons.Width = this.functionSetupUI.Width;
            }
        }        

        /// <summary>
        /// Disposes the designer container before the base class disposes the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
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
            this.tabControlPanel = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.channelSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.channelSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.VersatileChannelSetupUI();
            this.measurementSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.measurementSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.VersatileMeasurementSetupUI();
            this.functionSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.pnlFunctionButtons = new System.Windows.Forms.Panel();
            this.applyFunctionButton = new System.Windows.Forms.Button();
            this.functionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionSetupUI();
            this.autoAnalysisSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.autoAnalysisSetupUI = new Agilent.B1500.Analysis.Operation.AutoAnalysisSetupUI();
            this.displaySetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.displaySetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.DisplaySetupUI();
            this.tabControlPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.channelSetupTabPage.SuspendLayout();
            this.measurementSetupTabPage.SuspendLayout();
            this.functionSetupTabPage.SuspendLayout();
            this.pnlFunctionButtons.SuspendLayout();
            this.autoAnalysisSetupTabPage.SuspendLayout();
            this.displaySetupTabPage.SuspendLayout();
            this.SuspendLayout();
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
            // tabControl
            // 
            this.tabControl.Controls.Add(this.channelSetupTabPage);
            this.tabControl.Controls.Add(this.measurementSetupTabPage);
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
            // measurementSetupTabPage
            // 
            this.measurementSetupTabPage.AutoScroll = true;
            this.measurementSetupTabPage.AutoScrollControlIntoView = true;
            this.measurementSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.measurementSetupTabPage.Controls.Add(this.measurementSetupUI);
            this.measurementSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.measurementSetupTabPage.Name = "measurementSetupTabPage";
            this.measurementSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.measurementSetupTabPage.TabIndex = 1;
            this.measurementSetupTabPage.Text = "Measurement";
            // 
            // measurementSetupUI
            // 
            this.measurementSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementSetupUI.Location = new System.Drawing.Point(0, 0);
            this.measurementSetupUI.Name = "measurementSetupUI";
            this.measurementSetupUI.Size = new System.Drawing.Size(669, 509);
            this.measurementSetupUI.TabIndex = 0;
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
            this.autoAnalysisSetupUI.TabIndex = 1;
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
            this.displaySetupUI.TabIndex = 0;
            // 
            // VersatileSetupEditorUI
            // 
            this.Controls.Add(this.tabControlPanel);
            this.Name = "VersatileSetupEditorUI";
            this.Size = new System.Drawing.Size(677, 560);
            this.Controls.SetChildIndex(this.tabControlPanel, 0);
            this.tabControlPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.channelSetupTabPage.ResumeLayout(false);
            this.measurementSetupTabPage.ResumeLayout(false);
            this.functionSetupTabPage.ResumeLayout(false);
            this.pnlFunctionButtons.ResumeLayout(false);
            this.autoAnalysisSetupTabPage.ResumeLayout(false);
            this.displaySetupTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Bridge Pattern: Abstraction base

        /// <summary>
        /// An explicit interface implementation that gives ITestSetupEditorUI callers the inherited
        /// Control.ParentForm.
        /// </summary>
        System.Windows.Forms.Form ITestSetupEditorUI.ParentForm
        {
            get { return this.ParentForm; }
        }
        #endregion
    }
}
