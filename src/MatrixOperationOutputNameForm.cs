/*
 * Shows a dialog that edits the name of one output port in an IMatrixOutputNames collection, found
 * by a one-based port number. The text box starts from the current name through a StringProxy over
 * stringValue. OK writes the typed text straight into the caller's collection at portNo - 1, sets
 * OkEntered and closes; Cancel closes without changing anything. PortName returns the value held
 * by the proxy, not a fresh read of the collection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
   {
   /// <summary>
   /// Summary description for MatrixOperationOutputNameForm.
   /// </summary>
   public class MatrixOperationOutputNameForm : AutoForm, IItemizing, IMessaging
      {
      private static ResourceManager resources = new ResourceManager(typeof(MatrixOperationOutputNameForm));

      /// <summary>
      /// Becomes true only after OK has written the name.
      /// </summary>
      private bool okEntered;
      private string stringValue;
      private IMatrixOutputNames names;
      /// <summary>
      /// One-based, so every index into names subtracts 1.
      /// </summary>
      private int portNo;

      private IMessenger messenger;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label label;
      private Agilent.B1500.GuiModels.TextBoxStringField textBoxString;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;

      /// <summary>
      /// portNo is one-based: port 1 maps to names[0]. A portNo above names.Count throws
      /// ArgumentException.
      /// </summary>
      public MatrixOperationOutputNameForm(IMatrixOutputNames names, int portNo)
         {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         if (names == null)
            throw new ArgumentNullException();

         if (names.Count < portNo)
            {
            throw new ArgumentException();
            }

         // 
         // Initialize parameters for edit
         // 
         this.names = names;
         this.portNo = portNo;

         this.okEntered = false;

         this.Text = resources.GetString("InstructionForInputName");
         // Replaces the designer text with the port number. For example, portNo 3 gives "Port No.
         // 3 Name :".
         this.label.Text = "Port No. " + portNo + " Name :";
         // Seeds the text box with the current name. For example, port 1 reads names[0].
         this.stringValue = names[portNo - 1];
            
         this.textBoxString.Coordinator.Proxy = new Agilent.B1500.GuiModels.StringProxy(new Agilent.B1500.GuiModels.StringProxy.SetValueMethod(SetStringValue),
            new Agilent.B1500.GuiModels.StringProxy.GetValueMethod(GetStringValue), null, null, null);

         this.messenger = new MessageDialog();
         }

      public bool OkEntered
         {
         get
            {
            return okEntered;
            }
         }

      /// <summary>
      /// Returns the proxy-held value, which the text box updates through SetStringValue.
      /// </summary>
      public string PortName
         {
         get
            {
            return stringValue;
            }
         }

      #region protocol implementation

      /// <summary>
      /// Set the instance of the interface IItemizer.
      /// </summary>
      /// <param name="itemizer">Specifies an object representing an itemizing system.</param>
      public void SetItemizer(IItemizer itemizer)
         {
         this.textBoxString.Coordinator.Itemizer = itemizer;
         }

      /// <summary>
      /// Set the instance of the interface IMessenger.
      /// </summary>
      /// <param name="messenger">Specifies an object representing a dialog system.</param>
      public void SetMessenger(IMessenger messenger)
         {
         this.messenger = messenger;
         }

      #endregion

      #region EventHandlers

      private void buttonOK_Click(object sender, System.EventArgs e)
         {
         Cursor oldCursor = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;

         // Writes into the collection passed in, so the caller sees the new name without reading
         // PortName.
         this.names[this.portNo - 1] = this.textBoxString.Text;
         this.okEntered = true;

         Close();
         // Restores the cursor saved on entry, after the form has closed.
         Cursor.Current = oldCursor;
         }

      private void buttonCancel_Click(object sender, System.EventArgs e)
         {
         Close();
         }

      #endregion
      #region StringProxy

      private void SetStringValue(string text)
         {
         this.stringValue = text;
         }

      private string GetStringValue()
         {
         return this.stringValue;
         }

      #endregion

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
         this.label = new System.Windows.Forms.Label();
         this.textBoxString = new Agilent.B1500.GuiModels.TextBoxStringField();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();

         // suspend form layout
         this.SuspendLayout();

         this.label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.label.Location = new System.Drawing.Point(12, 14);
         this.label.Name = "label";
         this.label.Size = new System.Drawing.Size(146, 18);
         this.label.TabIndex = 0;
         this.label.Text = "Output Port Name :";

         this.textBoxString.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.textBoxString.Font = new System.Drawing.Font("Tahoma", 9F);
         this.textBoxString.ImeMode = System.Windows.Forms.ImeMode.NoControl;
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

         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F);
         this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.buttonCancel.Location = new System.Drawing.Point(104, 67);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(86, 24);
         this.buttonCancel.TabIndex = 3;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

         this.AcceptButton = this.buttonOK;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(199, 106);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.textBoxString);
         this.Controls.Add(this.label);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "MatrixOperationOutputNameForm";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Input";

         // resume form layout
         this.ResumeLayout(false);
      }
      #endregion
      }
   }
