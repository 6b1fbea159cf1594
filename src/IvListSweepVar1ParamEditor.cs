/*
 * A one-row WinForms editor with four text boxes (unit, sources, compliance, power compliance)
 * that edits the matching sub-proxies of an IvListSweepVar1ParamProxy. Each box's Coordinator
 * receives its sub-proxy, plus the shared itemizer, messenger and keypad handed in by the owning
 * collection. Focus changes on the boxes and on the editor itself are turned into
 * EditMenuChangeRequest events carrying a menu-state array from MenuStateList, chosen by box and
 * by the stored user account state. On every resize the boxes are laid out side by side in fixed
 * proportions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// IvListSweepVar1ParamEditor の概要説明です。
	/// </summary>
	public class IvListSweepVar1ParamEditor : GuiModels.Composition.ParamEditor, IItemizing, IMessaging {
		/// <summary>
		/// Set only by SetEditMenu; until then it keeps the enum's default value, and the focus
		/// handlers read it to pick the operator or normal menu state.
		/// </summary>
		private MenuStateList.UserAccountState userAccountState;
		/// <summary>
		/// Supplies the int[] menu-state arrays passed through changeMenu.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();
		private IvListSweepVar1ParamProxy	proxy;

		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		private Agilent.B1500.GuiModels.TextBoxDescriptorField		textBox_Unit;
		private Agilent.B1500.GuiModels.TextBoxVectorField			textBox_Sources;
		private Agilent.B1500.GuiModels.TextBoxNumericField			textBox_Compliance;
		private Agilent.B1500.GuiModels.TextBoxNumericField			textBox_PowerCompliance;

		/// <summary>
		/// Design-time widths of the four boxes, used as proportions by AdjustWidth; they match the
		/// sizes set in InitializeComponent, and their sum totalWidthBasis is 392.
		/// </summary>
		private static readonly int unitWidthBasis = 96;
		private static readonly int sourcesWidthBasis = 104;
		private static readonly int complianceWidthBasis = 96;
		private static readonly int powerComplianceWidthBasis = 96;
		private static readonly int totalWidthBasis =
			unitWidthBasis + sourcesWidthBasis + complianceWidthBasis + powerComplianceWidthBasis;

		/// <summary>
		/// Starts true, matching the designer default of an enabled power-compliance box.
		/// </summary>
		private bool bPowerCompEnabled = true;

		public IvListSweepVar1ParamEditor() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Runs after InitializeComponent so the four boxes already exist and get Enter/Leave
			// handlers; controls added later are not hooked.
			this.setFocusCallbacks(this);
		}

		public IvListSweepVar1ParamEditor(IvListSweepVar1ParamProxy proxy): this() {
			// The null check comes before any binding, so a failed call leaves all four boxes
			// without a proxy.
			if (proxy == null) {
				 throw new ArgumentNullException();
			}
			this.proxy = proxy;
			// Same binding as AssignProxy, done inline because the proxy is known at construction.
			this.textBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
			this.textBox_Sources.Coordinator.Proxy = proxy.SourcesProxy;
			this.textBox_Compliance.Coordinator.Proxy = proxy.ComplianceProxy;
			this.textBox_PowerCompliance.Coordinator.Proxy = proxy.PowerComplianceProxy;
		}

		public IvListSweepVar1ParamProxy Proxy {
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.proxy = value;
				// Replacing the proxy rebinds all four boxes at once, so no box keeps pointing at
				// the old proxy.
				this.AssignProxy();
			}
			get {
				return this.proxy;
			}
		}

		#region Edit menu changer
		/// <summary>
		/// Explicit add/remove over a private event, so only this class can raise it, through
		/// changeMenu.
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add { this.editMenuChangeRequest += value; }
			remove { this.editMenuChangeRequest -= value; }
		}
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest = null;
		#endregion

		#region Properties
		/// <summary>
		/// Read-only positions of the boxes, which move whenever AdjustWidth runs.
		/// </summary>
		public Point UnitLocation {
			get { return this.textBox_Unit.Location; }
		}
		public Point SourcesLocation {
			get { return this.textBox_Sources.Location; }
		}
		public Point ComplianceLocation {
			get { return this.textBox_Compliance.Location; }
		}
		public Point PowerComplianceLocation {
			get { return this.textBox_PowerCompliance.Location; }
		}
		#endregion

		public bool PwrCompEnabled {
			set
			{
				this.bPowerCompEnabled = value;
				// Layout is rerun after the enabled state changes; the widths themselves do not
				// depend on it.
				this.SetPwrCompEnabled();
			}
		}
		private void SetPwrCompEnabled()
		{
			this.textBox_PowerCompliance.Enabled = this.bPowerCompEnabled;
			this.AdjustWidth();
		}

		#region Implements IItemizing
		public void SetItemizer(IItemizer itemizer) {
			this.textBox_Unit.Coordinator.Itemizer = itemizer;
			this.textBox_Sources.Coordinator.Itemizer = itemizer;
			this.textBox_Compliance.Coordinator.Itemizer = itemizer;
			this.textBox_PowerCompliance.Coordinator.Itemizer = itemizer;
		}
		#endregion

		#region Implements IMessaging
		public void SetMessenger(IMessenger messenger) {
			this.textBox_Unit.Coordinator.Messenger = messenger;
			this.textBox_Sources.Coordinator.Messenger = messenger;
			this.textBox_Compliance.Coordinator.Messenger = messenger;
			this.textBox_PowerCompliance.Coordinator.Messenger = messenger;
		}
		#endregion

		/// <summary>
		/// The unit box gets no keypad; it is created read-only and without a tab stop.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad) {
			this.textBox_Sources.Coordinator.SetKeypad(keypad);
			this.textBox_Compliance.Coordinator.SetKeypad(keypad);
			this.textBox_PowerCompliance.Coordinator.SetKeypad(keypad);
		}

		private void AssignProxy() {
			this.textBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
			this.textBox_Sources.Coordinator.Proxy = this.proxy.SourcesProxy;
			this.textBox_Compliance.Coordinator.Proxy = this.proxy.ComplianceProxy;
			this.textBox_PowerCompliance.Coordinator.Proxy = this.proxy.PowerComplianceProxy;
		}

		/// <summary>
		/// The state is stored even when nobody listens, so later focus events use it; the menu is
		/// pushed immediately only for the box that currently has focus. The unit box always gets
		/// the read-only state.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState) {
			this.userAccountState = userState;
			if (this.editMenuChangeRequest != null) {
				if (this.userAccountState == MenuStateList.UserAccountState.Operator) {
					if (this.textBox_Unit.Focused)
						this.changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
					if (this.textBox_Sources.Focused)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Sources);
					if (this.textBox_Compliance.Focused)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Compliance);
					if (this.textBox_PowerCompliance.Focused)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_PowerCompliance);
				}
				else {
					if (this.textBox_Unit.Focused)
						this.changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
					if (this.textBox_Sources.Focused)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_Sources);
					if (this.textBox_Compliance.Focused)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);
					if (this.textBox_PowerCompliance.Focused)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_PowerCompliance);
				}
			}
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			this.AdjustWidth();
		}
		/// <summary>
		/// Splits the width right of the unit box's left edge in 96:104:96:96 parts with integer
		/// division, and the last box takes whatever remains. Example at width 410 with the unit
		/// box at 12: rest 398, unit 97 (12..109), sources 105 (109..214), compliance 97
		/// (214..311), power compliance 410−311 = 99, absorbing the rounding loss.
		/// </summary>
		private void AdjustWidth() {
			// Layout is skipped until all four boxes exist, so a resize that arrives before
			// InitializeComponent has created them does nothing.
			if (this.textBox_Unit != null && this.textBox_Sources != null && this.textBox_Compliance != null &&
				this.textBox_PowerCompliance != null) {
				int rest = base.Width - textBox_Unit.Left;
				textBox_Unit.Width = rest * unitWidthBasis / totalWidthBasis;
				textBox_Sources.Left = textBox_Unit.Right;
				textBox_Sources.Width = rest * sourcesWidthBasis / totalWidthBasis;
				textBox_Compliance.Left = textBox_Sources.Right;
				textBox_Compliance.Width = rest * complianceWidthBasis / totalWidthBasis;
				textBox_PowerCompliance.Left = textBox_Compliance.Right;
				textBox_PowerCompliance.Width = base.Width - textBox_PowerCompliance.Left;
			}
		}

		/// <summary>
		/// Recurses into every child control, so nested controls inside the boxes also get
		/// handlers; gotFocus and lostFocus ignore any sender whose type and Name do not match one
		/// of the four boxes.
		/// </summary>
		private void setFocusCallbacks(Control parent) {
			foreach(Control ctrls in parent.Controls) {
				if (ctrls.Controls != null) {
					this.setFocusCallbacks(ctrls);
				}

				ctrls.Enter += new EventHandler(this.gotFocus);
				ctrls.Leave += new EventHandler(this.lostFocus);
			}
		}

		/// <summary>
		/// A box is matched by both its type and its Name. The Unit box always gets the read-only
		/// menu whatever the account, and the other three pick the operator variant when the stored
		/// state is Operator.
		/// </summary>
		private void gotFocus(object sender, EventArgs e) {
			if (sender is TextBoxDescriptorField) {
				TextBoxDescriptorField textbox = (TextBoxDescriptorField)sender;
				if (this.textBox_Unit.Name.Equals(textbox.Name))
					this.changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
			}

			if (sender is TextBoxVectorField) {
				TextBoxVectorField textbox = (TextBoxVectorField)sender;
				if (this.textBox_Sources.Name.Equals(textbox.Name))
					if (this.userAccountState == MenuStateList.UserAccountState.Operator)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Sources);
					else
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_Sources);
			}

			if (sender is TextBoxNumericField) {
				TextBoxNumericField textbox = (TextBoxNumericField)sender;
				if (this.textBox_Compliance.Name.Equals(textbox.Name))
					if (this.userAccountState == MenuStateList.UserAccountState.Operator)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Compliance);
					else
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);
				// Compliance and power compliance share a type, so both Name checks run for every
				// numeric box and at most one of them matches.
				if (this.textBox_PowerCompliance.Name.Equals(textbox.Name))
					if (this.userAccountState == MenuStateList.UserAccountState.Operator)
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_PowerCompliance);
					else
						this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_PowerCompliance);
			}
		}

		/// <summary>
		/// Every box, whatever the account state, falls back to MenuEditInitState when it loses
		/// focus.
		/// </summary>
		private void lostFocus(object sender, EventArgs e) {
			if (sender is TextBoxDescriptorField) {
				TextBoxDescriptorField textbox = (TextBoxDescriptorField)sender;
				if (this.textBox_Unit.Name.Equals(textbox.Name))
					this.changeMenu(this.stateList.MenuEditInitState, this.textBox_Unit);
			}

			if (sender is TextBoxVectorField) {
				TextBoxVectorField textbox = (TextBoxVectorField)sender;
				if (this.textBox_Sources.Name.Equals(textbox.Name))
					this.changeMenu(this.stateList.MenuEditInitState, this.textBox_Sources);
			}

			if (sender is TextBoxNumericField) {
				TextBoxNumericField textbox = (TextBoxNumericField)sender;
				if (this.textBox_Compliance.Name.Equals(textbox.Name))
					this.changeMenu(this.stateList.MenuEditInitState, this.textBox_Compliance);
				if (this.textBox_PowerCompliance.Name.Equals(textbox.Name))
					this.changeMenu(this.stateList.MenuEditInitState, this.textBox_PowerCompliance);
			}
		}

		/// <summary>
		/// Handles focus entering the editor as a whole: the box that already has focus gets the
		/// same menu state that gotFocus would give it.
		/// </summary>
		private void IvListSweepVar1ParamEditor_Enter(object sender, EventArgs e) {
			if (this.textBox_Unit.Focused)
				this.changeMenu(this.stateList.MenuEditReadOnlyBoxState, this.textBox_Unit);
			if (this.textBox_Sources.Focused)
				if (this.userAccountState == MenuStateList.UserAccountState.Operator)
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Sources);
				else
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_Sources);
			if (this.textBox_Compliance.Focused)
				if (this.userAccountState == MenuStateList.UserAccountState.Operator)
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Compliance);
				else
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_Compliance);
			if (this.textBox_PowerCompliance.Focused)
				if (this.userAccountState == MenuStateList.UserAccountState.Operator)
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_PowerCompliance);
				else
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.textBox_PowerCompliance);
		}

		/// <summary>
		/// Resets whichever box still reports focus to the initial menu state when focus leaves the
		/// editor.
		/// </summary>
		private void IvListSweepVar1ParamEditor_Leave(object sender, EventArgs e) {
			if (this.textBox_Unit.Focused)
				this.changeMenu(this.stateList.MenuEditInitState, this.textBox_Unit);
			if (this.textBox_Sources.Focused)
				this.changeMenu(this.stateList.MenuEditInitState, this.textBox_Sources);
			if (this.textBox_Compliance.Focused)
				this.changeMenu(this.stateList.MenuEditInitState, this.textBox_Compliance);
			if (this.textBox_PowerCompliance.Focused)
				this.changeMenu(this.stateList.MenuEditInitState, this.textBox_PowerCompliance);
		}

		/// <summary>
		/// Raising the event with no subscriber would throw NullReferenceException, so requests are
		/// dropped until someone subscribes.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu) {
			if (this.editMenuChangeRequest != null)
				this.editMenuChangeRequest(list, menu);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Initial x positions 12, 108, 212 and 308 make the boxes touch edge to edge; AdjustWidth
		/// replaces them on the first resize.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox_PowerCompliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_Compliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.textBox_Sources = new Agilent.B1500.GuiModels.TextBoxVectorField();
			this.SuspendLayout();
			// 
			// textBox_PowerCompliance
			// 
			this.textBox_PowerCompliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_PowerCompliance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_PowerCompliance.Location = new System.Drawing.Point(308, 0);
			this.textBox_PowerCompliance.Name = "textBox_PowerCompliance";
			this.textBox_PowerCompliance.ReadOnly = false;
			this.textBox_PowerCompliance.Size = new System.Drawing.Size(96, 24);
			this.textBox_PowerCompliance.TabIndex = 4;
			this.textBox_PowerCompliance.ToggledNumericKeyPadButton = false;
			// 
			// textBox_Compliance
			// 
			this.textBox_Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Compliance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Compliance.Location = new System.Drawing.Point(212, 0);
			this.textBox_Compliance.Name = "textBox_Compliance";
			this.textBox_Compliance.ReadOnly = false;
			this.textBox_Compliance.Size = new System.Drawing.Size(96, 24);
			this.textBox_Compliance.TabIndex = 3;
			this.textBox_Compliance.ToggledNumericKeyPadButton = false;
			// 
			// textBox_Unit
			// 
			this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Unit.Location = new System.Drawing.Point(12, 0);
			this.textBox_Unit.Name = "textBox_Unit";
			this.textBox_Unit.ReadOnly = true;
			this.textBox_Unit.Size = new System.Drawing.Size(96, 24);
			this.textBox_Unit.TabIndex = 1;
			this.textBox_Unit.TabStop = false;
			// 
			// textBox_Sources
			// 
			this.textBox_Sources.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Sources.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Sources.GridEditable = true;
			this.textBox_Sources.GridOnly = false;
			this.textBox_Sources.Location = new System.Drawing.Point(108, 0);
			this.textBox_Sources.Name = "textBox_Sources";
			this.textBox_Sources.ReadOnly = false;
			this.textBox_Sources.Size = new System.Drawing.Size(104, 24);
			this.textBox_Sources.TabIndex = 2;
			// 
			// IvListSweepVar1ParamEditor
			// 
			this.Controls.Add(this.textBox_Sources);
			this.Controls.Add(this.textBox_Unit);
			this.Controls.Add(this.textBox_Compliance);
			this.Controls.Add(this.textBox_PowerCompliance);
			this.Name = "IvListSweepVar1ParamEditor";
			this.Size = new System.Drawing.Size(410, 24);
			this.Enter += new System.EventHandler(this.IvListSweepVar1ParamEditor_Enter);
			this.Leave += new System.EventHandler(this.IvListSweepVar1ParamEditor_Leave);
			this.ResumeLayout(false);

		}
	}
}
