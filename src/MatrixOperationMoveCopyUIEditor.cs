/*
 * Edits two matrix preset lists side by side: the right one starts as the set's effective list and
 * the left one as another enumerated list. Items can be copied or moved between the lists,
 * reordered by drag and drop, renamed, duplicated or deleted. Each list control's group selector
 * is wired through a DescriptorProxy to getter, setter and candidate delegates here, so choosing
 * another list updates groupR or groupL and rebuilds that side. Most sequence changes are followed
 * by UpdateItemsGroupR or UpdateItemsGroupL, which repopulate the control and re-evaluate the
 * matching move button; rename and delete patch the affected rows instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using System.Resources;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
  public class MatrixOperationMoveCopyUIEditor: SingleAutoRefHolder, IItemizing, IMessaging {
    private static readonly ResourceManager resources = new ResourceManager(typeof(MatrixOperationMoveCopyUIEditor));
    IMatrixPresetListSet listSet;
    IMatrixOperationMoveCopyUI gui;
    IMatrixPresetList groupR;
    IMatrixPresetList groupL;
    /// <summary>
    /// Holds the guards for the lists of the latest enumeration; RenewCandidates replaces them on
    /// each enumeration, and Dispose releases them.
    /// </summary>
    AutoRef[] candidatesAll;
    /// <summary>
    /// Defaults to a MessageDialog until SetMessenger replaces it, and is used here only to report
    /// rename failures.
    /// </summary>
    IMessenger messenger;

    /// <summary>
    /// Hooks every GUI event and both group proxies, then fills both lists; a null listSet throws
    /// ArgumentNullException.
    /// </summary>
    public MatrixOperationMoveCopyUIEditor(IMatrixPresetListSet listSet, IMatrixOperationMoveCopyUI gui)
      : base(listSet) {
      if (listSet == null) {
        throw new ArgumentNullException();
      }
      this.listSet = listSet;
      this.gui = gui;
      this.messenger = new MessageDialog();
      IMatrixPresetList[] candidates = listSet.Enumerate();
      this.candidatesAll = AutoRef.CreateArray(candidates);
      this.groupR = listSet.EffectiveList;
      // The left side takes whichever of the first two enumerated lists has a name different from
      // the effective one. For [A, B] with A effective it is B, and with B effective it is A. With
      // fewer than two lists there is no left group.
      if (candidates.Length >= 2) {
        this.groupL = candidates[0].Name == groupR.Name ? candidates[1] : candidates[0];
      } else {
        this.groupL = null;
      }
      gui.MoveRightClicked += new EventHandler(gui_MoveRightClicked);
      gui.MoveLeftClicked += new EventHandler(gui_MoveLeftClicked);
      gui.MatrixListRight.SelectedIndexChanged += new EventHandler(MatrixListRight_SelectedIndexChanged);
      gui.MatrixListRight.ListFocused += new EventHandler(MatrixListRight_ListFocused);
      gui.MatrixListRight.RenameRequested += new LabelEditEventHandler(MatrixListRight_RenameRequested);
      gui.MatrixListRight.DuplicateRequested += new EventHandler(MatrixListRight_DuplicateRequested);
      gui.MatrixListRight.DeleteRequested += new EventHandler(MatrixListRight_DeleteRequested);
      gui.MatrixListRight.DragAndDrop += new DragAndDropEventHandler(MatrixListRight_DragAndDrop);
      gui.MatrixListLeft.SelectedIndexChanged += new EventHandler(MatrixListLeft_SelectedIndexChanged);
      gui.MatrixListLeft.ListFocused += new EventHandler(MatrixListLeft_ListFocused);
      gui.MatrixListLeft.RenameRequested += new LabelEditEventHandler(MatrixListLeft_RenameRequested);
      gui.MatrixListLeft.DuplicateRequested += new EventHandler(MatrixListLeft_DuplicateRequested);
      gui.MatrixListLeft.DeleteRequested += new EventHandler(MatrixListLeft_DeleteRequested);
      gui.MatrixListLeft.DragAndDrop += new DragAndDropEventHandler(MatrixListLeft_DragAndDrop);
      // Each group selector reads, sets and lists its group only through these delegates, so
      // picking another list in the control lands in SetGroupRValue or SetGroupLValue.
      gui.MatrixListRight.GroupCoordinator.Proxy = new DescriptorProxy(SetGroupRValue,
                                                                    GetGroupRValue,
                                                                    null,
                                                                    null,
                                                                    GetGroupRCandidates);
      gui.MatrixListLeft.GroupCoordinator.Proxy = new DescriptorProxy(SetGroupLValue,
                                                                      GetGroupLValue,
                                                                      null,
                                                                      null,
                                                                      GetGroupLCandidates);
      UpdateItemsGroupR();
      UpdateItemsGroupL();
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        // Releases the candidate guards taken at construction or by the latest enumeration, before
        // base disposal runs.
        foreach (AutoRef candidate in candidatesAll) {
          candidate.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each new enumeration gets its own guards; those of the previous one are released after the
    /// new ones hold the lists.
    /// </summary>
    private void RenewCandidates(IMatrixPresetList[] candidates) {
      AutoRef[] previous = this.candidatesAll;
      this.candidatesAll = AutoRef.CreateArray(candidates);
      foreach (AutoRef candidate in previous) {
        candidate.Dispose();
      }
    }

    public void SetItemizer(IItemizer itemizer) {
      this.gui.MatrixListRight.GroupCoordinator.Itemizer = itemizer;
      this.gui.MatrixListLeft.GroupCoordinator.Itemizer = itemizer;
    }

    /// <summary>
    /// Both group coordinators receive the messenger too, so they and the rename handlers here
    /// report through the same object.
    /// </summary>
    public void SetMessenger(IMessenger messenger) {
      this.gui.MatrixListRight.GroupCoordinator.Messenger = messenger;
      this.gui.MatrixListLeft.GroupCoordinator.Messenger = messenger;
      this.messenger = messenger;
    }

    /// <summary>
    /// Repeats the constructor's choice of groups for a new set, renewing the base reference and
    /// the candidate guards. It signals both proxies that their candidates and values changed
    /// before rebuilding both lists.
    /// </summary>
    public void Refresh(IMatrixPresetListSet listSet) {
      // The assignment happens first, so RenewAutoRef receives the new set and this.listSet
      // already points to it.
      RenewAutoRef(this.listSet = listSet);
      IMatrixPresetList[] candidates = listSet.Enumerate();
      RenewCandidates(candidates);
      this.groupR = listSet.EffectiveList;
      if (candidates.Length >= 2) {
        this.groupL = candidates[0].Name == groupR.Name ? candidates[1] : candidates[0];
      } else {
        this.groupL = null;
      }
      ((IDescriptorProxyManip)gui.MatrixListRight.GroupCoordinator.Proxy).AssertCandidatesChange();
      ((IDescriptorProxyManip)gui.MatrixListLeft.GroupCoordinator.Proxy).AssertCandidatesChange();
      ((IDescriptorProxyManip)gui.MatrixListRight.GroupCoordinator.Proxy).AssertValueChange();
      ((IDescriptorProxyManip)gui.MatrixListLeft.GroupCoordinator.Proxy).AssertValueChange();
      UpdateItemsGroupR();
      UpdateItemsGroupL();
    }

    /// <summary>
    /// Wraps each item of a ToArray snapshot of the right sequence in a MatrixOperationItem inside
    /// an AutoRefBox scope around the array; a null groupR yields an empty list. Move-left is then
    /// enabled only when a left group exists and the right list has a selection.
    /// </summary>
    private void UpdateItemsGroupR() {
      MatrixOperationItemCollection items = new MatrixOperationItemCollection();
      if (groupR != null) {
        IMatrixPresetSequenceItem[] matrixPresetSequenceItems = groupR.Sequence.ToArray();
        using (new AutoRefBox(matrixPresetSequenceItems)) {
          for (int i = 0; i < matrixPresetSequenceItems.Length; i += 1) {
            items.Add(new MatrixOperationItem(matrixPresetSequenceItems[i]));
          }
        }
      }
      gui.MatrixListRight.Refresh(items);
      gui.MoveLeftEnabled = (groupL != null) && (gui.MatrixListRight.GetSelectedIndices().Length > 0);
    }

    /// <summary>
    /// Mirrors UpdateItemsGroupR for the left side, except that move-right depends only on the left
    /// list's selection.
    /// </summary>
    private void UpdateItemsGroupL() {
      MatrixOperationItemCollection items = new MatrixOperationItemCollection();
      if (groupL != null) {
        IMatrixPresetSequenceItem[] matrixPresetSequenceItems = groupL.Sequence.ToArray();
        using (new AutoRefBox(matrixPresetSequenceItems)) {
          for (int i = 0; i < matrixPresetSequenceItems.Length; i += 1) {
            items.Add(new MatrixOperationItem(matrixPresetSequenceItems[i]));
          }
        }
      }
      gui.MatrixListLeft.Refresh(items);
      gui.MoveRightEnabled = gui.MatrixListLeft.GetSelectedIndices().Length > 0;
    }

    /// <summary>
    /// Enumerates afresh, renewing the guards, and offers each list whose name differs from the
    /// left group's, so the list shown on the left is not offered on the right. Names, not
    /// references, decide the match.
    /// </summary>
    private IDescriptorSet GetCandidatesForGroupR() {
      IMatrixPresetList[] candidates = listSet.Enumerate();
      RenewCandidates(candidates);
      DescriptorSet set = new DescriptorSet();
      int length = candidates.Length;
      for (int i = 0; i < length; i += 1) {
        if (groupL != null && candidates[i].Name != groupL.Name) {
          set.ForceAdd(candidates[i]);
        }
      }
      return set;
    }

    /// <summary>
    /// Works like GetCandidatesForGroupR, but excludes the list whose name matches the right
    /// group's.
    /// </summary>
    private IDescriptorSet GetCandidatesForGroupL() {
      IMatrixPresetList[] candidates = listSet.Enumerate();
      RenewCandidates(candidates);
      DescriptorSet set = new DescriptorSet();
      int length = candidates.Length;
      for (int i = 0; i < length; i += 1) {
        if (candidates[i].Name != groupR.Name) {
          set.ForceAdd(candidates[i]);
        }
      }
      return set;
    }

    /// <summary>
    /// Called through the right selector's proxy when the user picks a list. The cast relies on the
    /// candidates being IMatrixPresetList objects, as GetCandidatesForGroupR builds them.
    /// </summary>
    private void SetGroupRValue(IDescriptor item) {
      Cursor cursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      try {
        this.groupR = (IMatrixPresetList)item;
        UpdateItemsGroupR();
      } finally {
        Cursor.Current = cursor;
      }
    }

    private IDescriptor GetGroupRValue() {
      return groupR;
    }

    private IDescriptorSet GetGroupRCandidates() {
      return GetCandidatesForGroupR();
    }

    private void SetGroupLValue(IDescriptor item) {
      Cursor cursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      try {
        this.groupL = (IMatrixPresetList)item;
        UpdateItemsGroupL();
      } finally {
        Cursor.Current = cursor;
      }
    }

    /// <summary>
    /// Besides returning the left group, this getter disables both move buttons when there is no
    /// left group. It also enables or disables the left list control to match.
    /// </summary>
    private IDescriptor GetGroupLValue() {
      if (groupL == null) {
        gui.MoveLeftEnabled = gui.MoveRightEnabled = false;
      }
      gui.MatrixListLeft.Enabled = groupL != null;
      return groupL;
    }

    private IDescriptorSet GetGroupLCandidates() {
      return GetCandidatesForGroupL();
    }

    /// <summary>
    /// Keeps each selected index whose item's profile the destination accepts. An NlsException from
    /// AssertUniqueness marks a conflict, and the index is then kept only if the user confirms
    /// overwriting. Order is preserved: for {0, 2, 3}, where item 2 conflicts and the user cancels,
    /// the result is {0, 3}.
    /// </summary>
    private int[] GetUniqueSetupIndices(IMatrixPresetList source, int[] indices, IMatrixPresetList destination) {
      int[] uniqueIndices = new int[0];
      foreach (int i in indices) {
        try {
          destination.AssertUniqueness(source.Sequence[i].Profile);
          uniqueIndices = AddIntArray(uniqueIndices, i);
        } catch (NlsException ex) {
          if (ConfirmAssertUniquness(ex)) {
            uniqueIndices = AddIntArray(uniqueIndices, i);
          }
        }
      }
      return uniqueIndices;
    }

    /// <summary>
    /// OK is the default button here, unlike in the deletion prompt.
    /// </summary>
    private bool ConfirmAssertUniquness(NlsException exception) {
      string message = exception.Message + Environment.NewLine + Environment.NewLine + resources.GetString("ConfirmationForOverwritingMatrix");
      string instruction = resources.GetString("InstructionForOverwritingMatrix");
      DialogResult result = MessageBox.Show(message,
        instruction,
        MessageBoxButtons.OKCancel,
        MessageBoxIcon.Warning,
        MessageBoxDefaultButton.Button1);
      return result == DialogResult.OK;
    }

    private int[] AddIntArray(int[] array, int i) {
      // CopyTo's receiver is evaluated before the argument assigns a new array, so the old
      // contents land in the new array, which is one longer. For example, {0, 3} plus 5 gives {0,
      // 3, 5}.
      array.CopyTo(array = new int[array.Length + 1], 0);
      array[array.Length - 1] = i;
      return array;
    }

    // To duplicate setting item, use the IMatrixPreset interface, not the IMatrixPresetSequenceItem interface.
    // IMatrixPreset.Name means to be an identifier of settings. If the IMatrixPresetSequenceItem interface is
    // used to duplicate the item with new name, the item will be recognized as a different matrix measure.
    private void DuplicateMatrixOperationItems(IMatrixPresetList list, int[] indices) {
      IMatrixPresetSequence sequence = list.Sequence;
      using (new AutoRef(sequence)) {
        for (int point = 0; point < indices.Length; point += 1) {
          list.CopyPreset(sequence[indices[point]].Profile);
        }
      }
    }

    /// <summary>
    /// For one index the confirmation names the item; for several it gives the count. With no
    /// indices there is no dialog, nothing is deleted and false is returned.
    /// </summary>
    private bool DeleteMatrixOperationItems(IMatrixPresetList list, int[] indices) {
      bool confirmed = false;
      if (indices.Length == 1) {
        confirmed = ConfirmDeletingSingleItem(list.Name, list.Sequence[indices[0]].Profile.Name);
      }
      else if (indices.Length > 1) {
        confirmed = ConfirmDeletingPluralItems(list.Name, indices.Length);
      }
      if (confirmed) {
        DeleteItems(list, indices);
      }
      return confirmed;
    }

    private void DeleteItems(IMatrixPresetList list, int[] indices) {
      IMatrixPresetSequence sequence = list.Sequence;
      using (new AutoRef(sequence)) {
        // Removing from the last index back keeps earlier positions valid when the indices ascend.
        // For {1, 3}, removing 1 first would shift the item at 3 down to 2.
        for (int point = indices.Length - 1; point >= 0; point -= 1) {
          sequence.Remove(sequence[indices[point]]);
        }
      }
    }

    private bool ConfirmDeletingSingleItem(string group, string name) {
      string instruction = resources.GetString("InstructionForDeletingSelectedItems");
      string message = resources.GetString("ConfirmationForDeletingSingleItem");
      return Confirm(instruction, string.Format(message, group, name));
    }

    private bool ConfirmDeletingPluralItems(string group, int number) {
      string instruction = resources.GetString("InstructionForDeletingSelectedItems");
      string message = resources.GetString("ConfirmationForDeletingPluralItems");
      return Confirm(instruction, string.Format(message, number, group));
    }

    /// <summary>
    /// Cancel is the default button, so pressing Enter does not confirm a deletion.
    /// </summary>
    private bool Confirm(string instruction, string message) {
      DialogResult messageBoxResult = MessageBox.Show(message,
        instruction,
        MessageBoxButtons.OKCancel,
        MessageBoxIcon.Warning,
        MessageBoxDefaultButton.Button2);
      return messageBoxResult == DialogResult.OK;
    }

    /// <summary>
    /// Transfers the selected left items that pass the uniqueness check. A copy leaves the left
    /// sequence unchanged, so only the right list is rebuilt, while a move rebuilds both.
    /// </summary>
    private void gui_MoveRightClicked(object sender, EventArgs e) {
      int[] indices = GetUniqueSetupIndices(groupL, gui.MatrixListLeft.GetSelectedIndices(), groupR);
      if (indices.Length != 0) {
        if (gui.CopyChecked) {
          groupL.Sequence.Copy(indices, groupR.Sequence);
        } else {
          groupL.Sequence.Move(indices, groupR.Sequence);
          UpdateItemsGroupL();
        }
        UpdateItemsGroupR();
      }
    }

    /// <summary>
    /// Mirrors gui_MoveRightClicked for transfers from right to left.
    /// </summary>
    private void gui_MoveLeftClicked(object sender, EventArgs e) {
      int[] indices = GetUniqueSetupIndices(groupR, gui.MatrixListRight.GetSelectedIndices(), groupL);
      if (indices.Length > 0) {
        if (gui.CopyChecked) {
          groupR.Sequence.Copy(indices, groupL.Sequence);
        } else {
          groupR.Sequence.Move(indices, groupL.Sequence);
          UpdateItemsGroupR();
        }
        UpdateItemsGroupL();
      }
    }

    private void MatrixListRight_SelectedIndexChanged(object sender, EventArgs e) {
      gui.MoveLeftEnabled = (groupL != null) && (gui.MatrixListRight.GetSelectedIndices().Length > 0);
    }

    /// <summary>
    /// A null Label means the edit ended without new text, so nothing is renamed. On NlsException
    /// the user is notified and CancelEdit restores the old label.
    /// </summary>
    private void MatrixListRight_RenameRequested(object sender, LabelEditEventArgs e) {
      if (e.Label != null) {
        try {
          groupR.RenamePreset(groupR.Sequence[e.Item].Profile, e.Label);
          // Only this row is replaced, built from the renamed sequence item, instead of rebuilding
          // the whole list.
          gui.MatrixListRight.ReplaceListItem(new MatrixOperationItem(groupR.Sequence[e.Item]), e.Item);
        } catch (NlsException exception) {
          messenger.Notify(exception);
          e.CancelEdit = true;
        }
      }
    }

    private void MatrixListRight_DuplicateRequested(object sender, EventArgs e) {
      DuplicateMatrixOperationItems(groupR, gui.MatrixListRight.GetSelectedIndices());
      UpdateItemsGroupR();
    }

    private void MatrixListRight_DeleteRequested(object sender, EventArgs e) {
      int[] indices = gui.MatrixListRight.GetSelectedIndices();
      if (DeleteMatrixOperationItems(groupR, indices)) {
        // On confirmation the deleted rows are removed from the control directly; the move button
        // is re-evaluated either way.
        gui.MatrixListRight.RemoveListItems(indices);
      }
      gui.MoveLeftEnabled = (groupL != null) && (gui.MatrixListRight.GetSelectedIndices().Length > 0);
    }

    /// <summary>
    /// Clearing the other list keeps a selection on only one side at a time.
    /// </summary>
    private void MatrixListRight_ListFocused(object sender, EventArgs e) {
      gui.MatrixListLeft.ClearSelection();
    }

    private void MatrixListLeft_SelectedIndexChanged(object sender, EventArgs e) {
      gui.MoveRightEnabled = gui.MatrixListLeft.GetSelectedIndices().Length > 0;
    }

    private void MatrixListLeft_RenameRequested(object sender, LabelEditEventArgs e) {
      if (e.Label != null) {
        try {
          groupL.RenamePreset(groupL.Sequence[e.Item].Profile, e.Label);
          gui.MatrixListLeft.ReplaceListItem(new MatrixOperationItem(groupL.Sequence[e.Item]), e.Item);
        } catch (NlsException exception) {
          messenger.Notify(exception);
          e.CancelEdit = true;
        }
      }
    }

    private void MatrixListLeft_DuplicateRequested(object sender, EventArgs e) {
      DuplicateMatrixOperationItems(groupL, gui.MatrixListLeft.GetSelectedIndices());
      UpdateItemsGroupL();
    }

    private void MatrixListLeft_DeleteRequested(object sender, EventArgs e) {
      int[] indices = gui.MatrixListLeft.GetSelectedIndices();
      if (DeleteMatrixOperationItems(groupL, indices)) {
        gui.MatrixListLeft.RemoveListItems(indices);
      }
      gui.MoveRightEnabled = gui.MatrixListLeft.GetSelectedIndices().Length > 0;
    }

    private void MatrixListLeft_ListFocused(object sender, EventArgs e) {
      gui.MatrixListRight.ClearSelection();
    }

    /// <summary>
    /// Finds where the dragged item came from by checking which group's sequence holds it at
    /// SourceIndex. Within the right list it is reordered, and a drop at the end (TargetIndex equal
    /// to Count) is clamped to Count - 1, so with 3 items a target of 3 moves it to 2. An item from
    /// the left list must pass the uniqueness check, then is copied or moved to TargetIndex
    /// according to the Copy check box.
    /// </summary>
    private void MatrixListRight_DragAndDrop(object sender, DragAndDropEventArgs e) {
      if (e.Source is IMatrixPresetSequenceItem) {
        IMatrixPresetSequenceItem item = (IMatrixPresetSequenceItem)e.Source;
        int sourceIndex = e.SourceIndex;
        int targetIndex = e.TargetIndex;
        if (groupR.Sequence.IndexOf(item) == sourceIndex) {
          if (sourceIndex != targetIndex) {
            groupR.Sequence.Move(sourceIndex, ((targetIndex == groupR.Sequence.Count) ? (targetIndex - 1) : targetIndex));
            UpdateItemsGroupR();
          }
        } else if (groupL.Sequence.IndexOf(item) == sourceIndex) {
          int[] unique = GetUniqueSetupIndices(groupL, new int[] { sourceIndex }, groupR);
          if (unique.Length > 0) {
            if (gui.CopyChecked) {
              groupL.Sequence.Copy(unique[0], groupR.Sequence, targetIndex);
            } else {
              groupL.Sequence.Move(unique[0], groupR.Sequence, targetIndex);
              UpdateItemsGroupL();
            }
            UpdateItemsGroupR();
          }
        }
      }
    }

    /// <summary>
    /// Mirrors MatrixListRight_DragAndDrop with the two sides swapped.
    /// </summary>
    private void MatrixListLeft_DragAndDrop(object sender, DragAndDropEventArgs e) {
      if (e.Source is IMatrixPresetSequenceItem) {
        IMatrixPresetSequenceItem item = (IMatrixPresetSequenceItem)e.Source;
        int sourceIndex = e.SourceIndex;
        int targetIndex = e.TargetIndex;
        if (groupL.Sequence.IndexOf(item) == sourceIndex) {
          if (sourceIndex != targetIndex) {
            groupL.Sequence.Move(sourceIndex, ((targetIndex == groupL.Sequence.Count) ? (targetIndex - 1) : targetIndex));
            UpdateItemsGroupL();
          }
        } else if (groupR.Sequence.IndexOf(item) == sourceIndex) {
          int[] unique = GetUniqueSetupIndices(groupR, new int[] { sourceIndex }, groupL);
          if (unique.Length > 0) {
            if (gui.CopyChecked) {
              groupR.Sequence.Copy(unique[0], groupL.Sequence, targetIndex);
            } else {
              groupR.Sequence.Move(unique[0], groupL.Sequence, targetIndex);
              UpdateItemsGroupR();
            }
            UpdateItemsGroupL();
          }
        }
      }
    }
  }
}
