/*
 * Stacks MatrixOperationParamEditor rows vertically and passes their clicks on. AddEditor builds
 * an editor from a MatrixOperationParamProxy, gives it the itemizer and messenger held here, hooks
 * its events and adds it to Controls, which fires Editors_ControlAdded to place it below the
 * previous row. Removal goes through RemoveEditor and then Editors_ControlRemoved, which disposes
 * the row and lays out the rest again. When separateAUX is set, rows from index smuPorts on are
 * pushed down by AUXGap. A click on any row marks that row alone as selected and is raised again
 * from this collection as Item_Clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using LRM = Agilent.B1500.Nls.ResourceManager;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
  /// <summary>
  /// Summary description for MatrixOperationParamEditorCollection.
  /// </summary>
  public class MatrixOperationParamEditorCollection : ParamEditorCollection, IMatrixOperationParamEditorCollection
  {
    private IItemizer itemizer = null;
    private IMessenger messenger = null;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// With the defaults, the row at index 8 (the ninth) sits 16 pixels below the bottom of the
    /// eighth, and the total height gains those 16 once more than 8 rows exist.
    /// </summary>
    private bool separateAUX = true;
    private int AUXGap = 16;
    private int smuPorts = 8;

    public MatrixOperationParamEditorCollection()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      this.Height = 0;  // editors are not yet added.
    }

    public int SMUPorts
    {
      get { return smuPorts; }
      set { smuPorts = value; }
    }


    public event ParamEditEventHandler Item_Clicked;
    public event ParamEditEventHandler Check_All;

    /// <summary>
    /// Kept so editors added later get the same itemizer; every child control must be a
    /// MatrixOperationParamEditor, or the foreach cast throws.
    /// </summary>
    public void SetItemizer(IItemizer itemizer)
    {
      this.itemizer = itemizer;
      foreach (MatrixOperationParamEditor ed in this.Controls)
      {
        ed.SetItemizer(itemizer);
      }
    }

    public void SetMessenger(IMessenger messenger)
    {
      this.messenger = messenger;
      foreach (MatrixOperationParamEditor ed in this.Controls)
      {
        ed.SetMessenger(messenger);
      }
    }

    /// <summary>
    /// Only a MatrixOperationParamProxy is accepted; a null proxy or any other proxy type throws
    /// before an editor is built.
    /// </summary>
    public override int AddEditor(ParamProxy argProxy)
    {
      if (argProxy == null)
        throw new ArgumentNullException();
      if (!(argProxy is MatrixOperationParamProxy))
        throw new ArgumentException();

      MatrixOperationParamEditor ed = new MatrixOperationParamEditor(argProxy as MatrixOperationParamProxy);
      ed.SetItemizer(this.itemizer);
      ed.SetMessenger(this.messenger);
      ed.Proxy = argProxy as MatrixOperationParamProxy;
      ed.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
      ed.Check_All += new ParamEditEventHandler(editor_Check_All);
      this.Controls.Add( ed );

      return ed.Index;
    }
    
    public IMatrixOperationParamEditor this[int index]
    {
      get
      {
        return (IMatrixOperationParamEditor)Controls[index];
      }
    }

    public void Clear()
    {
      for (int i = 0; i < Controls.Count; i++)
      {
        this.RemoveAt(i);
      }
      this.Controls.Clear();
    }

    protected override void Editors_ControlAdded(object sender, ControlEventArgs e)
    {
      if ( !(e.Control is IParamEditorUI) )
        throw new ArgumentException("Invalid type of the component to be added.");

      // The new control is already in Controls, so it is the last one and the row above it is at
      // index-1.
      int index = Controls.Count-1;
      if (index == 0)
      {
        e.Control.Location = new Point(0,0);
      }
      else
      {
        e.Control.Location = new Point(0, Controls[index-1].Bottom + ((separateAUX && index == smuPorts)?AUXGap:0) );
      }
      SetHeight();

      OnEditorAdded( e.Control as IParamEditorUI );
    }

    protected override void Editors_ControlRemoved(object sender, ControlEventArgs e)
    {
      // The removed row is disposed here, so it cannot be added again.
      e.Control.Dispose();
      if (Controls.Count > 0)
      {
        // Each remaining row is placed again from the current scrolled top, which closes the space
        // left by the removed row and keeps the AUX gap before row smuPorts.
        Controls[0].Top = this.AutoScrollPosition.Y;  //Reset top to new display top
        for (int i = 1; i < Controls.Count; i++)
        {
          Controls[i].Top = Controls[i-1].Bottom + ((separateAUX && i == smuPorts)?AUXGap:0);
        }
        SetHeight();
      }
    }

    private void SetHeight()
    {
      // Assumes every row is as tall as the first and needs at least one control; e.g. 10 rows of
      // 24 pixels with the AUX gap give 24*10+16 = 256.
      this.Height = Controls[0].Height * Count + (separateAUX && Count > smuPorts ? AUXGap : 0);
    }


    private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
    {
      // Only the row that raised the click stays selected.
      foreach (MatrixOperationParamEditor ed in Controls)
      {
        if (ed.Equals(sender))
          ed.Selected = true;
        else
          ed.Selected = false;
      }
      OnItemClicked( target );
    }

    private void editor_Check_All(object sender, ParamEditEventArgs e)
    {
      OnCheckAll(e);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // MatrixOperationParamEditorCollection
      // 
      this.Name = "MatrixOperationParamEditorCollection";
      this.ResumeLayout(false);

    }
    #endregion

    protected void OnItemClicked(ParamEditEventArgs e)
    {
      if (Item_Clicked != null)
      {
        Item_Clicked(this, e);
      }
    }

    protected void OnCheckAll(ParamEditEventArgs e)
    {
      if (Check_All != null)
      {
        Check_All(this, e);
      }
    }

    public override void RemoveEditor(int argIndex)
    {
      if (argIndex < 0 || argIndex >= Count)
        throw new ArgumentOutOfRangeException();

      // Shrinks by the removed row's height before the base removes it; when rows remain,
      // Editors_ControlRemoved then recomputes the full height.
      if (Controls.Count > 0 && this.Height >= Controls[argIndex].Height)
        this.Height -= Controls[argIndex].Height;

      base.RemoveEditor(argIndex);
    }
  }
}
