/*
 * Provides one editable row with a selection radio button, two combo-box fields and a name text
 * box, each bound through its Coordinator to a sub-proxy of a VersatileMeasurementDataParamProxy.
 * Focus changes in the fields become edit-menu change requests: the row picks a MenuStateList
 * state array from the focused field and the account state given to SetEditMenu, and passes it
 * with the field to EditMenuChangeRequest subscribers. Clicking the radio button or entering a
 * field reports the row as clicked to its container, and the editor disposes its proxy with
 * itself.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Lets a container swap the row's bound proxy, subscribe to its edit-menu requests and find
	/// its input fields.
	/// </summary>
	public interface IVersatileMeasurementDataParamEditorManip : global::Agilent.B1500.GuiModels.Composition.IParamEditorUIManipulator {
		VersatileMeasurementDataParamProxy Proxy { get; set; }
		event global::Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest;
		FieldLocations FieldLocations { get; }
	}

	public class VersatileMeasurementDataParamEditor :
		ParamEditor,
		IVersatileMeasurementDataParamEditor, IVersatileMeasurementDataParamEditorManip, IItemizing, IMessaging {
		/// <summary>
		/// Supplies the int[] menu state arrays passed to subscribers; each editor has its own
		/// instance.
		/// </summary>
		private global::Agilent.B1500.GuiModels.MenuStateList stateList = new global::Agilent.B1500.GuiModels.MenuStateList();
		/// <summary>
		/// Backing delegate for EditMenuChangeRequest; null means no subscribers, which changeMenu
		/// and SetEditMenu test before doing any work.
		/// </summary>
		global::Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequestHandlers;
		/// <summary>
		/// Set only by SetEditMenu; until then it holds the enum's default, and the focus handlers
		/// treat every value other than Operator alike.
		/// </summary>
		global::Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;

		VersatileMeasurementDataParamProxy proxy = null;

		//************** VS.NET generated  *************

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Initialize
		/// <summary>
		/// Leaves the row unbound: AssignProxies is not called, so the fields have no proxy until
		/// Proxy is set, and comboBox_ValueChanged does nothing while proxy is null.
		/// </summary>
		public VersatileMeasurementDataParamEditor() {
			proxy = null;
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			comboBox_Unit.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
			comboBox_Type.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
			setFocusCallbacks(this);
		}
		/// <summary>
		/// Focus callbacks are attached after InitializeComponent because they walk the child
		/// controls it creates.
		/// </summary>
		public VersatileMeasurementDataParamEditor(VersatileMeasurementDataParamProxy argProxy) {
			if (argProxy == null) {
				throw new System.ArgumentNullException();
			}
			proxy = argProxy;

			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			comboBox_Unit.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
			comboBox_Type.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
			AssignProxies();
			setFocusCallbacks(this);
		}
		#endregion
		#region Accessor
		/// <summary>
		/// Selection lives only in the radio button, so this reads and writes its Checked state
		/// directly.
		/// </summary>
		public override bool Selected {
			get {
				return this.radioButton_Selected.Checked;
			}
			set {
				this.radioButton_Selected.Checked = value;
			}
		}

		public	string	Unit {
			get {
				return comboBox_Unit.Text;
			}
			set {
				comboBox_Unit.Text = value;
			}
		}

		public	string	Type {
			get {
				return comboBox_Type.Text;
			}
			set {
				comboBox_Type.Text = value;
			}
		}

		public	string	DataName {
			get {
				return textBox_Name.Text;
			}
			set {
				textBox_Name.Text = value;
			}
		}

		public VersatileMeasurementDataParamProxy Proxy {
			get {
				return proxy;
			}
			// Rebinds all three fields at once; null throws, so AssignProxies never dereferences a
			// missing proxy.
			set {
				if (value == null) {
					throw new System.ArgumentNullException();
				}
				proxy = value;
				AssignProxies();
			}
		}
		/// <summary>
		/// Private backing event whose handlers are held in editMenuChangeRequestHandlers, so changeMenu and SetEditMenu can
		/// test for subscribers.
		/// </summary>
		private event global::Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest {
			add {
				this.editMenuChangeRequestHandlers = (global::Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler)global::System.Delegate.Combine(this.editMenuChangeRequestHandlers, value);
			}
			remove {
				this.editMenuChangeRequestHandlers = (global::Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler)global::System.Delegate.Remove(this.editMenuChangeRequestHandlers, value);
			}
		}
		public event global::Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add {
				editMenuChangeRequest += value;
			}
			remove {
				editMenuChangeRequest -= value;
			}
		}
		/// <summary>
		/// Builds a new FieldLocations from the three input fields on each read.
		/// </summary>
		public FieldLocations FieldLocations {
			get {
				return new FieldLocations(
					comboBox_Unit,
					comboBox_Type,
					textBox_Name);
			}
		}
		#endregion
		#region method

		/// <summary>
		/// Pushes the itemizer to the three input fields' coordinators; the radio button gets none.
		/// </summary>
		public void SetItemizer(global::Agilent.B1500.GuiModels.IItemizer itemizer) {
			this.comboBox_Unit.Coordinator.Itemizer = itemizer;
			this.comboBox_Type.Coordinator.Itemizer = itemizer;
			this.textBox_Name.Coordinator.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger) {
			this.comboBox_Unit.Coordinator.Messenger = messenger;
			this.comboBox_Type.Coordinator.Messenger = messenger;
			this.textBox_Name.Coordinator.Messenger = messenger;
		}

		/// <summary>
		/// The state is stored even with no subscribers, so later focus handlers use it. For
		/// Operator, the operator state is requested with comboBox_Unit as target whatever field
		/// has focus; otherwise only the focused field gets a request, the text box using a
		/// different state from the combo boxes.
		/// </summary>
		public void SetEditMenu(global::Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState) {
			this.userAccountState = userState;
			if (editMenuChangeRequestHandlers == null) return;

			if (userAccountState == global::Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator) {
				changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.comboBox_Unit);
			} else {
				if (this.comboBox_Unit.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,this.comboBox_Unit);
				}
				if (this.comboBox_Type.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,this.comboBox_Type);
				}
				if (this.textBox_Name.Focused) {
					changeMenu(stateList.MenuEditTextBoxSelectState,this.textBox_Name);
				}
			}
		}
		#endregion

		#region Private method

		/// <summary>
		/// Proxy をエディタ部品に適用
		/// </summary>
		private void AssignProxies() {
			// Throws on a null proxy, which both callers rule out.
			this.comboBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
			this.comboBox_Type.Coordinator.Proxy = proxy.TypeProxy;
			this.textBox_Name.Coordinator.Proxy = proxy.NameProxy;
		}

		private void DisableInvalidFields() {
		}
		#endregion

		/// <summary>
		/// Stretches the name box to the right edge: at the designer width of 448 and Left of 336
		/// it becomes 112 wide. The null checks cover resize events that arrive before
		/// InitializeComponent has created the fields.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			base.OnResize (e);
			if ((this.comboBox_Unit != null) && 
				(this.comboBox_Type != null)   &&
				(this.textBox_Name != null) ){
				this.textBox_Name.Width = this.Width - this.textBox_Name.Left;
			}
		}
		/// <summary>
		/// Both a radio button click and entry into any input field report this row as the clicked
		/// item.
		/// </summary>
		private void radioButton_Selected_Click(object sender, EventArgs e) {
			OnItemClicked(new ParamEditEventArgs(this));
		}

		private void editor_Enter(object sender, EventArgs e) {
			OnItemClicked(new Agilent.B1500.GuiModels.Composition.ParamEditEventArgs(this));
		}
		private void comboBox_ValueChanged(object sender, EventArgs e) {
			if (proxy != null) {
				DisableInvalidFields();
			}
		}
		/// <summary>
		/// Recurses into nested containers, so the panel's children also get gotFocus and
		/// lostFocus; controls that match no field are ignored by the handlers' type and name
		/// tests.
		/// </summary>
		private void setFocusCallbacks(Control parent) {
			foreach (Control child in parent.Controls) {
				if (child.Controls != null) {
					setFocusCallbacks(child);
				}
				child.Enter += new System.EventHandler(this.gotFocus);
				child.Leave += new System.EventHandler(this.lostFocus);
			}
		}

		/// <summary>
		/// Matches the sender first by type, then by Name against each field. Operator users get
		/// the operator menu state for all three fields; others get the various-box state for combo
		/// boxes and the text-box state for the name field.
		/// </summary>
		private void gotFocus(object sender, System.EventArgs e)
		{
			if( sender is Agilent.B1500.GuiModels.ComboBoxDescriptorField ){
				Agilent.B1500.GuiModels.ComboBoxDescriptorField cbd = (Agilent.B1500.GuiModels.ComboBoxDescriptorField)sender;
				if (this.userAccountState == global::Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator)
				{
					if( this.comboBox_Unit.Name.Equals( cbd.Name ) ){
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.comboBox_Unit);
					}
					if( this.comboBox_Type.Name.Equals( cbd.Name ) ){
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.comboBox_Type);
					}
				}else{
					if( this.comboBox_Unit.Name.Equals( cbd.Name ) ){
						changeMenu(stateList.MenuEditVariousBoxSelectState,this.comboBox_Unit);
					}
					if( this.comboBox_Type.Name.Equals( cbd.Name ) ){
						changeMenu(stateList.MenuEditVariousBoxSelectState,this.comboBox_Type);
					}
				}
			}
			if( sender is Agilent.B1500.GuiModels.TextBoxStringField ){
				Agilent.B1500.GuiModels.TextBoxStringField tbs = (Agilent.B1500.GuiModels.TextBoxStringField)sender;
				if( this.textBox_Name.Name.Equals( tbs.Name ) ) {
					if (this.userAccountState == global::Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Name);
					} else {
						changeMenu(stateList.MenuEditTextBoxSelectState,this.textBox_Name);
					}
				}
			}
		}

		/// <summary>
		/// Leaving any input field returns the menu to its initial state, whatever the account
		/// state.
		/// </summary>
		private void lostFocus(object sender, System.EventArgs e)
		{
			if( sender is Agilent.B1500.GuiModels.ComboBoxDescriptorField ){
				Agilent.B1500.GuiModels.ComboBoxDescriptorField cbd = (Agilent.B1500.GuiModels.ComboBoxDescriptorField)sender;
				if( this.comboBox_Unit.Name.Equals( cbd.Name) ) {
					changeMenu(stateList.MenuEditInitState,this.comboBox_Unit);
				}
				if( this.comboBox_Type.Name.Equals( cbd.Name ) ){
					changeMenu(stateList.MenuEditInitState,this.comboBox_Type);
				}
			}
			if( sender is Agilent.B1500.GuiModels.TextBoxStringField ){
				Agilent.B1500.GuiModels.TextBoxStringField tbs = (Agilent.B1500.GuiModels.TextBoxStringField)sender;
				if( this.textBox_Name.Name.Equals( tbs.Name ) ) {
					changeMenu(stateList.MenuEditInitState,this.textBox_Name);
				}
			}
		}

		/// <summary>
		/// Runs when focus enters the row from outside and requests the menu for whichever field
		/// holds focus, choosing the state as gotFocus does.
		/// </summary>
		private void VersatileMeasurementDataParamEditor_Enter(object sender, System.EventArgs e)
		{
			if (this.userAccountState == global::Agilent.B1500.GuiModels.MenuStateList.UserAccountState.Operator) {
				if (this.comboBox_Unit.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.comboBox_Unit);
				}
				if (this.comboBox_Type.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.comboBox_Type);
				}
				if (this.textBox_Name.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,this.textBox_Name);
				}
			} else {


				if (this.comboBox_Unit.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,this.comboBox_Unit);
				}
				if (this.comboBox_Type.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,this.comboBox_Type);
				}
				if (this.textBox_Name.Focused) {
					changeMenu(stateList.MenuEditTextBoxSelectState,this.textBox_Name);
				}
			}
		}

		/// <summary>
		/// Resets the menu for any field still reporting focus as the row is left.
		/// </summary>
		private void VersatileMeasurementDataParamEditor_Leave(object sender, System.EventArgs e)
		{
			if (this.comboBox_Unit.Focused) {
				changeMenu(stateList.MenuEditInitState,this.comboBox_Unit);
			}
			if (this.comboBox_Type.Focused) {
				changeMenu(stateList.MenuEditInitState,this.comboBox_Type);
			}
			if (this.textBox_Name.Focused) {
				changeMenu(stateList.MenuEditInitState,this.textBox_Name);
			}
		}

		/// <summary>
		/// Subscribers receive the state array and the field as the menu target; with none
		/// attached, the request is dropped.
		/// </summary>
		private void changeMenu(int[] list,global::Agilent.B1500.GuiModels.IEditMenu menu ){
			if (editMenuChangeRequestHandlers != null) {
				editMenuChangeRequestHandlers(list,menu);
			}
		}



		#region 使用リソースのクリーンアップ
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The editor owns its proxy and disposes it along with its designer components.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}

				if (proxy != null) {
					proxy.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.panel = new System.Windows.Forms.Panel();
			this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.comboBox_Type = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.comboBox_Unit = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.radioButton_Selected = new System.Windows.Forms.RadioButton();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			//
			// panel
			//
			this.panel.Controls.Add(this.textBox_Name);
			this.panel.Controls.Add(this.comboBox_Type);
			this.panel.Controls.Add(this.comboBox_Unit);
			this.panel.Controls.Add(this.radioButton_Selected);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(448, 32);
			this.panel.TabIndex = 0;
			//
			// textBox_Name
			//
			this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Name.Location = new System.Drawing.Point(336, 1);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = false;
			this.textBox_Name.Size = new System.Drawing.Size(112, 22);
			this.textBox_Name.TabIndex = 4;
			this.textBox_Name.Enter += new System.EventHandler(this.editor_Enter);
			//
			// comboBox_Type
			//
			this.comboBox_Type.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Type.Font = new System.Drawing.Font("Tahoma", 9F);
			this.comboBox_Type.Items = new object[0];
			this.comboBox_Type.Location = new System.Drawing.Point(161, 1);
			this.comboBox_Type.Name = "comboBox_Type";
			this.comboBox_Type.SelectedIndex = -1;
			this.comboBox_Type.SelectionLength = 0;
			this.comboBox_Type.SelectionOnly = false;
			this.comboBox_Type.SelectionStart = 0;
			this.comboBox_Type.Size = new System.Drawing.Size(175, 22);
			this.comboBox_Type.TabIndex = 3;
			this.comboBox_Type.Enter += new System.EventHandler(this.editor_Enter);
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
			// VersatileMeasurementDataParamEditor
			//
			this.Controls.Add(this.panel);
			this.Name = "VersatileMeasurementDataParamEditor";
			this.Size = new System.Drawing.Size(448, 32);
			this.Enter += new System.EventHandler(this.VersatileMeasurementDataParamEditor_Enter);
			this.Leave += new System.EventHandler(this.VersatileMeasurementDataParamEditor_Leave);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Tab order runs radio button, unit, type, name (1 to 4), laid out left to right in one
		/// 448×32 panel.
		/// </summary>
		System.Windows.Forms.Panel panel;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Unit;
		System.Windows.Forms.RadioButton radioButton_Selected;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Type;
		private Agilent.B1500.GuiModels.TextBoxStringField textBox_Name;
		#endregion
	}
}
