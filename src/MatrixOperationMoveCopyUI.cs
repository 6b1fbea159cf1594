/*
 * Lays out a user control with two list controls on either side of a middle panel that holds the
 * move-left and move-right buttons and a Copy check box. It exposes these through properties and
 * two events so separate editor code can drive it. Button clicks are forwarded to the event
 * subscribers under a wait cursor.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
  public partial class MatrixOperationMoveCopyUI : UserControl, IMatrixOperationMoveCopyUI {
    /// <summary>
    /// These back the two custom events. They start as the private no-op Fallback, so the click
    /// handlers can invoke them without a null check, even when nobody has subscribed.
    /// </summary>
    EventHandler moveToLeftClicked;
    EventHandler moveToRightClicked;

    public MatrixOperationMoveCopyUI() {
      InitializeComponent();
      moveToLeftClicked = Fallback;
      moveToRightClicked = Fallback;
    }

    public event EventHandler MoveRightClicked {
      add { moveToRightClicked += value; }
      remove { moveToRightClicked -= value; }
    }

    public event EventHandler MoveLeftClicked {
      add { moveToLeftClicked += value; }
      remove { moveToLeftClicked -= value; }
    }

    public bool CopyChecked {
      get { return copyCheckBox.Checked; }
    }

    public bool CopyCheckEnabled {
      get { return copyCheckBox.Enabled; }
      set { copyCheckBox.Enabled = value; }
    }

    public bool MoveRightEnabled {
      get { return moveRightButton.Enabled; }
      set { moveRightButton.Enabled = value; }
    }

    public bool MoveLeftEnabled {
      get { return moveLeftButton.Enabled; }
      set { moveLeftButton.Enabled = value; }
    }

    public IMatrixOperationListOperationUI MatrixListRight {
      get { return matrixOperationListR; }
    }

    public IMatrixOperationListOperationUI MatrixListLeft {
      get { return matrixOperationListL; }
    }

    public void SetItemizer(IItemizer itemizer) {
      this.matrixOperationListR.SetItemizer(itemizer);
      this.matrixOperationListL.SetItemizer(itemizer);
    }

    /// <summary>
    /// Keeps the middle panel at its fixed width and splits the rest between the lists. At Width
    /// 747 with a 104-wide panel, the left list gets (747 - 104) / 2 = 321, the middle panel starts
    /// at 321, and the right list starts at 425 with width 322, so an odd remainder goes to the
    /// right.
    /// </summary>
    protected override void OnResize(EventArgs e) {
      base.OnResize(e);
      this.listPanelL.Width = (this.Width - this.operationPanel.Width) / 2;
      this.operationPanel.Left = this.listPanelL.Right;
      this.listPanelR.Left = this.operationPanel.Right;
      this.listPanelR.Width = this.Width - this.listPanelR.Left;
    }

    private void moveRightButton_Click(object sender, EventArgs e) {
      // The previous cursor is restored in finally, so a subscriber that throws cannot leave the
      // wait cursor showing.
      Cursor cursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      try {
        moveToRightClicked(sender, EventArgs.Empty);
      } finally {
        Cursor.Current = cursor;
      }
    }

    private void moveLeftButton_Click(object sender, EventArgs e) {
      Cursor cursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      try {
        moveToLeftClicked(sender, EventArgs.Empty);
      } finally {
        Cursor.Current = cursor;
      }
    }

    private static void Fallback(object sender, EventArgs args) { }
  }
}
