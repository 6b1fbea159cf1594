using System;
using System.Windows.Forms;
using System.Resources;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{

	/// <summary>
	/// Coordinator of user interface for matrix operation list.
	/// </summary>
	public class MatrixOperationListCoordinator : SingleAutoRefHolder, IMessaging
	{
		#region fields

		IMatrixPresetList abs;
		MatrixOperationItemCollection items;
		IMatrixOperationListUI gui;
		IMessenger messenger;

		EventHandler onRecall;
		EventHandler onSelectChanged;

		#endregion


		/// <summary>
		/// Initialize an instance of this coordinator.
		/// </summary>
		/// <param name="abs">Matrix preset list model.</param>
		/// <param name="gui">Matrix operation list UI model.</param>
		public MatrixOperationListCoordinator(IMatrixPresetList abs, IMatrixOperationListUI gui) : base(abs)
		{
			this.abs = abs;
			this.items = new MatrixOperationItemCollection();
			this.gui = gui;
			this.messenger = new MessageDialog();

			this.gui.RecallRequested += this.RecallItems;
			this.gui.RenameRequested += this.RenameItem;
			this.gui.DeleteRequested += this.DeleteItems;
			this.gui.SelectChanged += this.SelectItem;

			// Starting both events with an empty handler lets them be raised without a null check,
			// even after every subscriber has been removed.
			this.onRecall = Fallback;
			this.onSelectChanged = Fallback;

			this.ShowMatrixOperationList();
		}


		/// <summary>
		/// Recall items event handler.
		/// </summary>
		public event EventHandler RecallRequested
		{
			add { this.onRecall += value; }
			remove { this.onRecall -= value; }
		}

		/// <summary>
		/// Occurs when the selected matrix operation is changed.
		/// </summary>
		public event EventHandler SelectChanged
		{
			add { this.onSelectChanged += value; }
			remove { this.onSelectChanged -= value; }
		}


		/// <summary>
		/// Clears internal item objects.
		/// </summary>
		/// <param name="disposing">Indicates if to dispose managed objects.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Each item is disposed before the collection is cleared, because clearing alone
				// drops the references without releasing them.
				for (int i = 0; i < this.items.Count; i++)
					this.items[i].Dispose();

				this.items.Clear();
			}

			base.Dispose(disposing);
		}


		/// <summary>Locks current setup.</summary>
		public void LockCurrentSetup() { } // does nothing

		/// <summary>Unlocks current setup.</summary>
		public void UnlockCurrentSetup() { } // does nothing


		/// <summary>
		/// Gets selected items.
		/// </summary>
		public MatrixOperationItemCollection GetSelectedItems()
		{ 
			return this.gui.GetSelectedItems(); 
		}


		/// <summary>
		/// Sets a preset list to display.
		/// </summary>
		/// <param name="newList">New preset list to be displayed.</param>
		public void SetMatrixOperationList(IMatrixPresetList newList)
		{
			// The reference held by the base class is renewed along with the field, so both point
			// to the new list before it is shown.
			base.RenewAutoRef(this.abs = newList);
			this.ShowMatrixOperationList();
		}


		/// <summary>
		/// Shows matrix operation list.
		/// </summary>
		public void ShowMatrixOperationList()
		{
			lock (this)
			{
				// The sequence is copied to an array so the comparison and rebuild work on one
				// fixed snapshot.
				IMatrixPresetSequenceItem[] setups = this.abs.Sequence.ToArray();

				using (new AutoRefBox(setups))
				{
					// Rebuilding only on mismatch avoids resetting the displayed list, and with it
					// the user's selection, when nothing changed.
					if (!this.TestConsistency(setups))
					{
						this.items.Clear();

						for (int i = 0; i < setups.Length; i++)
							this.items.Add(new MatrixOperationItem(setups[i]));

						this.gui.AddRangeListItems(this.items); 
					}
				}
			}
		}


		/// <summary>
		/// Renames matrix operation item.
		/// </summary>
		public void RenameMatrixOperationItem()
		{
			this.gui.BeginEditSelected();
		}


		/// <summary>
		/// Duplicates matrix operation item.
		/// </summary>
		public void DuplicateMatrixOperationItem()
		{
			lock (this)
			{
				MatrixOperationItemCollection setups = this.gui.GetSelectedItems();

				foreach (MatrixOperationItem item in setups)
					this.abs.CopyPreset(((IMatrixPresetSequenceItem)item.Tag).Profile);
			}
		}


		/// <summary>
		/// Deletes matrix operation item.
		/// </summary>
		public void DeleteMatrixOperationItem()
		{
			lock (this)
			{
				MatrixOperationItemCollection setups = this.gui.GetSelectedItems();

				// Only the first selected item's name appears in the confirmation, even when
				// several are selected; an empty selection deletes nothing.
				if (setups.Count > 0 && this.ConfirmDeletingSelectedItems(this.abs.Name, setups[0].Name))
				{
					foreach (MatrixOperationItem item in setups)
					{
						// Indices are looked up per item because each removal shifts the later
						// entries, so the on-screen list and the cached items must be trimmed at
						// the same index.
						int index = this.items.IndexOfTestTag(item);

						if (index >= 0)
						{
							// Cached items, the displayed list and the stored sequence are changed
							// together so that a later consistency test finds them equal and skips
							// rebuilding.
							this.items.RemoveAt(index);
							this.gui.RemoveListItemAt(index);
							this.abs.Sequence.Remove((IMatrixPresetSequenceItem)item.Tag);
						}
					}
				}
			}
		}


		/// <summary>
		/// Deletes all matrix operation items.
		/// </summary>
		public void DeleteAllMatrixOperationItem()
		{
			lock (this)
			{
				MatrixOperationItemCollection items = this.gui.GetItems(); 

				if (this.ConfirmDeletingAllItems(this.abs.Name))
				{
					// Only the stored sequence is changed here; the displayed list is brought back
					// in step the next time the list is shown.
					foreach (MatrixOperationItem item in items)
						this.abs.Sequence.Remove((IMatrixPresetSequenceItem)item.Tag);
				}
			}
		}



		/// <summary>
		/// Sets instance of IMessenger.
		/// </summary>
		/// <param name="messenger">Instance of IMessenger.</param>
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}



		bool ConfirmDeletingSelectedItems(string group, string name)
		{
			string instruction = resources.GetString("InstructionForDeletingSelectedItems");
			string message = resources.GetString("ConfirmationForDeletingSelectedItems");

			return this.Confirm(instruction, string.Format(message, group, name));
		}

		bool ConfirmDeletingAllItems(string group)
		{
			string instruction = resources.GetString("InstructionForDeletingAllItems");
			string message = resources.GetString("ConfirmationForDeletingAllItems");

			return this.Confirm(instruction, string.Format(message, group));
		}


		bool Confirm(string instruction, string message)
		{
			// Cancel is the default button, so pressing Enter does not delete.
			return MessageBox.Show(message, instruction, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK;
		}


		void ShowMatrixOperationList(object sender, EventArgs args)
		{
			this.ShowMatrixOperationList();
		}


		bool TestConsistency(IMatrixPresetSequenceItem[] setups)
		{
			if (setups.Length != this.items.Count)
				return false;

			for (int i = 0; i < setups.Length; i++)
			{
				// The list is rebuilt when any entry differs in sequence item reference, checked
				// state, profile name or key; a length mismatch alone is enough.
				if (setups[i] != this.items[i].Tag
					|| setups[i].Subjected != this.items[i].Subjected
					|| setups[i].Profile.Name != this.items[i].Name
					|| setups[i].Key != this.items[i].Key)
					return false;
			}

			return true;
		}


		void RecallItems(object sender, EventArgs args)
		{
			this.onRecall(this, args);
		}


		void ChangeSequence(object sender, ItemCheckEventArgs args)
		{
			this.abs.Sequence[args.Index].Subjected = args.NewValue.Equals(CheckState.Checked);
		}

		void RenameItem(object sender, LabelEditEventArgs e)
		{
			lock (this)
			{
				// A null label means the edit was cancelled, so nothing is renamed.
				if (e.Label != null)
				{
					try
					{
						this.abs.RenamePreset(this.abs.Sequence[e.Item].Profile, e.Label);
						// The item is rebuilt from the sequence entry after renaming, so it
						// reflects the name the model accepted.
						this.items[e.Item] = new MatrixOperationItem(this.abs.Sequence[e.Item]);
						this.gui.ReplaceListItem(this.items[e.Item], e.Item);
					}
					catch (NlsException ex)
					{
						this.messenger.Notify(ex);
						// On a rejected name the user is notified and the label reverts to its
						// previous text.
						e.CancelEdit = true;
					}
				}
			}
		}

		void DeleteItems(object sender, EventArgs args)
		{
			this.DeleteMatrixOperationItem();
		}

		void SelectItem(object sender, EventArgs e)
		{
			this.onSelectChanged(this, e);
		}


		static void Fallback(object sender, EventArgs args) { }


		static readonly ResourceManager resources = new ResourceManager(typeof(MatrixOperationListCoordinator));

	}
}
