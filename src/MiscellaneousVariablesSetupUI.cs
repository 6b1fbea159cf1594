/*
 * Shows two text fields in a captioned pane, one for a time stamp name and one for an index name,
 * and exposes their coordinators to outside code. Its main job is keeping an external edit menu in
 * step with focus. The constructor hooks Enter and Leave on every child control. When one of the
 * two fields gains focus, or the pane is entered, or SetEditMenu runs while a field is focused,
 * the EditMenuChangeRequest event is raised with that field as its target. Operator accounts get
 * the read-only menu state and all other account states get the text-selection state. Losing focus
 * sends the initial menu state. Until SetEditMenu is first called, the account state is the enum's
 * zero value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// The Miscellaneous Variables UI.
    /// </summary>
    public class MiscellaneousVariablesSetupUI : TitledParamEditPane, IMiscellaneousVarSetupUI
    {
        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. changeMenu checks it for null, so raising a
        /// menu change with no subscribers does nothing.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// Supplies the int arrays of menu states that are passed to subscribers.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();

        /// <summary>
        /// The account state from the last SetEditMenu call; every focus handler reads it to choose
        /// between the read-only and text-selection menus.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        private System.ComponentModel.IContainer components;
        private TextBoxStringField indexName;
        private TextBoxStringField timeStampName;
        private Label indexNameLabel;
        private Label timeStampNameLabel;
        private Panel stampNamePanel;
        private Panel indexNamePanel;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MiscellaneousVariablesSetupUI()
        {
            // This must run before setFocusCallbacks, which only wires the controls that already
            // exist. Controls added later get no focus handlers.
            InitializeComponent();
            // Enable item for Composition methods
            setFocusCallbacks(this);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The null check guards calls made before InitializeComponent has created the panels.
            // Example: at width 645 the time stamp panel gets 322, the index panel starts at 322
            // and takes the remaining 323.
            if (stampNamePanel != null && indexNamePanel != null)
            {
                stampNamePanel.Width = this.Width / 2;
                indexNamePanel.Left = stampNamePanel.Right;
                indexNamePanel.Width = this.Width - indexNamePanel.Left;
            }
        }
        /// <summary>
        /// Occurs when change edit menu state.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            // Handlers are kept in the private delegate so changeMenu can invoke it from inside
            // the class.
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }
        /// <summary>
        /// Gets the coordinator of the time stamp name field.
        /// </summary>
        public IStringTextFieldCoordinator TimeStampNameCoordinator
        {
            get { return this.timeStampName.Coordinator; }
        }

        /// <summary>
        /// Gets the coordinator of the index name field.
        /// </summary>
        public IStringTextFieldCoordinator IndexNameCoordinator
        {
            get { return this.indexName.Coordinator; }
        }

        /// <summary>
        /// Disable time stamp Name
        /// </summary>
        public void DisableTimeStampName()
        {
            // Both Enabled and ReadOnly are set. Nothing in this class sets them back.
            this.timeStampName.Enabled = false;
            this.timeStampName.ReadOnly = true;
        }

        /// <summary>
        /// Informs a edit menu state to sub UIs.
        /// </summary>
        /// <param name="userState"></param>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // The state is stored before the subscriber check, so later focus events use it even
            // if nobody is listening yet.
            this.userAccountState = userState;
            if (editMenuChangeRequest != null)
            {
                // The two checks are independent: each field that reports focus sends its own
                // request.
                if (indexName.Focused)
                {
                    switch (this.userAccountState)
                    {
                        // An operator account gets the read-only edit menu. Every other account state
                        // gets the text-selection menu.
                        case MenuStateList.UserAccountState.Operator:
                            changeMenu(stateList.MenuEditReadOnlyBoxState, this.indexName);
                            break;
                        default:
                            changeMenu(stateList.MenuEditTextBoxSelectState, this.indexName);
                            break;
                    }
                }
                // Same rule as for the index field, with the time stamp field as the menu target.
                if (timeStampName.Focused)
                {
                    switch (this.userAccountState)
                    {
                        case MenuStateList.UserAccountState.Operator:
                            changeMenu(stateList.MenuEditReadOnlyBoxState, this.timeStampName);
                            break;
                        default:
                            changeMenu(stateList.MenuEditTextBoxSelectState, this.timeStampName);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Enable item for Composition methods
        /// </summary>
        /// <param name="parent"></param>
        private void setFocusCallbacks(Control parent)
        {
            // Walks the control tree depth-first, so fields nested inside the panels also get
            // handlers. Panels and labels are hooked too; gotFocus and lostFocus ignore them.
            // Calling this twice would attach every handler twice.
            foreach (Control c in parent.Controls)
            {
                if (c.Controls != null)
                {
                    setFocusCallbacks(c);
                }
                c.Enter += new EventHandler(gotFocus);
                c.Leave += new EventHandler(lostFocus);
            }
        }

        /// <summary>
        /// Focuse is in the target of the method call.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {
            // Only TextBoxStringField senders matter, so Enter events from panels are ignored.
            if (sender is TextBoxStringField)
            {
                TextBoxStringField tb = (TextBoxStringField)sender;
                // Matches by the Name strings set in InitializeComponent ("indexName",
                // "timeStampName"). Renaming a field there changes which branch runs.
                if (tb.Name.Equals(this.indexName.Name))
                {
                    switch (this.userAccountState)
                    {
                        case MenuStateList.UserAccountState.Operator:
                            changeMenu(stateList.MenuEditReadOnlyBoxState, this.indexName);
                            break;
                        default:
                            changeMenu(stateList.MenuEditTextBoxSelectState, this.indexName);
                            break;
                    }
                }
                else if (tb.Name.Equals(this.timeStampName.Name))
                {
                    switch (this.userAccountState)
                    {
                        case MenuStateList.UserAccountState.Operator:
                            changeMenu(stateList.MenuEditReadOnlyBoxState, this.timeStampName);
                            break;
                        default:
                            changeMenu(stateList.MenuEditTextBoxSelectState, this.timeStampName);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// When focus goes from the target in the method.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {
            // Leaving a field always restores the initial menu state, whatever the account state.
            if (sender is TextBoxStringField)
            {
                TextBoxStringField tb = (TextBoxStringField)sender;
                if (tb.Name.Equals(this.indexName.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.indexName);
                }
                else if (tb.Name.Equals(this.timeStampName.Name))
                {
                    changeMenu(stateList.MenuEditInitState, this.timeStampName);
                }
            }
        }
        /// <summary>
        /// UI received focus.
        /// </summary>
        private void MiscellaneousVariablesSetupUI_Enter(object sender, EventArgs e)
        {
            // Covers a field that already holds focus when the pane itself is entered, sending the
            // same menu states gotFocus would.
            if (this.indexName.Focused)
            {
                switch (this.userAccountState)
                {
                    case MenuStateList.UserAccountState.Operator:
                        changeMenu(stateList.MenuEditReadOnlyBoxState, this.indexName);
                        break;
                    default:
                        changeMenu(stateList.MenuEditTextBoxSelectState, this.indexName);
                        break;
                }
            }
            if (this.timeStampName.Focused)
            {
                switch (this.userAccountState)
                {
                    case MenuStateList.UserAccountState.Operator:
                        changeMenu(stateList.MenuEditReadOnlyBoxState, this.timeStampName);
                        break;
                    default:
                        changeMenu(stateList.MenuEditTextBoxSelectState, this.timeStampName);
                        break;
                }
            }
        }

        /// <summary>
        /// UI lost focus.
        /// </summary>
        private void MiscellaneousVariablesSetupUI_Leave(object sender, EventArgs e)
        {
            // Resets the menu for whichever field is still focused as focus leaves the pane.
            if (this.indexName.Focused)
            {
                changeMenu(stateList.MenuEditInitState, this.indexName);
            }
            if (this.timeStampName.Focused)
            {
                changeMenu(stateList.MenuEditInitState, this.timeStampName);
            }
        }

        /// <summary>
        /// Changes menu status.
        /// </summary>
        /// <param name="list">menu list</param>
        /// <param name="menu"></param>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            // With no subscribers the request is dropped silently.
            if (editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Release the resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // release resources
            if (disposing && (components != null)) components.Dispose();

            // Own components are released first, then the base pane's resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initializes components by InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.indexName = new TextBoxStringField();
            this.timeStampName = new TextBoxStringField();
            this.indexNameLabel = new Label();
            this.timeStampNameLabel = new Label();
            this.stampNamePanel = new Panel();
            this.indexNamePanel = new Panel();
            this.basepanel.SuspendLayout();
            this.stampNamePanel.SuspendLayout();
            this.indexNamePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(195, 194, 185);
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(645, 22);
            this.label_Caption.Text = "Miscellaneous Variables";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.basepanel.Controls.Add(this.indexNamePanel);
            this.basepanel.Controls.Add(this.stampNamePanel);
            this.basepanel.Size = new System.Drawing.Size(645, 40);
            // 
            // indexName
            // 
            this.indexName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.indexName.BorderStyle = BorderStyle.Fixed3D;
            this.indexName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.indexName.Location = new System.Drawing.Point(128, 8);
            this.indexName.Name = "indexName";
            this.indexName.ReadOnly = false;
            this.indexName.Size = new System.Drawing.Size(112, 22);
            this.indexName.TabIndex = 1;
            // 
            // timeStampName
            // 
            this.timeStampName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.timeStampName.BorderStyle = BorderStyle.Fixed3D;
            this.timeStampName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.timeStampName.Location = new System.Drawing.Point(168, 8);
            this.timeStampName.Name = "timeStampName";
            this.timeStampName.ReadOnly = false;
            this.timeStampName.Size = new System.Drawing.Size(112, 22);
            this.timeStampName.TabIndex = 1;
            // 
            // indexNameLabel
            // 
            this.indexNameLabel.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            this.indexNameLabel.ImeMode = ImeMode.NoControl;
            this.indexNameLabel.Location = new System.Drawing.Point(6, 8);
            this.indexNameLabel.Name = "indexNameLabel";
            this.indexNameLabel.Size = new System.Drawing.Size(115, 22);
            this.indexNameLabel.TabIndex = 22;
            this.indexNameLabel.Text = "Index Name :";
            this.indexNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // timeStampNameLabel
            // 
            this.timeStampNameLabel.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            this.timeStampNameLabel.ImeMode = ImeMode.NoControl;
            this.timeStampNameLabel.Location = new System.Drawing.Point(12, 8);
            this.timeStampNameLabel.Name = "timeStampNameLabel";
            this.timeStampNameLabel.Size = new System.Drawing.Size(150, 22);
            this.timeStampNameLabel.TabIndex = 23;
            this.timeStampNameLabel.Text = "Time Stamp Name :";
            this.timeStampNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // stampNamePanel
            // 
            this.stampNamePanel.Controls.Add(this.timeStampName);
            this.stampNamePanel.Controls.Add(this.timeStampNameLabel);
            this.stampNamePanel.Location = new System.Drawing.Point(0, 0);
            this.stampNamePanel.Name = "stampNamePanel";
            this.stampNamePanel.Size = new System.Drawing.Size(323, 40);
            this.stampNamePanel.TabIndex = 24;
            // 
            // indexNamePanel
            // 
            this.indexNamePanel.Controls.Add(this.indexNameLabel);
            this.indexNamePanel.Controls.Add(this.indexName);
            this.indexNamePanel.Location = new System.Drawing.Point(323, 0);
            this.indexNamePanel.Name = "indexNamePanel";
            this.indexNamePanel.Size = new System.Drawing.Size(322, 40);
            this.indexNamePanel.TabIndex = 25;
            // 
            // MiscellaneousVariablesSetupUI
            // 
            this.Name = "MiscellaneousVariablesSetupUI";
            this.Size = new System.Drawing.Size(645, 64);
            this.Enter += new System.EventHandler(this.MiscellaneousVariablesSetupUI_Enter);
            this.Leave += new System.EventHandler(this.MiscellaneousVariablesSetupUI_Leave);
            this.basepanel.ResumeLayout(false);
            this.stampNamePanel.ResumeLayout(false);
            this.indexNamePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Explicit interface implementation that forwards to the pane's own Enabled property; in
        /// Windows Forms, disabling a parent control disables its children too.
        /// </summary>
        bool IMiscellaneousVarSetupUI.Enabled
        {
            set
            {
                this.Enabled = value;
            }
            get
            {
                return this.Enabled;
            }
        }
    }
}
