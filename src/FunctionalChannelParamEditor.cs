/*
 * A Windows Forms row that edits one functional channel's settings through a selection radio
 * button, three combo boxes (unit, mode, function) and two name text boxes. The standard
 * constructor binds each field's coordinator to the matching sub-proxy of a
 * FunctionalChannelParamProxy. It then hooks Enter and Leave on every child control, so that focus
 * changes raise EditMenuChangeRequest with a menu state array from MenuStateList. That array
 * depends on which field has focus, whether the field is enabled, and the account state stored by
 * SetEditMenu. OnResize shares the free width between the two name boxes, and Dispose also
 * disposes the proxy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using Agilent.B1500.DataModels;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Editor row for one functional channel's parameters.
	/// </summary>
	public class FunctionalChannelParamEditor : ParamEditor, IFunctionalChannelParamEditor
	{      
		#region - Members -

		/// <summary>
	    /// Required designer variable.
	    /// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Null only when the parameterless constructor is used; this editor disposes it in
        /// Dispose.
        /// </summary>
        private FunctionalChannelParamProxy proxy;
        /// <summary>
        /// Supplies every Int32[] menu state array that changeMenu passes to subscribers.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Set only by SetEditMenu; until then it holds the enum's default value, and every focus
        /// handler branches on whether it equals Operator.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.RadioButton radioButton_Selected;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Unit;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_VName;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_IName;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Mode;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Function;

		#endregion - Members -

        /// <summary>
        /// Backing delegate for the public event; changeMenu raises it only when it is non-null, so
        /// with no subscriber focus changes have no effect.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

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

        #region Creation & Destruction

        /// <summary>
        /// Constructor for design mode. This constructor can not operate completely.
        /// </summary>
        public FunctionalChannelParamEditor()
        {
            // Neither AssignProxies nor setFocusCallbacks runs here, so the fields get no proxies
            // and focus changes raise no menu requests.
            proxy = null;
            InitializeComponent();
        }

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        /// <param name="argProxy"></param>
        public FunctionalChannelParamEditor(FunctionalChannelParamProxy argProxy)
		{
            // Null is rejected up front because AssignProxies dereferences the proxy for each of
            // the five sub-proxies.
            if (argProxy == null)
            {
                throw new ArgumentNullException();
            }
            proxy = argProxy;

			//
			// Windows Form デザイナ サポートに必要です。
			//
			InitializeComponent();

            // プロキシを各コントロールに割り当てる
            AssignProxies();

            // Must follow InitializeComponent, because the control tree it walks is created there.
            setFocusCallbacks(this);
		}

		#endregion

		#region Accessors

        /// <summary>
        ///  Get or set whether the editor is selected or not.
        /// </summary>
        public override bool Selected
        {
            // Get the selection
            get { return radioButton_Selected.Checked; }
            // Set the selection
            set { radioButton_Selected.Checked = value; }
        }

        /// <summary>
        /// Get or set Unit.
        /// </summary>
        public string Unit
        {
            // Unit, VName, IName, Mode and Function read and write the displayed text of their
            // controls directly, with no checks in this class.
            get { return comboBox_Unit.Text; }
            set { comboBox_Unit.Text = value; }
        }

        
        /// <summary>
        /// Get or set VName.
        /// </summary>
        public string VName
        {
            get { return textBox_VName.Text; }
            set { textBox_VName.Text = value; }
        }

        /// <summary>
        /// Get or set IName.
        /// </summary>
        public string IName
        {
            get { return textBox_IName.Text; }
            set { textBox_IName.Text = value; }
        }

        /// <summary>
        /// Get or set Mode.
        /// </summary>
        public string Mode
        {
            get { return comboBox_Mode.Text; }
            set { comboBox_Mode.Text = value; }
        }

        /// <summary>
        /// Get or set Function.
        /// </summary>
        public string Function
        {
            get { return comboBox_Function.Text; }
            set { comboBox_Function.Text = value; }
        }

        /// <summary>
        /// Get or set proxy
        /// </summary>
        public FunctionalChannelParamProxy Proxy
        {
            get { return proxy; }
            set
            {
                // Replacing the proxy rebinds all five coordinators; the previous proxy is not
                // disposed in this setter.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                proxy = value;
                //プロキシを各コントロールに割り当てる
                AssignProxies();
            }
        }
		 

        /// <summary>
        /// わりと呑気なプロパティ。読み取り専用。
        /// </summary>
        public FieldLocations FieldLocations
        {
            get
            {
				// A new FieldLocations is built on every read, from the five field controls in
				// their left-to-right order.
				return new FieldLocations(comboBox_Unit, textBox_VName, textBox_IName,
					comboBox_Mode, comboBox_Function);
            }
        }

        /// <summary>
        /// 回路選択により IName を選択不可にするときに使う。
        /// </summary>
        public  bool INameFieldEnabled
        {
            // When disabled, gotFocus sends MenuEditReadOnlyBoxState for this box instead of a
            // text-box or operator state.
            get { return textBox_IName.Enabled; }
            set { textBox_IName.Enabled = value; }
        }

        /// <summary>
        /// 回路選択により Function を選択不可にするときに使う。
        /// </summary>
        public  bool FunctionFieldEnabled
        {
            // When disabled, gotFocus sends MenuEditReadOnlyBoxNoSelectAllState for this box
            // whatever the account state.
            get { return comboBox_Function.Enabled; }
            set { comboBox_Function.Enabled = value; }
        }

        #endregion

		#region - Methods -

		/// <summary>
		/// One itemizer is shared by all five field coordinators; the radio button takes no part.
		/// </summary>
		public void SetItemizer( IItemizer itemizer )
		{
			this.comboBox_Unit.Coordinator.Itemizer = itemizer;
			this.textBox_VName.Coordinator.Itemizer = itemizer;
			this.textBox_IName.Coordinator.Itemizer = itemizer;
			this.comboBox_Mode.Coordinator.Itemizer = itemizer;
			this.comboBox_Function.Coordinator.Itemizer = itemizer;
		}

		/// <summary>
		/// As with SetItemizer, one messenger is shared by all five field coordinators.
		/// </summary>
		public void SetMessenger( IMessenger messenger )
		{
			this.comboBox_Unit.Coordinator.Messenger = messenger;
			this.textBox_VName.Coordinator.Messenger = messenger;
			this.textBox_IName.Coordinator.Messenger = messenger;
			this.comboBox_Mode.Coordinator.Messenger = messenger;
			this.comboBox_Function.Coordinator.Messenger = messenger;
		}

		/// <summary>
        /// EditMenu処理用のイベントを呼び出す。
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
            // The state is stored even when nobody subscribes, so later focus handlers use it. For
            // Operator, the operator state is always sent with comboBox_Unit as target, whatever
            // has focus. Otherwise each focused field gets its own state, and nothing is sent if
            // no field is focused.
            userAccountState = userState;
            if (this.editMenuChangeRequest != null) {
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Unit);
					return;
				}

				// These checks are independent ifs, not else-ifs; with one focused control, at
				// most one of them matches.
				if( comboBox_Unit.Focused )
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Unit);
				}

				if (textBox_VName.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_VName);
				}

				if (textBox_IName.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_IName);
				}

				if (comboBox_Mode.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Mode);
				}

				if (comboBox_Function.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Function);
				}
			}

		}
		#endregion

        #region プロキシ割り当て

        /// <summary>
        /// Requires a non-null proxy; each field's coordinator receives the sub-proxy of the same
        /// name.
        /// </summary>
        private void AssignProxies()
        {
            comboBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
            textBox_VName.Coordinator.Proxy = proxy.VNameProxy;            
            textBox_IName.Coordinator.Proxy = proxy.INameProxy;
            comboBox_Mode.Coordinator.Proxy = proxy.ModeProxy;            
            comboBox_Function.Coordinator.Proxy = proxy.FunctionProxy;            
        }

        #endregion

        #region - Events -

		/// <summary>
		/// The null guard skips layout while any field has not been created yet.
		/// </summary>
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			if (comboBox_Unit == null
				|| textBox_VName == null
			    || textBox_IName == null
				|| comboBox_Mode == null
				|| comboBox_Function == null
				) return;
			// Example with Width 586, VName.Left 161, Mode width 104 and Function width 96:
			// VName.Width = (586-161-104-96)/2 = 112 by integer division. IName.Left = 273 and
			// IName.Width = 586-273-104-96 = 113, so IName receives the odd pixel. Mode.Left = 386
			// and Function.Left = 490. Unit and VName.Left stay fixed.
			textBox_VName.Width = (this.Width
				- textBox_VName.Left - comboBox_Mode.Width - comboBox_Function.Width) / 2;
			textBox_IName.Left = textBox_VName.Right;
			textBox_IName.Width = this.Width
				- textBox_IName.Left - comboBox_Mode.Width - comboBox_Function.Width;
			comboBox_Mode.Left = textBox_IName.Right;
			comboBox_Function.Left = comboBox_Mode.Right;
		}

		#region オーナードローインプリメント

		/// <summary>
		/// Clicking the radio button and entering any field (editor_Enter) both report this editor
		/// through the base class's OnItemClicked.
		/// </summary>
		private void radioButton_Selected_Click(object sender, System.EventArgs e)
		{
			OnItemClicked(new ParamEditEventArgs(this));
		}

		private void editor_Enter(object sender, System.EventArgs e)
		{
			OnItemClicked(new ParamEditEventArgs(this));
		}

		#endregion

        /// <summary>
        /// Recurses into the panel and its children, attaching gotFocus and lostFocus to every
        /// descendant, the panel and radio button included. Only the constructor calls it, so each
        /// control gets a single pair of handlers.
        /// </summary>
        private void setFocusCallbacks(System.Windows.Forms.Control parent)
        {
            foreach (Control ctrl in parent.Controls)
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
        /// The sender is matched by Name against each field, not by reference. Operator gets the
        /// operator state for every enabled field, text boxes included. Otherwise combo boxes get
        /// the various-box state and text boxes the text-box state, while a disabled Function or
        /// IName gets a read-only state. Senders of any other type, such as the panel or the radio
        /// button, fall through with no request.
        /// </summary>
        private void gotFocus(Object sender, EventArgs e)
        {
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField box = ((ComboBoxDescriptorField)sender);
                
                if (box.Name.Equals(comboBox_Unit.Name))
                {                      
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Unit);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Unit);
                    }
                }
                else if (box.Name.Equals(comboBox_Mode.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Mode);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Mode);
                    }
                }
                else if (box.Name.Equals(comboBox_Function.Name))
                {
                    if (box.Enabled)
                    {
                        if (userAccountState == MenuStateList.UserAccountState.Operator)
                        {
                            changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Function);
                        }
                        else
                        {
                            changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Function);
                        }
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState, comboBox_Function);
                    }
                }
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField textBox = ((TextBoxStringField)sender);
                         
                if (textBox.Name.Equals(textBox_VName.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_VName);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditTextBoxSelectState, textBox_VName);
                    }
                }
                else if (textBox.Name.Equals(textBox_IName.Name))
                {
                    if (textBox.Enabled)
                    {
                        if (userAccountState == MenuStateList.UserAccountState.Operator)
                        {
                            changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_IName);
                        }
                        else
                        {
                            changeMenu(stateList.MenuEditTextBoxSelectState, textBox_IName);
                        }
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, textBox_IName);
                    }
                }
            }
        }

        /// <summary>
        /// Any of the five fields losing focus resets the menu to MenuEditInitState, whatever the
        /// account state.
        /// </summary>
        private void lostFocus(Object sender, EventArgs e)
        {
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField box = ((ComboBoxDescriptorField)sender);

                if (box.Name.Equals(comboBox_Unit.Name))
                {
                    changeMenu(stateList.MenuEditInitState, comboBox_Unit);
                }
                else if (box.Name.Equals(comboBox_Mode.Name))
                {
                    changeMenu(stateList.MenuEditInitState, comboBox_Mode);
                }
                else if (box.Name.Equals(comboBox_Function.Name))
                {
                    changeMenu(stateList.MenuEditInitState, comboBox_Function);
                }
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField textBox = ((TextBoxStringField)sender);

                if (textBox.Name.Equals(textBox_VName.Name))
                {
                    changeMenu(stateList.MenuEditInitState, textBox_VName);

                }
                else if (textBox.Name.Equals(textBox_IName.Name))
                {
                    changeMenu(stateList.MenuEditInitState, textBox_IName);
                }
            }
        }

        /// <summary>
        /// Runs when focus enters the editor as a whole. Unlike SetEditMenu, the Operator branch
        /// targets whichever field is focused rather than always comboBox_Unit. The Enabled state
        /// is not checked here.
        /// </summary>
        private void FunctionalChannelParamEditor_Enter(object sender, System.EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (comboBox_Unit.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Unit);
                }

                if (textBox_VName.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_VName);
                }

                if (textBox_IName.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_IName);
                }

                if (comboBox_Mode.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Mode);
                }

                if (comboBox_Function.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Function);
                }
            }
            else
            {
                if (comboBox_Unit.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Unit);
                }

                if (textBox_VName.Focused)
                {
                    changeMenu(stateList.MenuEditTextBoxSelectState, textBox_VName);
                }

                if (textBox_IName.Focused)
                {
                    changeMenu(stateList.MenuEditTextBoxSelectState, textBox_IName);
                }

                if (comboBox_Mode.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Mode);
                }

                if (comboBox_Function.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, comboBox_Function);
                }
            }
        }

        /// <summary>
        /// Resets the menu to MenuEditInitState for whichever field still reports Focused; nothing
        /// is sent if none does.
        /// </summary>
        private void FunctionalChannelParamEditor_Leave(object sender, System.EventArgs e)
        {
            if (comboBox_Unit.Focused)
            {
                changeMenu(stateList.MenuEditInitState, comboBox_Unit);
            }

            if (textBox_VName.Focused)
            {
                changeMenu(stateList.MenuEditInitState, textBox_VName);

            }

            if (textBox_IName.Focused)
            {
                changeMenu(stateList.MenuEditInitState, textBox_IName);
            }

            if (comboBox_Mode.Focused)
            {
                changeMenu(stateList.MenuEditInitState, comboBox_Mode);
            }

            if (comboBox_Function.Focused)
            {
                changeMenu(stateList.MenuEditInitState, comboBox_Function);
            }
        }
        
        #region 共通メソッド

		/// <summary>
		/// The only place the event is raised; each field is passed as the IEditMenu target
		/// together with the state array.
		/// </summary>
		private void changeMenu(Int32[] list, IEditMenu menu)
		{
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(list, menu);
			}
		}

		#endregion -共通メソッド-

        #endregion

		/// <summary>
		/// Only on disposing = true are the designer components and the proxy disposed, so the
		/// proxy given to this editor is owned by it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
				if (proxy != null)
				{
					proxy.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.panel = new System.Windows.Forms.Panel();
            this.comboBox_Function = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Mode = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.textBox_IName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.textBox_VName = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.comboBox_Unit = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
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
            this.comboBox_Function.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.comboBox_Function.Items = new object[] {
            };
            this.comboBox_Function.Location = new System.Drawing.Point(489, 1);
            this.comboBox_Function.Name = "comboBox_Function";
            this.comboBox_Function.SelectedIndex = -1;
            this.comboBox_Function.SelectionLength = 0;
            this.comboBox_Function.SelectionOnly = false;
            this.comboBox_Function.SelectionStart = 0;
            this.comboBox_Function.Size = new System.Drawing.Size(96, 22);
            this.comboBox_Function.TabIndex = 6;
            this.comboBox_Function.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.comboBox_Mode.Items = new object[] {
            };
            this.comboBox_Mode.Location = new System.Drawing.Point(385, 1);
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
            this.textBox_IName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.textBox_IName.Location = new System.Drawing.Point(273, 1);
            this.textBox_IName.Name = "textBox_IName";
            this.textBox_IName.ReadOnly = false;
            this.textBox_IName.Size = new System.Drawing.Size(112, 22);
            this.textBox_IName.TabIndex = 4;
            this.textBox_IName.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // textBox_VName
            // 
            this.textBox_VName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_VName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.textBox_VName.Location = new System.Drawing.Point(161, 1);
            this.textBox_VName.Name = "textBox_VName";
            this.textBox_VName.ReadOnly = false;
            this.textBox_VName.Size = new System.Drawing.Size(112, 22);
            this.textBox_VName.TabIndex = 3;
            this.textBox_VName.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // comboBox_Unit
            // 
            this.comboBox_Unit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.comboBox_Unit.Items = new object[] {
            };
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
            this.radioButton_Selected.Size = new System.Drawing.Size(24, 23);
            this.radioButton_Selected.TabIndex = 1;
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
            // 
            // FunctionalChannelParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "FunctionalChannelParamEditor";
            this.Size = new System.Drawing.Size(586, 36);
            this.Enter += new System.EventHandler(this.FunctionalChannelParamEditor_Enter);
            this.Leave += new System.EventHandler(this.FunctionalChannelParamEditor_Leave);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion -コード-
	}
}
