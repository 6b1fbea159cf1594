/*
 * A WinForms control that edits one row of channel parameters: a selection radio button, then a
 * Unit combo, VName and IName text boxes, and Mode and Function combos. Each field is bound
 * through its Coordinator to a matching sub-proxy of a ChannelParamProxy. A change to the Unit or
 * Mode value re-reads enable flags from the proxy. Focus changes raise EditMenuChangeRequest with
 * a MenuStateList state array, chosen by which field has focus and whether the stored account
 * state is Operator; leaving a field sends MenuEditInitState. Until SetEditMenu is called,
 * userAccountState keeps its enum default.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    using System;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.InterOpModels;

    /// <summary>
    /// Implements the itemizing, messaging and edit-menu interfaces by forwarding each setting to
    /// the Coordinators of all five fields, so a host can configure the whole row with one call.
    /// </summary>
    public class ChannelParamEditor : ParamEditor, IChannelParamEditor, IChannelParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging {
        /// <summary>
        /// Backing delegate for the public EditMenuChangeRequest event. SetEditMenu and changeMenu
        /// test it for null, so nothing is raised while no handler is attached.
        /// </summary>
        event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>Menu State list</summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>user account management state</summary>
        private MenuStateList.UserAccountState userAccountState;

        /// <summary>
        /// Null only after the parameterless constructor, because the other constructor and the
        /// Proxy setter both reject null. AssignProxies and DisableInvalidFields dereference it
        /// without checking, while comboBox_ValueChanged checks it first.
        /// </summary>
        private ChannelParamProxy proxy;

        /// <summary>
        /// Builds the row with no proxy, so the fields stay unbound until Proxy is set. The
        /// ValueChanged hooks must come after InitializeComponent, because that call creates the
        /// combo boxes.
        /// </summary>
        public ChannelParamEditor() {
            this.proxy = null;
            InitializeComponent();
            this.comboBox_Unit.ValueChanged += new EventHandler(this.comboBox_ValueChanged);
            this.comboBox_Mode.ValueChanged += new EventHandler(this.comboBox_ValueChanged);
            // Runs last so the recursive walk reaches every child that InitializeComponent added.
            setFocusCallbacks(this);
        }

        /// <summary>
        /// Rejects null before any control is built. AssignProxies must follow InitializeComponent,
        /// because it writes into the Coordinators of fields created there.
        /// </summary>
        public ChannelParamEditor(ChannelParamProxy argProxy) {
            if(argProxy == null) {
                throw new ArgumentNullException();
            }
            this.proxy = argProxy;
            InitializeComponent();
            this.comboBox_Unit.ValueChanged += new EventHandler(this.comboBox_ValueChanged);
            this.comboBox_Mode.ValueChanged += new EventHandler(this.comboBox_ValueChanged);
            this.AssignProxies();
            setFocusCallbacks(this);
        }

        /// <summary>
        /// Explicit add and remove accessors forward to the private delegate that changeMenu
        /// invokes.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// Selection state is the radio button's Checked value, so setting it updates the visible
        /// button directly.
        /// </summary>
        public override bool Selected {
            get { return (this.radioButton_Selected.Checked); }
            set { this.radioButton_Selected.Checked = value; }
        }

        public string Unit {
            get { return (this.comboBox_Unit.Text); }
            set { this.comboBox_Unit.Text = value; }
        }

        public string VName {
            get { return (this.textBox_VName.Text); }
            set { this.textBox_VName.Text = value; }
        }

        public string IName {
            get { return (this.textBox_IName.Text); }
            set { this.textBox_IName.Text = value; }
        }

        public string Mode {
            get { return (this.comboBox_Mode.Text); }
            set { this.comboBox_Mode.Text = value; }
        }

        public string Function {
            get { return (this.comboBox_Function.Text); }
            set { this.comboBox_Function.Text = value; }
        }

        /// <summary>
        /// The setter throws ArgumentNullException on null, then rebinds all five fields. It does
        /// not call DisableInvalidFields, so the enabled states only change on the next Unit or
        /// Mode value change.
        /// </summary>
        public ChannelParamProxy Proxy {
            get { return (this.proxy); }
            set {
                if(value == null) {
                    throw new ArgumentNullException();
                }
                this.proxy = value;
                this.AssignProxies();
            }
        }
        /// <summary>
        /// Builds a new FieldLocations on every read, with the fields in their left-to-right order:
        /// Unit, VName, IName, Mode, Function.
        /// </summary>
        public FieldLocations FieldLocations {
            get { return (new FieldLocations(this.comboBox_Unit, this.textBox_VName, this.textBox_IName, this.comboBox_Mode, this.comboBox_Function)); }
        }
        
        /// <summary>
        /// The same itemizer object is shared by all five Coordinators.
        /// </summary>
        public void SetItemizer(IItemizer itemizer) {
            this.comboBox_Unit.Coordinator.Itemizer = itemizer;
            this.textBox_VName.Coordinator.Itemizer = itemizer;
            this.textBox_IName.Coordinator.Itemizer = itemizer;
            this.comboBox_Mode.Coordinator.Itemizer = itemizer;
            this.comboBox_Function.Coordinator.Itemizer = itemizer;
        }
        /// <summary>
        /// The same messenger object is shared by all five Coordinators.
        /// </summary>
        public void SetMessenger(IMessenger messenger) {
            this.comboBox_Unit.Coordinator.Messenger = messenger;
            this.textBox_VName.Coordinator.Messenger = messenger;
            this.textBox_IName.Coordinator.Messenger = messenger;
            this.comboBox_Mode.Coordinator.Messenger = messenger;
            this.comboBox_Function.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// Stores the account state even when no handler is attached, so later focus events use it.
        /// With a handler attached, an Operator always gets the operator state aimed at
        /// comboBox_Unit, whichever field has focus. Any other user gets a request only for the
        /// field that is focused now: text box state for text boxes, various-box state for combos.
        /// If no field is focused, nothing is raised.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState) {

            this.userAccountState=userState;
            // set edit menu
            if (editMenuChangeRequest != null)
            {
                
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
                }
                else
                {
                    if (this.comboBox_Unit.Focused == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                    }
                    if (this.textBox_VName.Focused == true)
                    {
                        this.changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                    } 
                    if (this.textBox_IName.Focused == true)
                    {
                        this.changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_IName);
                    }
                    if (this.comboBox_Mode.Focused == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Mode);
                    }
                    if (this.comboBox_Function.Focused == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Function);
                    }
                }
                
            }
        }

        /// <summary>
        /// Pairs each field's Coordinator with the matching sub-proxy of the current proxy. The
        /// proxy must already be non-null.
        /// </summary>
        private void AssignProxies() {
            this.comboBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            this.textBox_VName.Coordinator.Proxy = this.proxy.VNameProxy;
            this.textBox_IName.Coordinator.Proxy = this.proxy.INameProxy;
            this.comboBox_Mode.Coordinator.Proxy = this.proxy.ModeProxy;
            this.comboBox_Function.Coordinator.Proxy = this.proxy.FunctionProxy;
        }

        /// <summary>
        /// Only VName, IName and Mode follow the proxy's enable flags; Unit and Function are never
        /// disabled here.
        /// </summary>
        private void DisableInvalidFields() {
            this.textBox_VName.Enabled = this.proxy.VNameEnabled;
            this.textBox_IName.Enabled = this.proxy.INameEnabled;
            this.comboBox_Mode.Enabled = this.proxy.ModeEnabled;
        }

        /// <summary>
        /// Keeps the Mode and Function widths fixed and splits the remaining width to the right of
        /// VName's left edge between the two text boxes. The null check skips layout while any
        /// field has not yet been created, as before InitializeComponent runs.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            if(this.comboBox_Unit != null && this.textBox_VName != null && this.textBox_IName != null && this.comboBox_Mode != null && this.comboBox_Function != null) {
                // Example at the designer size: (586 - 161 - 104 - 104) / 2 = 108 by integer
                // division. IName then starts at 269 and gets 586 - 269 - 208 = 109, taking the
                // odd pixel. Mode starts at 378 and Function at 482, ending exactly at 586.
                this.textBox_VName.Width = (this.Width - this.textBox_VName.Left - this.comboBox_Mode.Width - this.comboBox_Function.Width) / 2;
                this.textBox_IName.Left = this.textBox_VName.Right;
                this.textBox_IName.Width = this.Width - this.textBox_IName.Left - this.comboBox_Mode.Width - this.comboBox_Function.Width;
                this.comboBox_Mode.Left = this.textBox_IName.Right;
                this.comboBox_Function.Left = this.comboBox_Mode.Right;
            }
        }

        /// <summary>
        /// Clicking the radio button and entering any field both report this row through the same
        /// ParamEditEventArgs, so the host sees a single "row clicked" signal.
        /// </summary>
        private void radioButton_Selected_Click(object sender, EventArgs e) {
            base.OnItemClicked(new ParamEditEventArgs(this));
        }

        private void editor_Enter(object sender, EventArgs e) {
            base.OnItemClicked(new ParamEditEventArgs(this));
        }

        /// <summary>
        /// Shared by the Unit and Mode ValueChanged events. It is skipped when no proxy is bound,
        /// as after the parameterless constructor.
        /// </summary>
        private void comboBox_ValueChanged(object sender, EventArgs e) {
            if(this.proxy != null) {
                this.DisableInvalidFields();
            }
        }

        /// <summary>
        /// Walks the control tree depth-first, so the panel, the radio button and every field all
        /// get Enter and Leave handlers. gotFocus and lostFocus ignore any sender that is not one
        /// of the two field types.
        /// </summary>
        private void setFocusCallbacks(Control parent)
        {
            foreach (Control item in parent.Controls)
            {
                if (item.Controls != null)
                {
                    setFocusCallbacks(item);
                }
                item.Enter += new EventHandler(gotFocus);
                item.Leave += new EventHandler(lostFocus);
            }
        }

        /// <summary>
        /// Identifies the focused field by comparing Name with each field. For an Operator, every
        /// field, text boxes included, gets the operator various-box state. Other users get the
        /// text box state for VName and IName and the various-box state for the combos.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField focusComboBox = (ComboBoxDescriptorField)sender;

                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (this.comboBox_Unit.Name.Equals(focusComboBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
                    }
                    if (this.comboBox_Mode.Name.Equals(focusComboBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Mode);
                    }
                    if (this.comboBox_Function.Name.Equals(focusComboBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Function);
                    }
                }
                else
                {
                    if (this.comboBox_Unit.Name.Equals(focusComboBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                    }
                    if (this.comboBox_Mode.Name.Equals(focusComboBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Mode);
                    }
                    if (this.comboBox_Function.Name.Equals(focusComboBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Function);
                    }
                }
            }
            if (sender is TextBoxStringField)
            {
                TextBoxStringField focusTextBox = (TextBoxStringField)sender;

                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (this.textBox_VName.Name.Equals(focusTextBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_VName);
                    }
                    if (this.textBox_IName.Name.Equals(focusTextBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_IName);
                    }
                }
                else
                {
                    if (this.textBox_VName.Name.Equals(focusTextBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                    }
                    if (this.textBox_IName.Name.Equals(focusTextBox.Name) == true)
                    {
                        this.changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_IName);
                    }
                }
            }
        }

        /// <summary>
        /// On leaving any of the five fields, resets the menu to MenuEditInitState for that field,
        /// whatever the account state.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField focusComboBox = (ComboBoxDescriptorField)sender;

                if (this.comboBox_Unit.Name.Equals(focusComboBox.Name) == true)
                {
                    this.changeMenu(stateList.MenuEditInitState, this.comboBox_Unit);
                }
                if (this.comboBox_Mode.Name.Equals(focusComboBox.Name) == true)
                {
                    this.changeMenu(stateList.MenuEditInitState, this.comboBox_Mode);
                }
                if (this.comboBox_Function.Name.Equals(focusComboBox.Name) == true)
                {
                    this.changeMenu(stateList.MenuEditInitState, this.comboBox_Function);
                }
            }
            if (sender is TextBoxStringField)
            {
                TextBoxStringField focusTextBox = (TextBoxStringField)sender;

                if (this.textBox_VName.Name.Equals(focusTextBox.Name) == true)
                {
                    this.changeMenu(stateList.MenuEditInitState, this.textBox_VName);
                }
                if (this.textBox_IName.Name.Equals(focusTextBox.Name) == true)
                {
                    this.changeMenu(stateList.MenuEditInitState, this.textBox_IName);
                }
            }
        }

        /// <summary>
        /// Handles Enter on the whole control. It mirrors gotFocus but finds the field through
        /// Focused rather than the sender. Unlike SetEditMenu, its Operator branch targets
        /// whichever field is actually focused.
        /// </summary>
        private void ChannelParamEditor_Enter(object sender, EventArgs e)
        {
            if (this.userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.comboBox_Unit.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
                }
                if (this.textBox_VName.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_VName);
                }
                if (this.textBox_IName.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_IName);
                }
                if (this.comboBox_Mode.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Mode);
                }
                if (this.comboBox_Function.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Function);
                }
            }
            else
            {
                if (this.comboBox_Unit.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                }
                if (this.textBox_VName.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                }
                if (this.textBox_IName.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_IName);
                }
                if (this.comboBox_Mode.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Mode);
                }
                if (this.comboBox_Function.Focused == true)
                {
                    this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Function);
                }
            }
        }

        /// <summary>
        /// Handles Leave on the whole control, resetting the menu for any field that still reports
        /// Focused at that moment.
        /// </summary>
        private void ChannelParamEditor_Leave(object sender, EventArgs e)
        {
            if (this.comboBox_Unit.Focused == true)
            {
                this.changeMenu(stateList.MenuEditInitState, this.comboBox_Unit);
            }
            if (this.textBox_VName.Focused == true)
            {
                this.changeMenu(stateList.MenuEditInitState, this.textBox_VName);
            }
            if (this.textBox_IName.Focused == true)
            {
                this.changeMenu(stateList.MenuEditInitState, this.textBox_IName);
            }
            if (this.comboBox_Mode.Focused == true)
            {
                this.changeMenu(stateList.MenuEditInitState, this.comboBox_Mode);
            }
            if (this.comboBox_Function.Focused == true)
            {
                this.changeMenu(stateList.MenuEditInitState, this.comboBox_Function);
            }
        }

        /// <summary>
        /// Single point that raises the event, passing the state array together with the field as
        /// its IEditMenu. Without a handler the call does nothing.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// When disposing, releases the designer container and also the bound proxy. A proxy handed
        /// to this editor is disposed with it, even if other code still holds it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(this.components != null) {
                    this.components.Dispose();
                }
                if(this.proxy != null) {
                    this.proxy.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private GuiModels.ComboBoxDescriptorField comboBox_Unit;
        private GuiModels.TextBoxStringField textBox_VName;
        private GuiModels.TextBoxStringField textBox_IName;
        private GuiModels.ComboBoxDescriptorField comboBox_Mode;
        private GuiModels.ComboBoxDescriptorField comboBox_Function;

        /// <summary>
        /// Places the panel docked to fill, with the six children in left-to-right TabIndex order 1
        /// to 6. Each field's Enter goes to editor_Enter, and the control's own Enter and Leave go
        /// to the whole-control menu handlers.
        /// </summary>
        private void InitializeComponent() {
            this.panel = new System.Windows.Forms.Panel();
            this.comboBox_Function = new GuiModels.ComboBoxDescriptorField();
            this.comboBox_Mode = new GuiModels.ComboBoxDescriptorField();
            this.textBox_IName = new GuiModels.TextBoxStringField();
            this.textBox_VName = new GuiModels.TextBoxStringField();
            this.comboBox_Unit = new GuiModels.ComboBoxDescriptorField();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.comboBox_Function);
            this.panel.Controls.Add(this.comboBox_Mode);
            this.panel.Controls.Add(this.textBox_IName);
            this.panel.Controls.Add(this.textBox_VName);
            this.panel.Controls.Add(this.comboBox_Unit);
            this.panel.Controls.Add(this.radioButton_Selected);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(586, 36);
            this.panel.TabIndex = 0;
            // 
            // comboBox_Function
            // 
            this.comboBox_Function.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Function.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Function.Items = new object[0];
            this.comboBox_Function.Location = new System.Drawing.Point(479, 1);
            this.comboBox_Function.Name = "comboBox_Function";
            this.comboBox_Function.SelectedIndex = -1;
            this.comboBox_Function.SelectionLength = 0;
            this.comboBox_Function.SelectionOnly = false;
            this.comboBox_Function.SelectionStart = 0;
            this.comboBox_Function.Size = new System.Drawing.Size(104, 22);
            this.comboBox_Function.TabIndex = 6;
            this.comboBox_Function.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Mode.Items = new object[0];
            this.comboBox_Mode.Location = new System.Drawing.Point(375, 1);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.SelectedIndex = -1;
            this.comboBox_Mode.SelectionLength = 0;
            this.comboBox_Mode.SelectionOnly = false;
            this.comboBox_Mode.SelectionStart = 0;
            this.comboBox_Mode.Size = new System.Drawing.Size(104, 22);
            this.comboBox_Mode.TabIndex = 5;
            this.comboBox_Mode.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // textBox_IName
            // 
            this.textBox_IName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_IName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_IName.Location = new System.Drawing.Point(268, 1);
            this.textBox_IName.Name = "textBox_IName";
            this.textBox_IName.ReadOnly = false;
            this.textBox_IName.Size = new System.Drawing.Size(107, 22);
            this.textBox_IName.TabIndex = 4;
            this.textBox_IName.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // textBox_VName
            // 
            this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VName.Location = new System.Drawing.Point(161, 1);
            this.textBox_VName.Name = "textBox_VName";
            this.textBox_VName.ReadOnly = false;
            this.textBox_VName.Size = new System.Drawing.Size(107, 22);
            this.textBox_VName.TabIndex = 3;
            this.textBox_VName.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // comboBox_Unit
            // 
            this.comboBox_Unit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Unit.Items = new object[0];
            this.comboBox_Unit.Location = new System.Drawing.Point(33, 1);
            this.comboBox_Unit.Name = "comboBox_Unit";
            this.comboBox_Unit.SelectedIndex = -1;
            this.comboBox_Unit.SelectionLength = 0;
            this.comboBox_Unit.SelectionOnly = false;
            this.comboBox_Unit.SelectionStart = 0;
            this.comboBox_Unit.Size = new System.Drawing.Size(128, 22);
            this.comboBox_Unit.TabIndex = 2;
            this.comboBox_Unit.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(5, 0);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(22, 23);
            this.radioButton_Selected.TabIndex = 1;
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
            // 
            // ChannelParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "ChannelParamEditor";
            this.Size = new System.Drawing.Size(586, 36);
            this.Enter += new System.EventHandler(this.ChannelParamEditor_Enter);
            this.Leave += new System.EventHandler(this.ChannelParamEditor_Leave);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
