/*
 * Shows one sweep-range row as six text boxes, for unit, name, start, stop, compliance and power
 * compliance, and resizes them to fill the control's width. A MultiChannelIvSweepRangeParamProxy
 * gives each box its own sub-proxy through that box's Coordinator, and the itemizer, messenger and
 * keypad are handed out to the boxes the same way. Focus changes on any child box, and on the
 * editor itself, become edit-menu state arrays raised through EditMenuChangeRequest. The array
 * chosen depends on the box involved and on the stored account state. Until SetEditMenu stores
 * that state, the focus handlers compare against the enum's default value.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UserAccountState = Agilent.B1500.GuiModels.MenuStateList.UserAccountState;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class MultiChannelIvSweepRangeParamEditor : ParamEditor, IItemizing, IMessaging
	{
		/// <summary>
		/// Backing delegate for the private event. changeMenu and SetEditMenu read it directly to
		/// tell whether anyone is listening.
		/// </summary>
		private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;

		/// <summary>
		/// Set only by SetEditMenu. Until then it holds the enum's default value, and every focus
		/// handler compares it against Operator.
		/// </summary>
		private UserAccountState userAccountState;

		private MultiChannelIvSweepRangeParamProxy proxy;

		/// <summary>
		/// All six bases are equal, so the boxes share the width equally. Changing one basis
		/// changes that box's share of the row.
		/// </summary>
		private static readonly int unitWidthBasis = 92;

		private static readonly int nameWidthBasis = 92;

		private static readonly int startWidthBasis = 92;

		private static readonly int stopWidthBasis = 92;

		private static readonly int complianceWidthBasis = 92;

		private static readonly int powerComplianceWidthBasis = 92;

		private static readonly int marginWidth = 1;

		/// <summary>
		/// Six bases of 92 plus five one-pixel margins gives 557. AdjustWidth divides by this, so
		/// each scaled width is close to its basis at the designer width.
		/// </summary>
		private static readonly int totalWidthBasis = (((((unitWidthBasis + marginWidth + nameWidthBasis) + marginWidth + startWidthBasis) + marginWidth + stopWidthBasis) + marginWidth + complianceWidthBasis) + marginWidth + powerComplianceWidthBasis);

		/// <summary>
		/// Starts true to match the designer, where the power compliance box is created enabled.
		/// </summary>
		private bool bPowerCompEnabled = true;

		/// <summary>
		/// Supplies the int[] menu state arrays passed to changeMenu.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();

		private Container components;

		private TextBoxDescriptorField textBox_Unit;

		private TextBoxStringField textBox_Name;

		private TextBoxNumericField textBox_Start;

		private TextBoxNumericField textBox_Stop;

		private TextBoxNumericField textBox_Compliance;

		private TextBoxNumericField textBox_PowerCompliance;

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest
		{
			add
			{
				// Lock-free subscribe: combine onto a snapshot, then publish it only if the field
				// still holds that snapshot. Otherwise retry with the newer value, so concurrent
				// adds don't overwrite each other.
				EditMenuChangeRequestEventHandler current = editMenuChangeRequestHandler;
				EditMenuChangeRequestEventHandler original;
				do
				{
					original = current;
					EditMenuChangeRequestEventHandler combined = (EditMenuChangeRequestEventHandler)Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref editMenuChangeRequestHandler, combined, original);
				}
				while ((object)current != original);
			}
			remove
			{
				// Same compare-and-retry loop as add, using Delegate.Remove. Removing a handler
				// that was never added leaves the list unchanged.
				EditMenuChangeRequestEventHandler current = editMenuChangeRequestHandler;
				EditMenuChangeRequestEventHandler original;
				do
				{
					original = current;
					EditMenuChangeRequestEventHandler remaining = (EditMenuChangeRequestEventHandler)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref editMenuChangeRequestHandler, remaining, original);
				}
				while ((object)current != original);
			}
		}

		public MultiChannelIvSweepRangeParamProxy Proxy
		{
			get
			{
				return proxy;
			}
			set
			{
				// A null proxy is rejected before anything is stored, so AssignProxy can read the
				// sub-proxies without a null check.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				proxy = value;
				// Rebinds all six boxes at once. Replacing the proxy without this call would leave
				// the boxes on the old sub-proxies.
				AssignProxy();
			}
		}

		public Point UnitLocation => textBox_Unit.Location;

		public Point NameLocation => textBox_Name.Location;

		public Point StartLocation => textBox_Start.Location;

		public Point StopLocation => textBox_Stop.Location;

		public Point ComplianceLocation => textBox_Compliance.Location;

		public Point PowerComplianceLocation => textBox_PowerCompliance.Location;

		/// <summary>
		/// Write-only. Setting it both enables or disables the power compliance box and re-runs the
		/// layout.
		/// </summary>
		public bool PwrCompEnabled
		{
			set
			{
				bPowerCompEnabled = value;
				SetPwrCompEnabled();
			}
		}

		/// <summary>
		/// Public face of the private event. Subscriptions pass through to the Interlocked-based
		/// accessors above.
		/// </summary>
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

		public MultiChannelIvSweepRangeParamEditor()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it walks the Controls collection and only
			// then holds the six boxes.
			setFocusCallbacks(this);
		}

		/// <summary>
		/// Binds the sub-proxies with the same six assignments as AssignProxy, after the
		/// parameterless constructor has built and hooked up the boxes.
		/// </summary>
		public MultiChannelIvSweepRangeParamEditor(MultiChannelIvSweepRangeParamProxy proxy)
			: this()
		{
			if (proxy == null)
			{
				throw new ArgumentNullException();
			}
			this.proxy = proxy;
			textBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
			textBox_Name.Coordinator.Proxy = proxy.NameProxy;
			textBox_Start.Coordinator.Proxy = proxy.StartProxy;
			textBox_Stop.Coordinator.Proxy = proxy.StopProxy;
			textBox_Compliance.Coordinator.Proxy = proxy.ComplianceProxy;
			textBox_PowerCompliance.Coordinator.Proxy = proxy.PowerComplianceProxy;
		}

		private void SetPwrCompEnabled()
		{
			textBox_PowerCompliance.Enabled = bPowerCompEnabled;
			AdjustWidth();
		}

		public void SetItemizer(IItemizer itemizer)
		{
			textBox_Unit.Coordinator.Itemizer = itemizer;
			textBox_Name.Coordinator.Itemizer = itemizer;
			textBox_Start.Coordinator.Itemizer = itemizer;
			textBox_Stop.Coordinator.Itemizer = itemizer;
			textBox_Compliance.Coordinator.Itemizer = itemizer;
			textBox_PowerCompliance.Coordinator.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			textBox_Unit.Coordinator.Messenger = messenger;
			textBox_Name.Coordinator.Messenger = messenger;
			textBox_Start.Coordinator.Messenger = messenger;
			textBox_Stop.Coordinator.Messenger = messenger;
			textBox_Compliance.Coordinator.Messenger = messenger;
			textBox_PowerCompliance.Coordinator.Messenger = messenger;
		}

		/// <summary>
		/// Only the four numeric boxes get the keypad. Unit and name are read-only fields and are
		/// left without one.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
			textBox_Start.Coordinator.SetKeypad(keypad);
			textBox_Stop.Coordinator.SetKeypad(keypad);
			textBox_Compliance.Coordinator.SetKeypad(keypad);
			textBox_PowerCompliance.Coordinator.SetKeypad(keypad);
		}

		/// <summary>
		/// Stores the account state and, if a listener exists, pushes a menu state at once. For
		/// Operator it always reports the operator state against the unit box, whatever has focus.
		/// Otherwise it reports only for whichever box is focused, and sends nothing if none is.
		/// </summary>
		public void SetEditMenu(UserAccountState userState)
		{
			userAccountState = userState;
			if (editMenuChangeRequestHandler != null)
			{
				if (userAccountState == UserAccountState.Operator)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Unit);
					return;
				}
				// These checks are independent ifs. Normally only one box has focus, so at most
				// one request is raised.
				if (textBox_Unit.Focused)
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, textBox_Unit);
				}
				if (textBox_Name.Focused)
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, textBox_Name);
				}
				if (textBox_Start.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_Start);
				}
				if (textBox_Stop.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_Stop);
				}
				if (textBox_Compliance.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_Compliance);
				}
				if (textBox_PowerCompliance.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_PowerCompliance);
				}
			}
		}

		private void AssignProxy()
		{
			textBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
			textBox_Name.Coordinator.Proxy = proxy.NameProxy;
			textBox_Start.Coordinator.Proxy = proxy.StartProxy;
			textBox_Stop.Coordinator.Proxy = proxy.StopProxy;
			textBox_Compliance.Coordinator.Proxy = proxy.ComplianceProxy;
			textBox_PowerCompliance.Coordinator.Proxy = proxy.PowerComplianceProxy;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Re-lays the boxes on every resize so the row always spans the full control width.
			AdjustWidth();
		}

		/// <summary>
		/// Lays the six boxes out left to right, each one margin apart. The first five get widths
		/// in proportion to their basis. The last box takes whatever width is left, so integer
		/// truncation never leaves a gap at the right edge. Example at the designer size: Width 560
		/// and Unit.Left 2 give availableWidth 558. Each scaled width is 558 * 92 / 557 = 92. Power compliance
		/// then starts at 467 and gets 560 - 467 = 93.
		/// </summary>
		private void AdjustWidth()
		{
			// Keeps AdjustWidth from touching the boxes if a resize arrives before
			// InitializeComponent has created them.
			if (textBox_Unit != null && textBox_Name != null && textBox_Start != null && textBox_Stop != null && textBox_Compliance != null && textBox_PowerCompliance != null)
			{
				// Measured from the unit box's left edge, so the designer's two-pixel left inset
				// is kept.
				int availableWidth = base.Width - textBox_Unit.Left;
				textBox_Unit.Width = availableWidth * unitWidthBasis / totalWidthBasis;
				// Each box is placed relative to the Right of the box before it, so the boxes must
				// be set in this left-to-right order.
				textBox_Name.Left = textBox_Unit.Right + marginWidth;
				textBox_Name.Width = availableWidth * nameWidthBasis / totalWidthBasis;
				textBox_Start.Left = textBox_Name.Right + marginWidth;
				textBox_Start.Width = availableWidth * startWidthBasis / totalWidthBasis;
				textBox_Stop.Left = textBox_Start.Right + marginWidth;
				textBox_Stop.Width = availableWidth * stopWidthBasis / totalWidthBasis;
				textBox_Compliance.Left = textBox_Stop.Right + marginWidth;
				textBox_Compliance.Width = availableWidth * complianceWidthBasis / totalWidthBasis;
				textBox_PowerCompliance.Left = textBox_Compliance.Right + marginWidth;
				textBox_PowerCompliance.Width = base.Width - textBox_PowerCompliance.Left;
			}
		}

		/// <summary>
		/// Recurses into each child before hooking it, so every descendant gets the gotFocus and
		/// lostFocus handlers on Enter and Leave.
		/// </summary>
		private void setFocusCallbacks(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control.Controls != null)
				{
					setFocusCallbacks(control);
				}
				control.Enter += gotFocus;
				control.Leave += lostFocus;
			}
		}

		/// <summary>
		/// Picks the menu state by the sender's type. The unit and name boxes get a read-only state
		/// unless the account is Operator. Numeric boxes get the various-box state, or its operator
		/// variant.
		/// </summary>
		private void gotFocus(object sender, EventArgs e)
		{
			if (sender is TextBoxDescriptorField)
			{
				if (userAccountState == UserAccountState.Operator)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Unit);
				}
				else
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, textBox_Unit);
				}
			}
			else if (sender is TextBoxStringField)
			{
				if (userAccountState == UserAccountState.Operator)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Name);
				}
				else
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, textBox_Name);
				}
			}
			else
			{
				// Controls of any other type leave the menu unchanged.
				if (!(sender is TextBoxNumericField))
				{
					return;
				}
				TextBoxNumericField textBoxNumericField = (TextBoxNumericField)sender;
				if (userAccountState == UserAccountState.Operator)
				{
					// The numeric boxes share one type, so they are told apart by their designer
					// Name strings. Because the names are distinct, only one branch matches.
					if (textBox_Start.Name.Equals(textBoxNumericField.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Start);
					}
					if (textBox_Stop.Name.Equals(textBoxNumericField.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Stop);
					}
					if (textBox_Compliance.Name.Equals(textBoxNumericField.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Compliance);
					}
					if (textBox_PowerCompliance.Name.Equals(textBoxNumericField.Name))
					{
						changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_PowerCompliance);
					}
					return;
				}
				if (textBox_Start.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, textBox_Start);
				}
				if (textBox_Stop.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, textBox_Stop);
				}
				if (textBox_Compliance.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, textBox_Compliance);
				}
				if (textBox_PowerCompliance.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, textBox_PowerCompliance);
				}
			}
		}

		/// <summary>
		/// On leaving any box, the menu goes back to its initial state, tagged with the box that
		/// lost focus.
		/// </summary>
		private void lostFocus(object sender, EventArgs e)
		{
			if (sender is TextBoxDescriptorField)
			{
				changeMenu(stateList.MenuEditInitState, textBox_Unit);
			}
			else if (sender is TextBoxStringField)
			{
				changeMenu(stateList.MenuEditInitState, textBox_Name);
			}
			else
			{
				if (!(sender is TextBoxNumericField))
				{
					return;
				}
				TextBoxNumericField textBoxNumericField = (TextBoxNumericField)sender;
				if (textBox_Start.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditInitState, textBox_Start);
				}
				if (textBox_Stop.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditInitState, textBox_Stop);
				}
				if (textBox_Compliance.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditInitState, textBox_Compliance);
				}
				if (textBox_PowerCompliance.Name.Equals(textBoxNumericField.Name))
				{
					changeMenu(stateList.MenuEditInitState, textBox_PowerCompliance);
				}
			}
		}

		/// <summary>
		/// Runs when focus enters the editor as a whole and reports the state for whichever child
		/// is then focused. Outside Operator, numeric boxes here get the text-box-select state
		/// rather than the various-box state that gotFocus sends.
		/// </summary>
		private void MultiChannelIvSweepRangeParamEditor_Enter(object sender, EventArgs e)
		{
			if (userAccountState == UserAccountState.Operator)
			{
				if (textBox_Unit.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Unit);
				}
				if (textBox_Name.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Name);
				}
				if (textBox_Start.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Start);
				}
				if (textBox_Stop.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Stop);
				}
				if (textBox_Compliance.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_Compliance);
				}
				if (textBox_PowerCompliance.Focused)
				{
					changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, textBox_PowerCompliance);
				}
			}
			else
			{
				if (textBox_Unit.Focused)
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, textBox_Unit);
				}
				if (textBox_Name.Focused)
				{
					changeMenu(stateList.MenuEditReadOnlyBoxState, textBox_Name);
				}
				if (textBox_Start.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_Start);
				}
				if (textBox_Stop.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_Stop);
				}
				if (textBox_Compliance.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_Compliance);
				}
				if (textBox_PowerCompliance.Focused)
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, textBox_PowerCompliance);
				}
			}
		}

		/// <summary>
		/// Resets the menu to its initial state for any child that still reports focus as the
		/// editor is left.
		/// </summary>
		private void MultiChannelIvSweepRangeParamEditor_Leave(object sender, EventArgs e)
		{
			if (textBox_Unit.Focused)
			{
				changeMenu(stateList.MenuEditInitState, textBox_Unit);
			}
			if (textBox_Name.Focused)
			{
				changeMenu(stateList.MenuEditInitState, textBox_Name);
			}
			if (textBox_Start.Focused)
			{
				changeMenu(stateList.MenuEditInitState, textBox_Start);
			}
			if (textBox_Stop.Focused)
			{
				changeMenu(stateList.MenuEditInitState, textBox_Stop);
			}
			if (textBox_Compliance.Focused)
			{
				changeMenu(stateList.MenuEditInitState, textBox_Compliance);
			}
			if (textBox_PowerCompliance.Focused)
			{
				changeMenu(stateList.MenuEditInitState, textBox_PowerCompliance);
			}
		}

		/// <summary>
		/// Does nothing when no one has subscribed, so focus events before subscription are dropped
		/// rather than queued.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu)
		{
			if (editMenuChangeRequestHandler != null)
			{
				editMenuChangeRequestHandler(list, menu);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in the code shown, so this branch runs only if
			// something else sets it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.textBox_Unit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
			this.textBox_Name = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.textBox_Start = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_Stop = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_Compliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.textBox_PowerCompliance = new Agilent.B1500.GuiModels.TextBoxNumericField();
			base.SuspendLayout();
			this.textBox_Unit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Unit.Font = new System.Drawing.Font("Tahoma", 9f);
			this.textBox_Unit.Location = new System.Drawing.Point(2, 0);
			this.textBox_Unit.Name = "textBox_Unit";
			this.textBox_Unit.ReadOnly = true;
			this.textBox_Unit.Size = new System.Drawing.Size(92, 24);
			this.textBox_Unit.TabIndex = 1;
			this.textBox_Unit.TabStop = false;
			this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Name.Font = new System.Drawing.Font("Tahoma", 9f);
			this.textBox_Name.Location = new System.Drawing.Point(95, 0);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = true;
			this.textBox_Name.Size = new System.Drawing.Size(92, 24);
			this.textBox_Name.TabIndex = 2;
			this.textBox_Name.TabStop = false;
			this.textBox_Start.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Start.Font = new System.Drawing.Font("Tahoma", 9f);
			this.textBox_Start.Location = new System.Drawing.Point(188, 0);
			this.textBox_Start.Name = "textBox_Start";
			this.textBox_Start.ReadOnly = false;
			this.textBox_Start.Size = new System.Drawing.Size(92, 24);
			this.textBox_Start.TabIndex = 3;
			this.textBox_Start.ToggledNumericKeyPadButton = false;
			this.textBox_Stop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Stop.Font = new System.Drawing.Font("Tahoma", 9f);
			this.textBox_Stop.Location = new System.Drawing.Point(281, 0);
			this.textBox_Stop.Name = "textBox_Stop";
			this.textBox_Stop.ReadOnly = false;
			this.textBox_Stop.Size = new System.Drawing.Size(92, 24);
			this.textBox_Stop.TabIndex = 4;
			this.textBox_Stop.ToggledNumericKeyPadButton = false;
			this.textBox_Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Compliance.Font = new System.Drawing.Font("Tahoma", 9f);
			this.textBox_Compliance.Location = new System.Drawing.Point(374, 0);
			this.textBox_Compliance.Name = "textBox_Compliance";
			this.textBox_Compliance.ReadOnly = false;
			this.textBox_Compliance.Size = new System.Drawing.Size(92, 24);
			this.textBox_Compliance.TabIndex = 5;
			this.textBox_Compliance.ToggledNumericKeyPadButton = false;
			this.textBox_PowerCompliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_PowerCompliance.Font = new System.Drawing.Font("Tahoma", 9f);
			this.textBox_PowerCompliance.Location = new System.Drawing.Point(467, 0);
			this.textBox_PowerCompliance.Name = "textBox_PowerCompliance";
			this.textBox_PowerCompliance.ReadOnly = false;
			this.textBox_PowerCompliance.Size = new System.Drawing.Size(92, 24);
			this.textBox_PowerCompliance.TabIndex = 6;
			this.textBox_PowerCompliance.ToggledNumericKeyPadButton = false;
			base.Controls.Add(this.textBox_PowerCompliance);
			base.Controls.Add(this.textBox_Compliance);
			base.Controls.Add(this.textBox_Stop);
			base.Controls.Add(this.textBox_Start);
			base.Controls.Add(this.textBox_Name);
			base.Controls.Add(this.textBox_Unit);
			base.Name = "MultiChannelIvSweepRangeParamEditor";
			base.Size = new System.Drawing.Size(560, 24);
			base.Enter += new System.EventHandler(MultiChannelIvSweepRangeParamEditor_Enter);
			base.Leave += new System.EventHandler(MultiChannelIvSweepRangeParamEditor_Leave);
			base.ResumeLayout(false);
		}
	}
}
