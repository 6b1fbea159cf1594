/*
 * A WinForms pane that edits the secondary sweep (VAR2) list settings: unit, name, a vector of
 * sources, compliance and power compliance. Outside code binds values through each box's exposed
 * coordinator, while the pane turns focus changes into edit-menu state requests raised through
 * EditMenuChangeRequest. The constructor builds the controls and then hooks Enter and Leave on
 * every nested control. On focus, a menu state is picked from the focused box and the stored
 * account state; on leaving, the init state is sent. SetEditMenu stores the account state and
 * re-sends the menu right away when the pane holds focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region -- IvListSweepVar2SetupUI --

    public class IvListSweepVar2SetupUI : TitledParamEditPane, IIvListSweepVar2SetupUI
    {
        #region ** Events **
        /// <summary>
        /// The public delegate field and the event below share one invocation list, so handlers
        /// added through either are all reached by changeMenu.
        /// </summary>
        public event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }
        #endregion

        #region ** Fields **
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Sources;
        private System.Windows.Forms.Label label_PwrComp;
        private System.Windows.Forms.Label label_Compliance;

        private TextBoxDescriptorField textBox_Unit;
        private TextBoxStringField textBox_Name;
        private TextBoxVectorField textBox_Sources;
        private TextBoxNumericField textBox_PwrComp;
        private TextBoxNumericField textBox_Compliance;

        /// <summary>
        /// Supplies the int[] menu-state arrays passed to subscribers; each pane owns its own
        /// instance.
        /// </summary>
        MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Holds the enum's default value until SetEditMenu is first called, so focus events before
        /// that use the default.
        /// </summary>
        MenuStateList.UserAccountState userAccountState;
        private System.ComponentModel.Container components;
        #endregion

        #region ** Constructors **
        public IvListSweepVar2SetupUI()
        {
            // Hooks must come after InitializeComponent, because setFocusCallbacks walks the
            // Controls tree and would find nothing before the boxes exist.
            InitializeComponent();
            setFocusCallbacks(this);
        }
        #endregion

        #region ** Properties **
        public IDescriptorFieldCoordinator UnitCoordinator
        {
            get { return textBox_Unit.Coordinator; }
        }

        public IStringTextFieldCoordinator NameCoordinator
        {
            get { return textBox_Name.Coordinator; }
        }

        public IVectorFieldCoordinator SourcesCoordinator
        {
            get { return textBox_Sources.Coordinator; }
        }

        public INumericTextFieldCoordinator ComplianceCoordinator
        {
            get { return textBox_Compliance.Coordinator; }
        }

        public INumericTextFieldCoordinator PwrCompCoordinator
        {
            get { return textBox_PwrComp.Coordinator; }
        }

        /// <summary>
        /// Write-only; the label and its box are enabled or disabled together so the caption
        /// matches the field.
        /// </summary>
        public bool PwrCompEnabled
        {
            set
            {
                this.label_PwrComp.Enabled = value;
                this.textBox_PwrComp.Enabled = value;
            }
        }
        #endregion

        #region ** User Methods **
        /// <summary>
        /// Stores the account state used by every later focus handler, then refreshes the menu for
        /// the box that already has focus.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;

            // With no subscribers or with focus outside the pane, only the state is stored; the
            // next Enter event applies it.
            if ((this.editMenuChangeRequest != null) && this.ContainsFocus)
            {
                // Operator accounts get a single request naming the unit box as the target.
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Unit);
                }
                else
                {
                    // Each box is tested on its own; since at most one control holds focus, at
                    // most one request is normally sent here.
                    if (this.textBox_Unit.Focused)
                        changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
                    if (this.textBox_Name.Focused)
                        changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Name);
                    if (this.textBox_Sources.Focused)
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Sources);
                    if (this.textBox_Compliance.Focused)
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);
                    if (this.textBox_PwrComp.Focused)
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_PwrComp);
                }
            }
        }

        /// <summary>
        /// Recursive, so boxes inside basepanel are reached as well as the pane's direct children;
        /// labels and the panel also get handlers, but the type checks in gotFocus and lostFocus
        /// ignore them. Running this twice would subscribe every handler twice.
        /// </summary>
        private void setFocusCallbacks(Control parent)
        {             
            foreach(Control item in parent.Controls)
            {
                if (item.Controls != null)
                {
                    setFocusCallbacks(item);
                }
                item.Enter += new System.EventHandler(gotFocus);
                item.Leave += new System.EventHandler(lostFocus);
            }
        }

        /// <summary>
        /// Selects the box by runtime type and then by Name string. Operator accounts always get
        /// the operator select state; otherwise unit and name get the read-only state and the other
        /// three get the select state.
        /// </summary>
        private void gotFocus(object sender, System.EventArgs e)
        {
            if (sender is TextBoxDescriptorField)
            {
                TextBoxDescriptorField sourceTBox = (TextBoxDescriptorField)sender;

                if (this.textBox_Unit.Name.Equals(sourceTBox.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Unit);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
                    }
                }
            }
            if (sender is TextBoxStringField)
            {
                TextBoxStringField sourceTBox = (TextBoxStringField)sender;

                if (this.textBox_Name.Name.Equals(sourceTBox.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Name);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Name);
                    }
                }
            }
            if (sender is TextBoxVectorField)
            {
                TextBoxVectorField sourceTBox = (TextBoxVectorField)sender;

                if (this.textBox_Sources.Name.Equals(sourceTBox.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Sources);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Sources);
                    }
                }
            }
            // Compliance and PwrComp are both TextBoxNumericField, so the Name comparison tells
            // them apart. Example: a non-operator focusing Compliance sends
            // MenuEditVariousBoxSelectState with textBox_Compliance as the target.
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField sourceTBox = (TextBoxNumericField)sender;

                if (this.textBox_Compliance.Name.Equals(sourceTBox.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Compliance);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);
                    }
                }
                if (this.textBox_PwrComp.Name.Equals(sourceTBox.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_PwrComp);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_PwrComp);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the menu to MenuEditInitState for whichever known box lost focus, whatever the
        /// account state.
        /// </summary>
        private void lostFocus(object sender, System.EventArgs e)
        {
            if (sender is TextBoxDescriptorField)
            {
                TextBoxDescriptorField sourceTBox = (TextBoxDescriptorField)sender;

                if (this.textBox_Unit.Name.Equals(sourceTBox.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.textBox_Unit);
                }
            }
            if (sender is TextBoxStringField)
            {
                TextBoxStringField sourceTBox = (TextBoxStringField)sender;

                if (this.textBox_Name.Name.Equals(sourceTBox.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.textBox_Name);
                }
            }
            if (sender is TextBoxVectorField)
            {
                TextBoxVectorField sourceTBox = (TextBoxVectorField)sender;

                if (this.textBox_Sources.Name.Equals(sourceTBox.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.textBox_Sources);
                }
            }
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField sourceTBox = (TextBoxNumericField)sender;

                if (this.textBox_Compliance.Name.Equals(sourceTBox.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.textBox_Compliance);
                }
                if (this.textBox_PwrComp.Name.Equals(sourceTBox.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.textBox_PwrComp);
                }
            }
        }


        /// <summary>
        /// Pane-level Enter handler, wired in InitializeComponent; it applies the same box-to-state
        /// mapping as gotFocus, keyed on which box reports Focused.
        /// </summary>
        private void IvListSweepVar2SetupUI_Enter(object sender, System.EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.textBox_Unit.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Unit);
                if (this.textBox_Name.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Name);
                if (this.textBox_Sources.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Sources);
                if (this.textBox_Compliance.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Compliance);
                if (this.textBox_PwrComp.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_PwrComp);
            }
            else
            {
                if (this.textBox_Unit.Focused)
                    changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
                if (this.textBox_Name.Focused)
                    changeMenu(stateList.MenuEditReadOnlyBoxState, this.textBox_Name);
                if (this.textBox_Sources.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Sources);
                if (this.textBox_Compliance.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);
                if (this.textBox_PwrComp.Focused)
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.textBox_PwrComp);
            }
        }

        /// <summary>
        /// Pane-level Leave handler; sends the init state for any box still reporting Focused.
        /// </summary>
        private void IvListSweepVar2SetupUI_Leave(object sender, System.EventArgs e)
        {
            if (this.textBox_Unit.Focused)
                changeMenu(stateList.MenuEditInitState, this.textBox_Unit);
            if (this.textBox_Name.Focused)
                changeMenu(stateList.MenuEditInitState, this.textBox_Name);
            if (this.textBox_Sources.Focused)
                changeMenu(stateList.MenuEditInitState, this.textBox_Sources);
            if (this.textBox_Compliance.Focused)
                changeMenu(stateList.MenuEditInitState, this.textBox_Compliance);
            if (this.textBox_PwrComp.Focused)
                changeMenu(stateList.MenuEditInitState, this.textBox_PwrComp);
        }

        #endregion

        #region ** Private Methods **
        /// <summary>
        /// Copying the delegate to a local means a handler removed between the null check and the
        /// call cannot cause a null invocation. With no subscribers this does nothing. The boxes
        /// passed in must implement IEditMenu.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            EditMenuChangeRequestEventHandler handler = this.editMenuChangeRequest;
            if (handler != null)
                handler(list, menu);
        }
        #endregion

        #region ** : Dispose **
        /// <summary>
        /// When called from Dispose(), releases the component container if one exists, then lets
        /// the base pane release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ** : Designer generated code **
        /// <summary>
        /// Builds the boxes inside basepanel, which is inherited from TitledParamEditPane below the
        /// caption label. The tab order runs Unit 0, Name 1, Sources 2, Compliance 3, PwrComp 4,
        /// but Unit and Name are read-only with TabStop off, so Tab moves only among the three
        /// editable boxes. SuspendLayout and ResumeLayout batch the layout passes while properties
        /// are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_PwrComp = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.textBox_Compliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.label_Unit = new System.Windows.Forms.Label();
            this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
            this.label_PwrComp = new System.Windows.Forms.Label();
            this.label_Compliance = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.label_Sources = new System.Windows.Forms.Label();
            this.textBox_Sources = new Agilent.B1500.GuiModels.TextBoxVectorField();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(237, 23);
            this.label_Caption.Text = "VAR2 (Secondary)";
            // 
            // basepanel
            // 
            this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
            this.basepanel.Controls.Add(this.textBox_Sources);
            this.basepanel.Controls.Add(this.label_Sources);
            this.basepanel.Controls.Add(this.textBox_Name);
            this.basepanel.Controls.Add(this.label_Name);
            this.basepanel.Controls.Add(this.label_Compliance);
            this.basepanel.Controls.Add(this.label_PwrComp);
            this.basepanel.Controls.Add(this.textBox_Unit);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Controls.Add(this.textBox_Compliance);
            this.basepanel.Controls.Add(this.textBox_PwrComp);
            this.basepanel.Location = new System.Drawing.Point(0, 23);
            this.basepanel.Size = new System.Drawing.Size(237, 158);
            // 
            // textBox_PwrComp
            // 
            this.textBox_PwrComp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_PwrComp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_PwrComp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox_PwrComp.Location = new System.Drawing.Point(110, 124);
            this.textBox_PwrComp.Name = "textBox_PwrComp";
            this.textBox_PwrComp.ReadOnly = false;
            this.textBox_PwrComp.Size = new System.Drawing.Size(100, 24);
            this.textBox_PwrComp.TabIndex = 4;
            this.textBox_PwrComp.ToggledNumericKeyPadButton = false;
            // 
            // textBox_Compliance
            // 
            this.textBox_Compliance.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Compliance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox_Compliance.Location = new System.Drawing.Point(110, 94);
            this.textBox_Compliance.Name = "textBox_Compliance";
            this.textBox_Compliance.ReadOnly = false;
            this.textBox_Compliance.Size = new System.Drawing.Size(100, 24);
            this.textBox_Compliance.TabIndex = 3;
            this.textBox_Compliance.ToggledNumericKeyPadButton = false;
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.Location = new System.Drawing.Point(0, 4);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(100, 24);
            this.label_Unit.TabIndex = 0;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox_Unit.Location = new System.Drawing.Point(110, 4);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.ReadOnly = true;
            this.textBox_Unit.Size = new System.Drawing.Size(100, 24);
            this.textBox_Unit.TabIndex = 0;
            this.textBox_Unit.TabStop = false;
            // 
            // label_PwrComp
            // 
            this.label_PwrComp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_PwrComp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PwrComp.Location = new System.Drawing.Point(0, 124);
            this.label_PwrComp.Name = "label_PwrComp";
            this.label_PwrComp.Size = new System.Drawing.Size(100, 24);
            this.label_PwrComp.TabIndex = 8;
            this.label_PwrComp.Text = "Pwr Comp :";
            this.label_PwrComp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Compliance
            // 
            this.label_Compliance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Compliance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Compliance.Location = new System.Drawing.Point(0, 94);
            this.label_Compliance.Name = "label_Compliance";
            this.label_Compliance.Size = new System.Drawing.Size(100, 24);
            this.label_Compliance.TabIndex = 9;
            this.label_Compliance.Text = "Compliance :";
            this.label_Compliance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Name
            // 
            this.label_Name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Name.Location = new System.Drawing.Point(0, 34);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(100, 24);
            this.label_Name.TabIndex = 10;
            this.label_Name.Text = "Name :";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Name.Location = new System.Drawing.Point(110, 34);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(100, 24);
            this.textBox_Name.TabIndex = 1;
            this.textBox_Name.TabStop = false;
            // 
            // label_Sources
            // 
            this.label_Sources.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Sources.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Sources.Location = new System.Drawing.Point(1, 64);
            this.label_Sources.Name = "label_Sources";
            this.label_Sources.Size = new System.Drawing.Size(100, 24);
            this.label_Sources.TabIndex = 12;
            this.label_Sources.Text = "Sources :";
            this.label_Sources.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Sources
            // 
            this.textBox_Sources.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_Sources.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Sources.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox_Sources.GridEditable = true;
            this.textBox_Sources.GridOnly = false;
            this.textBox_Sources.Location = new System.Drawing.Point(110, 64);
            this.textBox_Sources.Name = "textBox_Sources";
            this.textBox_Sources.ReadOnly = false;
            this.textBox_Sources.Size = new System.Drawing.Size(100, 24);
            this.textBox_Sources.TabIndex = 2;
            // 
            // IvListSweepVar2SetupUI
            // 
            this.Name = "IvListSweepVar2SetupUI";
            this.Size = new System.Drawing.Size(237, 180);
            this.Enter += new System.EventHandler(this.IvListSweepVar2SetupUI_Enter);
            this.Leave += new System.EventHandler(this.IvListSweepVar2SetupUI_Leave);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ** Explicit member implementations **
        /// <summary>
        /// Explicit interface member forwarding to Control.Enabled, so callers holding only the
        /// interface get the standard enable behaviour for the whole pane.
        /// </summary>
        bool IIvListSweepVar2SetupUI.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Explicit interface member forwarding to Control.Visible, so showing or hiding through
        /// the interface acts on the whole pane.
        /// </summary>
        bool IIvListSweepVar2SetupUI.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        #endregion
    }
    #endregion
}
