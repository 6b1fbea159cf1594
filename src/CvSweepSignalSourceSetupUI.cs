/*
 * Builds the signal-source pane of a CV sweep setup: a frequency list editor with Add, Delete, Up
 * and Down buttons, a file-name text box and an AC level numeric box. Focus changes on these
 * controls raise EditMenuChangeRequest with a menu-state array taken from MenuStateList. Which
 * array is sent depends on whether the account state last passed to SetEditMenu is Operator.
 * Requests raised by the frequency editor collection are re-raised through the same event, and the
 * edit menu's Select command runs the base-class item operation for whichever button holds focus.
 * Resizing scales child widths against a fixed total width basis.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for CVSweepSignalSourceSetupUI.
	/// </summary>
	public class CvSweepSignalSourceSetupUI : TitledParamCollectionEditPane, ICvSweepSignalSourceSetupUI
	{
	    private System.Windows.Forms.Label fNameLabel;
        private System.Windows.Forms.Label acLevelLabel;
        private System.Windows.Forms.Label frequencyLabel;
        /// <summary>
        /// Child frequency list editor; its own menu requests are forwarded by
        /// editors_EditMenuChangeRequest, and SetEditMenu passes the account state on to it.
        /// </summary>
        private FrequencyParamEditorCollection editors;
        private TextBoxStringField fNameTextBox;
        private TextBoxNumericField acLevelTextBox;

	    /// <summary>
	    /// Supplies every int[] menu state this pane sends to subscribers.
	    /// </summary>
	    private MenuStateList stateList = new MenuStateList();
	    /// <summary>
	    /// Backing delegate for EditMenuChangeRequest; it is null while nobody has subscribed,
	    /// which is why every raise site checks it first.
	    /// </summary>
	    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Assigned only in SetEditMenu; until that runs it holds the enum's default value, so the
        /// Enter handlers then treat the user as non-Operator unless Operator is that default.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        private System.ComponentModel.IContainer components;

		public CvSweepSignalSourceSetupUI()
		{
			InitializeComponent();
            // Subscribed after InitializeComponent because that call is what creates editors.
            editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler( editors_EditMenuChangeRequest );
        }

        #region ICVSweepSignalHandler implementation
        /// <summary>
        /// Hands out the child editor and the two field coordinators rather than the controls
        /// themselves.
        /// </summary>
        public IFrequencyParamEditorCollection	Editors		{ get { return editors; } }
        public IStringTextFieldCoordinator FNameCoordinator { get { return fNameTextBox.Coordinator; } }
        public INumericTextFieldCoordinator ACLevelCoordinator { get { return acLevelTextBox.Coordinator; } }
        #endregion END of ICVSweepSignalHandler implementation

        #region IEditMenu implementation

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

        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // Stored so that later Enter handlers pick the same Operator or non-Operator menu
            // states.
            userAccountState = userState;

            // Handling from the GUI operation object instead of general purpose.
            // Other object handling configures at this.
            // So input limitation of parent method is void, but can select menu commands.
            if (editMenuChangeRequest != null)
            {
                // An Operator always gets the initial menu state, whatever control has focus.
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else
                {
                    // These focus checks are independent; if no button and neither text box is
                    // focused, this method raises no request at all.
                    if (button_Add.Focused || button_Delete.Focused || button_Up.Focused || button_Down.Focused)
                    {   // When function button add-del-Up-Down has focus
                        editMenuChangeRequest(stateList.MenuEditButtonSelectState, this); // Can select method config Add-Del-Up-Down
                    }

                    if (fNameTextBox.Focused)
                    {   // Use for file naming
                        // The text box, not the pane, is passed as the menu target so edit
                        // commands act on it.
                        editMenuChangeRequest(stateList.MenuEditTextBoxSelectState, fNameTextBox);
                    }

                    // Because of a text box object of numerical setting
                    if (acLevelTextBox.Focused)
                    {   // When numerical input box of AC Level has focus
                        editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, acLevelTextBox);
                    }
                }
            }
            // Delegates its jurisdiction menu result with each text boxes
            // (Item inside of TitledEntryTabularControl)
            // Because the editing level limitted.
            // Requst a sweep-signal-source edit menu flag add
            editors.SetEditMenu(userAccountState);
        }

        #endregion END of IEditMenu implementation

        #region TextBox assign entered event
        // Resizing event
        private void basepanel_Resize(object sender, System.EventArgs e)
        {
            /*Size*/
            int baseWidth = this.Width - editors.Left;

            /** frequency editor **/
            editors.Width = baseWidth * editorsWidthBasis / totalWidthBasis;

            /*left none*/
            /** fName label and textbox **/
            fNameLabel.Left = editors.Right + editorsLabelMarginBasis;
            // Example: with Width 420 and editors.Left 8, baseWidth is 412, which equals
            // totalWidthBasis, so the label gets 412*82/412 = 82; at baseWidth 824 it gets 164.
            // Integer division truncates any remainder.
            fNameLabel.Width = baseWidth * fNameLabelWidthBasis / totalWidthBasis;

            /** acLevel label and textbox **/
            acLevelLabel.Left = editors.Right + editorsLabelMarginBasis;
            // The AC level row sits in the same column as the file-name row, so only one row's
            // widths are counted in totalWidthBasis.
            acLevelLabel.Width = baseWidth * acLevelLabellWidthBasis / totalWidthBasis;

            /*right none*/
            fNameTextBox.Left = fNameLabel.Right + LabelTextBoxMarginBasis;
            // Left depends on the label's Right, so the label must be placed first; the 6 and 8
            // pixel margins are added unscaled.
            fNameTextBox.Width = baseWidth * fNameTextBoxWidthBasis / totalWidthBasis;

            acLevelTextBox.Left = acLevelLabel.Right + LabelTextBoxMarginBasis;
            acLevelTextBox.Width = baseWidth * acLevelTextBoxWidthBasis / totalWidthBasis;

        }
        // ENTER event
        private void fNameTextBox_Enter(object sender, System.EventArgs e)
        {
            // Use for file naming
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    // An Operator gets the read-only text box state for the file name.
                    editMenuChangeRequest(stateList.MenuEditReadOnlyBoxState, fNameTextBox);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditTextBoxSelectState, fNameTextBox);
                }
            }
        }
        // ENTER event
        private void acLevelTextBox_Enter(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null) 
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    // Operators get a separate numeric-box state rather than the read-only one
                    // used for the file name.
                    editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, acLevelTextBox);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, acLevelTextBox);
                }
            }
        }
        // LEAVE event
        private void fNameTextBox_Leave(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                // Resets the menu with the text box as target, regardless of account state.
                editMenuChangeRequest(stateList.MenuEditInitState, fNameTextBox);
            }
        }
        private void CvSweepSignalSourceSetupUI_Leave(object sender, System.EventArgs e)
        {
            // The AC level box has no Leave handler of its own; its reset happens here, and only
            // when the whole pane loses focus while that box still holds focus.
            if ((acLevelTextBox.Focused) && (editMenuChangeRequest != null))
            {
                editMenuChangeRequest(stateList.MenuEditInitState, acLevelTextBox);
            };
        }
        #endregion END of TextBox assign entered event
        #region Button assign entered event
        // Entered event
        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // Re-raises the child's request with its list and menu target unchanged, so
            // subscribers to this pane also see the frequency editor's menu states.
            if ( editMenuChangeRequest != null ) editMenuChangeRequest( list, menu );
        }
        private void button_Add_Enter(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    // For an Operator, entering any of the four buttons sends only the initial
                    // state, so the button commands are not offered.
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else 
                {
                    // The pane itself is the target, so the menu's Select reaches IEditMenu.Select
                    // below.
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                }
            }
        }
        // Entered event
        private void button_Delete_Enter(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null) 
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                }
            }
        }
        // Entered event
        private void button_Up_Enter(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        // Entered event
        private void button_Down_Enter(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                }
            }
        }
        // Leave event
        private void button_Add_Leave(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                // Leaving any of the four buttons resets to the initial state for every account
                // state.
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }
        // Leave event
        private void button_Delete_Leave(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }
        // Leave event
        private void button_Up_Leave(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null) 
            {
              editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }
        // Leave event
        private void button_Down_Leave(object sender, System.EventArgs e)
        {
            if (editMenuChangeRequest != null) 
            {
              editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        #endregion END of Button assign entered event

        #region IEditMenu メンバ
        /// <summary>
        /// These edit commands do nothing on this pane; only Select has behaviour.
        /// </summary>
        public void Cut() { }
        public void Copy() { }
        public void Paste() { }
        public void Rename() { }
        public void Delete() { }
        public void DeleteAll() { }

        /// <summary>
        /// Explicit interface member, reachable only through IEditMenu; it acts on whichever button
        /// currently has focus.
        /// </summary>
        void IEditMenu.Select()
        {
            // When editing button is selected
            if (button_Add.Focused) this.OnAddItem();
            // A fresh, default ParamEditEventArgs is passed, so the base class decides which item
            // is deleted.
            if (button_Delete.Focused) this.OnDeleteItem(new ParamEditEventArgs());
            if (button_Up.Focused)
            {
                ParamEditSortEventArgs e = new ParamEditSortEventArgs();
                // Up and Down differ only in the Direction set on the sort arguments.
                e.Direction = ParamEditSortEventArgs.SortDirection.Up;
                this.OnSortItem(e);
            }
            // Each check is separate, but only one control can hold focus at a time, so at most
            // one operation runs.
            if (button_Down.Focused)
            {
                ParamEditSortEventArgs e = new ParamEditSortEventArgs();
                e.Direction = ParamEditSortEventArgs.SortDirection.Down;
                this.OnSortItem(e);
            }
        }
        
        /// <summary>
        /// Empty members present only to satisfy IEditMenu.
        /// </summary>
        public void SelectAll() { }
        public void UnSelectAll() { }
        public void Extended() { }
        public void RemarkFlag() { }
        #endregion IEditMenu

        #region child-control sizing argument (width basis)
        // child control width
        private static readonly int editorsWidthBasis       = 168;
        /// <summary>
        /// Label widths are the designer pixel widths, so at the design size the scaled result
        /// equals the designed layout.
        /// </summary>
        private static readonly int fNameLabelWidthBasis    = 82;
        private static readonly int acLevelLabellWidthBasis = 82;
        private static readonly int fNameTextBoxWidthBasis  = 120;
        /// <summary>
        /// Equal to the file-name box width, since both boxes share the right-hand column.
        /// </summary>
        private static readonly int acLevelTextBoxWidthBasis= 120;
        // Margin width between label and text box
        private static readonly int editorsLabelMarginBasis = 8;
        /// <summary>
        /// 168+8+82+6+120+28 gives a total width basis of 412, matching the designed 420-pixel
        /// width less the editor's left offset of 8.
        /// </summary>
        private static readonly int LabelTextBoxMarginBasis = 6;
        // When Marginal space with edge of a panel is 14.
        private static readonly int marginWidthBasis        = 28;

        // Total width
        private static readonly int totalWidthBasis = editorsWidthBasis + editorsLabelMarginBasis + fNameLabelWidthBasis
            + LabelTextBoxMarginBasis + fNameTextBoxWidthBasis + marginWidthBasis;



        #endregion  child-control sizing argument

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The null check covers the case where no component container was ever created.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// Always called so the base pane releases its own controls, even when disposing is
			// false.
			base.Dispose( disposing );
		}

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
        {
            this.fNameLabel = new System.Windows.Forms.Label();
            this.acLevelLabel = new System.Windows.Forms.Label();
            this.fNameTextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.acLevelTextBox = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.FrequencyParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Caption.Size = new System.Drawing.Size(420, 22);
            this.label_Caption.Text = "Signal Source";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.Location = new System.Drawing.Point(131, 3);
            this.button_Add.Enter += new System.EventHandler(this.button_Add_Enter);
            this.button_Add.Leave += new System.EventHandler(this.button_Add_Leave);
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Delete.Location = new System.Drawing.Point(203, 3);
            this.button_Delete.Enter += new System.EventHandler(this.button_Delete_Enter);
            this.button_Delete.Leave += new System.EventHandler(this.button_Delete_Leave);
            // 
            // button_Up
            // 
            this.button_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Up.Location = new System.Drawing.Point(275, 3);
            this.button_Up.Enter += new System.EventHandler(this.button_Up_Enter);
            this.button_Up.Leave += new System.EventHandler(this.button_Up_Leave);
            // 
            // button_Down
            // 
            this.button_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Down.Location = new System.Drawing.Point(347, 3);
            this.button_Down.Enter += new System.EventHandler(this.button_Down_Enter);
            this.button_Down.Leave += new System.EventHandler(this.button_Down_Leave);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.frequencyLabel);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.acLevelTextBox);
            this.basepanel.Controls.Add(this.fNameTextBox);
            this.basepanel.Controls.Add(this.fNameLabel);
            this.basepanel.Controls.Add(this.acLevelLabel);
            this.basepanel.Size = new System.Drawing.Size(420, 178);
            this.basepanel.Resize += new System.EventHandler(this.basepanel_Resize);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.acLevelLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.fNameLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.fNameTextBox, 0);
            this.basepanel.Controls.SetChildIndex(this.acLevelTextBox, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.frequencyLabel, 0);
            // 
            // fNameLabel
            // 
            this.fNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fNameLabel.Location = new System.Drawing.Point(184, 80);
            this.fNameLabel.Name = "fNameLabel";
            this.fNameLabel.Size = new System.Drawing.Size(82, 24);
            this.fNameLabel.TabIndex = 6;
            this.fNameLabel.Text = "F Name :";
            this.fNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // acLevelLabel
            // 
            this.acLevelLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acLevelLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.acLevelLabel.Location = new System.Drawing.Point(184, 112);
            this.acLevelLabel.Name = "acLevelLabel";
            this.acLevelLabel.Size = new System.Drawing.Size(82, 24);
            this.acLevelLabel.TabIndex = 8;
            this.acLevelLabel.Text = "AC Level :";
            this.acLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fNameTextBox
            // 
            this.fNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.fNameTextBox.Location = new System.Drawing.Point(272, 80);
            this.fNameTextBox.Name = "fNameTextBox";
            this.fNameTextBox.ReadOnly = false;
            this.fNameTextBox.Size = new System.Drawing.Size(120, 24);
            this.fNameTextBox.TabIndex = 7;
            this.fNameTextBox.Enter += new System.EventHandler(this.fNameTextBox_Enter);
            this.fNameTextBox.Leave += new System.EventHandler(this.fNameTextBox_Leave);
            // 
            // acLevelTextBox
            // 
            this.acLevelTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.acLevelTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.acLevelTextBox.Location = new System.Drawing.Point(272, 112);
            this.acLevelTextBox.Name = "acLevelTextBox";
            this.acLevelTextBox.ReadOnly = false;
            this.acLevelTextBox.Size = new System.Drawing.Size(120, 24);
            this.acLevelTextBox.TabIndex = 9;
            this.acLevelTextBox.ToggledNumericKeyPadButton = false;
            this.acLevelTextBox.Enter += new System.EventHandler(this.acLevelTextBox_Enter);
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frequencyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.frequencyLabel.Location = new System.Drawing.Point(5, 30);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Size = new System.Drawing.Size(125, 32);
            this.frequencyLabel.TabIndex = 0;
            this.frequencyLabel.Text = "Frequency List :";
            this.frequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(8, 64);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(168, 116);
            this.editors.TabIndex = 5;
            // 
            // CvSweepSignalSourceSetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CvSweepSignalSourceSetupUI";
            this.Size = new System.Drawing.Size(420, 200);
            this.Leave += new System.EventHandler(this.CvSweepSignalSourceSetupUI_Leave);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
