/*
 * Edits the secondary sweep variable as a single row of labelled fields: unit, name, start, stop,
 * step, step count, compliance and power compliance. The pane holds no parameter values. Callers
 * bind data through the coordinator of each field, which the properties expose. Enter and Leave on
 * every child control go to gotFocus and lostFocus. These pick a menu state array from stateList,
 * based on the field and on the account state stored by SetEditMenu, and raise
 * EditMenuChangeRequest through changeMenu. Resizing basepanel shares the width among the boxes in
 * proportion to the width bases and then moves each label over its box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// MultiChannelIvSweepVar2SetupUI の概略の説明です。
	/// </summary>
	public class MultiChannelIvSweepVar2SetupUI : TitledParamEditPane, IMultiChannelIvSweepVar2SetupUI {
		#region フィールド宣言

		#region コントロール
		private System.Windows.Forms.Label label_Unit;
		private System.Windows.Forms.Label label_Name;
		private System.Windows.Forms.Label label_Start;
		private System.Windows.Forms.Label label_Stop;
		private System.Windows.Forms.Label label_Step;
		private System.Windows.Forms.Label label_NoOfStep;
		private System.Windows.Forms.Label label_Compliance;
		private System.Windows.Forms.Label label_PwrComp;

		private GuiModels.TextBoxDescriptorField textBox_Unit;
		private GuiModels.TextBoxStringField textBox_Name;
		private GuiModels.TextBoxNumericField textBox_Start;
		private GuiModels.TextBoxNumericField textBox_Stop;
		private GuiModels.TextBoxNumericField textBox_Step;
		private GuiModels.TextBoxNumericField textBox_NoOfStep;
		private GuiModels.TextBoxNumericField textBox_Compliance;
		private GuiModels.TextBoxNumericField textBox_PwrComp;
		#endregion /* コントロール */

		#region フィールド
		/// <summary>
		/// Backing delegate for the public EditMenuChangeRequest event; changeMenu and SetEditMenu
		/// check it for null before any request is raised.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		/// <summary>
		/// Holds the account state from the last SetEditMenu call, or the enum's default value
		/// before the first call; the focus handlers compare it with Operator to choose between
		/// operator and non-operator menus.
		/// </summary>
		private MenuStateList.UserAccountState userAccountState;
		/// <summary>
		/// Starts true, so the power compliance label and box stay enabled until PwrCompEnabled is
		/// given false.
		/// </summary>
		private bool bPowerCompEnabled = true;
		/// <summary>
		/// Supplies the int[] menu state arrays that every change request carries.
		/// </summary>
		MenuStateList stateList = new MenuStateList();
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion /* フィールド */

		#endregion /* フィールド宣言 */

		#region フィールド宣言 (static)

		#region ユーザインターフェース構成定数
		/// <summary>
		/// Relative column widths; these equal the designer widths of the boxes. On resize each box
		/// gets parentWidth * basis / totalWidthBasis pixels.
		/// </summary>
		private static readonly int unitWidthBasis = 80;
		private static readonly int nameWidthBasis = 80;
		private static readonly int startWidthBasis = 76;
		private static readonly int stopWidthBasis = 76;
		private static readonly int stepWidthBasis = 76;
		private static readonly int noOfStepWidthBasis = 80;
		private static readonly int complianceWidthBasis = 90;
		private static readonly int powerComplianceWidthBasis = 80;	
		/// <summary>
		/// Gap in pixels between one box's Right and the next box's Left during resize.
		/// </summary>
		private static readonly int marginWidth = 1;
		/// <summary>
		/// Sum of the eight bases plus seven gaps: 638 + 7 = 645, the divisor used for every
		/// proportional width.
		/// </summary>
		private static readonly int totalWidthBasis =
			unitWidthBasis + marginWidth +
			nameWidthBasis + marginWidth +
			startWidthBasis + marginWidth +
			stopWidthBasis + marginWidth +
			stepWidthBasis + marginWidth +
			noOfStepWidthBasis + marginWidth +
			complianceWidthBasis + marginWidth +
			powerComplianceWidthBasis;
		#endregion	/* ユーザインターフェース構成定数 */
		#endregion	/* フィールド宣言 (static) */

		#region コンストラクタ/イベントクラス

		public MultiChannelIvSweepVar2SetupUI() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Must follow InitializeComponent so the child controls already sit in the Controls
			// collections; only controls present at this point get the Enter and Leave handlers.
			setFocusCallbacks(this);
		}

		#endregion /* コンストラクタ/イベントクラス */

		#region プロパティ
		/// <summary>
		/// Returns the unit field's coordinator. The other coordinator properties do the same for
		/// their fields, so the caller binds values directly to those fields.
		/// </summary>
		public IDescriptorFieldCoordinator UnitCoordinator {
			get {
				return textBox_Unit.Coordinator;
			}
		}

		public IStringTextFieldCoordinator NameCoordinator {
			get {
				return textBox_Name.Coordinator;
			}
		}

		public INumericTextFieldCoordinator StartCoordinator {
			get {
				return textBox_Start.Coordinator;
			}
		}

		public INumericTextFieldCoordinator StopCoordinator {
			get {
				return textBox_Stop.Coordinator;
			}
		}

		public INumericTextFieldCoordinator StepCoordinator {
			get {
				return textBox_Step.Coordinator;
			}
		}

		public INumericTextFieldCoordinator NoOfStepCoordinator {
			get {
				return textBox_NoOfStep.Coordinator;
			}
		}

		public INumericTextFieldCoordinator ComplianceCoordinator {
			get {
				return textBox_Compliance.Coordinator;
			} 
		}

		public INumericTextFieldCoordinator PwrCompCoordinator {
			get {
				return textBox_PwrComp.Coordinator;
			} 
		}

		/// <summary>
		/// Write-only. It stores the flag and applies it at once to both the label and the box, so
		/// the two never differ in enabled state.
		/// </summary>
		public bool PwrCompEnabled {
			set {
				bPowerCompEnabled = value;
				SetPowerCompEnabled();
			}
		}
		#endregion /* プロパティ */

		#region イベント
		/// <summary>
		/// Forwards subscriptions to the private delegate, so changeMenu can test for subscribers
		/// and invoke it.
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add{
				editMenuChangeRequest += value;
			}
			remove{
				editMenuChangeRequest -= value;
			}
		}
		#endregion /* イベント */

		#region メソッド
		private void SetPowerCompEnabled() {
			label_PwrComp.Enabled = bPowerCompEnabled;
			textBox_PwrComp.Enabled = bPowerCompEnabled;
		}
		#endregion /* メソッド */

		#region private メソッド
		/// <summary>
		/// Only Left is copied; labels keep their designer widths and vertical position.
		/// </summary>
		private void AdjustLocationOfLabels()
		{
			label_Unit.Left = textBox_Unit.Left;
			label_Name.Left = textBox_Name.Left;
			label_Start.Left = textBox_Start.Left;
			label_Stop.Left = textBox_Stop.Left;
			label_Step.Left = textBox_Step.Left;
			label_NoOfStep.Left = textBox_NoOfStep.Left;
			label_Compliance.Left = textBox_Compliance.Left;
			label_PwrComp.Left = textBox_PwrComp.Left;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are disposed only on the explicit Dispose path, not from a
			// finalizer; the base pane is always asked to clean up afterwards.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion /* private メソッド */

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// Labels form the row at y=0 and boxes the row at y=24, with each box placed one pixel
		/// after the previous box's right edge. Unit, Name and Stop are read-only and have TabStop
		/// off, so tabbing moves only through Start, Step, # Steps, Compliance and Pwr Comp.
		/// </summary>
		private void InitializeComponent() {
			this.textBox_Unit = new GuiModels.TextBoxDescriptorField();
			this.textBox_Start = new GuiModels.TextBoxNumericField();
			this.textBox_PwrComp = new GuiModels.TextBoxNumericField();
			this.textBox_NoOfStep = new GuiModels.TextBoxNumericField();
			this.textBox_Step = new GuiModels.TextBoxNumericField();
			this.textBox_Stop = new GuiModels.TextBoxNumericField();
			this.textBox_Compliance = new GuiModels.TextBoxNumericField();
			this.label_PwrComp = new System.Windows.Forms.Label();
			this.label_Compliance = new System.Windows.Forms.Label();
			this.label_NoOfStep = new System.Windows.Forms.Label();
			this.label_Step = new System.Windows.Forms.Label();
			this.label_Stop = new System.Windows.Forms.Label();
			this.label_Start = new System.Windows.Forms.Label();
			this.label_Unit = new System.Windows.Forms.Label();
			this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.label_Name = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(660, 22);
			this.label_Caption.Text = "VAR2 (Secondary)";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.label_Name);
			this.basepanel.Controls.Add(this.textBox_Name);
			this.basepanel.Controls.Add(this.label_PwrComp);
			this.basepanel.Controls.Add(this.label_Compliance);
			this.basepanel.Controls.Add(this.label_NoOfStep);
			this.basepanel.Controls.Add(this.label_Step);
			this.basepanel.Controls.Add(this.label_Stop);
			this.basepanel.Controls.Add(this.label_Start);
			this.basepanel.Controls.Add(this.label_Unit);
			this.basepanel.Controls.Add(this.textBox_Start);
			this.basepanel.Controls.Add(this.textBox_PwrComp);
			this.basepanel.Controls.Add(this.textBox_NoOfStep);
			this.basepanel.Controls.Add(this.textBox_Step);
			this.basepanel.Controls.Add(this.textBox_Stop);
			this.basepanel.Controls.Add(this.textBox_Compliance);
			this.basepanel.Controls.Add(this.textBox_Unit);
			this.basepanel.Size = new System.Drawing.Size(660, 52);
			this.basepanel.Resize += new System.EventHandler(this.basepanel_Resize);
			// 
			// textBox_Unit
			// 
			this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Unit.Location = new System.Drawing.Point(2, 24);
			this.textBox_Unit.Name = "textBox_Unit";
			this.textBox_Unit.ReadOnly = true;
			this.textBox_Unit.Size = new System.Drawing.Size(80, 24);
			this.textBox_Unit.TabIndex = 8;
			this.textBox_Unit.TabStop = false;
			// 
			// textBox_Start
			// 
			this.textBox_Start.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Start.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Start.Location = new System.Drawing.Point(164, 24);
			this.textBox_Start.Name = "textBox_Start";
			this.textBox_Start.ReadOnly = false;
			this.textBox_Start.Size = new System.Drawing.Size(76, 24);
			this.textBox_Start.TabIndex = 10;
			this.textBox_Start.ToggledNumericKeyPadButton = false;
			// 
			// textBox_PwrComp
			// 
			this.textBox_PwrComp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_PwrComp.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_PwrComp.Location = new System.Drawing.Point(567, 24);
			this.textBox_PwrComp.Name = "textBox_PwrComp";
			this.textBox_PwrComp.ReadOnly = false;
			this.textBox_PwrComp.Size = new System.Drawing.Size(80, 24);
			this.textBox_PwrComp.TabIndex = 15;
			this.textBox_PwrComp.ToggledNumericKeyPadButton = false;
			// 
			// textBox_NoOfStep
			// 
			this.textBox_NoOfStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_NoOfStep.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_NoOfStep.Location = new System.Drawing.Point(395, 24);
			this.textBox_NoOfStep.Name = "textBox_NoOfStep";
			this.textBox_NoOfStep.ReadOnly = false;
			this.textBox_NoOfStep.Size = new System.Drawing.Size(80, 24);
			this.textBox_NoOfStep.TabIndex = 13;
			this.textBox_NoOfStep.ToggledNumericKeyPadButton = false;
			// 
			// textBox_Step
			// 
			this.textBox_Step.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Step.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Step.Location = new System.Drawing.Point(318, 24);
			this.textBox_Step.Name = "textBox_Step";
			this.textBox_Step.ReadOnly = false;
			this.textBox_Step.Size = new System.Drawing.Size(76, 24);
			this.textBox_Step.TabIndex = 12;
			this.textBox_Step.ToggledNumericKeyPadButton = false;
			// 
			// textBox_Stop
			// 
			this.textBox_Stop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Stop.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Stop.Location = new System.Drawing.Point(241, 24);
			this.textBox_Stop.Name = "textBox_Stop";
			this.textBox_Stop.ReadOnly = true;
			this.textBox_Stop.Size = new System.Drawing.Size(76, 24);
			this.textBox_Stop.TabIndex = 11;
			this.textBox_Stop.TabStop = false;
			this.textBox_Stop.ToggledNumericKeyPadButton = false;
			// 
			// textBox_Compliance
			// 
			this.textBox_Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Compliance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Compliance.Location = new System.Drawing.Point(476, 24);
			this.textBox_Compliance.Name = "textBox_Compliance";
			this.textBox_Compliance.ReadOnly = false;
			this.textBox_Compliance.Size = new System.Drawing.Size(90, 24);
			this.textBox_Compliance.TabIndex = 14;
			this.textBox_Compliance.ToggledNumericKeyPadButton = false;
			// 
			// label_PwrComp
			// 
			this.label_PwrComp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_PwrComp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_PwrComp.Location = new System.Drawing.Point(567, 0);
			this.label_PwrComp.Name = "label_PwrComp";
			this.label_PwrComp.Size = new System.Drawing.Size(90, 24);
			this.label_PwrComp.TabIndex = 7;
			this.label_PwrComp.Text = "Pwr Comp :";
			this.label_PwrComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Compliance
			// 
			this.label_Compliance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Compliance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Compliance.Location = new System.Drawing.Point(476, 0);
			this.label_Compliance.Name = "label_Compliance";
			this.label_Compliance.Size = new System.Drawing.Size(106, 24);
			this.label_Compliance.TabIndex = 6;
			this.label_Compliance.Text = "Compliance :";
			this.label_Compliance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NoOfStep
			// 
			this.label_NoOfStep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_NoOfStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoOfStep.Location = new System.Drawing.Point(395, 0);
			this.label_NoOfStep.Name = "label_NoOfStep";
			this.label_NoOfStep.Size = new System.Drawing.Size(94, 24);
			this.label_NoOfStep.TabIndex = 5;
			this.label_NoOfStep.Text = "# Steps :";
			this.label_NoOfStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Step
			// 
			this.label_Step.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Step.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Step.Location = new System.Drawing.Point(318, 0);
			this.label_Step.Name = "label_Step";
			this.label_Step.Size = new System.Drawing.Size(76, 24);
			this.label_Step.TabIndex = 4;
			this.label_Step.Text = "Step :";
			this.label_Step.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Stop
			// 
			this.label_Stop.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Stop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Stop.Location = new System.Drawing.Point(241, 0);
			this.label_Stop.Name = "label_Stop";
			this.label_Stop.Size = new System.Drawing.Size(76, 24);
			this.label_Stop.TabIndex = 3;
			this.label_Stop.Text = "Stop :";
			this.label_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Start
			// 
			this.label_Start.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Start.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Start.Location = new System.Drawing.Point(164, 0);
			this.label_Start.Name = "label_Start";
			this.label_Start.Size = new System.Drawing.Size(76, 24);
			this.label_Start.TabIndex = 2;
			this.label_Start.Text = "Start :";
			this.label_Start.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Unit
			// 
			this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Unit.Location = new System.Drawing.Point(2, 0);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new System.Drawing.Size(80, 24);
			this.label_Unit.TabIndex = 0;
			this.label_Unit.Text = "Unit :";
			this.label_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Name
			// 
			this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Name.Location = new System.Drawing.Point(83, 24);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = true;
			this.textBox_Name.Size = new System.Drawing.Size(80, 24);
			this.textBox_Name.TabIndex = 9;
			this.textBox_Name.TabStop = false;
			// 
			// label_Name
			// 
			this.label_Name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Name.Location = new System.Drawing.Point(83, 0);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(80, 24);
			this.label_Name.TabIndex = 1;
			this.label_Name.Text = "Name :";
			this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MultiChannelIvSweepVar2SetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "MultiChannelIvSweepVar2SetupUI";
			this.Size = new System.Drawing.Size(660, 76);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion /* Windows フォーム デザイナで生成されたコード */

		#region IMultiChannelIvSweepVar2SetupUI メンバ

		/// <summary>
		/// Explicit interface member that simply forwards to the control's own Enabled; the Visible
		/// member below works the same way with Visible.
		/// </summary>
		bool IMultiChannelIvSweepVar2SetupUI.Enabled {
			get {
				return Enabled;
			}
			set {
				Enabled = value;
			}
		}

		bool IMultiChannelIvSweepVar2SetupUI.Visible {
			get {
				return Visible;
			}
			set {
				Visible = value;
			}
		}
		#endregion /* IMultiChannelIvSweepVar2SetupUI メンバ */

		#region サイズ変更処理
		/// <summary>
		/// Boxes are laid out only when all eight exist; the labels are realigned in every case.
		/// </summary>
		private void basepanel_Resize(object sender, System.EventArgs e) {
			if(textBox_Unit != null && textBox_Name != null && textBox_Start != null &&
				textBox_Stop != null && textBox_Step != null && textBox_NoOfStep != null &&
				textBox_Compliance != null && textBox_PwrComp != null) {
				
				// Width is taken from the pane itself, not from basepanel. With Width 660 and
				// Unit.Left 2, parentWidth is 658, and integer division gives the unit box
				// 658*80/645 = 81, so the name box starts at 2+81+1 = 84.
				int parentWidth = this.Width - textBox_Unit.Left;

				textBox_Unit.Width = parentWidth * unitWidthBasis / totalWidthBasis;
				textBox_Name.Left = textBox_Unit.Right + marginWidth;
				textBox_Name.Width = parentWidth * nameWidthBasis / totalWidthBasis;
				textBox_Start.Left = textBox_Name.Right + marginWidth;
				textBox_Start.Width = parentWidth * startWidthBasis / totalWidthBasis;
				textBox_Stop.Left = textBox_Start.Right + marginWidth;
				textBox_Stop.Width = parentWidth * stopWidthBasis / totalWidthBasis;
				textBox_Step.Left = textBox_Stop.Right + marginWidth;
				textBox_Step.Width = parentWidth * stepWidthBasis / totalWidthBasis;
				textBox_NoOfStep.Left = textBox_Step.Right + marginWidth;
				textBox_NoOfStep.Width = parentWidth * noOfStepWidthBasis / totalWidthBasis;
				textBox_Compliance.Left = textBox_NoOfStep.Right + marginWidth;
				textBox_Compliance.Width = parentWidth * complianceWidthBasis / totalWidthBasis;
				textBox_PwrComp.Left = textBox_Compliance.Right + marginWidth;
				// The last box fills what is left minus a 10 pixel right margin, which absorbs
				// rounding loss. With Width 660 the earlier boxes end at 573, so Pwr Comp starts
				// at 574 and gets 660-574-10 = 76.
				textBox_PwrComp.Width = this.Width - textBox_PwrComp.Left - 10;
			}
			AdjustLocationOfLabels();
		}
		#endregion /* サイズ変更処理 */

		#region SetEditMenu

		/// <summary>
		/// Stores the state, then resends the menu only when someone is subscribed and focus lies
		/// inside this pane. In Operator state the operator menu is always sent with textBox_Unit
		/// as its target, whichever box has focus. In other states the focused box decides the
		/// menu, and nothing is sent when no box has focus.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState) {
			userAccountState = userState;
			if(editMenuChangeRequest != null && this.ContainsFocus) {
				if(userAccountState == MenuStateList.UserAccountState.Operator) {
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_Unit);
				}else {
					if(textBox_Unit.Focused){
						changeMenu(stateList.MenuEditReadOnlyBoxState,
							textBox_Unit);
					}
					if(textBox_Name.Focused){
						changeMenu(stateList.MenuEditReadOnlyBoxState,
							textBox_Name);
					}
					if(textBox_Start.Focused){
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_Start);
					}
					if(textBox_Stop.Focused){
						changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState,
							textBox_Stop);
					}
					if(textBox_Step.Focused){
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_Step);
					}
					if(textBox_NoOfStep.Focused){
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_NoOfStep);
					}
					if(textBox_Compliance.Focused){
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_Compliance);
					}
					if(textBox_PwrComp.Focused){
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_PwrComp);
					}
				}
			}
		}

		#endregion /* SetEditMenu */

		#region グローバルタッチパッド・メニューサポート

		/// <summary>
		/// Walks the control tree depth-first and hooks every level, containers included; the
		/// handlers ignore senders that are not one of the field types.
		/// </summary>
		private void setFocusCallbacks(Control parent){
			foreach(Control ctrl in parent.Controls){
				if(ctrl.Controls != null)
					setFocusCallbacks(ctrl);
				ctrl.Enter += new EventHandler(gotFocus);
				ctrl.Leave += new EventHandler(lostFocus);
			}
		}

		/// <summary>
		/// Identifies the field by comparing Name, which relies on the unique Names set in
		/// InitializeComponent. In Operator state every field gets the operator menu. Otherwise
		/// Unit and Name get the read-only menu, Stop gets the read-only menu without select-all,
		/// and the editable numeric boxes get the full selection menu.
		/// </summary>
		private void gotFocus(object sender, EventArgs e) {
			if(sender is TextBoxDescriptorField) {
				TextBoxDescriptorField textbox = (TextBoxDescriptorField)sender;
				if(textBox_Unit.Name.Equals(textbox.Name)) {
					if(userAccountState == MenuStateList.UserAccountState.Operator) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_Unit);
					} else {
						changeMenu(stateList.MenuEditReadOnlyBoxState,
							textBox_Unit);
					}
				}
			}
			if(sender is TextBoxStringField) {
				TextBoxStringField textbox = (TextBoxStringField)sender;
				if(textBox_Name.Name.Equals(textbox.Name)) {
					if(userAccountState == MenuStateList.UserAccountState.Operator) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_Name);
					} else {
						changeMenu(stateList.MenuEditReadOnlyBoxState,
							textBox_Name);
					}
				}
			}
			// The numeric branch checks all six numeric boxes in turn; only the one whose Name
			// matches sends a request.
			if(sender is TextBoxNumericField) {
				TextBoxNumericField textbox = (TextBoxNumericField)sender;
				if(userAccountState == MenuStateList.UserAccountState.Operator) {
					if(textBox_Start.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_Start);
					}
					if(textBox_Stop.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_Stop);
					}
					if(textBox_Step.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_Step);
					}
					if(textBox_NoOfStep.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_NoOfStep);
					}
					if(textBox_Compliance.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_Compliance);
					}
					if(textBox_PwrComp.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
							textBox_PwrComp);
					}
				} else {
					if(textBox_Start.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_Start);
					}
					if(textBox_Stop.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState,
							textBox_Stop);
					}
					if(textBox_Step.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_Step);
					}
					if(textBox_NoOfStep.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_NoOfStep);
					}
					if(textBox_Compliance.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_Compliance);
					}
					if(textBox_PwrComp.Name.Equals(textbox.Name)) {
						changeMenu(stateList.MenuEditVariousBoxSelectState,
							textBox_PwrComp);
					}
				}
			}
		}

		/// <summary>
		/// Resets the menu to its initial state for whichever field is losing focus, whatever the
		/// account state.
		/// </summary>
		private void lostFocus(object sender, EventArgs e) {
			if(sender is TextBoxDescriptorField) {
				TextBoxDescriptorField textbox = (TextBoxDescriptorField)sender;
				if(textBox_Unit.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_Unit);
				}
			}
			if(sender is TextBoxStringField) {
				TextBoxStringField textbox = (TextBoxStringField)sender;
				if(textBox_Name.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_Name);
				}
			}
			if(sender is TextBoxNumericField) {
				TextBoxNumericField textbox = (TextBoxNumericField)sender;
				if(textBox_Start.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_Start);
				}
				if(textBox_Stop.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_Stop);
				}
				if(textBox_Step.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_Step);
				}
				if(textBox_NoOfStep.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_NoOfStep);
				}
				if(textBox_Compliance.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_Compliance);
				}
				if(textBox_PwrComp.Name.Equals(textbox.Name)) {
					changeMenu(stateList.MenuEditInitState,
						textBox_PwrComp);
				}
			}
		}

		/// <summary>
		/// Unlike SetEditMenu, the Operator branch here targets the focused box itself rather than
		/// always textBox_Unit. The non-operator branch uses the same per-field menus as gotFocus.
		/// </summary>
		private void IvSweepVar2SetupUI_Enter(object sender, System.EventArgs e) {
			if(userAccountState == MenuStateList.UserAccountState.Operator){
				if(textBox_Unit.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_Unit);
				}
				if(textBox_Name.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_Name);
				}
				if(textBox_Start.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_Start);
				}
				if(textBox_Stop.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_Stop);
				}
				if(textBox_Step.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_Step);
				}
				if(textBox_NoOfStep.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_NoOfStep);
				}
				if(textBox_Compliance.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_Compliance);
				}
				if(textBox_PwrComp.Focused){
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState,
						textBox_PwrComp);
				}
			}else{
				if(textBox_Unit.Focused) {
					changeMenu(stateList.MenuEditReadOnlyBoxState,
						textBox_Unit);
				}
				if(textBox_Name.Focused) {
					changeMenu(stateList.MenuEditReadOnlyBoxState,
						textBox_Name);
				}
				if(textBox_Start.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,
						textBox_Start);
				}
				if(textBox_Stop.Focused) {
					changeMenu(stateList.MenuEditReadOnlyBoxNoSelectAllState,
						textBox_Stop);
				}
				if(textBox_Step.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,
						textBox_Step);
				}
				if(textBox_NoOfStep.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,
						textBox_NoOfStep);
				}
				if(textBox_Compliance.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,
						textBox_Compliance);
				}
				if(textBox_PwrComp.Focused) {
					changeMenu(stateList.MenuEditVariousBoxSelectState,
						textBox_PwrComp);
				}
			}
		}

		/// <summary>
		/// Sends the initial-state menu for whichever box still reports focus when the pane is
		/// left.
		/// </summary>
		private void IvSweepVar2SetupUI_Leave(object sender, System.EventArgs e) {
			if(textBox_Unit.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_Unit);
			}
			if(textBox_Name.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_Name);
			}
			if(textBox_Start.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_Start);
			}
			if(textBox_Stop.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_Stop);
			}
			if(textBox_Step.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_Step);
			}
			if(textBox_NoOfStep.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_NoOfStep);
			}
			if(textBox_Compliance.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_Compliance);
			}
			if(textBox_PwrComp.Focused) {
				changeMenu(stateList.MenuEditInitState,
					textBox_PwrComp);
			}
		}
		#endregion /* グローバルタッチパッド・メニューサポート */

		#region グローバルタッチパッド・メニュー

		/// <summary>
		/// Central raise point. With no subscribers the request is dropped silently; otherwise the
		/// state array and the target field, passed as IEditMenu, go to every handler.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu) {
			if(editMenuChangeRequest != null){
				editMenuChangeRequest(list, menu);
			}
		}

		#endregion /* グローバルタッチパッド・メニュー */
	}
}
