/*
 * A WinForms row control for editing one channel's parameters. It has a selection radio button, a
 * unit combo box, a name text box and a mode combo box, and each field is bound through its
 * Coordinator to a sub-proxy of one SpguControlChannelParamProxy. Focus changes on the fields and
 * on the row itself become edit-menu state arrays taken from a MenuStateList, and these go out
 * through the EditMenuChangeRequest event. Which array is sent depends on the stored user account
 * state (Operator or not) and on which field is involved. OnResize spreads the three fields over
 * the width in proportion to the width basis constants. A proxy must be given, by constructor or
 * property, before the fields have data to show.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest 
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.B1500.InterOpModels;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;

    public class SpguControlChannelParamEditor : ParamEditor, ISpguControlChannelParamEditor
	{
        /// <summary>
        /// Relative widths used by OnResize: each field gets its basis divided by totalWidthBasis,
        /// times the usable width.
        /// </summary>
        private static readonly int selectedWidthBasis = 24;
        private static readonly int unitWidthBasis = 128;
        private static readonly int vNameWidthBasis = 112;
        private static readonly int modeWidthBasis = 120;

        private static readonly int marginWidthBasis = 4;
        private static readonly int unit_VNamemarginWidthBasis = 7;
        /// <summary>
        /// Sums to 419: 24 + 4 + 128 + 7 + 112 + 4 + 4 + 120 + 4 + 4 + 4 + 4. At the designer width
        /// of 424 with the radio button at Left 5, the usable width is also 419, so each field's
        /// width equals its basis exactly.
        /// </summary>
        private static readonly int totalWidthBasis = 
            selectedWidthBasis + marginWidthBasis + 
            unitWidthBasis + unit_VNamemarginWidthBasis + vNameWidthBasis + 
            marginWidthBasis + marginWidthBasis + modeWidthBasis +
            marginWidthBasis + marginWidthBasis + marginWidthBasis + marginWidthBasis;

        #region 編集メニュー
        // 編集メニュー
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;
        // 状態リスト
        private MenuStateList stateList = new MenuStateList();
        // ユーザーが操作しているか否か　
        MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Backing event for EditMenuChangeRequest. Add and remove build a new combined delegate
        /// and swap it in with Interlocked.CompareExchange, retrying while another thread has
        /// replaced the field between the read and the swap, so no subscription is lost without
        /// taking a lock.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest
        {
            add
            {
                EditMenuChangeRequestEventHandler combination
                     ;
                EditMenuChangeRequestEventHandler comparand
                    ;
                EditMenuChangeRequestEventHandler newValue;

                // 値による比較交換
                do
                {
                    comparand = editMenuChangeRequestHandler;
                    newValue = (EditMenuChangeRequestEventHandler)System.Delegate.Combine(comparand, value);
                    combination = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref editMenuChangeRequestHandler, newValue, comparand);

                } 
                while (combination != comparand);
            }

            remove
            {
                EditMenuChangeRequestEventHandler combination
                    ;
                EditMenuChangeRequestEventHandler comparand
                    ;
                EditMenuChangeRequestEventHandler newValue
                    ;

                // 値による比較交換
                do
                {
                    comparand = editMenuChangeRequestHandler;
                    newValue = (EditMenuChangeRequestEventHandler)System.Delegate.Remove(comparand, value);
                    combination = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref editMenuChangeRequestHandler, newValue, comparand);
                }
                while (combination != comparand);
            }
        }

        /// <summary>
        /// Public face of the private event; subscribers end up in editMenuChangeRequestHandler,
        /// which changeMenu and SetEditMenu test for null before doing anything.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        #endregion

        /// <summary>
        /// Field hooks are installed after InitializeComponent because setFocusCallbacks walks the
        /// child controls, which exist only once InitializeComponent has created them.
        /// </summary>
        public SpguControlChannelParamEditor()
		{
			InitializeComponent();

            proxy = null;

            setFocusCallbacks(this);
		}
        /// <summary>
        /// Selection state lives only in the radio button, so reading and writing Selected is the
        /// same as reading and writing its Checked.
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

        /// <summary>
        /// Rejects null, because AssignProxies reads the sub-proxies from the new value. Setting it
        /// rebinds all three fields.
        /// </summary>
        public SpguControlChannelParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
				}

				this.proxy = value;
				this.AssignProxies();
            }
        }

        /// <summary>
        /// Current position of the unit field inside the inner panel; it changes whenever OnResize
        /// lays the row out again.
        /// </summary>
        public Point UnitLocation
        {
            get
            {
                return this.comboBox_Unit.Location;
            }
        }

        public Point VNameLocation
        {
            get
            {
                return this.textBox_VName.Location;
            }
        }

        public Point ModeLocation
        {
            get
            {
                return this.comboBox_Mode.Location;
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so controls and focus hooks exist before
        /// the proxy is bound; a null proxy throws.
        /// </summary>
        public SpguControlChannelParamEditor(SpguControlChannelParamProxy proxy) : this()
        {
            if (proxy == null)
            {
                throw new ArgumentNullException();
            }

            this.proxy = proxy;
			this.AssignProxies();
        }

        #region IItemizing Members

        /// <summary>
        /// Hands the same itemizer to the coordinators of all three fields.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.comboBox_Unit.Coordinator.Itemizer = itemizer;
            this.textBox_VName.Coordinator.Itemizer = itemizer;
            this.comboBox_Mode.Coordinator.Itemizer = itemizer;
        }

        #endregion

        #region IMessaging Members

        /// <summary>
        /// Hands the same messenger to the coordinators of all three fields.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.comboBox_Unit.Coordinator.Messenger = messenger;
            this.textBox_VName.Coordinator.Messenger = messenger;
            this.comboBox_Mode.Coordinator.Messenger = messenger;
        }
        #endregion

        /// <summary>
        /// Binds each field's coordinator to the matching sub-proxy and copies VNameEnabled onto
        /// the name box. This needs proxy to be non-null.
        /// </summary>
        private void AssignProxies()
        {
            this.comboBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            this.textBox_VName.Coordinator.Proxy = this.proxy.VNameProxy;
            this.comboBox_Mode.Coordinator.Proxy = this.proxy.ModeProxy;
			this.textBox_VName.Enabled = this.proxy.VNameEnabled;
		}

        #region 編集メニュー
        /// <summary>
        /// Always stores the user state, but sends a notification only if someone subscribed. For
        /// Operator it sends the operator state with the unit combo box as the menu whatever has
        /// focus, then returns. Otherwise it sends one state per focused field, and nothing when no
        /// field has focus.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {

            userAccountState = userState;
            if (this.editMenuChangeRequestHandler != null)
            {

                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {//opがユーザーになっている場合
                    // メニュー更新通知
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
                    return;
                }
                    // メニュー更新通知
                if (comboBox_Unit.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                }
                if (textBox_VName.Focused == true)
                {	
                    // メニュー更新通知
                    changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                }
                if (comboBox_Mode.Focused == true)
                {	
                    // メニュー更新通知
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Mode);
                }
            }

        }
        #endregion

        #region Event Handlers
        // ラジオボタン
        private void radioButton_Selected_Click(object sender, EventArgs e)
        {
            // Raises the base ItemClicked path with this row, which the collection uses to make
            // this the single selected row.
            this.OnItemClicked(new ParamEditEventArgs(this));
        }
        

        // フォーカス
        private void editor_Enter(object sender, EventArgs e)
		{
            // Wired by the designer to each field's Enter, so focusing any field selects the row
            // just as clicking the radio button does.
            this.OnItemClicked(new ParamEditEventArgs(this));
        }

        /// <summary>
        /// The fields are null until InitializeComponent has created them, so a resize before that
        /// is skipped.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (comboBox_Unit != null &&
                textBox_VName != null &&
                comboBox_Mode != null)
            {
                // Usable width measured from the radio button's left edge. At Width 424 it is 419,
                // giving unit Left 29 + 4 = 33, width 128; name Left 161 + 7 = 168, width 112;
                // mode Left 280 + 8 = 288, width 120, matching the designer positions.
                int w = this.Width - this.radioButton_Selected.Left;

                comboBox_Unit.Left = radioButton_Selected.Right + marginWidthBasis;
                comboBox_Unit.Width = w * unitWidthBasis / totalWidthBasis;

                textBox_VName.Left = comboBox_Unit.Right + unit_VNamemarginWidthBasis;
                textBox_VName.Width = w * vNameWidthBasis / totalWidthBasis;

                // The mode field sits two margins after the name box, the same two margins counted
                // in totalWidthBasis.
                comboBox_Mode.Left = textBox_VName.Right + marginWidthBasis + marginWidthBasis;
                comboBox_Mode.Width = w * modeWidthBasis / totalWidthBasis;
            }
        }
        #endregion

        #region 編集メニュー
        // コントロールにコールバック関数を振り分け
        private void setFocusCallbacks(Control parent)
        {
            // Recursively hooks Enter and Leave on every nested control, the panel and radio
            // button included. gotFocus and lostFocus ignore senders that are not one of the three
            // fields.
            foreach (Control ctl in parent.Controls)
            {
                if (ctl.Controls != null)
                {
                    this.setFocusCallbacks(ctl);
                }

                ctl.Enter += new EventHandler(this.gotFocus);
                ctl.Leave += new EventHandler(this.lostFocus);
            }
        }
        // フォーカスを取得したタイミング
        private void gotFocus(object sender, EventArgs e)
        {
            // Fields are matched by Name, not by reference. For Operator the name box gets the
            // operator combo-box state instead of the text-box state.
            if (sender is TextBoxStringField)
            {//テキストボックスの処理
                TextBoxStringField fld = (TextBoxStringField)sender;
                if (textBox_VName.Name.Equals(fld.Name))
                {//value

                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {//opがユーザーになっている場合
                        // メニュー更新通知
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_VName);
                    }
                    else
                    {
                        // メニュー更新通知
                        changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                    }
                }
            }
            // Both combo boxes share one state array, chosen by the user state; only the menu
            // argument differs.
            if (sender is ComboBoxDescriptorField)
            {//コンボボックスの処理
                ComboBoxDescriptorField fld = (ComboBoxDescriptorField)sender;

                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {//opがユーザーになっている場合
                    if (comboBox_Unit.Name.Equals(fld.Name))
                    {
                        // メニュー更新通知
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
                    }
                    if (comboBox_Mode.Name.Equals(fld.Name))
                    {
                        // メニュー更新通知
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Mode);
                        return;
                    }
                }
                else
                {//ope以外がユーザー
                    if (comboBox_Unit.Name.Equals(fld.Name))
                    {
                        // メニュー更新通知
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                    }
                    if (comboBox_Mode.Name.Equals(fld.Name))
                    {
                        // メニュー更新通知
                        changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Mode);
                    }
                }
            }
        }
        // フォーカスが外れたタイミング
        private void lostFocus(object sender, EventArgs e)
        {
            // On leaving a field its menu state is reset to MenuEditInitState, whatever the user
            // state.
            if (sender is TextBoxStringField)
            {

                TextBoxStringField fld = (TextBoxStringField)sender;
                if (textBox_VName.Name.Equals(fld.Name))
                {
                    // メニュー更新通知
                    changeMenu(stateList.MenuEditInitState, this.textBox_VName);
                }
            }
            if (sender is ComboBoxDescriptorField)
            {//コンボボックスの処理
                ComboBoxDescriptorField fld = (ComboBoxDescriptorField)sender;

                if (comboBox_Unit.Name.Equals(fld.Name))
                {
                    // メニュー更新通知
                    changeMenu(stateList.MenuEditInitState, this.comboBox_Unit);
                }
                if (comboBox_Mode.Name.Equals(fld.Name))
                {
                    // メニュー更新通知
                    changeMenu(stateList.MenuEditInitState, this.comboBox_Mode);
                }
            }
        }
        /// <summary>
        /// Runs when focus enters the row as a whole and sends the state for whichever field is
        /// focused. Operator gets the operator array for all three fields, others get the text-box
        /// array for the name box.
        /// </summary>
        private void SpguControlChannelParamEditor_Enter(object sender, System.EventArgs e)
        {

            //username check 
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {//opのメニューに更新

                if (comboBox_Unit.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Unit);
                }
                if (textBox_VName.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_VName);
                }
                if (comboBox_Mode.Focused == true)
                {	
                    // メニュー更新通知
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Mode);
                    return;
                }
            }
            else
            {//ope以外のユーザー

                if (comboBox_Unit.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Unit);
                }
                if (textBox_VName.Focused == true)
                {
                    changeMenu(stateList.MenuEditTextBoxSelectState, this.textBox_VName);
                }
                if (comboBox_Mode.Focused == true)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, this.comboBox_Mode);
                }
            }
        }

        /// <summary>
        /// Resets the menu state for whichever field still reports focus when focus leaves the row.
        /// </summary>
        private void SpguControlChannelParamEditor_Leave(object sender, System.EventArgs e)
        {

            if (comboBox_Unit.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, this.comboBox_Unit);
            }
            if (textBox_VName.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, this.textBox_VName);
            }
            if (comboBox_Mode.Focused == true)
            {
                changeMenu(stateList.MenuEditInitState, this.comboBox_Mode);
            }
        }

        // 発火
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequestHandler != null)
            {
                this.editMenuChangeRequestHandler(list, menu);
            }

        }

        #endregion

        #region プロキシ
        /// <summary>
        /// The row owns its proxy and disposes it with itself, so a proxy must not be shared with
        /// another editor that outlives this one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                if (this.proxy != null)
                {
                    this.proxy.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Set by the proxy constructor or the Proxy setter; null after the parameterless
        /// constructor until one of those runs.
        /// </summary>
        private SpguControlChannelParamProxy proxy;
        private IContainer components;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Unit;
        private Agilent.B1500.GuiModels.TextBoxStringField textBox_VName;
        private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Mode;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout at 424 by 36. Tab order runs radio button, unit, name, mode, and the
        /// three fields' Enter events go to editor_Enter.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.textBox_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.comboBox_Unit = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Mode = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.textBox_VName);
            this.panel.Controls.Add(this.comboBox_Unit);
            this.panel.Controls.Add(this.comboBox_Mode);
            this.panel.Controls.Add(this.radioButton_Selected);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(424, 36);
            this.panel.TabIndex = 0;
            // 
            // textBox_VName
            // 
            this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_VName.Location = new System.Drawing.Point(168, 1);
            this.textBox_VName.Name = "textBox_VName";
            this.textBox_VName.ReadOnly = false;
            this.textBox_VName.Size = new System.Drawing.Size(112, 22);
            this.textBox_VName.TabIndex = 3;
            this.textBox_VName.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // comboBox_Unit
            // 
            this.comboBox_Unit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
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
            // comboBox_Mode
            // 
            this.comboBox_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_Mode.Items = new object[0];
            this.comboBox_Mode.Location = new System.Drawing.Point(288, 1);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.SelectedIndex = -1;
            this.comboBox_Mode.SelectionLength = 0;
            this.comboBox_Mode.SelectionOnly = false;
            this.comboBox_Mode.SelectionStart = 0;
            this.comboBox_Mode.Size = new System.Drawing.Size(120, 22);
            this.comboBox_Mode.TabIndex = 4;
            this.comboBox_Mode.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(5, 0);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(24, 23);
            this.radioButton_Selected.TabIndex = 1;
            this.radioButton_Selected.TabStop = true;
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
            // 
            // SpguControlChannelParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "SpguControlChannelParamEditor";
            this.Size = new System.Drawing.Size(424, 36);
            this.Enter += new System.EventHandler(this.SpguControlChannelParamEditor_Enter);
            this.Leave += new System.EventHandler(this.SpguControlChannelParamEditor_Leave);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
