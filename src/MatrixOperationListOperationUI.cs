using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Summary description for MatrixOperationListOperationUI.
	/// </summary>
	public class MatrixOperationListOperationUI : System.Windows.Forms.UserControl, IMatrixOperationListOperationUI {
		#region Local ref. to event handler
		private System.Windows.Forms.ItemCheckEventHandler itemCheckChanged;
		private System.EventHandler selectedIndexChanged;
		private System.Windows.Forms.LabelEditEventHandler renameRequested;
		private System.EventHandler duplicateRequested;
		private System.EventHandler deleteRequested;
		private System.EventHandler listFocused;
		private DragAndDropEventHandler dragAndDropped;


		#endregion
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.Label presetGroupLabel;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField presetGroupComboBox;
		private System.Windows.Forms.ListViewItem previousPointItem;
		private System.Windows.Forms.Timer timerForScroll;
		private System.Windows.Forms.ContextMenu testSetupMenu;
		private System.Windows.Forms.MenuItem menuCancel;
		private System.Windows.Forms.MenuItem menuCancelSplit;
		private System.Windows.Forms.MenuItem menuRename;
		private System.Windows.Forms.MenuItem menuDuplicate;
		private System.Windows.Forms.MenuItem menuDelete;
		private System.Windows.Forms.MenuItem menuDeleteSplitter;
		private System.Windows.Forms.MenuItem menuSelectAll;
		private System.Windows.Forms.MenuItem menuUnselectAll;
		private System.Windows.Forms.ListViewItem currentPointItem;
		private System.Windows.Forms.Button selectAllButton;
		private System.Windows.Forms.Button unselectAllButton;
		private System.Windows.Forms.Button renameButton;
		private System.Windows.Forms.Button duplicateButton;
		private System.Windows.Forms.Button deleteButton;
		private Agilent.B1500.GuiModels.ListViewOperationCoordinator listViewCoord;
		private Agilent.B1500.GuiModels.ScrollNoticeListView matrixOperationListView;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private Agilent.B1500.GuiModels.ControlKey ctrlButton;
		private Agilent.B1500.GuiModels.ShiftKey shiftButton;
		private Agilent.B1500.GuiModels.ListViewEditCoordinator listViewEditCoord;

		/// <summary>
		/// constructor
		/// </summary>
		public MatrixOperationListOperationUI() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Event related initialization
			itemCheckChanged = new ItemCheckEventHandler(Fallback);
			// Each event field starts with an empty handler so it can be raised without a null
			// check even when the controller has not subscribed.
			selectedIndexChanged = new EventHandler(Fallback);
			renameRequested = new LabelEditEventHandler(Fallback);
			duplicateRequested = new EventHandler(Fallback);
			deleteRequested = new EventHandler(Fallback);
			listFocused = new EventHandler(Fallback);
			dragAndDropped = new DragAndDropEventHandler(Fallback);

			this.presetGroupComboBox.Enter += new EventHandler(presetGroupComboBox_Enter);
			this.matrixOperationListView.GotFocus += new EventHandler(matrixOperationListView_GotFocus);

			// Preset button operation support
			this.listViewCoord = new ListViewOperationCoordinator(this.matrixOperationListView, new ModifierKey[] {this.ctrlButton, this.shiftButton}, new NonSelectableButton[0]);

			// List element edit support.
			this.listViewEditCoord = new ListViewEditCoordinator(this.groupBox, this.matrixOperationListView);
			// An in-place edit is not applied here; its result is passed on as RenameRequested and
			// the controller decides.
			this.listViewEditCoord.AfterEdit += new LabelEditEventHandler(listViewEditCoord_AfterEdit);
		}

		#region Events to GUI Controller

		/// <summary>
		/// Event that occures when the selection changed.
		/// </summary>
		public event System.EventHandler SelectedIndexChanged {
			add { this.selectedIndexChanged += value; }
			remove { this.selectedIndexChanged -= value; }
		}
		/// <summary>
		/// Event that occures when an item had changed its name.
		/// </summary>
		public event System.Windows.Forms.LabelEditEventHandler RenameRequested {
			add { this.renameRequested += value; }
			remove { this.renameRequested -= value; }
		}
		/// <summary>
		/// Event that occures when the duplicate request.
		/// </summary>
		public event System.EventHandler DuplicateRequested {
			add { this.duplicateRequested += value; }
			remove { this.duplicateRequested -= value; }
		}
		/// <summary>
		/// Event that occures when the delete request.
		/// </summary>
		public event System.EventHandler DeleteRequested {
			add { this.deleteRequested += value; }
			remove { this.deleteRequested -= value; }
		}
		/// <summary>
		/// Event that occures when the list got focused.
		/// </summary>
		public event System.EventHandler ListFocused {
			add { this.listFocused += value; }
			remove { this.listFocused -= value; }
		}

		/// <summary>
		/// Event that occurs when the drag-and-drop occurred on this view.
		/// </summary>
		public event DragAndDropEventHandler DragAndDrop {
			add { this.dragAndDropped += value; }
			remove { this.dragAndDropped -= value; }
		}
		#endregion

		/// <summary>
		/// Guard combo box coordinator for preset group.
		/// </summary>
		public IDescriptorFieldCoordinator GroupCoordinator {
			get {
				return this.presetGroupComboBox.Coordinator;
			}
		}

		/// <summary>
		/// Redraw the ListView using given matirix list.
		/// </summary>
		/// <param name="matrixList">Matrix list.</param>
		public void Refresh(MatrixOperationItemCollection matrixList) {
			// Items already shown are reused in the new order so their ListViewItem objects
			// survive; the lookup goes by test tag, not by position.
			if (matrixList.Count > 0) {
				// Cache current items to revers the checked status after resetting.
				MatrixOperationItemCollection itemCollection = this.GetItemCollection();

				ListViewItem[] operationItems = new ListViewItem[matrixList.Count];
				for (int i=0; i<operationItems.Length; i++) {
					// Matching goes through IndexOfTestTag on a collection built from the current
					// rows, so the index found is also a valid index into Items.
					int index = itemCollection.IndexOfTestTag(matrixList[i]);
					if (index >= 0) {
						// Item is in listview.
						operationItems[i] = this.matrixOperationListView.Items[index];
						// A reused row loses its check mark; new rows start unchecked, so after a
						// refresh no row is checked.
						operationItems[i].Checked = false;
					} else {
						// Item is not in listview. => Reset checked status.
						ListViewItem item = new ListViewItem(new string[] {matrixList[i].Name});
						item.Tag = matrixList[i];
						operationItems[i] = item;
					}
				}
				// Clear and AddRange run inside BeginUpdate/EndUpdate so the list repaints once
				// rather than per row.
				this.matrixOperationListView.BeginUpdate();
				this.matrixOperationListView.Items.Clear();
				this.matrixOperationListView.Items.AddRange(operationItems);
				this.matrixOperationListView.EndUpdate();
			} else {
				this.matrixOperationListView.Items.Clear();
			}
			// Runs on both branches so the buttons match the new contents even when this control
			// never got focus or a selection change.
			this.UpdateButtonsEnabled();	// IMPORTANT : For a user who didn't operate this control.
		}

		/// <summary>
		/// Update specified list item.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="index"></param>
		public void ReplaceListItem(MatrixOperationItem item, int index) {
			// Update name.
			this.matrixOperationListView.Items[index].SubItems[0].Text = item.Name;

			// Update data.
			this.matrixOperationListView.Items[index].Tag = item;
		}

		/// <summary>
		/// Update ui state to display given indices are removed.
		/// </summary>
		/// <param name="indices">Indices to be removed.</param>
		public void RemoveListItems(int[] indices) {
			this.matrixOperationListView.BeginUpdate();
			// Removal runs from the last index back so earlier removals do not shift the rows
			// still to be removed; this relies on the indices being in ascending order, as
			// GetSelectedIndices returns them.
			for (int i=indices.Length-1; i>=0; i--) {
				this.matrixOperationListView.Items.RemoveAt(indices[i]);
			}
			this.matrixOperationListView.EndUpdate();

			this.UpdateButtonsEnabled();
		}


		/// <summary>
		/// Clear selection.
		/// </summary>
		public void ClearSelection() {
			foreach (ListViewItem item in this.matrixOperationListView.SelectedItems) {
				item.Selected = false;
			}
		}

		/// <summary>
		/// Get array of selected indices.
		/// </summary>
		/// <returns></returns>
		public int[] GetSelectedIndices() {
			int selectedCount = this.matrixOperationListView.SelectedIndices.Count;
			int[] selectedIndices = new int[selectedCount];
			for (int i=0; i<selectedCount; i++) {
				selectedIndices[i] = this.matrixOperationListView.SelectedIndices[i];
			}
			return selectedIndices;
		}

		/// <summary>
		/// Set itemizer used for edit listview item as Descriptor field.
		/// </summary>
		/// <param name="itemizer">Itemizer to set. Pass null if use default.</param>
		public void SetItemizer(IItemizer itemizer) {
			this.listViewEditCoord.SetItemizer(itemizer);
		}

		// *
		// * private methods
		// *

		/// <summary>
		/// Update buttons to enabled or disabled.
		/// </summary>
		private void UpdateButtonsEnabled() {
			int itemCount = this.matrixOperationListView.Items.Count;
			int selectedCount = this.matrixOperationListView.SelectedItems.Count;
			// Rename, duplicate and delete need the list to have focus, so they switch off as soon
			// as the combo box is entered, even with rows still selected.
			this.renameButton.Enabled = ((this.matrixOperationListView.Focused) && (selectedCount == 1));
			this.duplicateButton.Enabled = this.deleteButton.Enabled = ((this.matrixOperationListView.Focused) && (selectedCount > 0));
			// Select All is enabled only when something is left to select, e.g. 3 rows with 2
			// selected gives true, 3 of 3 gives false.
			this.selectAllButton.Enabled = ((itemCount > 0) && (selectedCount < itemCount));
			this.unselectAllButton.Enabled = (selectedCount > 0);
		}

		/// <summary>
		/// Get item collection from current testsetup list view.
		/// </summary>
		/// <returns>Item collection obtained from testsetup list view.</returns>
		private MatrixOperationItemCollection GetItemCollection() {
			MatrixOperationItemCollection itemCollection = new MatrixOperationItemCollection();
			for (int i=0; i<this.matrixOperationListView.Items.Count; i++) {
				itemCollection.Add((MatrixOperationItem)this.matrixOperationListView.Items[i].Tag);
			}
			return itemCollection;
		}

		// *
		// * private event handler
		// *

		/// <summary>
		/// When selection changed, delete, duplicate and rename button
		/// availability is determined.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Update buttons to enabled or disabled.
			this.UpdateButtonsEnabled();

			// Notify event to  MethodOperationController.
			this.selectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Double-clicking allows the ListVeiw element to be edited in place.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_DoubleClick(object sender, System.EventArgs e) {
			// Get hit item.
			Point p = this.matrixOperationListView.PointToClient(Control.MousePosition);
			// GetItemAt returns null when the double click lands below the last row, and
			// nothing is edited then.
			ListViewItem item = this.matrixOperationListView.GetItemAt(p.X, p.Y);

			if (item != null) {
				this.listViewEditCoord.BeginEdit(item.Index, this.nameColumnHeader.Index);
			}
		}

		/// <summary>
		/// When "Del" key is pressed, it will be deleted.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Process only when Del key is pressed and
			// selected item(s) exists.
			if ((e.KeyCode == Keys.Delete) && (this.GetSelectedIndices().Length > 0)) {
				// The wait cursor is restored in finally so an exception from the controller does
				// not leave it showing.
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				try {
					this.deleteRequested(this, EventArgs.Empty);
				}
				finally {
					Cursor.Current = oldCursor;
				}
			}
		}

		/// <summary>
		/// Start dragging.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
			// Only a single selected row can be dragged, since the drop handler moves just the one
			// item carried in the data object.
			if (this.matrixOperationListView.SelectedIndices.Count == 1) {
				this.matrixOperationListView.DoDragDrop(e.Item, DragDropEffects.Move);
			}
		}


		/// <summary>
		/// Display horizontal line  on the position of where the item will be inserted.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			// Allow only when item moves.
			if (e.Data.GetDataPresent(typeof(ListViewItem)) &&
				((e.AllowedEffect & DragDropEffects.Move) != 0)) {
				e.Effect = DragDropEffects.Move;
			}

			ListView lv = (ListView)sender;
			// The insertion line is drawn straight onto the list's surface, not in a paint
			// handler, so any repaint of that row erases it; the Invalidate calls depend on this
			// to remove an old line.
			Graphics g = lv.CreateGraphics();
			Point p = lv.PointToClient(Control.MousePosition);
			currentPointItem = lv.GetItemAt(p.X, p.Y);
			// The line is redrawn only when the cursor moves onto a different row; while it stays
			// on one row the scroll timer runs instead.
			if (this.previousPointItem != this.currentPointItem) {
				if (this.timerForScroll.Enabled) {
					this.timerForScroll.Stop();
				}

				Rectangle bounds;
				Pen pen = new Pen(SystemColors.ControlText, 2.0f);
				ListViewItem dragItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
				int oldIndex = (dragItem != null) ? dragItem.Index : -1;
				if (this.previousPointItem != null) {
					this.matrixOperationListView.Invalidate(this.previousPointItem.GetBounds(ItemBoundsPortion.Entire));
				}
				if ((this.currentPointItem != null) && (dragItem != null)) {
					this.currentPointItem.EnsureVisible();
					bounds = this.currentPointItem.GetBounds(ItemBoundsPortion.Entire);
					// The line goes above the target row when moving up and below it when moving
					// down, matching where the item will land; over the dragged row itself no line
					// is drawn.
					if (!this.matrixOperationListView.Items.Contains(dragItem) ||
						this.currentPointItem.Index < oldIndex) {
						g.DrawLine(pen, bounds.Left, bounds.Top + 2, bounds.Right, bounds.Top + 2);
					} else if (this.currentPointItem.Index > oldIndex) {
						g.DrawLine(pen, bounds.Left, bounds.Bottom - 2, bounds.Right, bounds.Bottom - 2);
					}
					// previousPointItem changes only when the cursor is over a row, so the last
					// line drawn is still the one erased on the next move, drop or leave.
					this.previousPointItem = this.currentPointItem;
				}
			} else if ((this.currentPointItem != null) && !this.timerForScroll.Enabled) {
				this.timerForScroll.Start();
			}
			g.Dispose();
		}


		/// <summary>
		/// After dragging, item is moved at inserting position.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			// The timer is stopped first so no tick scrolls the list while the drop is being
			// applied.
			if (this.timerForScroll.Enabled) {
				this.timerForScroll.Stop();
			}

			if (e.Data.GetDataPresent(typeof(ListViewItem))) {
				ListView lv = (ListView)sender;

				// Get item been dragged.
				ListViewItem draggedItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

				// Get new pisition (inserted location) of dragged item.
				Point p = lv.PointToClient(new Point(e.X, e.Y));
				ListViewItem targetItem = lv.GetItemAt(p.X, p.Y);

				// Reset position of horizontal line
				if (this.previousPointItem != null) {
					this.matrixOperationListView.Invalidate(this.previousPointItem.GetBounds(ItemBoundsPortion.Entire));
					this.previousPointItem = null;
				}

				int newIndex = (targetItem == null) ? lv.Items.Count : targetItem.Index;
				// The controller gets the item's index before the drop and the index of the item
				// under the cursor, or the item count when dropped below the last row; it is
				// expected to reorder the list, so focus is taken from the list as it stands
				// afterwards.
				this.dragAndDropped(this, new DragAndDropEventArgs(((MatrixOperationItem)draggedItem.Tag).Tag, draggedItem.Index, newIndex));
				// Clamped to the last row because newIndex may equal the item count; on an empty
				// list focusIndex is -1 and nothing is focused.
				int focusIndex = Math.Min(newIndex, this.matrixOperationListView.Items.Count - 1);
				if (focusIndex >= 0) {
					this.matrixOperationListView.Items[focusIndex].EnsureVisible();
					this.matrixOperationListView.Items[focusIndex].Focused = true;
				}
			}
		}


		/// <summary>
		/// If drag is canceled, reset position of horizontal line
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_DragLeave(object sender, System.EventArgs e) {
			// Reset position of horizontal line
			if (this.previousPointItem != null) {
				this.matrixOperationListView.Invalidate(this.previousPointItem.GetBounds(ItemBoundsPortion.Entire));
				this.previousPointItem = null;
			}
		}

		/// <summary>
		/// Allow to in-place edit the item via button operation.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void renameButton_Click(object sender, System.EventArgs e) {
			// Rename always works on the first selected row; the button and menu are enabled only
			// with exactly one selection, which keeps SelectedIndices[0] in range.
			this.listViewEditCoord.BeginEdit(this.matrixOperationListView.SelectedIndices[0], this.nameColumnHeader.Index);
		}

		/// <summary>
		/// Duplicate button event. Call corresponding controller operation.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void duplicateButton_Click(object sender, System.EventArgs e) {
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try {
				this.duplicateRequested(this, EventArgs.Empty);
			}
			finally {
				Cursor.Current = oldCursor;
			}
		}

		/// <summary>
		/// Delete button event. Call corresponding controller operation.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deleteButton_Click(object sender, System.EventArgs e) {
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try {
				this.deleteRequested(this, EventArgs.Empty);
			}
			finally {
				Cursor.Current = oldCursor;
			}
		}

		/// <summary>
		/// Select all items and update ui state.
		/// In addition to SelectedIndexChanged events for individual
		/// items are generated, when this operation was executed,
		/// SelectedIndexChanged event is not generated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void selectAllButton_Click(object sender, System.EventArgs e) {
			// Select all items.
			this.matrixOperationListView.Focus();
			// The handler is detached while rows are selected one by one so the controller gets
			// one SelectedIndexChanged for the whole operation, not one per row; the buttons are
			// then updated and the event raised by hand.
			this.matrixOperationListView.SelectedIndexChanged -= this.matrixOperationListView_SelectedIndexChanged;
			foreach (ListViewItem item in this.matrixOperationListView.Items) {
				item.Selected = true;
			}
			this.matrixOperationListView.SelectedIndexChanged += this.matrixOperationListView_SelectedIndexChanged;

			this.UpdateButtonsEnabled();

			this.selectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Unselect all items and update ui state.
		/// In addition to SelectedIndexChanged events for individual
		/// items are generated, when this operation was executed,
		/// SelectedIndexChanged event is not generated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void unselectAllButton_Click(object sender, System.EventArgs e) {
			// Focus is set first because UpdateButtonsEnabled only enables rename, duplicate and
			// delete while the list has focus.
			this.matrixOperationListView.Focus();
			this.matrixOperationListView.SelectedIndexChanged -= this.matrixOperationListView_SelectedIndexChanged;
			// Rows are deselected from SelectedItems while it is being enumerated, the same as in
			// ClearSelection.
			foreach (ListViewItem item in this.matrixOperationListView.SelectedItems) {
				item.Selected = false;
			}
			this.matrixOperationListView.SelectedIndexChanged += this.matrixOperationListView_SelectedIndexChanged;

			this.UpdateButtonsEnabled();

			this.selectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Update ui state when ther combobox get focus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void presetGroupComboBox_Enter(object sender, EventArgs e) {
			this.UpdateButtonsEnabled();
		}

		/// <summary>
		/// Update ui state when ther list get focus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void matrixOperationListView_GotFocus(object sender, EventArgs e) {
			this.UpdateButtonsEnabled();
			this.listFocused(this, EventArgs.Empty);
		}

		/// <summary>
		/// Adapter method to bridge to user-defined events.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewEditCoord_AfterEdit(object sender, LabelEditEventArgs e) {
			this.renameRequested(this, e);
		}

		/// <summary>
		/// Update context menu ui state.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void testSetupMenu_Popup(object sender, System.EventArgs e) {
			// The context menu ignores focus, unlike the buttons, since right-clicking the list
			// already targets it.
			int selectedCount = this.matrixOperationListView.SelectedIndices.Count;
			this.menuSelectAll.Enabled = ((this.matrixOperationListView.Items.Count > 0) &&
				(selectedCount != this.matrixOperationListView.Items.Count));
			this.menuUnselectAll.Enabled = (selectedCount > 0);
			this.menuRename.Enabled =  (selectedCount == 1);
			this.menuDuplicate.Enabled = (selectedCount > 0);
			this.menuDelete.Enabled = (selectedCount > 0);
		}

		/// <summary>
		/// Scroll to the next item when mouse is beyond the bottom or top of list view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerForScroll_Tick(object sender, System.EventArgs e) {
			// Every tick brings both the next and the previous rows of the hovered row into view,
			// so the list scrolls whichever way the row at the edge allows; the bounds checks skip
			// the first and last rows.
			if (this.currentPointItem != null) {
				if (this.currentPointItem.Index < this.matrixOperationListView.Items.Count - 1) {
					this.matrixOperationListView.Items[this.currentPointItem.Index + 1].EnsureVisible();
				}
				if (this.currentPointItem.Index > 0) {
					this.matrixOperationListView.Items[this.currentPointItem.Index - 1].EnsureVisible();
				}
			}
		}
		/// <summary>
		/// Empty handlers, one per delegate signature, used as the initial value of each event
		/// field.
		/// </summary>
		private static void Fallback (object sender, EventArgs e) {
		}
		private static void Fallback (object sender, System.Windows.Forms.ItemCheckEventArgs e) {
		}
		private static void Fallback (object sender, DragAndDropEventArgs args) {
		}

		private static void Fallback (object sender, System.Windows.Forms.LabelEditEventArgs args) {
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}

				// The edit coordinator is created in the constructor, not by the designer, so it
				// is not in components and has to be disposed here.
				this.listViewEditCoord.Dispose();

			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.shiftButton = new Agilent.B1500.GuiModels.ShiftKey();
			this.ctrlButton = new Agilent.B1500.GuiModels.ControlKey();
			this.matrixOperationListView = new Agilent.B1500.GuiModels.ScrollNoticeListView();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.testSetupMenu = new System.Windows.Forms.ContextMenu();
			this.menuCancel = new System.Windows.Forms.MenuItem();
			this.menuCancelSplit = new System.Windows.Forms.MenuItem();
			this.menuRename = new System.Windows.Forms.MenuItem();
			this.menuDuplicate = new System.Windows.Forms.MenuItem();
			this.menuDelete = new System.Windows.Forms.MenuItem();
			this.menuDeleteSplitter = new System.Windows.Forms.MenuItem();
			this.menuSelectAll = new System.Windows.Forms.MenuItem();
			this.menuUnselectAll = new System.Windows.Forms.MenuItem();
			this.deleteButton = new System.Windows.Forms.Button();
			this.duplicateButton = new System.Windows.Forms.Button();
			this.renameButton = new System.Windows.Forms.Button();
			this.unselectAllButton = new System.Windows.Forms.Button();
			this.selectAllButton = new System.Windows.Forms.Button();
			this.presetGroupComboBox = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.presetGroupLabel = new System.Windows.Forms.Label();
			this.timerForScroll = new System.Windows.Forms.Timer(this.components);
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.shiftButton);
			this.groupBox.Controls.Add(this.ctrlButton);
			this.groupBox.Controls.Add(this.matrixOperationListView);
			this.groupBox.Controls.Add(this.deleteButton);
			this.groupBox.Controls.Add(this.duplicateButton);
			this.groupBox.Controls.Add(this.renameButton);
			this.groupBox.Controls.Add(this.unselectAllButton);
			this.groupBox.Controls.Add(this.selectAllButton);
			this.groupBox.Controls.Add(this.presetGroupComboBox);
			this.groupBox.Controls.Add(this.presetGroupLabel);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(300, 370);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			// 
			// shiftButton
			// 
			this.shiftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.shiftButton.BackColor = System.Drawing.SystemColors.Window;
			this.shiftButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.shiftButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.shiftButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.shiftButton.Location = new System.Drawing.Point(215, 264);
			this.shiftButton.Name = "shiftButton";
			this.shiftButton.Size = new System.Drawing.Size(48, 24);
			this.shiftButton.TabIndex = 4;
			this.shiftButton.Text = "Shift";
			this.shiftButton.UseVisualStyleBackColor = false;
			this.shiftButton.Visible = false;
			// 
			// ctrlButton
			// 
			this.ctrlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlButton.BackColor = System.Drawing.SystemColors.Window;
			this.ctrlButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ctrlButton.Location = new System.Drawing.Point(159, 264);
			this.ctrlButton.Name = "ctrlButton";
			this.ctrlButton.Size = new System.Drawing.Size(48, 24);
			this.ctrlButton.TabIndex = 3;
			this.ctrlButton.Text = "Ctrl";
			this.ctrlButton.UseVisualStyleBackColor = false;
			this.ctrlButton.Visible = false;
			// 
			// matrixOperationListView
			// 
			this.matrixOperationListView.AllowDrop = true;
			this.matrixOperationListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.matrixOperationListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									   this.nameColumnHeader});
			this.matrixOperationListView.ContextMenu = this.testSetupMenu;
			this.matrixOperationListView.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.matrixOperationListView.FullRowSelect = true;
			this.matrixOperationListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.matrixOperationListView.HideSelection = false;
			this.matrixOperationListView.Location = new System.Drawing.Point(16, 64);
			this.matrixOperationListView.Name = "matrixOperationListView";
			this.matrixOperationListView.Size = new System.Drawing.Size(270, 238);
			this.matrixOperationListView.TabIndex = 2;
			this.matrixOperationListView.UseCompatibleStateImageBehavior = false;
			this.matrixOperationListView.View = System.Windows.Forms.View.Details;
			this.matrixOperationListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.matrixOperationListView_ItemDrag);
			this.matrixOperationListView.SelectedIndexChanged += new System.EventHandler(this.matrixOperationListView_SelectedIndexChanged);
			this.matrixOperationListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.matrixOperationListView_DragDrop);
			this.matrixOperationListView.DragOver += new System.Windows.Forms.DragEventHandler(this.matrixOperationListView_DragOver);
			this.matrixOperationListView.DragLeave += new System.EventHandler(this.matrixOperationListView_DragLeave);
			this.matrixOperationListView.DoubleClick += new System.EventHandler(this.matrixOperationListView_DoubleClick);
			this.matrixOperationListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.matrixOperationListView_KeyDown);
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Setup Name";
			this.nameColumnHeader.Width = 200;
			// 
			// testSetupMenu
			// 
			this.testSetupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuCancel,
																						  this.menuCancelSplit,
																						  this.menuRename,
																						  this.menuDuplicate,
																						  this.menuDelete,
																						  this.menuDeleteSplitter,
																						  this.menuSelectAll,
																						  this.menuUnselectAll});
			this.testSetupMenu.Popup += new System.EventHandler(this.testSetupMenu_Popup);
			// 
			// menuCancel
			// 
			this.menuCancel.Index = 0;
			this.menuCancel.Text = "&Cancel";
			// 
			// menuCancelSplit
			// 
			this.menuCancelSplit.Index = 1;
			this.menuCancelSplit.Text = "-";
			// 
			// menuRename
			// 
			this.menuRename.Index = 2;
			this.menuRename.Text = "Re&name";
			this.menuRename.Click += new System.EventHandler(this.renameButton_Click);
			// 
			// menuDuplicate
			// 
			this.menuDuplicate.Index = 3;
			this.menuDuplicate.Text = "D&uplicate";
			this.menuDuplicate.Click += new System.EventHandler(this.duplicateButton_Click);
			// 
			// menuDelete
			// 
			this.menuDelete.Index = 4;
			this.menuDelete.Text = "&Delete";
			this.menuDelete.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// menuDeleteSplitter
			// 
			this.menuDeleteSplitter.Index = 5;
			this.menuDeleteSplitter.Text = "-";
			// 
			// menuSelectAll
			// 
			this.menuSelectAll.Index = 6;
			this.menuSelectAll.Text = "&Select All";
			this.menuSelectAll.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// menuUnselectAll
			// 
			this.menuUnselectAll.Index = 7;
			this.menuUnselectAll.Text = "&Unselect All";
			this.menuUnselectAll.Click += new System.EventHandler(this.unselectAllButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.deleteButton.Enabled = false;
			this.deleteButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteButton.Location = new System.Drawing.Point(200, 338);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(86, 24);
			this.deleteButton.TabIndex = 9;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// duplicateButton
			// 
			this.duplicateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.duplicateButton.Enabled = false;
			this.duplicateButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.duplicateButton.Location = new System.Drawing.Point(108, 338);
			this.duplicateButton.Name = "duplicateButton";
			this.duplicateButton.Size = new System.Drawing.Size(86, 24);
			this.duplicateButton.TabIndex = 8;
			this.duplicateButton.Text = "Duplicate";
			this.duplicateButton.Click += new System.EventHandler(this.duplicateButton_Click);
			// 
			// renameButton
			// 
			this.renameButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.renameButton.Enabled = false;
			this.renameButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.renameButton.Location = new System.Drawing.Point(16, 338);
			this.renameButton.Name = "renameButton";
			this.renameButton.Size = new System.Drawing.Size(86, 24);
			this.renameButton.TabIndex = 7;
			this.renameButton.Text = "Rename";
			this.renameButton.Click += new System.EventHandler(this.renameButton_Click);
			// 
			// unselectAllButton
			// 
			this.unselectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.unselectAllButton.Enabled = false;
			this.unselectAllButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.unselectAllButton.Location = new System.Drawing.Point(108, 308);
			this.unselectAllButton.Name = "unselectAllButton";
			this.unselectAllButton.Size = new System.Drawing.Size(86, 24);
			this.unselectAllButton.TabIndex = 6;
			this.unselectAllButton.Text = "Unselect All";
			this.unselectAllButton.Click += new System.EventHandler(this.unselectAllButton_Click);
			// 
			// selectAllButton
			// 
			this.selectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.selectAllButton.Enabled = false;
			this.selectAllButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.selectAllButton.Location = new System.Drawing.Point(16, 308);
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Size = new System.Drawing.Size(86, 24);
			this.selectAllButton.TabIndex = 5;
			this.selectAllButton.Text = "Select All";
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// presetGroupComboBox
			// 
			this.presetGroupComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.presetGroupComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.presetGroupComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.presetGroupComboBox.Items = new object[0];
			this.presetGroupComboBox.Location = new System.Drawing.Point(14, 36);
			this.presetGroupComboBox.Name = "presetGroupComboBox";
			this.presetGroupComboBox.SelectedIndex = -1;
			this.presetGroupComboBox.SelectionLength = 0;
			this.presetGroupComboBox.SelectionOnly = false;
			this.presetGroupComboBox.SelectionStart = 0;
			this.presetGroupComboBox.Size = new System.Drawing.Size(270, 22);
			this.presetGroupComboBox.TabIndex = 1;
			// 
			// presetGroupLabel
			// 
			this.presetGroupLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.presetGroupLabel.Location = new System.Drawing.Point(16, 16);
			this.presetGroupLabel.Name = "presetGroupLabel";
			this.presetGroupLabel.Size = new System.Drawing.Size(120, 20);
			this.presetGroupLabel.TabIndex = 0;
			this.presetGroupLabel.Text = "Preset Group :";
			// 
			// timerForScroll
			// 
			this.timerForScroll.Interval = 250;
			this.timerForScroll.Tick += new System.EventHandler(this.timerForScroll_Tick);
			// 
			// MatrixOperationListOperationUI
			// 
			this.Controls.Add(this.groupBox);
			this.Name = "MatrixOperationListOperationUI";
			this.Size = new System.Drawing.Size(300, 370);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		#region IMatrixOperationListOperationUI members
		bool IMatrixOperationListOperationUI.Enabled {
			get { return this.Enabled; }
			set { this.Enabled = value; }
		}
		#endregion
	}
}
