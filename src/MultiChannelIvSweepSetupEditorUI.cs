/*
 * Hosts a five-page tab editor (Channel, Measurement, Function, Auto Analysis, Display) for a
 * multi-channel IV sweep setup and relays what happens inside it to outside listeners. Edit-menu
 * change requests from the child setup controls and the title pane are re-raised unchanged through
 * one shared handler field that callers reach via EditMenuChangeRequest. Tab selection raises one
 * of five per-page events. Leaving a tab is vetoed through the CheckPage handlers. The Apply
 * button on the Function page raises ApplyFunctionButtonClicked, and its enabled state can be set
 * from any thread.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    using Agilent.B1500.Analysis.Operation;
    using Agilent.B1500.GuiModels;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The control owns the child setup UIs and exposes them through interface-typed properties, so
    /// callers reach their contents without knowing how the pages are laid out.
    /// </summary>
    public class MultiChannelIvSweepSetupEditorUI : TestSetupEditorUI, IMultiChannelIvSweepSetupEditorUI, ITestSetupEditorUI {
        /// <summary>
        /// Matches SetApplyFunctionButtonEnabled so that method can be passed to Control.Invoke
        /// when the enabled flag is set from a worker thread.
        /// </summary>
        private delegate void SetStatusMethod(bool status);
        /// <summary>
        /// These event fields are seeded with the no-op Fallback in the constructor, so the
        /// handlers that raise them can call them without a null check.
        /// </summary>
        private EventHandler onChannelSelected;
        private EventHandler onMeasureSelected;
        private EventHandler onFuncSelected;
        private EventHandler onAnalysisSelected;
        private EventHandler onDispSelected;
        private EventHandler onApplyFunctionButtonClicked;
        /// <summary>
        /// Shared by all eight forwarding handlers and by the EditMenuChangeRequest event. It
        /// starts null, which is why each forwarder tests it before calling.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandlers;
        /// <summary>
        /// Invoked by the tab control's Deselecting handler; its boolean result decides whether the
        /// current page may be left.
        /// </summary>
        private Func<bool> checkPageHandlers;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel tabControlPanel;
        private System.Windows.Forms.TabControl tabControl;
        private Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage channelSetupTabPage;
        private Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage measureSetupTabPage;
        private Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage functionSetupTabPage;
        private Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage autoAnalysisSetupTabPage;
        private Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage displaySetupTabPage;
        private Agilent.B1500.Test.Operation.PrimitiveTest.FunctionalChannelSetupUI channelSetupUI;
        private Agilent.B1500.Test.Operation.PrimitiveTest.MultiChannelIvSweepMeasurementSetupUI multiChannelIvSweepMeasurementSetupUI;
        private Agilent.B1500.Test.Operation.PrimitiveTest.FunctionSetupUI functionSetupUI;
        private AutoAnalysisSetupUI autoAnalysisSetupUI;
        private Agilent.B1500.Test.Operation.PrimitiveTest.DisplaySetupUI displaySetupUI;
        private System.Windows.Forms.Button applyFunctionButton;
        private System.Windows.Forms.Panel pnlFunctionButtons;

        /// <summary>
        /// InitializeComponent must run first because it creates channelSetupUI and the other child
        /// controls that the following lines configure and subscribe to.
        /// </summary>
        public MultiChannelIvSweepSetupEditorUI(IPrimitiveTestSetupEditorConfiguration configuration) {
            Throw.ForNull(configuration);
            this.InitializeComponent();
            this.channelSetupUI.Configure(configuration);
            this.multiChannelIvSweepMeasurementSetupUI.Configure(configuration);
            // Seeding each event with Fallback means a raise with no external subscriber just
            // calls the empty method. Removing every external handler leaves Fallback in place.
            this.onChannelSelected = Fallback;
            this.onMeasureSelected = Fallback;
            this.onFuncSelected = Fallback;
            this.onAnalysisSelected = Fallback;
            this.onDispSelected = Fallback;
            this.onApplyFunctionButtonClicked = Fallback;
            // Each child's edit-menu request goes to its own forwarder, and all of them re-raise
            // through editMenuChangeRequestHandlers, so subscribers see one combined stream.
            this.channelSetupUI.ChannelDefinitionSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.ChannelDefinitionSetupUI_EditMenuChangeRequest);
            this.channelSetupUI.MiscellaneousVarSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.MiscellaneousVarSetupUI_EditMenuChangeRequest);
            this.multiChannelIvSweepMeasurementSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.multiChannelIvSweepMeasurementSetupUI_EditMenuChangeRequest);
            this.functionSetupUI.UserSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.UserSetupUI_EditMenuChangeRequest);
            this.functionSetupUI.AnalysisSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.AnalysisSetupUI_EditMenuChangeRequest);
            this.displaySetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.displaySetupUI_EditMenuChangeRequest);
            this.autoAnalysisSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.autoAnalysisSetupUI_EditMenuChangeRequest);
            this.TitlePaneUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.TitlePaneUI_EditMenuChangeRequest);
            // Setting e.Cancel keeps the current tab selected whenever the CheckPage handler
            // returns false. With several handlers attached, the multicast call yields only the
            // last handler's return value.
            this.tabControl.Deselecting += delegate (object sender, TabControlCancelEventArgs e) {
                e.Cancel = !(this.checkPageHandlers)();
            };
        }

        /// <summary>
        /// Private backing event for EditMenuChangeRequest. Its accessors update the handler field
        /// with a compare-and-swap loop instead of a lock.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest {
            add {
                EditMenuChangeRequestEventHandler original;
                EditMenuChangeRequestEventHandler current = this.editMenuChangeRequestHandlers;
                // CompareExchange stores the combined delegate only if the field still holds the
                // value read into original. If another thread changed it in between, current
                // differs, and the loop retries on the new value so neither update is lost.
                do {
                    original = current;
                    EditMenuChangeRequestEventHandler combined = (EditMenuChangeRequestEventHandler)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref this.editMenuChangeRequestHandlers, combined, original);
                }
                while (current != original);
            }
            remove {
                EditMenuChangeRequestEventHandler original;
                EditMenuChangeRequestEventHandler current = this.editMenuChangeRequestHandlers;
                do {
                    original = current;
                    EditMenuChangeRequestEventHandler remaining = (EditMenuChangeRequestEventHandler)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref this.editMenuChangeRequestHandlers, remaining, original);
                }
                while (current != original);
            }
        }

        /// <summary>
        /// Uses the same lock-free combine and retry as editMenuChangeRequest, applied to the
        /// page-leave check delegates.
        /// </summary>
        public event Func<bool> CheckPage {
            add {
                Func<bool> original;
                Func<bool> current = this.checkPageHandlers;
                do {
                    original = current;
                    Func<bool> combined = (Func<bool>)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<Func<bool>>(ref this.checkPageHandlers, combined, original);
                }
                while (current != original);
            }
            remove {
                Func<bool> original;
                Func<bool> current = this.checkPageHandlers;
                do {
                    original = current;
                    Func<bool> remaining = (Func<bool>)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<Func<bool>>(ref this.checkPageHandlers, remaining, original);
                }
                while (current != original);
            }
        }

        /// <summary>
        /// This and the four selection events that follow are each raised by
        /// tabControl_SelectedIndexChanged when their page becomes the selected tab.
        /// </summary>
        public event EventHandler ChannelSetupSelected {
            add {
                this.onChannelSelected = (EventHandler)Delegate.Combine(this.onChannelSelected, value);
            }
            remove {
                this.onChannelSelected = (EventHandler)Delegate.Remove(this.onChannelSelected, value);
            }
        }

        public event EventHandler MeasurementSetupSelected {
            add {
                this.onMeasureSelected = (EventHandler)Delegate.Combine(this.onMeasureSelected, value);
            }
            remove {
                this.onMeasureSelected = (EventHandler)Delegate.Remove(this.onMeasureSelected, value);
            }
        }

        public event EventHandler FunctionSetupSelected {
            add {
                this.onFuncSelected = (EventHandler)Delegate.Combine(this.onFuncSelected, value);
            }
            remove {
                this.onFuncSelected = (EventHandler)Delegate.Remove(this.onFuncSelected, value);
            }
        }

        public event EventHandler AnalysisSetupSelected {
            add {
                this.onAnalysisSelected = (EventHandler)Delegate.Combine(this.onAnalysisSelected, value);
            }
            remove {
                this.onAnalysisSelected = (EventHandler)Delegate.Remove(this.onAnalysisSelected, value);
            }
        }

        public event EventHandler DisplaySetupSelected {
            add {
                this.onDispSelected = (EventHandler)Delegate.Combine(this.onDispSelected, value);
            }
            remove {
                this.onDispSelected = (EventHandler)Delegate.Remove(this.onDispSelected, value);
            }
        }

        public event EventHandler ApplyFunctionButtonClicked {
            add {
                this.onApplyFunctionButtonClicked = (EventHandler)Delegate.Combine(this.onApplyFunctionButtonClicked, value);
            }
            remove {
                this.onApplyFunctionButtonClicked = (EventHandler)Delegate.Remove(this.onApplyFunctionButtonClicked, value);
            }
        }

        /// <summary>
        /// Reading the getter touches the button directly. The setter marshals to the control's
        /// thread when needed.
        /// </summary>
        public bool ApplyFunctionButtonEnabled {
            get {
                return this.applyFunctionButton.Enabled;
            }
            set {
                // Invoke runs SetApplyFunctionButtonEnabled on the thread that owns the control
                // and blocks the caller until it finishes; value travels in the object array.
                if (base.InvokeRequired) {
                    base.Invoke(new SetStatusMethod(this.SetApplyFunctionButtonEnabled), new object[] { value });
                }
                else {
                    this.SetApplyFunctionButtonEnabled(value);
                }
            }
        }

        /// <summary>
        /// Public face of the private editMenuChangeRequest event, so subscriptions go through its
        /// compare-and-swap accessors.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add {
                this.editMenuChangeRequest += value;
            }
            remove {
                this.editMenuChangeRequest -= value;
            }
        }

        public IFunctionalChannelSetupUI ChannelSetupUI {
            get {
                return this.channelSetupUI;
            }
        }

        public IMultiChannelIvSweepMeasurementSetupUI MeasurementSetupUI {
            get {
                return this.multiChannelIvSweepMeasurementSetupUI;
            }
        }

        public IFunctionSetupUI FunctionSetupUI {
            get {
                return this.functionSetupUI;
            }
        }

        public AutoAnalysisSetupUI AnalysisSetupUI {
            get {
                return this.autoAnalysisSetupUI;
            }
        }

        public IDisplaySetupUI DisplaySetupUI {
            get {
                return this.displaySetupUI;
            }
        }

        public TabPage ChannelPage {
            get {
                return this.channelSetupTabPage;
            }
        }

        public TabPage MeasurementPage {
            get {
                return this.measureSetupTabPage;
            }
        }

        public TabPage FunctionPage {
            get {
                return this.functionSetupTabPage;
            }
        }

        public TabPage AnalysisPage {
            get {
                return this.autoAnalysisSetupTabPage;
            }
        }

        public TabPage DisplayPage {
            get {
                return this.displaySetupTabPage;
            }
        }

        /// <summary>
        /// Setting SelectedTab to a different page raises Deselecting first, so the CheckPage veto
        /// can leave the selection unchanged.
        /// </summary>
        public void SelectTabPage(TabPage tabpage) {
            this.tabControl.SelectedTab = tabpage;
        }

        /// <summary>
        /// Pushes one user account state to the title pane and to each of the five page controls so
        /// all edit menus agree.
        /// </summary>
        public void SetAccountMenu(MenuStateList.UserAccountState userState) {
            this.TitlePaneUI.SetEditMenu(userState);
            this.channelSetupUI.SetEditMenu(userState);
            this.multiChannelIvSweepMeasurementSetupUI.SetEditMenu(userState);
            this.functionSetupUI.SetEditMenu(userState);
            this.autoAnalysisSetupUI.SetEditMenu(userState);
            this.displaySetupUI.SetEditMenu(userState);
        }

        /// <summary>
        /// Style traits are applied after base.OnLoad, once the control is loaded, rather than in
        /// the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs args) {
            base.OnLoad(args);
            new TabControlTraits().ApplyTo(this.tabControl);
            new ButtonTraits().ApplyTo(this.applyFunctionButton);
        }

        /// <summary>
        /// Target of the Invoke call in ApplyFunctionButtonEnabled, so the Enabled write happens on
        /// the UI thread.
        /// </summary>
        private void SetApplyFunctionButtonEnabled(bool value) {
            this.applyFunctionButton.Enabled = value;
        }

        /// <summary>
        /// Forwards a channel-definition edit-menu request unchanged. The seven handlers after it
        /// do the same for their own sources.
        /// </summary>
        private void ChannelDefinitionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        private void MiscellaneousVarSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        private void multiChannelIvSweepMeasurementSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        private void UserSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        private void AnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        private void autoAnalysisSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        private void displaySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        private void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequestHandlers != null) {
                this.editMenuChangeRequestHandlers(list, menu);
            }
        }

        /// <summary>
        /// Compares the newly selected page with each of the five pages and raises that page's
        /// event. If SelectedTab matches none of them, for example when it is null, no event is
        /// raised.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs args) {
            if (this.tabControl.SelectedTab == this.channelSetupTabPage) {
                this.onChannelSelected(this, args);
            }
            else if (this.tabControl.SelectedTab == this.measureSetupTabPage) {
                this.onMeasureSelected(this, args);
            }
            else if (this.tabControl.SelectedTab == this.functionSetupTabPage) {
                this.onFuncSelected(this, args);
            }
            else if (this.tabControl.SelectedTab == this.autoAnalysisSetupTabPage) {
                this.onAnalysisSelected(this, args);
            }
            else if (this.tabControl.SelectedTab == this.displaySetupTabPage) {
                this.onDispSelected(this, args);
            }
        }

        /// <summary>
        /// Always sends EventArgs.Empty rather than the button's own arguments.
        /// </summary>
        private void applyFunctionButton_Click(object sender, EventArgs args) {
            this.onApplyFunctionButtonClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Empty handler used to seed the event fields so that raising them never meets a null
        /// delegate.
        /// </summary>
        private static void Fallback(object sender, EventArgs args) {
        }

        /// <summary>
        /// Keeps the Apply panel directly under the visible part of the function setup and as wide
        /// as it.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // The null checks let this run even before InitializeComponent has created these
            // controls.
            if ((this.pnlFunctionButtons != null) && (this.functionSetupUI != null)) {
                // RealHeight, not Height, sets the top. With the designer value of 481, the panel
                // sits at y = 481 inside the 509-pixel-high page.
                this.pnlFunctionButtons.Top = this.functionSetupUI.RealHeight;
                this.pnlFunctionButtons.Left = this.functionSetupUI.Left;
                this.pnlFunctionButtons.Width = this.functionSetupUI.Width;
            }
        }

        /// <summary>
        /// Only the designer container is disposed here. Child controls added to Controls are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container while the five pages are added in order (indexes
        /// 0 to 4). tabControlPanel is placed at y = 24 with height 536 inside the 560-pixel
        /// control, leaving a 24-pixel strip above it. SetChildIndex puts the panel at the front of
        /// the z-order.
        /// </summary>
        private void InitializeComponent() {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.channelSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.channelSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionalChannelSetupUI();
            this.measureSetupTabPage = new Agilent.B1500.Test.Operation.PrimitiveTest.TestSetupEditorUI.ExtTabPage();
            this.multiChannelIvSweepMeasurementSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MultiChannelIvSweepMeasurementSetupUI();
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
            base.SuspendLayout();
            this.tabControl.Controls.Add(this.channelSetupTabPage);
            this.tabControl.Controls.Add(this.measureSetupTabPage);
            this.tabControl.Controls.Add(this.functionSetupTabPage);
            this.tabControl.Controls.Add(this.autoAnalysisSetupTabPage);
            this.tabControl.Controls.Add(this.displaySetupTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(677, 536);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.channelSetupTabPage.AutoScroll = true;
            this.channelSetupTabPage.AutoScrollControlIntoView = true;
            this.channelSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.channelSetupTabPage.Controls.Add(this.channelSetupUI);
            this.channelSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.channelSetupTabPage.Name = "channelSetupTabPage";
            this.channelSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.channelSetupTabPage.TabIndex = 0;
            this.channelSetupTabPage.Text = "Channel";
            this.channelSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.channelSetupUI.Location = new System.Drawing.Point(0, 0);
            this.channelSetupUI.Name = "channelSetupUI";
            this.channelSetupUI.Size = new System.Drawing.Size(669, 509);
            this.channelSetupUI.TabIndex = 0;
            this.measureSetupTabPage.AutoScroll = true;
            this.measureSetupTabPage.AutoScrollControlIntoView = true;
            this.measureSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.measureSetupTabPage.Controls.Add(this.multiChannelIvSweepMeasurementSetupUI);
            this.measureSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.measureSetupTabPage.Name = "measureSetupTabPage";
            this.measureSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.measureSetupTabPage.TabIndex = 1;
            this.measureSetupTabPage.Text = "Measurement";
            this.multiChannelIvSweepMeasurementSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiChannelIvSweepMeasurementSetupUI.Location = new System.Drawing.Point(0, 0);
            this.multiChannelIvSweepMeasurementSetupUI.Name = "multiChannelIvSweepMeasurementSetupUI";
            this.multiChannelIvSweepMeasurementSetupUI.Size = new System.Drawing.Size(669, 509);
            this.multiChannelIvSweepMeasurementSetupUI.TabIndex = 0;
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
            this.pnlFunctionButtons.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.pnlFunctionButtons.Controls.Add(this.applyFunctionButton);
            this.pnlFunctionButtons.Location = new System.Drawing.Point(566, 480);
            this.pnlFunctionButtons.Name = "pnlFunctionButtons";
            this.pnlFunctionButtons.Size = new System.Drawing.Size(100, 28);
            this.pnlFunctionButtons.TabIndex = 2;
            this.applyFunctionButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.applyFunctionButton.Location = new System.Drawing.Point(14, 0);
            this.applyFunctionButton.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.applyFunctionButton.Name = "applyFunctionButton";
            this.applyFunctionButton.Size = new System.Drawing.Size(86, 28);
            this.applyFunctionButton.TabIndex = 1;
            this.applyFunctionButton.Text = "Apply";
            this.applyFunctionButton.Click += new System.EventHandler(this.applyFunctionButton_Click);
            this.functionSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionSetupUI.Location = new System.Drawing.Point(0, 0);
            this.functionSetupUI.Name = "functionSetupUI";
            this.functionSetupUI.RealHeight = 481;
            this.functionSetupUI.Size = new System.Drawing.Size(669, 509);
            this.functionSetupUI.TabIndex = 1;
            this.autoAnalysisSetupTabPage.AutoScroll = true;
            this.autoAnalysisSetupTabPage.AutoScrollControlIntoView = true;
            this.autoAnalysisSetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.autoAnalysisSetupTabPage.Controls.Add(this.autoAnalysisSetupUI);
            this.autoAnalysisSetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.autoAnalysisSetupTabPage.Name = "autoAnalysisSetupTabPage";
            this.autoAnalysisSetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.autoAnalysisSetupTabPage.TabIndex = 3;
            this.autoAnalysisSetupTabPage.Text = "Auto Analysis";
            this.autoAnalysisSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoAnalysisSetupUI.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.autoAnalysisSetupUI.Location = new System.Drawing.Point(0, 0);
            this.autoAnalysisSetupUI.Name = "autoAnalysisSetupUI";
            this.autoAnalysisSetupUI.Size = new System.Drawing.Size(669, 509);
            this.autoAnalysisSetupUI.TabIndex = 0;
            this.displaySetupTabPage.AutoScroll = true;
            this.displaySetupTabPage.AutoScrollControlIntoView = true;
            this.displaySetupTabPage.AutoScrollMinSize = new System.Drawing.Size(637, 509);
            this.displaySetupTabPage.Controls.Add(this.displaySetupUI);
            this.displaySetupTabPage.Location = new System.Drawing.Point(4, 23);
            this.displaySetupTabPage.Name = "displaySetupTabPage";
            this.displaySetupTabPage.Size = new System.Drawing.Size(669, 509);
            this.displaySetupTabPage.TabIndex = 4;
            this.displaySetupTabPage.Text = "Display";
            this.displaySetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displaySetupUI.Location = new System.Drawing.Point(0, 0);
            this.displaySetupUI.Name = "displaySetupUI";
            this.displaySetupUI.Size = new System.Drawing.Size(669, 509);
            this.displaySetupUI.TabIndex = 2;
            this.tabControlPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.tabControlPanel.Controls.Add(this.tabControl);
            this.tabControlPanel.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel.Name = "tabControlPanel";
            this.tabControlPanel.Size = new System.Drawing.Size(677, 536);
            this.tabControlPanel.TabIndex = 1;
            base.Controls.Add(this.tabControlPanel);
            base.Name = "MultiChannelIvSweepSetupEditorUI";
            base.Size = new System.Drawing.Size(677, 560);
            base.Controls.SetChildIndex(this.tabControlPanel, 0);
            this.tabControl.ResumeLayout(false);
            this.channelSetupTabPage.ResumeLayout(false);
            this.measureSetupTabPage.ResumeLayout(false);
            this.functionSetupTabPage.ResumeLayout(false);
            this.pnlFunctionButtons.ResumeLayout(false);
            this.autoAnalysisSetupTabPage.ResumeLayout(false);
            this.displaySetupTabPage.ResumeLayout(false);
            this.tabControlPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Explicit interface implementation that exposes the inherited ParentForm through
        /// ITestSetupEditorUI.
        /// </summary>
        Form ITestSetupEditorUI.ParentForm {
            get {
                return base.ParentForm;
            }
        }
    }
}
