namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

//****************************************************************************
// Class name :        VersatileChannelParamCollectionEditController
// File name :         VersatileChannelParamCollectionEditController.cs
// Class outline :     Controller for the UI pane, and a proxied definition collection.
//****************************************************************************
public class VersatileChannelParamCollectionEditController :
		ParamCollectionEditController, IItemizing, IMessaging
{
    // Data members
    private IVersatileChannelDefinition definitions;

    /// <summary>
    /// Owns the row editors' layout and the Add, Delete, Up and Down button states; rows and
    /// definitions must stay index-aligned.
    /// </summary>
    private IVersatileChannelParamCollectionEditPane uiPane;

    /// <summary>
    /// Taken once from the pane in the constructor; every row index used below is an index into
    /// this list and into the definitions.
    /// </summary>
    private IVersatileChannelParamEditorCollection uiEditors;

    private IMessenger messenger;

    //============================================================================
    // Method name : VersatileChannelParamCollectionEditController
    // Outline     : Constructor
    // Argument    : argParams - parameter collection, argUIPane - UI editor pane
    //============================================================================
	public VersatileChannelParamCollectionEditController
			(IVersatileChannelDefinition argParams, IVersatileChannelParamCollectionEditPane argUIPane)
                : base(new object[] {argParams})
    {
		// Both are dereferenced right away to subscribe events and read counts, so neither may be
		// null.
		if (argParams == null || argUIPane == null)
		{
			throw new System.ArgumentNullException();
		}
		this.definitions = argParams;
		this.uiPane = argUIPane;
		this.uiEditors = argUIPane.Editors;
		// Each Add button stays enabled only while its unit type is below its own limit; for
		// example, SmuCount 3 with SmuMaxCount 4 enables it, and 4 disables it.
		this.uiPane.AddSmu_Enabled = (this.definitions.SmuCount < this.definitions.SmuMaxCount);
		this.uiPane.Add_Enabled = (this.definitions.CmuCount < this.definitions.CmuMaxCount);
		this.uiPane.AddSpgu_Enabled = (this.definitions.SpguCount < this.definitions.SpguMaxCount);
		// Nothing is selected yet, so Delete and the move buttons start disabled until a row is
		// clicked or added.
		this.uiPane.Delete_Enabled = false;
		this.uiPane.Up_Enabled = false;
		this.uiPane.Down_Enabled = false;

        this.uiPane.AddItem += new ParamEditEventHandler(uiPane_AddItem);
        this.uiPane.AddSmuItem += new ParamEditEventHandler(uiPane_AddSmuItem);
        this.uiPane.AddSpguItem += new ParamEditEventHandler(uiPane_AddSpguItem);
        this.uiPane.DeleteItem += new ParamEditEventHandler(uiPane_DeleteItem);
        this.uiPane.SortItem += new ParamEditSortEventHandler(uiPane_SortItem);

        this.uiEditors.Item_Clicked += new ParamEditEventHandler(uiEditors_Item_Clicked);
		// Default messenger until SetMessenger replaces it with the application's.
		this.messenger = new MessageDialog();
    }

    //============================================================================
    // Method name : Refresh
    // Outline     : Read the bound collection, and update the controls accordingly.
    //============================================================================
	public void Refresh()
	{
		// Existing row editors are reused in place; only the surplus is added or removed, so the
		// row count ends equal to the definition count.
		int count = this.definitions.Count;
		for (int i = 0; i < count; i += 1)
		{
			// A fresh proxy is wrapped per refresh, so a reused editor never keeps a proxy for a
			// definition that has moved.
			VersatileChannelParamProxy p = new VersatileChannelParamProxy(this.definitions[i]);
			if (i < this.uiEditors.Count)
			{
				this.uiEditors[i].Proxy = p;
				this.uiEditors[i].Selected = false;
			}
			else
			{
                // Rows beyond the current editor count are appended, which also updates the Add
                // button states.
                AddItem(p);
			}
		}
		if (count < this.uiEditors.Count)
		{
			// Removed from the end backwards so the indices still to be removed do not shift.
			for (int i = this.uiEditors.Count - 1; i >= count; i -= 1)
			{
				this.uiEditors.RemoveAt(i);
			}
		}
		// -1 means no row is selected, which disables Delete, Up and Down.
		this.UpdateButtonEnabled(-1);
	}

    //============================================================================
    // Method name : SetItemizer
    // Outline     : Set the field itemizer
    // Argument    : itemizer - the distributor of field information
    //============================================================================
	public void SetItemizer(IItemizer itemizer)
	{
		this.uiEditors.SetItemizer(itemizer);
	}

    //============================================================================
    // Method name : SetMessenger
    // Outline     : Set the messenger on message dialog box
    // Argument    : messenger - the messenger holder of the application
    //============================================================================
	public void SetMessenger(IMessenger messenger)
	{
		this.uiEditors.SetMessenger(messenger);
		// Both the row editors and this controller's own field are replaced, so later dialogs go
		// through the same messenger.
		this.messenger = messenger;
	}

    //============================================================================
    // Method name : AddSmuItem
    // Outline     : Add an item to the editor and the collection
    //============================================================================
	private int AddSmuItem()
	{
        // The definition is added first and then wrapped, so the new row's index matches the new
        // definition's position.
        return AddItem(new VersatileChannelParamProxy(definitions.AddSmu()));
	}

    //============================================================================
    // Method name : AddCmuItem
    // Outline     : Add an item to the editor and the collection
    //============================================================================
	private int AddCmuItem()
	{
        return AddItem(new VersatileChannelParamProxy(definitions.AddCmu()));
	}

    //============================================================================
    // Method name : AddSpguItem
    // Outline     : Add an item to the editor and the collection
    //============================================================================
	private int AddSpguItem()
	{
        return AddItem(new VersatileChannelParamProxy(definitions.AddSpgu()));
	}

    //============================================================================
    // Method name : AddItem
    // Outline     : Add an item to the editor and the collection
    // Argument    : argProxy - the value to add to the collection
    //============================================================================
	private int AddItem(VersatileChannelParamProxy argProxy)
	{
		// The Add states are recomputed after every add because the definition that was just added
		// may have reached its type's limit.
		int index = this.uiEditors.Add(argProxy);
		this.uiPane.AddSmu_Enabled = (this.definitions.SmuCount < this.definitions.SmuMaxCount);
		this.uiPane.Add_Enabled = (this.definitions.CmuCount < this.definitions.CmuMaxCount);
		this.uiPane.AddSpgu_Enabled = (this.definitions.SpguCount < this.definitions.SpguMaxCount);
		return index;
	}

    //============================================================================
    // Method name : RemoveItem
    // Outline     : Delete an item from the editor and the collection.
    // Argument    : argIndex - the zero-based index of the item to delete.
    //============================================================================
	private void RemoveItem(int argIndex)
	{
		// The editor row is removed first while definitions[argIndex] still names the same entry;
		// both lists must shrink at the same index to stay aligned.
		this.uiEditors.RemoveAt(argIndex);
		definitions.Remove(definitions[argIndex]);
	}

    //============================================================================
    // Method name : UpdateButtonEnabled
    // Outline     : Update the state of buttons of ParamCollectionEdit UI.
    //============================================================================
	private void UpdateButtonEnabled(int target)
	{
		this.uiPane.AddSmu_Enabled = (definitions.SmuCount < definitions.SmuMaxCount);
		this.uiPane.Add_Enabled = (definitions.CmuCount < definitions.CmuMaxCount);
		this.uiPane.AddSpgu_Enabled = (definitions.SpguCount < definitions.SpguMaxCount);
		// target is the selected row index, or -1 for none.
		this.uiPane.Delete_Enabled = (0 <= target);
		// Up needs a row above; with target 0 or fewer than two rows it is disabled.
		this.uiPane.Up_Enabled = (1 <= target) && (2 <= this.uiEditors.Count);
		// Down needs a row below; for 3 rows, target 2 disables it and target 1 enables it.
		this.uiPane.Down_Enabled = (0 <= target) && (target < (this.uiEditors.Count - 1)) && (2 <= this.uiEditors.Count);
	}

    //============================================================================
    // Method name : uiEditors_Item_Clicked
    // Outline     : Click event handler for ParamEditorHolder
    //============================================================================
	private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e)
	{
		// IndexOf gives -1 when the clicked editor is not in the list, which disables the row
		// buttons.
		int index = this.uiEditors.IndexOf(e.Target);
		this.UpdateButtonEnabled(index);
	}

    //============================================================================
    // Method name : uiPane_AddItem
    // Outline     : Add channel typed Item
    //============================================================================
	private void uiPane_AddItem(object sender, ParamEditEventArgs target)
	{
		// This handler adds the CMU type, which the plain Add button stands for.
		int index = this.AddCmuItem();
		this.uiEditors[index].Focus();
		this.UpdateButtonEnabled(index);
	}

    //============================================================================
    // Method name : uiPane_AddSmuItem
    // Outline     : Add SMU typed Item
    //============================================================================
	private void uiPane_AddSmuItem(object sender, ParamEditEventArgs target)
	{
		int index = this.AddSmuItem();
		this.uiEditors[index].Focus();
		this.UpdateButtonEnabled(index);
	}

    //============================================================================
    // Method name : uiPane_AddSpguItem
    // Outline     : Add SPGU typed Item
    //============================================================================
	private void uiPane_AddSpguItem(object sender, ParamEditEventArgs target)
	{
		int index = this.AddSpguItem();
		this.uiEditors[index].Focus();
		this.UpdateButtonEnabled(index);
	}

    //============================================================================
    // Method name : uiPane_DeleteItem
    // Outline     : Delete Item
    //============================================================================
	private void uiPane_DeleteItem(object sender, ParamEditEventArgs target)
	{
		// Only the first selected row is acted on, even if more are selected.
		int[] indices = this.uiEditors.SelectedIndices;
		if (indices.Length < 1)
		{
			return;
		}
		int first = indices[0];

		// Focus moves before the row is removed so focus never stays on a control that is about to
		// go away.
		if (0 < first)
		{
			// Focus to item above.
			this.uiEditors[first - 1].Focus();
		}
		else if (first == 0 && 1 < this.uiEditors.Count)
		{
			// Focus to item below.
			this.uiEditors[first + 1].Focus();
		}
		this.RemoveItem(first);
		// After removal the selection falls to the row above; when the first row was deleted and
		// rows remain, the new first row keeps index 0. Deleting the only row gives -1.
		this.UpdateButtonEnabled((first == 0 && 0 < this.uiEditors.Count) ? first : first - 1);
	}

    //============================================================================
    // Method name : uiPane_SortItem
    // Outline     : Sort Item
    //============================================================================
	private void uiPane_SortItem(object sender, ParamEditSortEventArgs e)
	{
		// The move buttons are enabled only when a neighbour exists, so first-1 and first+1 are
		// expected to be in range here.
		int[] indices = this.uiEditors.SelectedIndices;
		if (indices.Length < 1)
		{
			return;
		}
		int first = indices[0];

		if (e.Direction == ParamEditSortEventArgs.SortDirection.Up)
		{
			// Editor and definition are moved by the same step so the two lists stay
			// index-aligned; the definition is looked up before its position changes.
			this.uiEditors.MoveTo(first, first - 1);
            this.definitions.Move(this.definitions[first], -1);
			this.UpdateButtonEnabled(first - 1);
		}
		else if (e.Direction == ParamEditSortEventArgs.SortDirection.Down)
		{
			this.uiEditors.MoveTo(first, first + 1);
            this.definitions.Move(this.definitions[first], 1);
			this.UpdateButtonEnabled(first + 1);
		}
	}
}
}
