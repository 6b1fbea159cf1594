namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

//****************************************************************************
// Class name :        VersatileChannelParamEditor
// File name :         VersatileChannelParamEditor.cs
// Class outline :     Provides a control for editing a VersatileChannelParamProxy
//					 object.
//****************************************************************************
public class VersatileChannelParamEditor : ParamEditor,
        IVersatileChannelParamEditor,
        IVersatileChannelParamEditorManip,
		IParamEditorUIManipulator,
        IItemizing,
        IMessaging
{
    //================================
    // Event.
    //================================
    /// <summary>
    /// Do copy, paste, cut event.
    /// </summary>
    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

    //================================
    // Data member
    //================================
    private MenuStateList stateList = new MenuStateList();

    //====================================
    // Local variables.
    //====================================
    
    /// <summary>
    /// Proxy object.
    /// </summary>
    private VersatileChannelParamProxy proxy;

    /// <summary>
    /// User account state
    /// </summary>
    private MenuStateList.UserAccountState userAccountState;

    //============================================================================
    // Method name : VersatileChannelParamEditor
    // Outline     : Constructor
    //============================================================================
    /// <summary>
    /// Constructor of VersatileChannelParamEditor
    /// </summary>
    public VersatileChannelParamEditor()
	{
        // An editor built without a proxy has unbound fields until the Proxy setter is called.
        this.proxy = null;
		this.InitializeComponent();
        this.comboBox_Unit.ValueChanged += new EventHandler(comboBox_ValueChanged);
        // Must run after InitializeComponent, because it walks the child controls that
        // InitializeComponent creates.
        this.setFocusCallbacks(this);
    }

    //============================================================================
    // Method name : VersatileChannelParamEditor
    // Outline     : Constructor
    // Argument    : argProxy - proxy VersatileChannelParam.
    //============================================================================
    /// <summary>
    /// Constructor of VersatileChannelParamEditor(Existence VersatileChannelParamProxy)
    /// </summary>
    /// <param name="argProxy">Proxy object.</param>
    /// <exception cref="ArgumentNullException">When ParamProxy is null.</exception>
    public VersatileChannelParamEditor(VersatileChannelParamProxy argProxy)
	{
        // Fields are bound from the proxy right away, so a null proxy is rejected here.
        if (argProxy == null)
        {
            throw new ArgumentNullException();
        }
        this.proxy = argProxy;
        this.InitializeComponent();
        this.comboBox_Unit.ValueChanged += new EventHandler(comboBox_ValueChanged);
        // The proxies are bound before DisableInvalidFields, which reads the enabled flags from
        // the same proxy.
        this.AssignProxies();
        this.DisableInvalidFields();
        this.setFocusCallbacks(this);
	}

    //============================================================================
    // Method name : Selected
    // Outline     : Get or set this instance check box state
    //============================================================================
    /// <summary>
    /// Check checkbox when Selected property is true.
    /// </summary>
    public override bool Selected { get { return this.radioButton_Selected.Checked; } set { this.radioButton_Selected.Checked = value; } }

    //============================================================================
    // Method name : Unit
    // Outline     : Get or set the value of field Unit.
    //============================================================================
    /// <summary>
    /// Get or set the value of field Unit.
    /// </summary>
    public string Unit
    {
        get
        {
            return this.comboBox_Unit.Text;
        }
        set
        {
            this.comboBox_Unit.Text = value;
        }
    }

    //============================================================================
    // Method name : VName
    // Outline     : Get or set the value of field Name.
    //============================================================================
    /// <summary>
    /// Get or set the value of field Name.
    /// </summary>
    public string VName
    {
        get
        {
            return this.textBox_VName.Text;
        }
        set
        {
            this.textBox_VName.Text = value;
        }
    }

    //============================================================================
    // Method name : IName
    // Outline     : Get or set the value of field Name.
    //============================================================================
    /// <summary>
    /// Get or set the value of field Name.
    /// </summary>
    public string IName
    {
        get
        {
			return this.textBox_IName.Text;
        }
        set
        {
			this.textBox_IName.Text = value;
        }
    }

    //============================================================================
    // Method name : Proxy
    // Outline     : Get or set the value of field Proxy.
    //============================================================================
    /// <summary>
    /// Get or set the value of Proxy object.
    /// </summary>
    public VersatileChannelParamProxy Proxy
    {
        get
        {
            return this.proxy;
        }
        set
        {
            // Null is refused because the enabled states and field bindings are read from the
            // proxy at once.
            if (value == null)
            {
                throw new ArgumentNullException();
            }
            this.proxy = value;
            this.AssignProxies();
            // Each new proxy re-evaluates which name fields apply to its unit.
            this.DisableInvalidFields();
        }
    }

    //============================================================================
    // Method name : EditMenuChangeRequest
    // Outline     : Event declaration
    //============================================================================
    /// <summary>
    /// Handler interface to reflect GuiParameterEditor menu
    /// </summary>
    public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
    {
        add { this.editMenuChangeRequest += value; }
        remove { this.editMenuChangeRequest -= value; }
    }

    //============================================================================
    // Method name : FieldLocations
    // Outline     : Get the dictionary of itemizer service agent in this class.
    //============================================================================
	public FieldLocations FieldLocations
    {
        get
        {
            // Lists the three editable fields in tab order: unit, voltage name, current name.
            return new FieldLocations(comboBox_Unit, textBox_VName, textBox_IName);
        }
    }

    //============================================================================
    // Method name : SetItemizer
    // Outline     : Distribute itemizer service agent to descendant class instance.
    //============================================================================
	public void SetItemizer(IItemizer itemizer)
	{
		this.comboBox_Unit.Coordinator.Itemizer = itemizer;
		this.textBox_VName.Coordinator.Itemizer = itemizer;
		this.textBox_IName.Coordinator.Itemizer = itemizer;
	}

    //============================================================================
    // Method name : SetMessenger
    // Outline     : Distribute messenger service agent to descendant class instance.
    //============================================================================
	public void SetMessenger(IMessenger messenger)
	{
		this.comboBox_Unit.Coordinator.Messenger = messenger;
		this.textBox_VName.Coordinator.Messenger = messenger;
		this.textBox_IName.Coordinator.Messenger = messenger;
	}

    //============================================================================
    // Method name : SetEditMenu
    // Outline     : Set the Instance's change menu.
    //============================================================================
    /// <summary>
    /// Set the Instance's change menu.
    /// </summary>
    /// <param name="userState">User account state.</param>
    public void SetEditMenu(MenuStateList.UserAccountState userState)
    {
        // The role is stored even when no one listens, so later focus changes use it.
        userAccountState = userState;

        if (this.editMenuChangeRequest != null)
        {
            // An operator gets the operator menu whichever field has focus, and it is always
            // reported against the unit box.
            if (this.userAccountState == MenuStateList.UserAccountState.Operator)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
            }
            else
            {
                // For other roles the menu follows the focused field; if none is focused, no
                // request is sent.
                if (comboBox_Unit.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                }

                if (textBox_VName.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                }

                if (textBox_IName.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.textBox_IName);
                }
            }
        }
    }

    //============================================================================
    // Method name : AssignProxies
    // Outline     : Assign the values in the proxy to the controls.
    //============================================================================
    /// <summary>
    /// Assign the values in the proxy to the controls.
    /// </summary>
	private void AssignProxies()
	{
		this.comboBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
		this.textBox_VName.Coordinator.Proxy = this.proxy.VNameProxy;
		this.textBox_IName.Coordinator.Proxy = this.proxy.INameProxy;
	}

    //============================================================================
    // Method name : DisableInvalidFields
    // Outline     : Determine the control enabled field from proxies.
    //============================================================================
    /// <summary>
    /// Determine the control enabled field from proxies.
    /// </summary>
	private void DisableInvalidFields()
	{
        // The unit choice decides whether a voltage or current name applies, so a disabled box
        // means that name is not used for this unit.
        this.textBox_VName.Enabled = this.proxy.VNameEnabled;
        this.textBox_IName.Enabled = this.proxy.INameEnabled;
	}

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        // OnResize can fire during InitializeComponent before the fields exist, so layout waits
        // until all three are created.
        if (this.comboBox_Unit != null && this.textBox_VName != null && this.textBox_IName != null)
        {
            // The width to the right of the voltage box's left edge is split evenly. For example,
            // width 384 and left 161 give 111 pixels each.
            this.textBox_VName.Width = (this.Width - this.textBox_VName.Left) / 2;
            this.textBox_IName.Left = this.textBox_VName.Right;
            this.textBox_IName.Width = this.Width - this.textBox_IName.Left;
        }
    }

    private void radioButton_Selected_Click(object sender, EventArgs e)
    {
        // Clicking the selector reports this row to the collection, which then updates the row
        // buttons.
        this.OnItemClicked(new ParamEditEventArgs(this));
    }

    private void enter_Editor(object sender, EventArgs e)
    {
        // Entering any field also selects this row for the collection, so keyboard focus and
        // selection stay together.
        this.OnItemClicked(new ParamEditEventArgs(this));
    }

    #region ComboBox functions.
    //============================================================================
    // Method name : comboBox_ValueChanged
    // Outline     : ValueChanged event handler for comboBox edit.
    //============================================================================
    private void comboBox_ValueChanged(object sender, EventArgs e)
	{
        // The value can change before a proxy is assigned, when the editor is built without one.
        if (this.proxy != null)
        {
            this.DisableInvalidFields();
        }
	}
    #endregion

    #region Focus change callback functions.
    //============================================================================
    // Method name : setFocusCallbacks
    // Outline     : Set focus change callback to controls.
    // Argument    : parent - Forms to be checked.
    //============================================================================
    private void setFocusCallbacks(Control parent)
    {
        // Recurse through the children.
        foreach (Control i in parent.Controls)
        {
            // The recursion lets fields nested in the panel also report focus changes.
            if (i.Controls != null)
            {
                this.setFocusCallbacks(i);
            }
            i.Enter += new EventHandler(this.gotFocus);
            i.Leave += new EventHandler(this.lostFocus);
        }
    }

    //============================================================================
    // Method name : gotFocus
    // Outline     : Process when the control is getting focus.
    // Argument    : sender - Control got focus
    //             : e - Event arguments
    //============================================================================
    private void gotFocus(object sender, EventArgs e)
    {
        // Combobox.
        if (sender is ComboBoxDescriptorField)
        {
            ComboBoxDescriptorField control = (ComboBoxDescriptorField)sender;
            // Fields are matched by name, so the designer names must stay distinct.
            if (this.comboBox_Unit.Name.Equals(control.Name))
            {
                if (this.userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
                }
                else	// Not operator.
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                }
            }
        }

        // TextBox
        if (sender is TextBoxStringField)
        {
            TextBoxStringField control = (TextBoxStringField)sender;
            // Operators get the same restricted menu state in the text boxes as in the unit box.
            if (this.userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.textBox_VName.Name.Equals(control.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_VName);
                }
                if (this.textBox_IName.Name.Equals(control.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_IName);
                }
            }
            else	// Not operator.
            {
                if (this.textBox_VName.Name.Equals(control.Name))
                {
                    this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                }
                if (this.textBox_IName.Name.Equals(control.Name))
                {
                    this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.textBox_IName);
                }
            }
        }
    }

    //============================================================================
    // Method name : lostFocus
    // Outline     : Process when the control is lost focus.
    // Argument    : sender - control lost focus
    //             : e - Event arguments
    //============================================================================
    private void lostFocus(object sender, EventArgs e)
    {
        // Combobox.
        if (sender is ComboBoxDescriptorField)
        {
            ComboBoxDescriptorField control = (ComboBoxDescriptorField)sender;
            if (this.comboBox_Unit.Name.Equals(control.Name))
            {
                // Leaving a field resets the menu to its initial state, whatever the role.
                this.changeMenu(this.stateList.MenuEditInitState, this.comboBox_Unit);
            }
        }

        // TextBox
        if (sender is TextBoxStringField)
        {
            TextBoxStringField control = (TextBoxStringField)sender;
            if (this.textBox_VName.Name.Equals(control.Name))
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.textBox_VName);
            }
            if (this.textBox_IName.Name.Equals(control.Name))
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.textBox_IName);
            }
        }
    }

    //============================================================================
    // Method name : VersatileChannelParamEditor_Enter
    // Outline     : Methods to be handled when the form is entered.
    // Argument    : sender - Control to issue the event
    //             : e - Event arguments
    //============================================================================
    private void VersatileChannelParamEditor_Enter(object sender, EventArgs e)
    {
        // Focus can already be on a child field when the whole editor is entered, so the menu is
        // set here as well as in gotFocus.
        if (this.userAccountState == MenuStateList.UserAccountState.Operator)
        {
            if (this.comboBox_Unit.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
            }

            if (this.textBox_VName.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_VName);
            }

            if (this.textBox_IName.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_IName);
            }
        }
        else    // Not operator.
        {
            if (this.comboBox_Unit.Focused)
            {
                this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
            }

            if (this.textBox_VName.Focused)
            {
                this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.textBox_VName);
            }

            if (this.textBox_IName.Focused)
            {
                this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.textBox_IName);
            }
        }
    }

    //============================================================================
    // Method name : VersatileChannelParamEditor_Leave
    // Outline     : Methods to be handled when the form is leaved.
    // Argument    : sender - Control to issue the event
    //             : e - Event arguments
    //============================================================================
    private void VersatileChannelParamEditor_Leave(object sender, EventArgs e)
    {
        // Only the field still focused when the editor is left gets reset.
        if (comboBox_Unit.Focused)
        {
            this.changeMenu(this.stateList.MenuEditInitState, this.comboBox_Unit);
        }
        if (textBox_VName.Focused)
        {
            this.changeMenu(this.stateList.MenuEditInitState, this.textBox_VName);
        }

        if (textBox_IName.Focused)
        {
            this.changeMenu(this.stateList.MenuEditInitState, this.textBox_IName);
        }
    }
    #endregion

    #region Handler to switch tool bar.
    //============================================================================
    // Method name : changeMenu
    // Outline     : Changing toolbar exclusively.
    // Argument    : list - Button list to be changed
    //             : menu - Menu to be notified to parent
    //============================================================================
    private void changeMenu(int[] list, IEditMenu menu)
    {
        // No request is raised while no parent is subscribed.
        if (this.editMenuChangeRequest != null)
        {
            this.editMenuChangeRequest(list, menu);
        }
    }
    #endregion

    #region Windows Form Designer generated code
    private IContainer components;
    private TextBoxStringField textBox_VName;
    private ComboBoxDescriptorField comboBox_Unit;
    private RadioButton radioButton_Selected;
    private Panel panel;
    private TextBoxStringField textBox_IName;

    //============================================================================
    // Method name : Dispose
    // Outline     : Clean up any resources being used.
    //============================================================================
    protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
            // The editor disposes the proxy it holds, so one proxy must not be shared by two
            // editors that are both disposed.
            if (this.proxy != null)
            {
                this.proxy.Dispose();
            }
		}
		base.Dispose(disposing);
	}

    //============================================================================
    // Method name : InitializeComponent
    // Outline     : Load and set the display UI.
    //============================================================================
#pragma warning disable CS0108 // 'xyz' hides inherited member 'abc'. Use the new keyword if hiding was intended.
    private void InitializeComponent()
#pragma warning restore CS0108 // 'xyz' hides inherited member 'abc'. Use the new keyword if hiding was intended.
	{
		this.textBox_VName = new TextBoxStringField();
		this.comboBox_Unit = new ComboBoxDescriptorField();
		this.radioButton_Selected = new RadioButton();
		this.panel = new Panel();
		this.textBox_IName = new TextBoxStringField();
		this.panel.SuspendLayout();
		this.SuspendLayout();
		//
		// textBox_VName
		//
		this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.textBox_VName.Font = new System.Drawing.Font("Tahoma", ((float)(9)));
		this.textBox_VName.Location = new System.Drawing.Point(161, 1);
		this.textBox_VName.Name = "textBox_VName";
		this.textBox_VName.ReadOnly = false;
		this.textBox_VName.Size = new System.Drawing.Size(112, 22);
		this.textBox_VName.TabIndex = 3;
		this.textBox_VName.Enter += new EventHandler(this.enter_Editor);
		//
		// comboBox_Unit
		//
		this.comboBox_Unit.DrawMode = System.Windows.Forms.DrawMode.Normal;
		this.comboBox_Unit.Font = new System.Drawing.Font("Tahoma", ((float)(9)));
		this.comboBox_Unit.Items = new object[0];
		this.comboBox_Unit.Location = new System.Drawing.Point(33, 1);
		this.comboBox_Unit.Name = "comboBox_Unit";
		this.comboBox_Unit.SelectedIndex = -1;
		this.comboBox_Unit.SelectionLength = 0;
		this.comboBox_Unit.SelectionOnly = false;
		this.comboBox_Unit.SelectionStart = 0;
		this.comboBox_Unit.Size = new System.Drawing.Size(128, 22);
		this.comboBox_Unit.TabIndex = 2;
		this.comboBox_Unit.Enter += new EventHandler(this.enter_Editor);
        //
		// radioButton_Selected
		//
		this.radioButton_Selected.Font = new System.Drawing.Font("MS UI Gothic", ((float)(11.25)));
		this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.radioButton_Selected.Location = new System.Drawing.Point(5, 1);
		this.radioButton_Selected.Name = "radioButton_Selected";
		this.radioButton_Selected.Size = new System.Drawing.Size(24, 22);
		this.radioButton_Selected.TabIndex = 1;
		this.radioButton_Selected.Click += new EventHandler(this.radioButton_Selected_Click);
		//
		// panel
		//
		this.panel.Controls.Add(this.textBox_IName);
		this.panel.Controls.Add(this.textBox_VName);
		this.panel.Controls.Add(this.comboBox_Unit);
		this.panel.Controls.Add(this.radioButton_Selected);
		this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel.Location = new System.Drawing.Point(0, 0);
		this.panel.Name = "panel";
		this.panel.Size = new System.Drawing.Size(384, 32);
		this.panel.TabIndex = 0;
		//
		// textBox_IName
		//
		this.textBox_IName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.textBox_IName.Font = new System.Drawing.Font("Tahoma", ((float)(9)));
		this.textBox_IName.Location = new System.Drawing.Point(273, 1);
		this.textBox_IName.Name = "textBox_IName";
		this.textBox_IName.ReadOnly = false;
		this.textBox_IName.Size = new System.Drawing.Size(112, 22);
		this.textBox_IName.TabIndex = 4;
		this.textBox_IName.Enter += new EventHandler(this.enter_Editor);
		//
		// VersatileChannelParamEditor
		//
        this.Controls.Add(this.panel);
        this.Name = "VersatileChannelParamEditor";
        this.Size = new System.Drawing.Size(384, 32);
        this.Enter += new EventHandler(this.VersatileChannelParamEditor_Enter);
        this.Leave += new EventHandler(this.VersatileChannelParamEditor_Leave);
        this.panel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
	#endregion
}
}
