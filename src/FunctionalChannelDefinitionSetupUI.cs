using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Agilent.B1500.Profile;
using Agilent.B1500.Test.Bench;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives;
using Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives;


namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    /// <summary>
    /// Summary description for FunctionalChannelDefinitionSetupUI.
    /// </summary>
    public class FunctionalChannelDefinitionSetupUI : TitledParamCollectionEditPane, IFuncChannelParamCollectionEditPane, IParamsEditCoordinatorUI, IEditMenu {

        #region member variables
        /// <summary>
        /// The event to occur when a menu state will change.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Information indicating whether the folder is open (and editable) by the current user account.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// The class to provide menu state-related information.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// The event to occur when the [Add SPGU] button is clicked.
        /// </summary>
        public event ParamEditEventHandler AddSpguItem;
        #endregion

        #region constructors

        // Required designer variable.
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label_NoEntry;
        private System.Windows.Forms.Label label_Function;
        private System.Windows.Forms.Label label_Mode;
        private System.Windows.Forms.Label label_IName;
        private System.Windows.Forms.Label label_VName;
        private System.Windows.Forms.Label label_Unit;
        private Agilent.B1500.Test.Operation.PrimitiveTest.FunctionalChannelParamEditorCollection editors;
        private System.Windows.Forms.Button button_AddSpgu;

        /// <summary>
        /// constructor of this class.
        /// </summary>
        public FunctionalChannelDefinitionSetupUI() : base() {
            InitializeComponent();

            // These handlers are attached after InitializeComponent because editors is created
            // there.
            editors.ControlAdded += new ControlEventHandler( editors_EditorAdded );
            editors.ControlRemoved += new ControlEventHandler( editors_EditorRemoved );
            editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler( editors_EditMenuChangeRequest );
        }
        #endregion


        #region override methods



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // The designer components container may be null, so it is disposed only when present.
            // The base disposes the inherited controls.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region helper methods
        /// <summary>
        /// The event handler method to occur when a request to change a menu state for file operations has been sent.
        /// </summary>
        /// <param name="list">A list of menu indexes which will be enabled.</param>
        /// <param name="menu">An instance which has sent operation menu state changed requests.</param>
        private void editors_EditMenuChangeRequest( int[] list, IEditMenu menu ) {
            // Row requests are forwarded unchanged, with the row as sender, so the menu owner can
            // act on the row that asked.
            if ( editMenuChangeRequest != null ) {
                editMenuChangeRequest( list, menu);
            }
        }
        #endregion


        #region IFuncChanCollecEditPane members
        /// <summary>
        /// Gets the current editors.
        /// </summary>
        public IFunctionalChannelParamEditorCollection Editors {
            get { return editors; }
        }
        #endregion



        #region IEditMenu members
        /// <summary>
        /// The event to occur when a menu state will change.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }
        #endregion


        #region GUI control properties

        /// <summary>
        /// Gets or sets a value indicating the [Add SPGU] button is enabled or not.
        /// </summary>
        public bool AddSpgu_Enabled {
            // Disabling the button does not hide it. Configure sets visibility separately.
            get { return button_AddSpgu.Enabled; }
            set { button_AddSpgu.Enabled = value; }
        }
        #endregion

        #region operations

        /// <summary>
        /// Configures UI controls with the specified item.
        /// </summary>
        /// <param name="configuration">The PrimitiveTestSetupEditorConfiguration instance used for this UI configurations.</param>
        public void Configure( IPrimitiveTestSetupEditorConfiguration configuration ) {
            // A null configuration fails here, before any layout change.
            Throw.ForNull( configuration );

            this.SuspendLayout();
            // Layout is suspended so that moving the Add button and changing Add SPGU's visibility
            // produce one layout pass, and the finally block resumes it even if a step throws.
            try {

                if ( configuration.SpguSupported == false ) {
                    // Without pulse units, Add takes the hidden Add SPGU button's place at (360,
                    // 3), so it sits next to Delete at 449 and leaves no gap.
                    button_Add.Location = button_AddSpgu.Location;
                    button_AddSpgu.Visible = false;
                }
                else {
                    // This restores the designer position of the Add button, to the left of Add
                    // SPGU at 360, because an earlier call may have moved it.
                    button_Add.Location = new System.Drawing.Point( 272, 3 );
                    button_AddSpgu.Visible = true;
                }
            }
            finally {
                this.ResumeLayout();
            }
        }


        /// <summary>
        /// Changes menu state according to a given user account state.
        /// </summary>
        /// <param name="userState">A user account state which indicates whether the folder is open (and editable) by the current user or not.</param>
        public void SetEditMenu( MenuStateList.UserAccountState userState ) {
            // The state is stored before any request is raised, so the button Enter handlers that
            // fire later use the current account state.
            userAccountState = userState;
            if ( editMenuChangeRequest != null ) {
                // A request is raised only while one of this pane's buttons has focus. When focus
                // is elsewhere, this call only stores the state and passes it on to the rows.
                if ( this.ContainsFocus ) {
                    // An operator account gets the initial menu state, and every other account
                    // state gets the button-select state. The button Enter handlers follow the
                    // same rule.
                    if ( userAccountState == MenuStateList.UserAccountState.Operator ) {
                        if ( button_Add.Focused || button_AddSpgu.Focused ||  button_Delete.Focused || button_Up.Focused || button_Down.Focused ) {
                            editMenuChangeRequest( stateList.MenuEditInitState, this );
                        }
                    }
                    else {
                        if ( button_Add.Focused || button_AddSpgu.Focused || button_Delete.Focused || button_Up.Focused || button_Down.Focused ) {
                            editMenuChangeRequest( stateList.MenuEditButtonSelectState, this );
                        }
                    }
                }
            }
            // The state is passed to the rows even when nobody subscribes here, so the rows always
            // have the current account state.
            editors.SetEditMenu( userAccountState );
        }
        #endregion


        #region event handlers
        private void AdjustLocationOfLabels() {
            // The count check is needed because the headings are positioned from the first row,
            // editors[0].
            int count = editors.Count;
            if ( count > 0 ) 
            {
                int baseLeft=editors.Left;
                // Headings follow the first row's field offsets relative to the editors panel. For
                // example, editors.Left 16 plus an offset of 34 places the Unit heading at 50.
                // With no rows the headings keep their last positions.
                label_Unit.Left     = baseLeft + editors[0].FieldLocations.UnitComboBoxLeft;
                label_VName.Left    = baseLeft + editors[0].FieldLocations.VNameLeft;
                label_IName.Left    = baseLeft + editors[0].FieldLocations.INameLeft;
                label_Mode.Left     = baseLeft + editors[0].FieldLocations.ModeComboBoxLeft;
                label_Function.Left = baseLeft + editors[0].FieldLocations.FunctionLeft;
            }
        }

        /// <summary>
        /// The event hander to occur when this control is added to a container.
        /// </summary>
        /// <param name="sender">The source of this event (a container).</param>
        /// <param name="e">The occured event parameters.</param>
        private void editors_EditorAdded( object sender, ControlEventArgs e ) {
            // A count of 1 means the first row was just added. Only then is the hint removed and
            // the headings aligned, so later rows do not move them again.
            if ( e.Control is FunctionalChannelParamEditor && editors.Count == 1 ) {
                basepanel.Controls.Remove( label_NoEntry );

                this.AdjustLocationOfLabels();
            }
        }

        /// <summary>
        /// The event hander to occur when this control is removed from the parent control.
        /// </summary>
        /// <param name="sender">The source of this event (a container).</param>
        /// <param name="e">The occured event parameters.</param>
        private void editors_EditorRemoved ( object sender, ControlEventArgs e ) {
            if ( editors.Count == 0 ) {
                // The hint is added back only when the last row is gone, which mirrors the removal
                // when the first row is added.
                basepanel.Controls.Add( label_NoEntry );
                // Index 0 puts the empty-list hint at the front of the z-order, above the editors
                // panel it overlaps.
                basepanel.Controls.SetChildIndex( label_NoEntry, 0 );
                // Set focus to the first button in this group box.

                if ( this.button_AddSpgu.Enabled == true ) {
                    button_AddSpgu.Focus();
                }                
                if ( button_Add.Enabled == true ) {
                    button_Add.Focus();
                }

            }
            // These button states are reset after every removal, whatever the remaining count.
            // Delete, Up and Down stay off until something turns them on again.
            Add_Enabled	   = true;
            Delete_Enabled = false;
            Up_Enabled	   = false;
            Down_Enabled   = false;

        }

        /// <summary>
        /// The event handler to occur when this control is resized.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The occured events parameter.</param>
        private void editors_Resize( object sender, EventArgs e ) {
            AdjustLocationOfLabels();
        }

        /// <summary>
        /// The event handler to occur when the [Add SPGU] button is clicked.
        /// </summary>
        private void button_AddSpgu_Click( object sender, EventArgs e ) {
            // Without subscribers a click has no effect.
            if ( AddSpguItem != null ) {
                AddSpguItem( this, new ParamEditEventArgs() );
            }
        }



        /// <summary>
        /// The event handler to occur when the [Add SPGU] button gets focus..
        /// </summary>
        private void button_AddSpgu_Enter( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                if ( userAccountState == MenuStateList.UserAccountState.Operator ) {
                    editMenuChangeRequest( stateList.MenuEditInitState, this);
                }
                else {
                    editMenuChangeRequest( stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// The event handler to occur when the [Add SPGU] button loses focus.
        /// </summary>
        private void button_AddSpgu_Leave( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                // On leaving a button, the menu always returns to the initial state, whatever the
                // account state.
                editMenuChangeRequest( stateList.MenuEditInitState, this);
            }
        }


        /// <summary>
        /// The event handler to occur when the [Add SMU] button gets focus..
        /// </summary>
        private void button_Add_Enter( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                if ( userAccountState == MenuStateList.UserAccountState.Operator ) {
                    editMenuChangeRequest( stateList.MenuEditInitState, this);
                }
                else {
                    editMenuChangeRequest( stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// The event handler to occur when the [Delete] button gets focus..
        /// </summary>
        private void button_Delete_Enter( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                if ( userAccountState == MenuStateList.UserAccountState.Operator ) {
                    editMenuChangeRequest( stateList.MenuEditInitState, this);
                }
                else {
                    editMenuChangeRequest( stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// The event handler to occur when the [Up] button gets focus..
        /// </summary>
        private void button_Up_Enter( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                if ( userAccountState == MenuStateList.UserAccountState.Operator ) {
                    editMenuChangeRequest( stateList.MenuEditInitState, this);
                }
                else {
                    editMenuChangeRequest( stateList.MenuEditButtonSelectState, this);
                }
            }
        }


        /// <summary>
        /// The event handler to occur when the [Down] button gets focus..
        /// </summary>
        private void button_Down_Enter( object sender, EventArgs e ) {			
            if ( editMenuChangeRequest != null ) {
                if ( userAccountState == MenuStateList.UserAccountState.Operator ) {
                    editMenuChangeRequest( stateList.MenuEditInitState, this);
                }
                else {
                    editMenuChangeRequest( stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// The event handler to occur when the [Add SMU] button loses focus.
        /// </summary>
        private void button_Add_Leave( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                editMenuChangeRequest( stateList.MenuEditInitState, this);
            }
        }

        /// <summary>
        /// The event handler to occur when the [Delete] button loses focus.
        /// </summary>
        private void button_Delete_Leave( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                editMenuChangeRequest( stateList.MenuEditInitState, this);
            }
        }

        /// <summary>
        /// The event handler to occur when the [Up] button loses focus.
        /// </summary>
        private void button_Up_Leave( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                editMenuChangeRequest( stateList.MenuEditInitState, this);
            }
        }


        /// <summary>
        /// The event handler to occur when the [Down] button loses focus.
        /// </summary>
        private void button_Down_Leave( object sender, EventArgs e ) {
            if ( editMenuChangeRequest != null ) {
                editMenuChangeRequest( stateList.MenuEditInitState, this);
            }
        }
        #endregion

        #region IEditMenu members
        /// <summary>
        /// Cuts items in an instance.
        /// </summary>
        public void Cut() {
        }

        /// <summary>
        /// Copies items in an instance.
        /// </summary>
        public void Copy() {
        }

        /// <summary>
        /// Pastes items from the copied buffer to an instance.
        /// </summary>
        public void Paste() {
        }

        /// <summary>
        /// Renames items an instance.
        /// </summary>
        public void Rename() {
        }

        /// <summary>
        /// deletes items in an instance.
        /// </summary>
        public void Delete() {
        }

        /// <summary>
        /// Deletes all items in an instance.
        /// </summary>
        public void DeleteAll() {
        }

        /// <summary>
        /// Selects items in an instance.
        /// </summary>
        void IEditMenu.Select() {
            // Select runs the action of whichever button has focus, the same as clicking it. Only
            // one control can have focus, so at most one branch runs.
            if ( button_Add.Focused ) {
                base.OnAddItem();
            }
            if ( this.button_AddSpgu.Focused ) {
                // Clicking Add SPGU and selecting it from the menu raise AddSpguItem the same way,
                // with empty arguments, and nothing is raised when there are no subscribers.
                if ( AddSpguItem != null ) {
                    AddSpguItem( this, new ParamEditEventArgs() );
                }
            }
            if ( this.button_Delete.Focused ) {
                base.OnDeleteItem( new ParamEditEventArgs() );
            }
            if ( this.button_Up.Focused ) {
                // Up and Down share OnSortItem, and only Direction tells the two moves apart.
                ParamEditSortEventArgs args = new ParamEditSortEventArgs();
                args.Direction = ParamEditSortEventArgs.SortDirection.Up;
                base.OnSortItem( args );
            }
            if ( this.button_Down.Focused ) {
                ParamEditSortEventArgs args = new ParamEditSortEventArgs();
                args.Direction = ParamEditSortEventArgs.SortDirection.Down;
                base.OnSortItem( args );
            }
        }

        /// <summary>
        /// Selects all items in an instance.
        /// </summary>
        public void SelectAll() {
        }

        /// <summary>
        /// Unselect all items in an instance.
        /// </summary>
        public void UnSelectAll() {
        }


        /// <summary>
        /// Performs the extended operation in an instance.
        /// </summary>
        public void Extended() {
        }

        /// <summary>
        /// Indicates the validity of the parameters of items in an instance.
        /// </summary>
        public void RemarkFlag() {
        }
        #endregion


        #region Designer Control Initialization



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.label_Function = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label_IName = new System.Windows.Forms.Label();
            this.label_VName = new System.Windows.Forms.Label();
            this.label_Unit = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionalChannelParamEditorCollection();
            this.button_AddSpgu = new System.Windows.Forms.Button();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(665, 22);
            this.label_Caption.Text = "Channel Definition";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.Location = new System.Drawing.Point(272, 3);
            this.button_Add.Size = new System.Drawing.Size(86, 24);
            this.button_Add.Text = "Add SMU";
            this.button_Add.Enter += new System.EventHandler(this.button_Add_Enter);
            this.button_Add.Leave += new System.EventHandler(this.button_Add_Leave);
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Delete.Location = new System.Drawing.Point(449, 3);
            this.button_Delete.TabIndex = 3;
            this.button_Delete.Enter += new System.EventHandler(this.button_Delete_Enter);
            this.button_Delete.Leave += new System.EventHandler(this.button_Delete_Leave);
            // 
            // button_Up
            // 
            this.button_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Up.Location = new System.Drawing.Point(521, 3);
            this.button_Up.TabIndex = 4;
            this.button_Up.Enter += new System.EventHandler(this.button_Up_Enter);
            this.button_Up.Leave += new System.EventHandler(this.button_Up_Leave);
            // 
            // button_Down
            // 
            this.button_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Down.Location = new System.Drawing.Point(593, 3);
            this.button_Down.TabIndex = 5;
            this.button_Down.Enter += new System.EventHandler(this.button_Down_Enter);
            this.button_Down.Leave += new System.EventHandler(this.button_Down_Leave);
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(239)), ((System.Byte)(236)));
            this.basepanel.Controls.Add(this.button_AddSpgu);
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_Function);
            this.basepanel.Controls.Add(this.label_Mode);
            this.basepanel.Controls.Add(this.label_IName);
            this.basepanel.Controls.Add(this.label_VName);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Size = new System.Drawing.Size(665, 418);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_IName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Mode, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Function, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.button_AddSpgu, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(134, 199);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(392, 24);
            this.label_NoEntry.TabIndex = 20;
            this.label_NoEntry.Text = "To add a channel parameter, press the [Add] button in this area.";
            // 
            // label_Function
            // 
            this.label_Function.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Function.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Function.Location = new System.Drawing.Point(506, 31);
            this.label_Function.Name = "label_Function";
            this.label_Function.Size = new System.Drawing.Size(85, 16);
            this.label_Function.TabIndex = 25;
            this.label_Function.Text = "Function :";
            this.label_Function.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Mode
            // 
            this.label_Mode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Mode.Location = new System.Drawing.Point(402, 31);
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(66, 16);
            this.label_Mode.TabIndex = 24;
            this.label_Mode.Text = "Mode :";
            this.label_Mode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_IName
            // 
            this.label_IName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_IName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_IName.Location = new System.Drawing.Point(290, 31);
            this.label_IName.Name = "label_IName";
            this.label_IName.Size = new System.Drawing.Size(74, 16);
            this.label_IName.TabIndex = 23;
            this.label_IName.Text = "I Name :";
            this.label_IName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_VName
            // 
            this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VName.Location = new System.Drawing.Point(178, 31);
            this.label_VName.Name = "label_VName";
            this.label_VName.Size = new System.Drawing.Size(82, 16);
            this.label_VName.TabIndex = 22;
            this.label_VName.Text = "V Name :";
            this.label_VName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(50, 31);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(50, 16);
            this.label_Unit.TabIndex = 21;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 48);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(632, 357);
            this.editors.TabIndex = 26;
            this.editors.Resize += new System.EventHandler(this.editors_Resize);
            
            // 
            // button_AddSpgu
            // 
            this.button_AddSpgu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_AddSpgu.BackColor = System.Drawing.SystemColors.Control;
            this.button_AddSpgu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.button_AddSpgu.Location = new System.Drawing.Point(360, 3);
            this.button_AddSpgu.Name = "button_AddSpgu";
            this.button_AddSpgu.Size = new System.Drawing.Size(86, 24);
            this.button_AddSpgu.TabIndex = 2;
            this.button_AddSpgu.Text = "Add SPGU";
            this.button_AddSpgu.UseVisualStyleBackColor = false;
            this.button_AddSpgu.Click += new System.EventHandler(this.button_AddSpgu_Click);
            this.button_AddSpgu.Enter += new System.EventHandler(this.button_AddSpgu_Enter);
            this.button_AddSpgu.Leave += new System.EventHandler(this.button_AddSpgu_Leave);
            // 
            // FunctionalChannelDefinitionSetupUI
            // 
            this.Name = "FunctionalChannelDefinitionSetupUI";
            this.Size = new System.Drawing.Size(665, 440);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
    
}
