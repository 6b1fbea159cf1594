/*
 * Keeps a list of row editors in step with a command script sequence, with one editor for each
 * command, and drives the pane's Add, Delete, Up and Down buttons. Pane events for add, delete and
 * sort, and clicks on an editor, come in through handlers. These handlers change the editor list
 * and the command sequence together, renumber the rows affected and recompute which buttons are
 * enabled. Refresh rebuilds the rows from the sequence by reusing existing editors, appending new
 * ones and trimming extras from the end. The itemizer and messenger are passed down to the
 * editors, and the messenger starts as a MessageDialog until SetMessenger replaces it.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class VersatileCommandParamCollectionEditController 
		: ParamCollectionEditController, IItemizing, IMessaging
	{
		private ICommandScriptSequence commands;
		private IVersatileCommandParamCollectionEditPane uiPane;
		private IVersatileCommandParamEditorCollection uiEditors;
		private IMessenger messenger;

		public VersatileCommandParamCollectionEditController(
			ICommandScriptSequence argParams, IVersatileCommandParamCollectionEditPane argUIPane)
			: base(new object[]{argParams})
		{
			if (
				(argParams == null) ||  
				(argUIPane == null) ||
				false
				)
			{
				throw new ArgumentNullException();
			}
			commands = argParams;
			uiPane = argUIPane;
			uiEditors = argUIPane.Editors;
			
			// Nothing is selected at first, so only Add is enabled, which is the same state
			// UpdateButtonEnabled(-1) produces.
			uiPane.Add_Enabled = true;
			uiPane.Delete_Enabled = false;
			uiPane.Up_Enabled = false;
			uiPane.Down_Enabled = false;
			
			
			uiPane.AddItem += new ParamEditEventHandler(uiPane_AddItem);
			uiPane.DeleteItem += new ParamEditEventHandler(uiPane_DeleteItem);
			uiPane.SortItem +=new ParamEditSortEventHandler(uiPane_SortItem);
			uiEditors.Item_Clicked += new ParamEditEventHandler(uiEditors_Item_Clicked);
			
			messenger = new MessageDialog();
			
			
		}

		public void Refresh()
		{
			int commandsCount = commands.Count;
			for (int i = 0; i < commandsCount; i++)//I start with 0 because line number is zero-based
			{
				VersatileCommandParamProxy cmd = 
					new VersatileCommandParamProxy(commands[i]);
				// An existing editor is reused by pointing it at a new proxy and clearing its
				// selection; only rows beyond the current editor count are created.
				if (i < uiEditors.Count)
				{
					uiEditors[i].Proxy = cmd;
					uiEditors[i].Selected = false;
				}
				else
				{
					AddItem(cmd);
				}
                uiEditors[i].SetLineNumber(i);
			}
			if (commandsCount < uiEditors.Count)
			{
				// Removing from the end keeps the lower indices valid while the loop runs.
				for (int i = uiEditors.Count - 1; i >= commandsCount; i--)//reverse order to delete
				{
					uiEditors.RemoveAt(i);
				}
			}
            UpdateButtonEnabled(-1);
        }

		public void SetItemizer(IItemizer itemizer)
		{
			uiEditors.SetItemizer(itemizer);
		}

        public void SetMessenger(IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }

		/// <summary>
		/// Appends a new command to the sequence, wraps it in a proxy and adds a matching editor
		/// row, returning that row's index.
		/// </summary>
		private int AddItem()
		{
			return AddItem(new VersatileCommandParamProxy(commands.Add()));
		}

		private int AddItem(VersatileCommandParamProxy argProxy)
		{
			int itemNum = uiEditors.Add(argProxy);
			uiEditors[itemNum].SetLineNumber(itemNum);
			return itemNum;
		}

		/// <summary>
		/// Editors after the removed one shift down by one, so each is renumbered from argIndex
		/// onward. The command is looked up by the same index, so both lists must be in step before
		/// the call.
		/// </summary>
		private void RemoveItem(int argIndex)
		{
			uiEditors.RemoveAt(argIndex);
			for (int i = argIndex; i < uiEditors.Count; i++)
			{
				uiEditors[i].SetLineNumber(i);
			}
			commands.Remove(commands[argIndex]);
		}

        /// <summary>
        /// target is the index of the selected row, or -1 for none. For example, with 3 rows,
        /// target 0 enables Delete and Down, target 1 enables all four, and target 2 enables Delete
        /// and Up.
        /// </summary>
        private void UpdateButtonEnabled(int target)
        {
            uiPane.Add_Enabled = true;
            uiPane.Delete_Enabled = target >= 0;
            uiPane.Up_Enabled = target >= 1 && uiEditors.Count >= 2;
            uiPane.Down_Enabled = target >= 0 && target < uiEditors.Count - 1 && uiEditors.Count >= 2;
        }

		private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e)
		{
			int targetIndex = uiEditors.IndexOf(e.Target);
            UpdateButtonEnabled(targetIndex);
		}

		private void uiPane_AddItem(object sender, ParamEditEventArgs target)
		{
			int addIndex = AddItem();
			uiEditors[addIndex].Focus();
            UpdateButtonEnabled(addIndex);
		}

		private void uiPane_DeleteItem(object sender, ParamEditEventArgs e)
		{
			int[] selected = uiEditors.SelectedIndices;
			if (selected.Length < 1)
			{
				return;
			}
			// Only the first selected row is acted on. Focus moves to a neighbour before removal:
			// the row above, or the row below when the first row is deleted.
			int deleteIndex = selected[0];
			if (deleteIndex > 0)
			{
				uiEditors[deleteIndex - 1].Focus();
			}
			else if (deleteIndex == 0 && uiEditors.Count > 1)
			{
				uiEditors[deleteIndex + 1].Focus();
			}
			RemoveItem(deleteIndex);
            // After deleting row 0 the new first row stays the target; otherwise the row above
            // becomes the target, so deleting row 3 targets row 2. Deleting the only row passes
            // -1.
            UpdateButtonEnabled((deleteIndex == 0 && uiEditors.Count > 0) ? deleteIndex : deleteIndex -1);
		}

        private void uiPane_SortItem(object sender, ParamEditSortEventArgs e)
        {
            int[] selected = uiEditors.SelectedIndices;
            if (selected.Length < 1)
            {
                return;
            }
            // Only the first selected index moves. The editor and the command move by the same
            // step, and only the two swapped rows are renumbered.
            int index = selected[0];
            if (e.Direction == ParamEditSortEventArgs.SortDirection.Up)
            {
                uiEditors.MoveTo(index, index - 1);
                commands.Move(commands[index], -1);
                uiEditors[index - 1].SetLineNumber(index - 1);
                uiEditors[index].SetLineNumber(index);
                UpdateButtonEnabled(index - 1);
            }
            else if (e.Direction == ParamEditSortEventArgs.SortDirection.Down)
            {
                uiEditors.MoveTo(index, index + 1);
                commands.Move(commands[index], 1);
                uiEditors[index].SetLineNumber(index);
                uiEditors[index + 1].SetLineNumber(index + 1);
                UpdateButtonEnabled(index + 1);
            }
        }
	}
}
