/*
 * Hosts the five-tab editor for an IV list sweep test setup (channel, measurement, function, auto
 * analysis, display) and turns its child controls' activity into its own events. The constructor
 * builds the controls, configures the channel and measurement panels, and relays every child
 * panel's edit-menu change request through one EditMenuChangeRequest event. Tab changes are
 * announced through per-tab events whose backing delegates start as a no-op. Leaving a tab can be
 * vetoed by the CheckPage handler. Account state is pushed down to every panel through
 * SetAccountMenu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using static Agilent.B1500.GuiModels.MenuStateList;
using Agilent.B1500.Analysis.Operation;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
  public class IvListSweepSetupEditorUI : TestSetupEditorUI, IIvListSweepSetupEditorUI
  {
    /// <summary>
    /// Backing delegates for the custom-accessor events below. Each starts as Fallback, which is
    /// never removed, so the raise sites can call them without a null check even after every
    /// subscriber has unsubscribed.
    /// </summary>
    private EventHandler onChannelSelected;
    private EventHandler onMeasureSelected;
    private EventHandler onFuncSelected;
    private EventHandler onAnalysisSelected;
    private EventHandler onDispSelected;
    private EventHandler onApplyFunctionButtonClicked;

    /// <summary>
    /// Configuration must be non-null. Configure runs after InitializeComponent because the child
    /// controls exist only from then on.
    /// </summary>
    public IvListSweepSetupEditorUI(IPrimitiveTestSetupEditorConfiguration configuration) {
      Throw.ForNull(configuration);

      InitializeComponent();
      channelSetupUI.Configure(configuration);
      ivListSweepMeasurementSetupUI.Configure(configuration);
      onChannelSelected = Fallback;
      onMeasureSelected = Fallback;
      onFuncSelected = Fallback;
      onAnalysisSelected = Fallback;
      onDispSelected = Fallback;
      onApplyFunctionButtonClicked = Fallback;

      channelSetupUI.ChannelDefinitionSetupUI.EditMenuChangeRequest +=
        ChannelDefinitionSetupUI_EditMenuChangeRequest;
      channelSetupUI.MiscellaneousVarSetupUI.EditMenuChangeRequest +=
        MiscellaneousVarSetupUI_EditMenuChangeRequest;

      ivListSweepMeasurementSetupUI.EditMenuChangeRequest +=
          ivListSweepMeasurementSetupUI_EditMenuChangeRequest;

      functionSetupUI.UserSetupUI.EditMenuChangeRequest +=
        UserSetupUI_EditMenuChangeRequest;

      functionSetupUI.AnalysisSetupUI.EditMenuChangeRequest +=
        AnalysisSetupUI_EditMenuChangeRequest;

      displaySetupUI.EditMenuChangeRequest +=
          displaySetupUI_EditMenuChangeRequest;

      autoAnalysisSetupUI.EditMenuChangeRequest +=
         autoAnalysisSetupUI_EditMenuChangeRequest;

      TitlePaneUI.EditMenuChangeRequest += TitlePaneUI_EditMenuChangeRequest;
      
      // Cancelling Deselecting keeps the current tab selected, so a false from CheckPage blocks
      // the switch and SelectedIndexChanged does not fire for it.
      tabControl.Deselecting += (sender, e) => {
        e.Cancel = !CheckPage();
      };
    }

    /// <summary>
    /// Asked before a tab is left. As with any multicast Func, only the last handler's return value
    /// decides.
    /// </summary>
    public event Func<bool> CheckPage;

    public event EventHandler ChannelSetupSelected {
      add { onChannelSelected += value; }
      remove { onChannelSelected -= value; }
    }

    public event EventHandler MeasurementSetupSelected {
      add { onMeasureSelected += value; }
      remove { onMeasureSelected -= value; }
    }

    public event EventHandler FunctionSetupSelected {
      add { onFuncSelected += value; }
      remove { onFuncSelected -= value; }
    }

    public event EventHandler AnalysisSetupSelected {
      add { onAnalysisSelected += value; }
      remove { onAnalysisSelected -= value; }
    }

    public event EventHandler DisplaySetupSelected {
      add { onDispSelected += value; }
      remove { onDispSelected -= value; }
    }

    public event EventHandler ApplyFunctionButtonClicked {
      add { onApplyFunctionButtonClicked += value; }
      remove { onApplyFunctionButtonClicked -= value; }
    }

    /// <summary>
    /// Forwards subscriptions to the private editMenuChangeRequest event, which receives the
    /// relayed requests from the title pane and every setup panel.
    /// </summary>
    public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
      add { editMenuChangeRequest += value; }
      remove { editMenuChangeRequest -= value; }
    }

    /// <summary>
    /// The setter may be called from a worker thread. When InvokeRequired is true, the change is
    /// sent synchronously to the control's UI thread through Invoke, since WinForms controls must
    /// only be changed on that thread.
    /// </summary>
    public bool ApplyFunctionButtonEnabled {
      get {
        return applyFunctionButton.Enabled;
      }
      set {
        if (InvokeRequired) {
          Invoke(new SetStatusMethod(SetApplyFunctionButtonEnabled), new object[] { value });
        }
        else {
          SetApplyFunctionButtonEnabled(value);
        }
      }
    }

    public IFunctionalChannelSetupUI ChannelSetupUI {
      get { return channelSetupUI; }
    }

    public IIvListSweepMeasurementSetupUI MeasurementSetupUI {
      get { return ivListSweepMeasurementSetupUI; }
    }

    public IFunctionSetupUI FunctionSetupUI {
      get { return functionSetupUI; }
    }

    public AutoAnalysisSetupUI AnalysisSetupUI {
      get { return autoAnalysisSetupUI; }
    }

    public IDisplaySetupUI DisplaySetupUI {
      get { return displaySetupUI; }
    }

    public TabPage ChannelPage {
      get { return channelSetupTabPage; }
    }

    public TabPage MeasurementPage {
      get { return measureSetupTabPage; }
    }

    public TabPage FunctionPage {
      get { return functionSetupTabPage; }
    }

    public TabPage AnalysisPage {
      get { return autoAnalysisSetupTabPage; }
    }

    public TabPage DisplayPage {
      get { return displaySetupTabPage; }
    }

    public void SelectTabPage(TabPage tabpage) {
      tabControl.SelectedTab = tabpage;
    }

    /// <summary>
    /// Passes the same account state to the title pane and every setup panel, so that all their
    /// edit menus follow one user state.
    /// </summary>
    public void SetAccountMenu(UserAccountState userState) {
      TitlePaneUI.SetEditMenu(userState);
      channelSetupUI.SetEditMenu(userState);
      ivListSweepMeasurementSetupUI.SetEditMenu(userState);
      functionSetupUI.SetEditMenu(userState);
      autoAnalysisSetupUI.SetEditMenu(userState);
      displaySetupUI.SetEditMenu(userState);
    }

    /// <summary>
    /// Traits are applied at load time, after the constructor has built and wired the controls.
    /// </summary>
    protected override void OnLoad(EventArgs args) {
      base.OnLoad(args);

      new TabControlTraits().ApplyTo(tabControl);

      new ButtonTraits().ApplyTo(applyFunctionButton);
    }

    private void SetApplyFunctionButtonEnabled(bool value) {
      applyFunctionButton.Enabled = value;
    }

    /// <summary>
    /// Raises the event for whichever tab is now selected; a tab other than the five raises
    /// nothing. Example: choosing the Function tab calls onFuncSelected, which runs the no-op
    /// Fallback and then the FunctionSetupSelected subscribers.
    /// </summary>
    private void tabControl_SelectedIndexChanged(object sender, EventArgs args) {
      if (tabControl.SelectedTab == channelSetupTabPage)
        onChannelSelected(this, args);
      else if (tabControl.SelectedTab == measureSetupTabPage)
        onMeasureSelected(this, args);
      else if (tabControl.SelectedTab == functionSetupTabPage)
        onFuncSelected(this, args);
      else if (tabControl.SelectedTab == autoAnalysisSetupTabPage)
        onAnalysisSelected(this, args);
      else if (tabControl.SelectedTab == displaySetupTabPage)
        onDispSelected(this, args);
    }

    /// <summary>
    /// Subscribers receive this editor as sender, not the button.
    /// </summary>
    private void applyFunctionButton_Click(object sender, EventArgs args) {
      onApplyFunctionButtonClicked(this, EventArgs.Empty);
    }   

    /// <summary>
    /// This handler and the ones below forward the list and menu unchanged. The null check skips
    /// the call when nobody has subscribed to EditMenuChangeRequest.
    /// </summary>
    private void MiscellaneousVarSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    private void ChannelDefinitionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    private void ivListSweepMeasurementSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    private void UserSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    private void AnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    private void autoAnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    private void displaySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
      if (editMenuChangeRequest != null)
        editMenuChangeRequest(list, menu);
    }

    /// <summary>
    /// Initial no-op target for the backing delegates.
    /// </summary>
    private static void Fallback(object sender, EventArgs args) { }

    /// <summary>
    /// Keeps the Apply button panel just below the function setup panel's content height, with the
    /// same left edge and width. The null check covers resizes that happen before
    /// InitializeComponent has assigned the fields. With the designer values (RealHeight 481, width
    /// 669), the panel lands at Top 481, Left 0, Width 669.
    /// </summary>
    protected override void OnResize(EventArgs e) {
      base.OnResize(e);

      if (pnlFunctionButtons != null && functionSetupUI != null) {
        pnlFunctionButtons.Top = functionSetupUI.RealHeight;
        pnlFunctionButtons.Left = functionSetupUI.Left;
        pnlFunctionButtons.Width = functionSetupUI.Width;
      }
    }

    protected override void  Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Private Definition

    /// <summary>
    /// Signature used to marshal SetApplyFunctionButtonEnabled through Invoke.
    /// </summary>
    private delegate void SetStatusMethod(bool status);

    #endregion

    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
    private System.ComponentModel.Container components = null;
    private Panel tabControlPanel;
    private TabControl tabControl;
    private ExtTabPage channelSetupTabPage;
    private ExtTabPage measureSetupTabPage;
    private ExtTabPage functionSetupTabPage;
    private ExtTabPage autoAnalysisSetupTabPage;
    private ExtTabPage displaySetupTabPage;
    private FunctionalChannelSetupUI channelSetupUI;
    private IvListSweepMeasurementSetupUI ivListSweepMeasurementSetupUI;
    private FunctionSetupUI functionSetupUI;
    private AutoAnalysisSetupUI autoAnalysisSetupUI;
    private DisplaySetupUI displaySetupUI;
    private Button applyFunctionButton;
    private Panel pnlFunctionButtons;

    /// <summary>
    /// Designer-built layout. The tab control fills a panel placed 24 pixels down in the
    /// 560-pixel-high control, and SetChildIndex moves that panel to the front of the z-order. The
    /// Apply button panel sits inside the Function tab, anchored bottom-right.
    /// </summary>
    private void InitializeComponent()
    {
      this.tabControl = new System.Windows.Forms.TabControl();
      this.channelSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
      this.channelSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionalChannelSetupUI();
      this.measureSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
      this.ivListSweepMeasurementSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvListSweepMeasurementSetupUI();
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
      this.channelSetupUI.TabIndex = 1;
      // 
      // measureSetupTabPage
      // 
      this.measureSetupTabPage.AutoScroll = true;
      this.measureSetupTabPage.AutoScrollControlIntoView = true;
      this.measureSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
      this.measureSetupTabPage.Controls.Add(this.ivListSweepMeasurementSetupUI);
      this.measureSetupTabPage.Location = new System.Drawing.Point(4, 23);
      this.measureSetupTabPage.Name = "measureSetupTabPage";
      this.measureSetupTabPage.Size = new System.Drawing.Size(669, 509);
      this.measureSetupTabPage.TabIndex = 1;
      this.measureSetupTabPage.Text = "Measurement";
      // 
      // ivListSweepMeasurementSetupUI
      // 
      this.ivListSweepMeasurementSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ivListSweepMeasurementSetupUI.Location = new System.Drawing.Point(0, 0);
      this.ivListSweepMeasurementSetupUI.Name = "ivListSweepMeasurementSetupUI";
      this.ivListSweepMeasurementSetupUI.Size = new System.Drawing.Size(669, 509);
      this.ivListSweepMeasurementSetupUI.TabIndex = 0;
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
      this.displaySetupUI.TabIndex = 2;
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
      // IvListSweepSetupEditorUI
      // 
      this.Controls.Add(this.tabControlPanel);
      this.Name = "IvListSweepSetupEditorUI";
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

    /// <summary>
    /// Explicit interface member returning the form that hosts this control.
    /// </summary>
    Form ITestSetupEditorUI.ParentForm {
      get { return ParentForm; }
    }
  }
}
