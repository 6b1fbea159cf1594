/*
 * Edits one command as a single row: a radio button that shows the line number and marks
 * selection, a combo box for the command, a text box for its arguments, and a check box that marks
 * the row as a comment. The fields are bound to sub-proxies of a VersatileCommandParamProxy, and
 * checking the comment box sets the proxy's Enabled to false and disables the command and argument
 * fields. Focus changes on child controls and on the editor itself raise EditMenuChangeRequest.
 * The menu state list it carries depends on which field has focus and whether the account state is
 * Operator. Clicking the radio button or entering a field reports the row through OnItemClicked.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Operation.PrimitiveTest;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class VersatileCommandParamEditor :
        ParamEditor, IVersatileCommandParamEditor, IVersatileCommandParamEditorManip,
            IItemizing, IMessaging, IEditMenu
    {
        // added to correspond to the operator mode
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// This is set by SetEditMenu and holds the enum's default value until then. The focus
        /// handlers compare it with Operator to choose between operator and normal menu states.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// This is null only after the parameterless constructor until Proxy is set; the check box
        /// and combo box handlers test for null before using it.
        /// </summary>
        private VersatileCommandParamProxy proxy;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private ComboBoxDescriptorField comboBox_Command;
        private TextBoxStringField textBox_Arguments;
        private System.Windows.Forms.CheckBox checkBox_Comment;

        /// <summary>
        /// No proxy is bound with this constructor. InitializeComponent must run before the event
        /// wiring because it creates the controls.
        /// </summary>
        public VersatileCommandParamEditor() : base()
        {
            proxy = null;
			InitializeComponent();
            this.comboBox_Command.ValueChanged += new EventHandler(comboBox_ValueChanged);
            // This runs after InitializeComponent so that the recursion finds every child control.
            setFocusCallbacks(this);
        }

        public VersatileCommandParamEditor(VersatileCommandParamProxy argProxy)
		{
			if (argProxy == null)
			{
				throw new ArgumentNullException();
			}
			proxy = argProxy;
			InitializeComponent();
            this.comboBox_Command.ValueChanged += new EventHandler(comboBox_ValueChanged);
            AssignProxies();
            setFocusCallbacks(this);
        }

        /// <summary>
        /// Selection is the checked state of the same radio button that shows the line number.
        /// </summary>
        public override bool Selected
        {
            get
            {
                return this.radioButton_Selected.Checked;
            }
            set
            {
                this.radioButton_Selected.Checked = value;
            }
        }

        public string Command
        {
            get
            {
                return this.comboBox_Command.Text;
            }
            set
            {
                this.comboBox_Command.Text = value;
            }
        }

        public string Arguments
        {
            get
            {
                return this.textBox_Arguments.Text;
            }
            set
            {
                this.textBox_Arguments.Text = value;
            }
        }

        public VersatileCommandParamProxy Proxy
        {
            get
            {
                return proxy;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                proxy = value;
                AssignProxies();
            }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                editMenuChangeRequest += value;
            }
            remove
            {
                editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Supplies the menu state arrays passed to changeMenu.
        /// </summary>
        MenuStateList stateList = new MenuStateList();

        public FieldLocations FieldLocations
        {
            get
            {
                return new FieldLocations(comboBox_Command, textBox_Arguments, checkBox_Comment);
            }
        }
            

        /// <summary>
        /// Shows one-based numbering right-aligned in three characters, so index 0 shows "  1" and
        /// index 11 shows " 12".
        /// </summary>
        public void SetLineNumber(int index)
        {
            this.radioButton_Selected.Text = String.Format("{0, 3}", index + 1);
        }

        /// <summary>
        /// Only the command and argument fields take the itemizer; the comment check box is a plain
        /// CheckBox without a coordinator.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {            
            this.comboBox_Command.Coordinator.Itemizer = itemizer;
            this.textBox_Arguments.Coordinator.Itemizer = itemizer;
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.comboBox_Command.Coordinator.Messenger = messenger;
            this.textBox_Arguments.Coordinator.Messenger = messenger;
        }

        #region IEditMenu メンバ

        void IEditMenu.Cut()
        {
        }

        void IEditMenu.Copy()
        {
        }

        void IEditMenu.Paste()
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

        /// <summary>
        /// Toggles the comment box only while it has focus. The change goes through CheckedChanged
        /// and so updates the proxy.
        /// </summary>
        void IEditMenu.Select()
        {
            if(checkBox_Comment.Focused)
            {
                checkBox_Comment.Checked = !checkBox_Comment.Checked;
            }
        }

        void IEditMenu.SelectAll()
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

        /// <summary>
        /// Does nothing without subscribers. In the Operator state the operator menu for the
        /// command field is requested whatever has focus. Otherwise the menu matches the focused
        /// field, and nothing is requested if no field has focus.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;

            if (editMenuChangeRequest != null)
            {
                if(userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Command);
                }
                else
                {
                    if (this.comboBox_Command.Focused)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Command);
                    }
                    if (this.textBox_Arguments.Focused)
                    {
                        changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_Arguments);
                    }
                    if(this.checkBox_Comment.Focused)
                    {
                        changeMenu(stateList.MenuEditCheckBoxSelectState, this);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The check box shows the inverse of proxy.Enabled. Setting Checked raises CheckedChanged
        /// when the value changes, and that handler writes the same value back to the proxy.
        /// </summary>
        private void AssignProxies()
        {
            this.comboBox_Command.Coordinator.Proxy = proxy.MnemonicProxy;
            this.textBox_Arguments.Coordinator.Proxy = proxy.ArgumentsProxy;
            this.checkBox_Comment.Checked = !proxy.Enabled;
            ValidateFields();
        }

		private void DisableInvalidFields()
		{
		}

        /// <summary>
        /// Both text fields follow proxy.Enabled, so a commented row cannot be edited until it is
        /// unchecked.
        /// </summary>
        private void ValidateFields()
        {
            this.comboBox_Command.Enabled = this.textBox_Arguments.Enabled = proxy.Enabled;
        }

		/// <summary>
		/// The fields may not exist yet when OnResize runs during construction, hence the null
		/// checks. The arguments box fills the space between its left edge and the check box pinned
		/// at the right edge. For example, with width 504, left 184 and a 32-wide check box, the
		/// arguments box gets width 288 and the check box sits at 472.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
            if (
                (checkBox_Comment != null) &&
                (textBox_Arguments != null) &&
                (comboBox_Command != null)
                )
            {
                this.textBox_Arguments.Width = this.Width - this.textBox_Arguments.Left - this.checkBox_Comment.Width;
                this.checkBox_Comment.Left = this.Width - this.checkBox_Comment.Width;
            }
		}

		private void radioButton_Selected_Click(object sender, EventArgs e)
		{
			OnItemClicked(new ParamEditEventArgs(this));
		}

        private void editor_Enter(object sender, System.EventArgs e)
        {
            OnItemClicked(new ParamEditEventArgs(this));
        }

        private void comboBox_ValueChanged(object sender, EventArgs e)
        {
            if (proxy != null)
                DisableInvalidFields();
        }

		private void checkBox_Comment_CheckedChanged(object sender, System.EventArgs e)
		{
			if (proxy != null)
			{
                proxy.Enabled = !checkBox_Comment.Checked;
				ValidateFields();				
			}
		}

        /// <summary>
        /// Recurses depth-first so that the nested fields inside the panel get Enter and Leave
        /// handlers too. Only descendants are hooked, not the control passed in.
        /// </summary>
        private void setFocusCallbacks(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control ctrl in parent.Controls)
            {
                if (ctrl.Controls != null)
                {
                    setFocusCallbacks(ctrl);
                }
                ctrl.Enter += new EventHandler(gotFocus);
                ctrl.Leave += new EventHandler(lostFocus);
            }
        }
        /// <summary>
        /// The sender is matched first by type and then by control name, so only this editor's own
        /// fields change the menu. Operator users get the operator state for both text fields and
        /// the initial state for the check box.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {

            if(sender is ComboBoxDescriptorField)
            {

                ComboBoxDescriptorField tempCombo = (ComboBoxDescriptorField)sender;

                if (this.comboBox_Command.Name.Equals(tempCombo.Name))
                {
                    if(userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Command);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Command);
                    }
                }

            }

            if (sender is TextBoxStringField)
            {

                TextBoxStringField tempText = (TextBoxStringField)sender;
                
                if (this.textBox_Arguments.Name.Equals(tempText.Name))
                {
                    if(userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Arguments);
                    }
                    else
                    {
                        changeMenu (stateList.MenuEditTextBoxSelectState, this.textBox_Arguments);
                    }
                }
            }

            if (sender is CheckBox)
            {
                
                CheckBox tempCheck = (CheckBox)sender;

                if (this.checkBox_Comment.Name.Equals(tempCheck.Name))
                {
                    if(userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditInitState, this);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditCheckBoxSelectState, this);
                    }
                }
            }
        }

        /// <summary>
        /// Leaving any of the three fields resets the menu to the initial state, whatever the
        /// account state.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {

            if(sender is ComboBoxDescriptorField)
            {

                ComboBoxDescriptorField tempCombo = (ComboBoxDescriptorField)sender;

                if (this.comboBox_Command.Name.Equals(tempCombo.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.comboBox_Command);
                }
            }
            
            if (sender is TextBoxStringField)
            {

                TextBoxStringField tempText = (TextBoxStringField)sender;

                if (this.textBox_Arguments.Name.Equals(tempText.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.textBox_Arguments);
                }
            }

            if (sender is CheckBox)
            {
                
                CheckBox tempCheck = (CheckBox)sender;

                if (this.checkBox_Comment.Name.Equals(tempCheck.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this);
                }
            }
        }
        #region Enter
        /// <summary>
        /// Runs when focus enters the row and picks the menu from whichever child is focused, using
        /// the same mapping as gotFocus.
        /// </summary>
        void VersatileCommandParamEditor_Enter(object sender, EventArgs e)
        {
            if(userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if(this.comboBox_Command.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Command);
                }
                if(this.textBox_Arguments.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Arguments);
                }
                if(this.checkBox_Comment.Focused)
                {
                    changeMenu(stateList.MenuEditInitState, this);
                }
            }
            else
            {
                if(this.comboBox_Command.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Command);
                }
                if(this.textBox_Arguments.Focused)
                {
                    changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_Arguments);
                }
                if(this.checkBox_Comment.Focused)
                {
                    changeMenu(stateList.MenuEditCheckBoxSelectState, this);
                }
            }
        }
        #endregion

        #region Leave
        /// <summary>
        /// When focus leaves the row, any field still reported as focused requests its non-operator
        /// menu state.
        /// </summary>
        void VersatileCommandParamEditor_Leave(object sender, EventArgs e)
        {
            if (this.comboBox_Command.Focused)
            {
                changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Command);
            }
            if (this.textBox_Arguments.Focused)
            {
                changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_Arguments);
            }
            if (this.checkBox_Comment.Focused)
            {
                changeMenu(stateList.MenuEditCheckBoxSelectState, this);
            }
        }
        #endregion

        /// <summary>
        /// Passes the state list and the target IEditMenu to the subscribers, and does nothing when
        /// there are none.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if(editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// The bound proxy is disposed together with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (proxy != null)
                {
                    proxy.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the fields left to right: line number, command, arguments and the comment box.
        /// The command, arguments and comment fields report a row click on Enter, and the radio
        /// button reports one on Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.checkBox_Comment = new System.Windows.Forms.CheckBox();
            this.textBox_Arguments = new TextBoxStringField();
            this.comboBox_Command = new ComboBoxDescriptorField();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.checkBox_Comment);
            this.panel.Controls.Add(this.textBox_Arguments);
            this.panel.Controls.Add(this.comboBox_Command);
            this.panel.Controls.Add(this.radioButton_Selected);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(504, 32);
            this.panel.TabIndex = 0;
            // 
            // checkBox_Comment
            // 
            this.checkBox_Comment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.checkBox_Comment.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_Comment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_Comment.Location = new System.Drawing.Point(464, 5);
            this.checkBox_Comment.Name = "checkBox_Comment";
            this.checkBox_Comment.Size = new System.Drawing.Size(32, 14);
            this.checkBox_Comment.TabIndex = 4;
            this.checkBox_Comment.CheckedChanged += new System.EventHandler(this.checkBox_Comment_CheckedChanged);
            this.checkBox_Comment.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // textBox_Arguments
            // 
            this.textBox_Arguments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBox_Arguments.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Arguments.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Arguments.Location = new System.Drawing.Point(184, 1);
            this.textBox_Arguments.Name = "textBox_Arguments";
            this.textBox_Arguments.ReadOnly = false;
            this.textBox_Arguments.Size = new System.Drawing.Size(272, 22);
            this.textBox_Arguments.TabIndex = 3;
            this.textBox_Arguments.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // comboBox_Command
            // 
            this.comboBox_Command.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Command.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_Command.Items = new object[0];
            this.comboBox_Command.Location = new System.Drawing.Point(64, 1);
            this.comboBox_Command.Name = "comboBox_Command";
            this.comboBox_Command.SelectedIndex = -1;
            this.comboBox_Command.SelectionLength = 0;
            this.comboBox_Command.SelectionOnly = false;
            this.comboBox_Command.SelectionStart = 0;
            this.comboBox_Command.Size = new System.Drawing.Size(120, 22);
            this.comboBox_Command.TabIndex = 2;
            this.comboBox_Command.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(18, 1);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(38, 22);
            this.radioButton_Selected.TabIndex = 1;
            this.radioButton_Selected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
            // 
            // VersatileCommandParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "VersatileCommandParamEditor";
            this.Size = new System.Drawing.Size(504, 32);
            this.Enter += new System.EventHandler(this.VersatileCommandParamEditor_Enter);
            this.Leave += new System.EventHandler(this.VersatileCommandParamEditor_Leave);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
