/*
 * Shows a dialog that hosts a preset group list panel above a move/copy panel. It exposes each
 * panel through an interface property so a separate editor can drive them. The close button only
 * hides the form, so the same instance and its child controls can be shown again. On each resize
 * the button is centred horizontally.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
   {
   /// <summary>
   /// Summary description for MatrixOperationOrganizeForm.
   /// </summary>
   public class MatrixOperationOrganizeForm : AutoForm
      {
      private System.ComponentModel.IContainer components;
      private MatrixOperationListSetOperationUI matrixOperationListSetUI;
      private MatrixOperationMoveCopyUI matrixOperationMoveCopyUI;
      private System.Windows.Forms.Button closeButton;

      public MatrixOperationOrganizeForm()
         {
         InitializeComponent();
         }

      public void SetItemizer(IItemizer itemizer)
         {
         // Only the move/copy panel gets the itemizer here.
         this.matrixOperationMoveCopyUI.SetItemizer(itemizer);
         }

      public IMatrixOperationListSetOperationUI MatrixSetOpeUI
         {
         get
            {
            // Exposed as an interface so editors bind to the panel without depending on the
            // concrete control.
            return this.matrixOperationListSetUI;
            }
         }

      public IMatrixOperationMoveCopyUI MoveCopyUI
         {
         get
            {
            return this.matrixOperationMoveCopyUI;
            }
         }

      protected override void OnResize(EventArgs e)
         {
         base.OnResize (e);
         // Centres the button. For example, a client width of 744 and a button width of 86 give a
         // left edge of 372 - 43 = 329, which matches the designer location.
         this.closeButton.Left = this.ClientSize.Width / 2 - this.closeButton.Width / 2;
         }

      #region EventHandlers

      private void closeButton_Click(object sender, System.EventArgs e)
         {
         Hide(); // not "close" for avoiding the disposing of components in this form.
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
         this.matrixOperationListSetUI = new MatrixOperationListSetOperationUI();
         this.matrixOperationMoveCopyUI = new MatrixOperationMoveCopyUI();
         this.closeButton = new System.Windows.Forms.Button();

         this.SuspendLayout();
         // 
         // matrixOperationListSetUI
         // 
         this.matrixOperationListSetUI.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
         this.matrixOperationListSetUI.Font = new System.Drawing.Font("Tahoma", 9F);
         this.matrixOperationListSetUI.Location = new System.Drawing.Point(16, 8);
         this.matrixOperationListSetUI.Name = "matrixOperationListSetUI";
         this.matrixOperationListSetUI.Size = new System.Drawing.Size(712, 216);
         this.matrixOperationListSetUI.TabIndex = 0;
         // 
         // matrixOperationMoveCopyUI
         // 
         this.matrixOperationMoveCopyUI.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
         this.matrixOperationMoveCopyUI.CopyCheckEnabled = true;
         this.matrixOperationMoveCopyUI.Font = new System.Drawing.Font("Tahoma", 9F);
         this.matrixOperationMoveCopyUI.Location = new System.Drawing.Point(0, 224);
         this.matrixOperationMoveCopyUI.MoveLeftEnabled = false;
         this.matrixOperationMoveCopyUI.MoveRightEnabled = false;
         this.matrixOperationMoveCopyUI.Name = "matrixOperationMoveCopyUI";
         this.matrixOperationMoveCopyUI.Size = new System.Drawing.Size(744, 408);
         this.matrixOperationMoveCopyUI.TabIndex = 1;
         // 
         // closeButton
         // 
         this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.closeButton.Font = new System.Drawing.Font("Tahoma", 9F);
         this.closeButton.Location = new System.Drawing.Point(329, 628);
         this.closeButton.Name = "closeButton";
         this.closeButton.Size = new System.Drawing.Size(86, 24);
         this.closeButton.TabIndex = 2;
         this.closeButton.Text = "Close";
         this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
         // 
         // MatrixOperationOrganizeForm
         // 
         this.AcceptButton = this.closeButton;
         this.CancelButton = this.closeButton;
         this.ClientSize = new System.Drawing.Size(744, 664);
         this.ControlBox = false;
         this.Controls.Add(this.closeButton);
         this.Controls.Add(this.matrixOperationMoveCopyUI);
         this.Controls.Add(this.matrixOperationListSetUI);
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MaximumSize = new System.Drawing.Size(1024, 702);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(622, 702);
         this.Name = "MatrixOperationOrganizeForm";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Organize Preset Group";

         this.ResumeLayout(false);
         }
      #endregion
      }
   }
