/*
 * Shows a titled pane with a scrolling collection of channel parameter editors, Add/Delete/Up/Down
 * buttons, column header labels lined up with the first editor, and a hint label that appears only
 * while the collection is empty. It forwards edit-menu state requests to its subscribers. When a
 * button gains focus, Operator accounts get the init state and other accounts get the
 * button-select state; when a button loses focus, the init state is sent. Requests from the editor
 * collection are passed on unchanged. The IEditMenu Select command turns the focused button into
 * the base pane's add, delete or sort request. The buttons, basepanel, caption and enable flags
 * come from the base pane.
 */
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
    public class SpguControlChannelDefinitionSetupUI : TitledParamCollectionEditPane, ISpguControlChannelParamCollectionEditPane, IParamsEditCoordinatorUI, IEditMenu {

        /// <summary>
        /// Backing delegate for the explicit EditMenuChangeRequest accessors. It is null while
        /// nothing is subscribed, which is why every raise checks it first.
        /// </summary>
        event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Last account state given to SetEditMenu. The button Enter handlers read it to pick a
        /// menu state, and it holds the enum's default value until SetEditMenu is first called.
        /// </summary>
        MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Source of the int[] menu state arrays sent with each request.
        /// </summary>
        MenuStateList stateList = new MenuStateList();

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_VName;
        /// <summary>
        /// Exposed only through the Editors interface property, which the controller uses to add,
        /// remove and move editors.
        /// </summary>
        private SpguControlChannelParamEditorCollection editors;
        private System.Windows.Forms.Label label_NoEntry;
        private Label label_Unit;
        private Label label_Mode;
        #endregion


        public SpguControlChannelDefinitionSetupUI() {

            // Must run before the subscriptions below, because it is what creates the editors
            // instance they attach to.
            this.InitializeComponent();

            // Adding or removing editor controls hides or restores the hint label and resets the
            // button flags.
            this.editors.ControlAdded += new ControlEventHandler(this.editors_EditorAdded);
            this.editors.ControlRemoved += new ControlEventHandler(this.editors_EditorRemoved);
            // Menu requests raised inside the editors reach this pane's subscribers through
            // editors_EditMenuChangeRequest.
            editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);

        }

        public ISpguControlChannelParamEditorCollection Editors {
            get { return editors; }
        }

        #region Interface EditController methods
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }
        /// <summary>
        /// A request is raised here only when one of the four buttons has focus, so the menu
        /// reflects the new account state at once. Otherwise the request is left to the editors,
        /// which receive the state at the end.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState) {
            userAccountState = userState;

            if (this.editMenuChangeRequest != null) {
                if (userAccountState == MenuStateList.UserAccountState.Operator) {
                    if (this.button_Add.Focused  || this.button_Delete.Focused || this.button_Up.Focused  || this.button_Down.Focused)
                        this.editMenuChangeRequest(stateList.MenuEditInitState, this);
                }
                else {
                    if (this.button_Add.Focused || this.button_Delete.Focused || this.button_Up.Focused || this.button_Down.Focused)
                        this.editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                }
            }

            // Runs even when nothing is subscribed, so the editors always get the current account
            // state.
            editors.SetEditMenu(userAccountState);
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// With editors present, each header label's X becomes editors.Left plus the matching
        /// column offset inside the first editor; for example, Left 16 and UnitLocation.X 34 put
        /// "Unit :" at 50. With no editors, the hint is centred in the editors' bounds using
        /// integer division: 16 + 627/2 − 366/2 = 16 + 313 − 183 = 146.
        /// </summary>
        private void AdjustLocationOfLabels() {
            if ( editors.Count > 0) {
                int upos = this.editors.Left;
                this.label_Unit.Left    = upos + editors[0].UnitLocation.X;
                this.label_VName.Left   = upos + editors[0].VNameLocation.X;
                this.label_Mode.Left    = upos + editors[0].ModeLocation.X;
            }
            else {
                this.label_NoEntry.Left = this.editors.Left + ( this.editors.Width / 2 ) - ( this.label_NoEntry.Width / 2 );
                this.label_NoEntry.Top  = this.editors.Top  + ( this.editors.Height / 2 ) - ( this.label_NoEntry.Height / 2 );
            }
        }
        #endregion


        #region Event handlers
        private void editors_EditorAdded(object sender, ControlEventArgs e) {
            // Only the first editor (Count becomes 1) removes the hint, so later additions do
            // nothing here. The type check ignores other child controls.
            if (e.Control is ISpguControlChannelParamEditor && this.editors.Count == 1) {
                this.basepanel.Controls.Remove(this.label_NoEntry);
                this.AdjustLocationOfLabels();
            }
        }
        private void editors_EditorRemoved(object sender, ControlEventArgs e) {
            if (this.editors.Count == 0) {
                // Re-adds the hint once the last editor is gone, and index 0 puts it on top so it
                // draws over the empty editors area. It is recentred with the same formula as
                // AdjustLocationOfLabels, and focus moves to Add because that is the only action
                // left.
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
                this.label_NoEntry.Left = this.editors.Left + ( this.editors.Width / 2 ) - ( this.label_NoEntry.Width / 2 );
                this.label_NoEntry.Top  = this.editors.Top  + ( this.editors.Height / 2 ) - ( this.label_NoEntry.Height / 2 );
                this.button_Add.Focus();
            }
            // After any removal, only Add is enabled and the other three buttons are disabled.
            this.Add_Enabled = true;
            this.Delete_Enabled = false;
            this.Up_Enabled = false;
            this.Down_Enabled = false;
        }
       
        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null)
                editMenuChangeRequest(list, menu);
        }

        /// <summary>
        /// Editors are anchored on all four sides, so a resize can shift the editor columns and the
        /// labels have to follow.
        /// </summary>
        private void editors_Resize(object sender, System.EventArgs e) {
            this.AdjustLocationOfLabels();
        }
        #endregion

        /// <summary>
        /// Same choice as SetEditMenu: Operator accounts get the init state, and every other
        /// account gets the button-select state.
        /// </summary>
        private void button_Add_Enter(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Delete_Enter(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Up_Enter(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Down_Enter(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                    editMenuChangeRequest(stateList.MenuEditInitState, this);
                else
                    editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        /// <summary>
        /// Losing focus always goes back to the init state, whatever the account.
        /// </summary>
        private void button_Add_Leave(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void button_Delete_Leave(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void button_Up_Leave(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void button_Down_Leave(object sender, System.EventArgs e) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        #region Interface of IEditMenu child.

        /// <summary>
        /// These edit commands, along with SelectAll through RemarkFlag, do nothing; only Select
        /// acts on this pane.
        /// </summary>
        public void Cut() { }
        public void Copy() { }
        public void Paste() { }
        public void Rename() { }
        public void Delete() { }
        public void DeleteAll() { }

        /// <summary>
        /// Only one button can hold focus, so at most one request is raised. The delete arguments
        /// are empty because the controller reads the selected index from the editors itself.
        /// </summary>
        void IEditMenu.Select() {
            if (this.button_Add.Focused)
                this.OnAddItem();
            if (this.button_Delete.Focused)
                this.OnDeleteItem(new ParamEditEventArgs());
            if (this.button_Up.Focused)
                this.OnSortItem(new ParamEditSortEventArgs() { Direction = ParamEditSortEventArgs.SortDirection.Up });
            if (this.button_Down.Focused)
                this.OnSortItem(new ParamEditSortEventArgs() { Direction = ParamEditSortEventArgs.SortDirection.Down});
        }
        public void SelectAll() { }
        public void UnSelectAll() { }
        public void Extended() { }
        public void RemarkFlag() { }

        #endregion


        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // Only the designer's component container is released here; the base class disposes
            // the rest.
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_VName = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.editors = new SpguControlChannelParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Caption.Size = new System.Drawing.Size(665, 22);
            this.label_Caption.Text = "Channel Definition";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.Location = new System.Drawing.Point(377, 3);
            this.button_Add.Enter += new System.EventHandler(this.button_Add_Enter);
            this.button_Add.Leave += new System.EventHandler(this.button_Add_Leave);
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Delete.Location = new System.Drawing.Point(449, 3);
            this.button_Delete.Enter += new System.EventHandler(this.button_Delete_Enter);
            this.button_Delete.Leave += new System.EventHandler(this.button_Delete_Leave);
            // 
            // button_Up
            // 
            this.button_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Up.Location = new System.Drawing.Point(521, 3);
            this.button_Up.Enter += new System.EventHandler(this.button_Up_Enter);
            this.button_Up.Leave += new System.EventHandler(this.button_Up_Leave);
            // 
            // button_Down
            // 
            this.button_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Down.Location = new System.Drawing.Point(593, 3);
            this.button_Down.Enter += new System.EventHandler(this.button_Down_Enter);
            this.button_Down.Leave += new System.EventHandler(this.button_Down_Leave);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_Mode);
            this.basepanel.Controls.Add(this.label_VName);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Size = new System.Drawing.Size(665, 418);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Mode, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(50, 31);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(50, 16);
            this.label_Unit.TabIndex = 4;
            this.label_Unit.Text = "Unit :";
            // 
            // label_VName
            // 
            this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VName.Location = new System.Drawing.Point(160, 31);
            this.label_VName.Name = "label_VName";
            this.label_VName.Size = new System.Drawing.Size(78, 16);
            this.label_VName.TabIndex = 5;
            this.label_VName.Text = "V Name :";
            // 
            // label_Mode
            // 
            this.label_Mode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Mode.Location = new System.Drawing.Point(280, 31);
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(100, 16);
            this.label_Mode.TabIndex = 4;
            this.label_Mode.Text = "Mode :";
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.AutoSize = true;
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(112, 199);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(366, 14);
            this.label_NoEntry.TabIndex = 7;
            this.label_NoEntry.Text = "To add a channel parameter, press the [Add] button in this area.";
            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 50);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(627, 357);
            this.editors.TabIndex = 6;
            this.editors.Resize += new System.EventHandler(this.editors_Resize);
            // 
            // SpguControlChannelDefinitionSetupUI
            // 
            this.Name = "SpguControlChannelDefinitionSetupUI";
            this.Size = new System.Drawing.Size(665, 440);
            this.basepanel.ResumeLayout(false);
            this.basepanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
