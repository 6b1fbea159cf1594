/*
 * Shows a dialog that asks for a preset group name and, on OK, applies it to a preset list set in
 * one of three modes picked by the constructor arguments. With create false it renames an existing
 * list, with create true and no source list it adds a new list, and with create true and a source
 * list it adds a duplicate of that list. The text box gets its first text from stringValue and
 * writes edits back to it through a StringProxy. After the dialog closes, callers check OkEntered
 * and read MatrixOperationList. An NlsException from the set is reported through the messenger,
 * and the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
   {
   /// <summary>
   /// Summary description for MatrixOperationNameInputForm.
   /// </summary>
   public class MatrixOperationNameInputForm : AutoForm, IItemizing, IMessaging
      {
      private static ResourceManager resources = new ResourceManager(typeof(MatrixOperationNameInputForm));
      /// <summary>
      /// True when OK must add a list to molSet, false when OK renames mol.
      /// </summary>
      private bool create;
      private bool okEntered;
      private string stringValue;
      /// <summary>
      /// The source list for rename or duplicate, or null when adding. After a successful add or
      /// duplicate it is replaced by the newly created list.
      /// </summary>
      private IMatrixPresetList mol;
      private IMatrixPresetListSet molSet;
      private IMessenger messenger;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label label;
      private Agilent.B1500.GuiModels.TextBoxStringField textBoxString;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;

      public MatrixOperationNameInputForm(IMatrixPresetListSet molSet, IMatrixPresetList mol, bool create)
         {
         InitializeComponent();

         // molSet is needed in every mode, but mol may be null only when create is true, because
         // renaming needs an existing list.
         if (molSet == null || (mol == null && !create))
            {
            throw new ArgumentException();
            }

         this.molSet = molSet;
         this.mol = mol;
         this.create = create;

         if (!create) // RenewPresetGroupName
            {
            Text = resources.GetString("InstructionForRenamePresetGroup");
            stringValue = mol.Name;
            }
         else
            {
            if (mol == null) // AddMatrixOperationPresetGroup
               {
               Text = resources.GetString("InstructionForAddPresetGroup");
               stringValue = string.Empty;
               }
            else // DuplicateMatrixOperationPresetGroup
               {
               Text = resources.GetString("InstructionForDuplicatePresetGroup");
               // The localized header is put in front of the source name so the suggested name
               // differs from the name of the list being copied.
               stringValue = resources.GetString("NameHeaderForDuplicate") + mol.Name;
               }
            }

         this.okEntered = false;

         // The other three proxy arguments are left null.
         textBoxString.Coordinator.Proxy = new Agilent.B1500.GuiModels.StringProxy(new Agilent.B1500.GuiModels.StringProxy.SetValueMethod(SetStringValue),
            new Agilent.B1500.GuiModels.StringProxy.GetValueMethod(GetStringValue), null, null, null);

         // This is the default messenger; SetMessenger replaces it.
         this.messenger = new MessageDialog();
         }

      public MatrixOperationNameInputForm(IMatrixPresetListSet molSet)
         : this(molSet, null, true)
         {
         }

      public bool OkEntered
         {
         get
            {
            return okEntered;
            }
         }

      /// <summary>
      /// After a successful add or duplicate this returns the new list, otherwise the list passed
      /// in.
      /// </summary>
      public IMatrixPresetList MatrixOperationList
         {
         get
            {
            return mol;
            }
         }

      public void SetItemizer(IItemizer itemizer)
         {
         this.textBoxString.Coordinator.Itemizer = itemizer;
         }

      public void SetMessenger(IMessenger messenger)
         {
         this.messenger = messenger;
         }

      #region EventHandlers

      private void buttonOK_Click(object sender, System.EventArgs e)
         {
         Cursor oldCursor = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;
         try
            {
            if (!create) // RenewPresetGroupName
               {
               // Rename and add both read the control's Text directly rather than stringValue.
               molSet.SetName(mol, this.textBoxString.Text);
               }
            else
               {
               if (mol == null) // AddMatrixOperationPresetGroup
                  {
                  mol = molSet.Add(this.textBoxString.Text);
                  }

               else // DuplicateMatrixOperationPresetGroup
                  {
                  // Copy the list of preset sequences to the new preset list.
                  IMatrixPresetList dest = molSet.Add(this.textBoxString.Text);
                  // Builds an identity index array so every sequence is copied in order. For
                  // example, a size of 3 gives {0, 1, 2}.
                  int size = mol.Sequence.Count;
                  int[] ix = new int[size];
                  for (int n = 0; n < size; n += 1)
                     ix[n] = n;
                  mol.Sequence.Copy(ix, dest.Sequence);
                  // mol now points to the copy, so MatrixOperationList returns the new group.
                  mol = dest;
                  }
               }

            // Reached only if the set accepted the name; an exception skips both this flag and
            // Close.
            this.okEntered = true;

            Close();
            }
         catch (NlsException alert)
            {
            // Focus goes back to the text box so the user can change the rejected name and press
            // OK again.
            messenger.Notify(alert);

            this.textBoxString.Focus();
            }
         finally
            {
            // Restores the saved cursor after both success and failure.
            Cursor.Current = oldCursor;
            }
         }

      private void buttonCancel_Click(object sender, System.EventArgs e)
         {
         Close();
         }

      #endregion

      private void SetStringValue(string text)
         {
         this.stringValue = text;
         }

      private string GetStringValue()
         {
         return this.stringValue;
         }

      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
         {
         if (disposing)
            {
            if (components != null)
               {
               components.Dispose();
               }
            }

         base.Dispose(disposing);
         }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.buttonCancel = new System.Windows.Forms.Button();
         this.label = new System.Windows.Forms.Label();
         this.textBoxString = new Agilent.B1500.GuiModels.TextBoxStringField();
         this.buttonOK = new System.Windows.Forms.Button();

         // suspend form layout
         this.SuspendLayout();

         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F);
         this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.buttonCancel.Location = new System.Drawing.Point(104, 67);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(86, 24);
         this.buttonCancel.TabIndex = 3;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

         this.label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.label.Location = new System.Drawing.Point(12, 14);
         this.label.Name = "label";
         this.label.Size = new System.Drawing.Size(136, 18);
         this.label.TabIndex = 0;
         this.label.Text = "Group Name :";

         this.textBoxString.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.textBoxString.Font = new System.Drawing.Font("Tahoma", 9F);
         this.textBoxString.Location = new System.Drawing.Point(12, 35);
         this.textBoxString.Name = "textBoxString";
         this.textBoxString.ReadOnly = false;
         this.textBoxString.Size = new System.Drawing.Size(174, 26);
         this.textBoxString.TabIndex = 1;

         this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F);
         this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.buttonOK.Location = new System.Drawing.Point(12, 67);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(86, 24);
         this.buttonOK.TabIndex = 2;
         this.buttonOK.Text = "OK";
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

         this.AcceptButton = this.buttonOK;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(199, 106);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.textBoxString);
         this.Controls.Add(this.label);
         this.Controls.Add(this.buttonCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "MatrixOperationNameInputForm";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.Text = "Input";

         // resume form layout
         this.ResumeLayout(false);
      }
      #endregion
      }
   }
