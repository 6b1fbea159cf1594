/*
 * Hosts five tabbed setup editors (channel, measurement, function, auto analysis, display) plus an
 * Apply button, and re-raises their activity as events of its own. The constructor builds the
 * controls, configures the channel and measurement editors from one shared configuration, and
 * seeds every selection delegate with a no-op. It routes each child's edit-menu request through
 * changeMenu into a single EditMenuChangeRequest. Tab switches are vetoed through CheckPage.
 * SetAccountMenu stores the account state and pushes it to the title pane and each editor; the
 * Apply button's focus handlers later read that stored state.
 */
#region Import

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Analysis.Operation;

#endregion

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
//*****************************************************************************
///
public class IvSweepSetupEditorUI : 
    TestSetupEditorUI, IIvSweepSetupEditorUI, ITestSetupEditorUI, IEditMenu {

    /// <summary>
    /// Backing delegate for EditMenuChangeRequest, raised only through changeMenu, which skips it
    /// when nobody has subscribed.
    /// </summary>
    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

    /// <summary>
    /// Holds the value last given to SetAccountMenu, and the enum's default until then;
    /// applyFunctionButton_Enter reads it to choose the menu state.
    /// </summary>
    private MenuStateList.UserAccountState userAccountState;

    /// <summary>
    /// Consulted before the tab control leaves the current page, and returning false keeps the user
    /// there. The constructor's handler invokes it without a null check, so a subscriber must be
    /// attached before any tab switch.
    /// </summary>
    public event Func<bool> CheckPage;

    public IvSweepSetupEditorUI(IPrimitiveTestSetupEditorConfiguration configuration) {
        // Throws on a null configuration before any control is built.
        Throw.ForNull(configuration);

        // Must run first, because the Configure calls and event hookups below dereference the
        // child controls it creates.
        InitializeComponent();

        channelSetupUI.Configure(configuration);
        ivSweepMeasurementSetupUI.Configure(configuration);

        // Seeding each delegate with Fallback lets tabControl_SelectedIndexChanged and the Apply
        // handlers invoke them without null checks. This holds even after every outside handler is
        // removed, since Fallback stays in the chain.
        onChannelSelected = Fallback;
        onMeasureSelected = Fallback;
        onFuncSelected = Fallback;
        onAnalysisSelected = Fallback;
        onDispSelected = Fallback;
        onApplyFunctionButtonClicked = Fallback;

        // Each child's request goes to a one-line handler that forwards to changeMenu, so outside
        // listeners subscribe once to this control instead of to every child.
        channelSetupUI.ChannelDefinitionSetupUI.EditMenuChangeRequest
            += ChannelDefinitionSetupUI_EditMenuChangeRequest;
        channelSetupUI.MiscellaneousVarSetupUI.EditMenuChangeRequest
            += MiscellaneousVarSetupUI_EditMenuChangeRequest;
        functionSetupUI.AnalysisSetupUI.EditMenuChangeRequest
            += AnalysisSetupUI_EditMenuChangeRequest;
        functionSetupUI.UserSetupUI.EditMenuChangeRequest
            += UserSetupUI_EditMenuChangeRequest;
        autoAnalysisSetupUI.EditMenuChangeRequest
            += autoAnalysisSetupUI_EditMenuChangeRequest;
        displaySetupUI.EditMenuChangeRequest
            += displaySetupUI_EditMenuChangeRequest;
        ivSweepMeasurementSetupUI.EditMenuChangeRequest
            += ivSweepMeasurementSetupUI_EditMenuChangeRequest;
        TitlePaneUI.EditMenuChangeRequest
            += TitlePaneUI_EditMenuChangeRequest;

        // Setting e.Cancel aborts the deselection, so the selected page stays put and
        // SelectedIndexChanged is not raised while CheckPage returns false.
        tabControl.Deselecting += (sender, e) => e.Cancel = !CheckPage();
    }

    #region TestSetupEditor

    /// <summary>
    /// The custom accessors add subscribers to a private delegate that already holds Fallback; the
    /// same pattern repeats for the five events below.
    /// </summary>
    public event EventHandler ChannelSetupSelected {
        add { onChannelSelected += value; }
        remove { onChannelSelected -= value; }
    }
    private EventHandler onChannelSelected;

    public event EventHandler MeasurementSetupSelected {
        add { onMeasureSelected += value; }
        remove { onMeasureSelected -= value; }
    }
    private EventHandler onMeasureSelected;

    public event EventHandler FunctionSetupSelected {
        add { onFuncSelected += value; }
        remove { onFuncSelected -= value; }
    }
    private EventHandler onFuncSelected;

    public event EventHandler AnalysisSetupSelected {
        add { onAnalysisSelected += value; }
        remove { onAnalysisSelected -= value; }
    }
    private EventHandler onAnalysisSelected;

    public event EventHandler DisplaySetupSelected {
        add { onDispSelected += value; }
        remove { onDispSelected -= value; }
    }
    private EventHandler onDispSelected;

    public event EventHandler ApplyFunctionButtonClicked {
        add { onApplyFunctionButtonClicked += value; }
        remove { onApplyFunctionButtonClicked -= value; }
    }
    private EventHandler onApplyFunctionButtonClicked;
    
    /// <summary>
    /// Aggregates menu requests from the title pane, every child editor, and the Apply button's
    /// focus changes.
    /// </summary>
    public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
        add { editMenuChangeRequest += value; }
        remove { editMenuChangeRequest -= value; }
    }

    public bool ApplyFunctionButtonEnabled {
        get { return applyFunctionButton.Enabled; }
        set {
            // アクセス先GUIスレッドと異なる場合のみ、InvokeRequiredはtrueを返します

            // コントロールの作成元スレッドとは別のスレッドで再生成を試みました。コントロールの作成元スレッドのみ再生成できます。
            // コントロールのハンドルが作成されていない時に発生するようだ。
            if (InvokeRequired) {
                // Marshals the write onto the thread that owns the control; Invoke blocks until
                // the UI thread has run it.
                this.Invoke(new SetStatusMethod(SetApplyFunctionButtonEnabled), value);
                return;
            }
            
            SetApplyFunctionButtonEnabled(value);
        }
    }
    /// <summary>
    /// Signature used with Control.Invoke; it matches SetApplyFunctionButtonEnabled.
    /// </summary>
    private delegate void SetStatusMethod(bool status);

    public IFunctionalChannelSetupUI ChannelSetupUI { get { return channelSetupUI; } }
    public IIvSweepMeasurementSetupUI MeasurementSetupUI { get { return ivSweepMeasurementSetupUI; } }
    public IFunctionSetupUI FunctionSetupUI { get { return functionSetupUI; } }
    public AutoAnalysisSetupUI AnalysisSetupUI { get { return autoAnalysisSetupUI; } }
    public IDisplaySetupUI DisplaySetupUI {
        get { return displaySetupUI; }
    }
    public TabPage ChannelPage { get { return channelSetupTabPage; } }
    public TabPage MeasurementPage { get { return measureSetupTabPage; } }
    public TabPage FunctionPage { get { return functionSetupTabPage; } }
    public TabPage AnalysisPage { get { return autoAnalysisSetupTabPage; } }
    public TabPage DisplayPage { get { return displaySetupTabPage; } }

    /// <summary>
    /// Explicit implementation mapping the interface member onto the inherited ParentForm of this
    /// control.
    /// </summary>
    Form ITestSetupEditorUI.ParentForm { get { return this.ParentForm; } }

    #endregion

    /// <summary>
    /// A successful change raises SelectedIndexChanged, which dispatches to the matching selection
    /// event.
    /// </summary>
    public void SelectTabPage(TabPage tabpage) {
        tabControl.SelectedTab = tabpage;
    }

    #region アクセスパーミッション

    /// <summary>
    /// Source of the int arrays sent with menu requests when the Apply button gains or loses focus.
    /// </summary>
    private MenuStateList stateList = new MenuStateList();

    /// <summary>
    /// The state is stored first so later focus changes on the Apply button use it, then passed to
    /// the title pane and each of the five editors.
    /// </summary>
    public void SetAccountMenu(MenuStateList.UserAccountState userState) {
        userAccountState = userState;
        TitlePaneUI.SetEditMenu(userAccountState);
        channelSetupUI.SetEditMenu(userAccountState);
        ivSweepMeasurementSetupUI.SetEditMenu(userAccountState);
        functionSetupUI.SetEditMenu(userAccountState);
        autoAnalysisSetupUI.SetEditMenu(userAccountState);
        displaySetupUI.SetEditMenu(userAccountState);
    }

    #endregion
    protected override void OnLoad(EventArgs e) {
        base.OnLoad(e);
        new TabControlTraits().ApplyTo(tabControl);
        new ButtonTraits().ApplyTo(applyFunctionButton);
    }

    #region Not Releaced Code

    private void applyFunctionButton_Click(object sender, EventArgs e) {
        // The delegate always holds at least Fallback, so it is raised without a null check.
        onApplyFunctionButtonClicked(this, EventArgs.Empty);
    }

    #endregion

    #region internal, private functions

    private TestSetupEditorUI.ExtTabPage channelSetupTabPage;
    private FunctionalChannelSetupUI channelSetupUI;
    private TestSetupEditorUI.ExtTabPage measureSetupTabPage;
    private IvSweepMeasurementSetupUI ivSweepMeasurementSetupUI;
    private TestSetupEditorUI.ExtTabPage functionSetupTabPage;
    private FunctionSetupUI functionSetupUI;
    private ExtTabPage autoAnalysisSetupTabPage;
    private ExtTabPage displaySetupTabPage;
    private DisplaySetupUI displaySetupUI;
    private AutoAnalysisSetupUI autoAnalysisSetupUI;
    private Button applyFunctionButton;
    private Panel pnlFunctionButtons;

    /// <summary>
    /// Target of the Invoke in ApplyFunctionButtonEnabled, so it runs on the UI thread.
    /// </summary>
    private void SetApplyFunctionButtonEnabled(bool value) {
        applyFunctionButton.Enabled = value;
    }

    /// <summary>
    /// This and the seven handlers below forward unchanged to changeMenu; they differ only in the
    /// child they are attached to in the constructor.
    /// </summary>
    private void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    private void ivSweepMeasurementSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    private void displaySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    private void autoAnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    private void UserSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    private void AnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    private void MiscellaneousVarSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    private void ChannelDefinitionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
        changeMenu(list, menu);
    }

    /// <summary>
    /// Pages are matched by reference, and a selection matching none of the five raises nothing.
    /// </summary>
    private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
        if (tabControl.SelectedTab == channelSetupTabPage) {
            onChannelSelected(this, e);
        } else if (tabControl.SelectedTab == measureSetupTabPage) {
            onMeasureSelected(this, e);
        } else if (tabControl.SelectedTab == functionSetupTabPage) {
            onFuncSelected(this, e);
        } else if (tabControl.SelectedTab == autoAnalysisSetupTabPage) {
            onAnalysisSelected(this, e);
        } else if (tabControl.SelectedTab == displaySetupTabPage) {
            onDispSelected(this, e);
        } 
    }

    /// <summary>
    /// No-op that seeds the selection delegates so invoking them never needs a null check.
    /// </summary>
    private static void Fallback(object sender, EventArgs args) {
    }

    /// <summary>
    /// Forwards the state list and the menu target to outside listeners, and drops the request when
    /// there are none.
    /// </summary>
    private void changeMenu(int[] list, IEditMenu menu) {
        if (editMenuChangeRequest != null) {
            editMenuChangeRequest(list, menu);
        }
    }
    #endregion

    #region IEditMenuメンバ

    /// <summary>
    /// This command and the other empty members below do nothing for this control; Select is the
    /// only one that acts.
    /// </summary>
    public void Cut() {
    }


    public void Copy() {
    }

    public void Paste() {
    }

    public void Rename() {
    }

    public void Delete() {
    }

    /// <summary>
    /// Acts like clicking Apply, but only while the button has focus; otherwise the command is
    /// ignored.
    /// </summary>
    void IEditMenu.Select() {
        if (applyFunctionButton.Focused) {
            onApplyFunctionButtonClicked(this, EventArgs.Empty);
        }
    }

    public void DeleteAll() {
    }

    public void SelectAll() {
    }

    public void UnSelectAll() {
    }

    public void Extended() {
    }

    public void RemarkFlag() {
    }

    private void applyFunctionButton_Enter(object sender, EventArgs e) {
        // Operator accounts keep the initial edit-menu state even while the apply button has
        // focus, so the menu select command is not offered to them; other accounts get the
        // button-select state.
        if (userAccountState == MenuStateList.UserAccountState.Operator) {
            changeMenu(stateList.MenuEditInitState, this);
        } else {
            changeMenu(stateList.MenuEditButtonSelectState, this);
        }
    }

    /// <summary>
    /// Leaving the button resets the menu to the initial state for every account, which undoes the
    /// state set on entry.
    /// </summary>
    private void applyFunctionButton_Leave(object sender, EventArgs e) {
        changeMenu(stateList.MenuEditInitState, this);
    }

    #endregion

    /// <summary>
    /// pnlFunctionButtons is not docked, so each resize moves it to functionSetupUI.RealHeight and
    /// stretches it to the editor's width. With the designer value of 481 and a panel height of 28,
    /// the panel spans 481 to 509. The null check skips resizes that arrive before these fields are
    /// assigned.
    /// </summary>
    protected override void OnResize(EventArgs e) {
        base.OnResize(e);
        if (pnlFunctionButtons != null && functionSetupUI != null) {
            pnlFunctionButtons.Top = functionSetupUI.RealHeight;
            pnlFunctionButtons.Left = functionSetupUI.Left;
            pnlFunctionButtons.Width = functionSetupUI.Width;
        }
    }

    #region InitializeComponent

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
    protected override void Dispose(bool disposing) {
        // Only designer components are disposed here; the base call disposes the child controls.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード
    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
        this.tabControl = new System.Windows.Forms.TabControl();
        this.channelSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
        this.channelSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionalChannelSetupUI();
        this.measureSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
        this.ivSweepMeasurementSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepMeasurementSetupUI();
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
        this.measureSetupTabPage.Controls.Add(this.ivSweepMeasurementSetupUI);
        this.measureSetupTabPage.Location = new System.Drawing.Point(4, 23);
        this.measureSetupTabPage.Name = "measureSetupTabPage";
        this.measureSetupTabPage.Size = new System.Drawing.Size(669, 509);
        this.measureSetupTabPage.TabIndex = 1;
        this.measureSetupTabPage.Text = "Measurement";
        // 
        // ivSweepMeasurementSetupUI
        // 
        this.ivSweepMeasurementSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ivSweepMeasurementSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.ivSweepMeasurementSetupUI.Location = new System.Drawing.Point(0, 0);
        this.ivSweepMeasurementSetupUI.Name = "ivSweepMeasurementSetupUI";
        this.ivSweepMeasurementSetupUI.Size = new System.Drawing.Size(669, 509);
        this.ivSweepMeasurementSetupUI.TabIndex = 0;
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
        this.pnlFunctionButtons.Location = new System.Drawing.Point(566, 478);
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
        this.applyFunctionButton.Enter += new System.EventHandler(this.applyFunctionButton_Enter);
        this.applyFunctionButton.Leave += new System.EventHandler(this.applyFunctionButton_Leave);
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
        // IvSweepSetupEditorUI
        // 
        this.Controls.Add(this.tabControlPanel);
        this.Name = "IvSweepSetupEditorUI";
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
    /// <summary>
    /// Holds the five pages. Its Deselecting event is wired in the constructor and its
    /// SelectedIndexChanged event in InitializeComponent.
    /// </summary>
    private System.Windows.Forms.TabControl tabControl;
    private Panel tabControlPanel;
    #endregion
}
}
