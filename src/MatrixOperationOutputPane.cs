/*
 * Lays out output port controls in a horizontal strip, one per MatrixOperationOutputProxy, in the
 * order they are added. The pane's Controls collection is the port list, so the indexer, Count,
 * RemoveAt and Clear act on it directly. ControlAdded places each new port, and ControlRemoved
 * disposes the removed port and lays out the rest again. Both handlers resize the pane to fit.
 * When numberDozen is true, a gap one port wide follows every twelfth port. Clicks on a port's
 * name are passed on through OnPortName with the port as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.InterOpModels;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
   public class MatrixOperationOutputPane : UserControl, IMatrixOperationOutputPane
   {
      /// <summary>
      /// Enables the one-port gap after each group of 12 ports.
      /// </summary>
      bool numberDozen = true;

      private System.ComponentModel.Container components;

      public MatrixOperationOutputPane()
      {
         InitializeComponent();

         // Subscribe to the events.
         this.ControlAdded += new ControlEventHandler(MatrixOperationOutputPane_ControlAdded);
         this.ControlRemoved += new ControlEventHandler(MatrixOperationOutputPane_ControlRemoved);
      }
      #region Events
      /// <summary>
      /// OnPortName will be fired from a port UI when the port name is clicked.
      /// </summary>
      public event EventHandler OnPortName;
      #endregion

      #region Indexer
      public IMatrixOperationOutputPort this[int index]
         {
         get
            {
            // The cast relies on ControlAdded throwing for any child that is not a port.
            return (IMatrixOperationOutputPort) this.Controls[index];
            }
         }
      #endregion

      #region Adding/Removing Port
      public void AddPort(MatrixOperationOutputProxy argProxy)
         {
         if (argProxy == null)
            throw new ArgumentNullException();

         MatrixOperationOutputPort portUI = new MatrixOperationOutputPort(argProxy);
         // Each port's name click goes to one shared handler that re-raises it as OnPortName.
         portUI.PortName_Click += new EventHandler(portName_Click);
         this.Controls.Add(portUI);
         }

      public void Clear()
         {
         this.Controls.Clear();

         } // ~Clear.

      public void RemoveAt(int index)
         {
         this.Controls.RemoveAt(index);
         }

      public int Count
         {
         get
            {
            return this.Controls.Count;
            }
         }
      #endregion

      #region EventHandlers
      private void portName_Click(object sender, EventArgs e)
         {
         // Nothing is raised if no one has subscribed.
         if (OnPortName != null)
            OnPortName(sender, e);
         }

      /// <summary>
      /// Update the visual arrangements of ports on ControlAdded.
      /// </summary>
      private void MatrixOperationOutputPane_ControlAdded(object sender, ControlEventArgs e)
         {
         // Only port controls may live in the pane, because the indexer casts every child.
         if (!(e.Control is IMatrixOperationOutputPort))
            throw new ArgumentException("Invalid type of the component to be added.");

         int i = this.Controls.Count - 1;
         if (i == 0)   // the first one is placed at the origin.
            {
            this.Controls[i].Location = new Point(0, 0);
            }
         else   // the respective locations of other ones depend on whether the number dozen is applied or not.
            {
            // Spacing uses the first port's width. For a width of 50: i = 11 gives 550, and i = 12
            // gives 600 + 1 × 50 = 650, which leaves the gap before the thirteenth port.
            this.Controls[i].Location = new Point(this.Controls[0].Width * i + (this.numberDozen ? i / 12 * this.Controls[0].Width : 0), 0);
            }

         SetWidth();
         }

      /// <summary>
      /// Dispose the UI removed.
      /// </summary>
      private void MatrixOperationOutputPane_ControlRemoved(object sender, ControlEventArgs e)
         {
         // Free the respective UIs of removed ports.
         e.Control.Dispose();

         // Update the locations of remaining controls.
         if (this.Controls.Count > 0)
            {
            // The first port starts at the current scroll offset, so positions stay right while
            // the pane is scrolled.
            this.Controls[0].Left = this.AutoScrollPosition.X;

            for (int i = 1; i < this.Controls.Count; i++)
               {
               // Each port is chained to the right edge of the one before it, adding one port
               // width when i is a multiple of 12. This matches the gaps ControlAdded creates.
               this.Controls[i].Left = this.Controls[i - 1].Right + (this.numberDozen && i % 12 == 0 ? this.Controls[i].Width : 0);
               }

            // When the last port is removed, no layout runs and the width stays as it was.
            SetWidth();
            }
         }

      void SetWidth()
         {
         if (this.Controls.Count > 0)
            {
            // For a width of 50, 13 ports give 650 + (12 / 12) × 50 = 700, while 12 ports give 600
            // + (11 / 12) × 50 = 600, because integer division drops the fraction.
            this.Width = this.Controls[0].Width * this.Controls.Count + (this.numberDozen ? (this.Controls.Count - 1) / 12 * this.Controls[0].Width : 0);
            }
         }
      #endregion

      #region Component Designer generated code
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

      private void InitializeComponent()
         {
         this.SuspendLayout();
         this.Name = "MatrixOperationOutputPane";
         this.Size = new System.Drawing.Size(704, 120);
         this.ResumeLayout(false);
         }
      #endregion
   }
}
