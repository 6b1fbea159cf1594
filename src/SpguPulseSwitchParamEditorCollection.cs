/*
 * Hosts a list of SpguPulseSwitchParamEditor rows, one per SpguPulseSwitchParamProxy passed to
 * AddEditor. The itemizer, messenger and keypad are kept in fields. They are pushed to existing
 * rows when set and to each row created afterwards, so it does not matter whether they are set
 * before or after rows are added. Rows leave the list by being disposed.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

public class SpguPulseSwitchParamEditorCollection : ParamEditorCollection, ISpguPulseSwitchParamEditorCollection
{
    public SpguPulseSwitchParamEditorCollection()
    {
        InitializeComponent ();
    }

    // SpguPulseSwitchParamEditor properties /////////////////////////////////

    public ISpguPulseSwitchParamEditor this [int index]
    { 
        get { return (ISpguPulseSwitchParamEditor)Controls [index]; }
    }

    // inherited from IItemizing /////////////////////////////////////////////

    public void SetItemizer (IItemizer itemizer)
    {
        this.itemizer = itemizer;
        // Casts every child to SpguPulseSwitchParamEditor, so the control collection must hold
        // only editors added through AddEditor.
        foreach (SpguPulseSwitchParamEditor editor in Controls)
        { 
            editor.SetItemizer (itemizer); 
        }
    }
    public void SetMessenger (IMessenger messenger)
    {
        this.messenger = messenger;
        foreach (SpguPulseSwitchParamEditor editor in Controls)
        { 
            editor.SetMessenger (messenger); 
        }
    }
    public void SetKeypad (NumericKeyPad keypad)
    {
        this.keypad = keypad;
        foreach (SpguPulseSwitchParamEditor editor in Controls)
        { 
            editor.SetKeypad (keypad); 
        }
    }

    // inherited from ParamEditorCollection //////////////////////////////////

    public override int AddEditor (ParamProxy proxy)
    {
        Throw.ForNull(proxy);
        SpguPulseSwitchParamProxy spguPulseSwitchParamProxy = proxy as SpguPulseSwitchParamProxy;
        if (spguPulseSwitchParamProxy == null)
        { 
            // A ParamProxy of any other type is rejected with ArgumentException before an editor
            // is built.
            throw new System.ArgumentException();
        }
        SpguPulseSwitchParamEditor editor = new SpguPulseSwitchParamEditor (spguPulseSwitchParamProxy);
        // Settings stored earlier are applied before the row is added, so a new row matches its
        // siblings. If nothing has been set yet, null is passed through.
        editor.SetItemizer (itemizer);
        editor.SetMessenger (messenger);
        editor.SetKeypad (keypad);
        Controls.Add (editor);
        // The returned position is the editor's own Index, as reported by the base ParamEditor.
        return editor.Index;
    }
    public override void RemoveEditor (int index)
    {
        // Valid indexes run from 0 to Count-1. For example, with 3 rows, an index of 3 or -1
        // throws ArgumentOutOfRangeException.
        if (index < 0 || Count <= index)
        { throw new System.ArgumentOutOfRangeException(); }
        // Disposing a WinForms control also removes it from its parent's Controls, which is how
        // the row leaves the list.
        Controls [index].Dispose ();
    }
    public void Clear ()
    {
        // Walks backwards because each Dispose shrinks Controls. Going forward would shift a later
        // row into the index just visited, and that row would be skipped.
        for (int i = Controls.Count - 1; i >= 0; i--)
        { 
            Controls [i].Dispose (); 
        }
        Controls.Clear ();
    }

    // fields ////////////////////////////////////////////////////////////////

    private IItemizer itemizer;
    private IMessenger messenger;
    private NumericKeyPad keypad;

    private System.ComponentModel.IContainer components;
    protected override void Dispose (bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose ();
        }
        base.Dispose (disposing);
    }
    private void InitializeComponent ()
    {
        this.SuspendLayout();
        // 
        // SpguPulseSwitchParamEditorCollection
        // 
        this.Name = "SpguPulseSwitchParamEditorCollection";
        this.ResumeLayout (false);
    }
}

}
