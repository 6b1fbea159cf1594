/*
 * A setup pane for sampling channel definitions: it lists channel editor rows and provides buttons
 * to add SMU and SPGU rows, delete rows, and move them up or down. Adding, deleting and sorting
 * are done by the base pane's On* methods; SPGU adds go out through the AddSpguItem event. Focus
 * changes on the five buttons, and menu requests from the child editors, are relayed as edit-menu
 * state requests. The latest user account state, stored by SetEditMenu, decides which menu state a
 * button's Enter handler requests. Column labels and the empty-list hint follow the editor
 * collection as rows are added, removed or resized.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{

	public class IvtSamplingChannelDefinitionSetupUI : TitledParamCollectionEditPane, IIvtChannelParamCollectionEditPane, IParamsEditCoordinatorUI, IEditMenu
	{
		/// <summary>
		/// Holds the AddSpguItem subscribers. Read directly wherever the event is raised.
		/// </summary>
		ParamEditEventHandler addSpguItemHandler;

		/// <summary>
		/// Holds the subscribers of both the private and the public edit-menu events, because the
		/// public event forwards to the private one.
		/// </summary>
		EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;

		/// <summary>
		/// Set by SetEditMenu and read by the button Enter handlers. Until SetEditMenu runs, it
		/// keeps the enum's default value.
		/// </summary>
		MenuStateList.UserAccountState userAccountState;

		/// <summary>
		/// Supplies the two menu state arrays this pane sends: MenuEditInitState and
		/// MenuEditButtonSelectState.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();

		private Container components;

		private Label label_NoEntry;

		private Label label_Mode;

		private Label label_IName;

		private Label label_VName;

		private Label label_Unit;

		private IvtSamplingChannelParamEditorCollection editors;

		private Button button_AddSpgu;

		/// <summary>
		/// Subscribers are added and removed without locks. Each accessor loops until
		/// CompareExchange confirms that no other thread replaced the delegate between the read and
		/// the swap. If a swap fails, the loop retries using the delegate that is now stored.
		/// </summary>
		public event ParamEditEventHandler AddSpguItem
		{
			add
			{
				ParamEditEventHandler current = this.addSpguItemHandler;
				ParamEditEventHandler original;
				do
				{
					original = current;
					ParamEditEventHandler combined = (ParamEditEventHandler)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange<ParamEditEventHandler>(ref this.addSpguItemHandler, combined, original);
				}
				while (current != original);
			}
			remove
			{
				ParamEditEventHandler current = this.addSpguItemHandler;
				ParamEditEventHandler original;
				do
				{
					original = current;
					ParamEditEventHandler remaining = (ParamEditEventHandler)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange<ParamEditEventHandler>(ref this.addSpguItemHandler, remaining, original);
				}
				while (current != original);
			}
		}

		/// <summary>
		/// Uses the same lock-free compare-and-swap pattern as AddSpguItem, on
		/// editMenuChangeRequestHandler.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest
		{
			add
			{
				EditMenuChangeRequestEventHandler current = this.editMenuChangeRequestHandler;
				EditMenuChangeRequestEventHandler original;
				do
				{
					original = current;
					EditMenuChangeRequestEventHandler combined = (EditMenuChangeRequestEventHandler)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref this.editMenuChangeRequestHandler, combined, original);
				}
				while (current != original);
			}
			remove
			{
				EditMenuChangeRequestEventHandler current = this.editMenuChangeRequestHandler;
				EditMenuChangeRequestEventHandler original;
				do
				{
					original = current;
					EditMenuChangeRequestEventHandler remaining = (EditMenuChangeRequestEventHandler)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref this.editMenuChangeRequestHandler, remaining, original);
				}
				while (current != original);
			}
		}

		public IvtSamplingChannelDefinitionSetupUI()
		{
			// Must run before the subscriptions below, because InitializeComponent is what creates
			// editors.
			InitializeComponent();
			editors.ControlAdded += editors_EditorAdded;
			editors.ControlRemoved += editors_EditorRemoved;
			editors.EditMenuChangeRequest += editors_EditMenuChangeRequest;
		}

		/// <summary>
		/// Passes menu requests from the child editors up to this pane's own subscribers,
		/// unchanged. Nothing happens if there are no subscribers.
		/// </summary>
		private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				this.editMenuChangeRequestHandler(list, menu);
			}
		}

		public IIvtSamplingChannelParamEditorCollection Editors => editors;

		public bool AddSpgu_Enabled
		{
			get
			{
				return button_AddSpgu.Enabled;
			}
			set
			{
				button_AddSpgu.Enabled = value;
			}
		}

		/// <summary>
		/// Wraps the private event, so outside subscribers and internal raisers use the same
		/// delegate field.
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

		/// <summary>
		/// A null configuration throws before any layout changes. The finally block makes sure
		/// layout resumes even if a step fails.
		/// </summary>
		public void Configure(IPrimitiveTestSetupEditorConfiguration configuration)
		{
			Throw.ForNull(configuration);
			SuspendLayout();
			try
			{
				if (configuration.SpguSupported)
				{
					// Puts Add at 272, to the left of Add SPGU at 360.
					button_Add.Location = new Point(272, 3);
					button_AddSpgu.Visible = true;
				}
				else
				{
					// With SPGU hidden, Add takes its slot at 360, 3. This leaves no gap before
					// Delete at 449.
					button_Add.Location = button_AddSpgu.Location;
					button_AddSpgu.Visible = false;
				}
			}
			finally
			{
				ResumeLayout();
			}
		}

		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;
			if (this.editMenuChangeRequestHandler != null)
			{
				// The operator account always requests MenuEditInitState. Otherwise the button-select state
				// is sent, but only while one of the five buttons has focus. Nothing is sent when
				// the focus is elsewhere.
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					if (button_Add.Focused || button_AddSpgu.Focused || button_Delete.Focused || button_Up.Focused || button_Down.Focused)
					{
						this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
					}
				}
				else if (button_Add.Focused || button_AddSpgu.Focused || button_Delete.Focused || button_Up.Focused || button_Down.Focused)
				{
					this.editMenuChangeRequestHandler(stateList.MenuEditButtonSelectState, this);
				}
			}
			// Runs whether or not anyone subscribes, so the child editors always receive the new
			// account state.
			editors.SetEditMenu(userAccountState);
		}

		/// <summary>
		/// Lines up each header label with its column in the first editor row: the list's left edge
		/// plus that row's field offset. For example, with editors.Left at 16 and a
		/// UnitComboBoxLeft of 34, label_Unit goes to 50. With no rows, the labels keep their
		/// current positions.
		/// </summary>
		private void AdjustLocationOfLabels()
		{
			if (editors.Count != 0)
			{
				int left = editors.Left;
				label_Unit.Left = left + editors[0].FieldLocations.UnitComboBoxLeft;
				label_VName.Left = left + editors[0].FieldLocations.VNameLeft;
				label_IName.Left = left + editors[0].FieldLocations.INameLeft;
				label_Mode.Left = left + editors[0].FieldLocations.ModeComboBoxLeft;
			}
		}

		private void editors_EditorAdded(object sender, ControlEventArgs e)
		{
			// Only the transition from zero rows to one removes the hint label. Later additions
			// leave it alone.
			if (e.Control is IIvtSamplingChannelParamEditor && editors.Count == 1)
			{
				base.basepanel.Controls.Remove(label_NoEntry);
				AdjustLocationOfLabels();
			}
		}

		private void editors_EditorRemoved(object sender, ControlEventArgs e)
		{
			if (editors.Count == 0)
			{
				// Adds the hint back and brings it to the front of the z-order, so it draws over
				// the empty list. Focus then goes to Add.
				base.basepanel.Controls.Add(label_NoEntry);
				base.basepanel.Controls.SetChildIndex(label_NoEntry, 0);
				button_Add.Focus();
			}
			// After every removal, both add buttons are enabled and Delete, Up and Down are
			// disabled, whatever row count remains.
			base.Add_Enabled = (AddSpgu_Enabled = true);
			base.Delete_Enabled = false;
			base.Up_Enabled = false;
			base.Down_Enabled = false;
		}

		private void editors_Resize(object sender, EventArgs e)
		{
			AdjustLocationOfLabels();
		}

		private void button_AddSpgu_Click(object sender, EventArgs e)
		{
			if (this.addSpguItemHandler != null)
			{
				// A fresh, empty ParamEditEventArgs is sent each time.
				this.addSpguItemHandler(this, new ParamEditEventArgs());
			}
		}

		/// <summary>
		/// All five button Enter handlers share one rule: the operator account gets the init menu, any other
		/// state gets the button-select menu.
		/// </summary>
		private void button_AddSpgu_Enter(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
					return;
				}
				this.editMenuChangeRequestHandler(stateList.MenuEditButtonSelectState, this);
			}
		}

		private void button_Add_Enter(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
					return;
				}
				this.editMenuChangeRequestHandler(stateList.MenuEditButtonSelectState, this);
			}
		}

		private void button_Delete_Enter(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
					return;
				}
				this.editMenuChangeRequestHandler(stateList.MenuEditButtonSelectState, this);
			}
		}

		private void button_Up_Enter(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
					return;
				}
				this.editMenuChangeRequestHandler(stateList.MenuEditButtonSelectState, this);
			}
		}

		private void button_Down_Enter(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				if (userAccountState == MenuStateList.UserAccountState.Operator)
				{
					this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
					return;
				}
				this.editMenuChangeRequestHandler(stateList.MenuEditButtonSelectState, this);
			}
		}

		/// <summary>
		/// Leaving any of the five buttons always requests the init menu, whatever the account
		/// state.
		/// </summary>
		private void button_AddSpgu_Leave(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
			}
		}

		private void button_Add_Leave(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
			}
		}

		private void button_Delete_Leave(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
			}
		}

		private void button_Up_Leave(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
			}
		}

		private void button_Down_Leave(object sender, EventArgs e)
		{
			if (this.editMenuChangeRequestHandler != null)
			{
				this.editMenuChangeRequestHandler(stateList.MenuEditInitState, this);
			}
		}

		/// <summary>
		/// This pane gives no behaviour to this IEditMenu member or to the other empty ones.
		/// </summary>
		public void Cut()
		{
		}

		public void Copy()
		{
		}

		public void Paste()
		{
		}

		public void Rename()
		{
		}

		public void Delete()
		{
		}

		public void DeleteAll()
		{
		}

		/// <summary>
		/// Performs the action of whichever button has focus. The five checks are independent, so a
		/// focused button triggers its own action. Add and Delete go to the base pane's handlers;
		/// Up and Down go to OnSortItem with the matching direction.
		/// </summary>
		void IEditMenu.Select()
		{
			if (button_Add.Focused)
			{
				base.OnAddItem();
			}
			if (button_AddSpgu.Focused && this.addSpguItemHandler != null)
			{
				this.addSpguItemHandler(this, new ParamEditEventArgs());
			}
			if (button_Delete.Focused)
			{
				base.OnDeleteItem(new ParamEditEventArgs());
			}
			if (button_Up.Focused)
			{
				ParamEditSortEventArgs paramEditSortEventArgs = new ParamEditSortEventArgs();
				paramEditSortEventArgs.Direction = ParamEditSortEventArgs.SortDirection.Up;
				base.OnSortItem(paramEditSortEventArgs);
			}
			if (button_Down.Focused)
			{
				ParamEditSortEventArgs paramEditSortEventArgs2 = new ParamEditSortEventArgs();
				paramEditSortEventArgs2.Direction = ParamEditSortEventArgs.SortDirection.Down;
				base.OnSortItem(paramEditSortEventArgs2);
			}
		}

		public void SelectAll()
		{
		}

		public void UnSelectAll()
		{
		}

		public void Extended()
		{
		}

		public void RemarkFlag()
		{
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when it exists and the call comes from Dispose rather
			// than from finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the child controls and wires the Enter and Leave handlers of the five buttons.
		/// Each SetChildIndex(…, 0) brings its control to the front, so the last one called,
		/// button_AddSpgu, ends up frontmost, and label_NoEntry sits above editors. By default, Add
		/// SPGU is at 360, between Add at 272 and Delete at 449.
		/// </summary>
		private void InitializeComponent()
		{
			label_NoEntry = new System.Windows.Forms.Label();
			label_Mode = new System.Windows.Forms.Label();
			label_IName = new System.Windows.Forms.Label();
			label_VName = new System.Windows.Forms.Label();
			label_Unit = new System.Windows.Forms.Label();
			editors = new IvtSamplingChannelParamEditorCollection();
			button_AddSpgu = new System.Windows.Forms.Button();
			base.basepanel.SuspendLayout();
			this.SuspendLayout();
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(195, 194, 185);
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(665, 22);
			this.label_Caption.Text = "Channel Definition";
			this.button_Add.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button_Add.Location = new System.Drawing.Point(272, 3);
			this.button_Add.Size = new System.Drawing.Size(86, 24);
			this.button_Add.Text = "Add SMU";
			this.button_Add.Enter += new System.EventHandler(button_Add_Enter);
			this.button_Add.Leave += new System.EventHandler(button_Add_Leave);
			this.button_Delete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button_Delete.Location = new System.Drawing.Point(449, 3);
			this.button_Delete.TabIndex = 3;
			this.button_Delete.Enter += new System.EventHandler(button_Delete_Enter);
			this.button_Delete.Leave += new System.EventHandler(button_Delete_Leave);
			this.button_Up.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button_Up.Location = new System.Drawing.Point(521, 3);
			this.button_Up.TabIndex = 4;
			this.button_Up.Enter += new System.EventHandler(button_Up_Enter);
			this.button_Up.Leave += new System.EventHandler(button_Up_Leave);
			this.button_Down.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button_Down.Location = new System.Drawing.Point(593, 3);
			this.button_Down.TabIndex = 5;
			this.button_Down.Enter += new System.EventHandler(button_Down_Enter);
			this.button_Down.Leave += new System.EventHandler(button_Down_Leave);
			base.basepanel.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			base.basepanel.Controls.Add(button_AddSpgu);
			base.basepanel.Controls.Add(label_NoEntry);
			base.basepanel.Controls.Add(editors);
			base.basepanel.Controls.Add(label_Mode);
			base.basepanel.Controls.Add(label_IName);
			base.basepanel.Controls.Add(label_VName);
			base.basepanel.Controls.Add(label_Unit);
			base.basepanel.Size = new System.Drawing.Size(665, 418);
			base.basepanel.Controls.SetChildIndex(button_Delete, 0);
			base.basepanel.Controls.SetChildIndex(button_Add, 0);
			base.basepanel.Controls.SetChildIndex(button_Down, 0);
			base.basepanel.Controls.SetChildIndex(button_Up, 0);
			base.basepanel.Controls.SetChildIndex(label_Unit, 0);
			base.basepanel.Controls.SetChildIndex(label_VName, 0);
			base.basepanel.Controls.SetChildIndex(label_IName, 0);
			base.basepanel.Controls.SetChildIndex(label_Mode, 0);
			base.basepanel.Controls.SetChildIndex(editors, 0);
			base.basepanel.Controls.SetChildIndex(label_NoEntry, 0);
			base.basepanel.Controls.SetChildIndex(button_AddSpgu, 0);
			this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75f);
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point(112, 199);
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size(392, 24);
			this.label_NoEntry.TabIndex = 20;
			this.label_NoEntry.Text = "To add a channel parameter, press the [Add] button in this area.";
			this.label_Mode.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Mode.Location = new System.Drawing.Point(402, 31);
			this.label_Mode.Name = "label_Mode";
			this.label_Mode.Size = new System.Drawing.Size(66, 16);
			this.label_Mode.TabIndex = 24;
			this.label_Mode.Text = "Mode :";
			this.label_Mode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label_IName.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.label_IName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_IName.Location = new System.Drawing.Point(290, 31);
			this.label_IName.Name = "label_IName";
			this.label_IName.Size = new System.Drawing.Size(74, 16);
			this.label_IName.TabIndex = 23;
			this.label_IName.Text = "I Name :";
			this.label_IName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label_VName.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_VName.Location = new System.Drawing.Point(178, 31);
			this.label_VName.Name = "label_VName";
			this.label_VName.Size = new System.Drawing.Size(72, 16);
			this.label_VName.TabIndex = 22;
			this.label_VName.Text = "V Name :";
			this.label_VName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Unit.Location = new System.Drawing.Point(50, 31);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new System.Drawing.Size(50, 16);
			this.label_Unit.TabIndex = 21;
			this.label_Unit.Text = "Unit :";
			this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			editors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			editors.AutoScroll = true;
			editors.Location = new System.Drawing.Point(16, 50);
			editors.Name = "editors";
			editors.Size = new System.Drawing.Size(632, 355);
			editors.TabIndex = 26;
			editors.Resize += new System.EventHandler(editors_Resize);
			this.button_AddSpgu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button_AddSpgu.BackColor = System.Drawing.SystemColors.Control;
			this.button_AddSpgu.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button_AddSpgu.Location = new System.Drawing.Point(360, 3);
			this.button_AddSpgu.Name = "button_AddSpgu";
			this.button_AddSpgu.Size = new System.Drawing.Size(86, 24);
			this.button_AddSpgu.TabIndex = 2;
			this.button_AddSpgu.Text = "Add SPGU";
			this.button_AddSpgu.UseVisualStyleBackColor = false;
			this.button_AddSpgu.Click += new System.EventHandler(button_AddSpgu_Click);
			this.button_AddSpgu.Enter += new System.EventHandler(button_AddSpgu_Enter);
			this.button_AddSpgu.Leave += new System.EventHandler(button_AddSpgu_Leave);
			this.Name = "IvtSamplingChannelDefinitionSetupUI";
			this.Size = new System.Drawing.Size(665, 440);
			this.Click += new System.EventHandler(button_AddSpgu_Click);
			base.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

}
