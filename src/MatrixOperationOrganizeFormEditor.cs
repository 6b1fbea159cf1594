/*
 * Builds the organize form and two editors, binding each editor to one of the form's panels and to
 * one preset list set. It forwards itemizer, messenger, refresh and dispose calls to the editors.
 * When the list-set editor raises PresetGroupChanged, the move/copy editor is refreshed against
 * the current set so the two panels stay in step. ShowForm opens the form modally; because its
 * close button only hides it, the form can be shown again until this editor is disposed.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Profile;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
   {
   /// <summary>
   /// Summary description for MatrixOperationOrganizeFormEditor.
   /// </summary>
   public class MatrixOperationOrganizeFormEditor : SingleAutoRefHolder, IItemizing, IMessaging
      {
      IMatrixPresetListSet listSet;
      MatrixOperationOrganizeForm form;
      MatrixOperationListSetOperationUIEditor listSetEditor;
      MatrixOperationMoveCopyUIEditor moveCopyEditor;

      public MatrixOperationOrganizeFormEditor(IMatrixPresetListSet listSet)
         : base(listSet)
         {
         if (listSet == null)
            throw new ArgumentNullException();

         this.listSet = listSet;

         this.form = new MatrixOperationOrganizeForm();

         this.listSetEditor = new MatrixOperationListSetOperationUIEditor(listSet, this.form.MatrixSetOpeUI);
         // The list panel changes preset groups, and the move/copy panel must reflect those
         // changes.
         this.listSetEditor.PresetGroupChanged += new EventHandler(listSetEditor_PresetGroupChanged);

         this.moveCopyEditor = new MatrixOperationMoveCopyUIEditor(listSet, form.MoveCopyUI);
         }

      #region Disposing
      protected override void Dispose(bool disposing)
         {
         if (disposing)
            {
            // The editors are disposed before the form whose panels they are bound to.
            this.moveCopyEditor.Dispose();
            this.listSetEditor.Dispose();
            this.form.Dispose();
            }

         base.Dispose(disposing);
         }
      #endregion

      #region Protocol Implementation

      /// <summary>
      /// Set the instance of the interface IItemizer to communicate with it.
      /// </summary>
      /// <param name="itemizer">Specifies an object representing the itemizing system.</param>
      public void SetItemizer(IItemizer itemizer)
         {
         this.listSetEditor.SetItemizer(itemizer);
         this.moveCopyEditor.SetItemizer(itemizer);
         // The form passes the itemizer only to its move/copy panel.
         this.form.SetItemizer(itemizer);
         }

      /// <summary>
      /// Set the instance of the interface IMessenger to communicate with it.
      /// </summary>
      /// <param name="messenger">Specifies an object representing the messaging system.</param>
      public void SetMessenger(IMessenger messenger)
         {
         // The form itself gets no messenger; only the two editors receive it.
         listSetEditor.SetMessenger(messenger);
         moveCopyEditor.SetMessenger(messenger);
         }

      #endregion

      public void ShowForm()
         {
         this.form.ShowDialog();
         }

     public void Refresh(IMatrixPresetListSet listSet)
         {
         // Stores the new set and renews the base reference in one step. The set is stored before
         // the editors refresh, so a later PresetGroupChanged already uses it.
         RenewAutoRef(this.listSet = listSet);

         this.listSetEditor.Refresh(listSet);
         this.moveCopyEditor.Refresh(listSet);
         }

      private void listSetEditor_PresetGroupChanged(object sender, EventArgs e)
         {
         // Uses the field rather than a captured value, so it follows the latest Refresh.
         this.moveCopyEditor.Refresh(listSet);
         }
      }
   }
