/*
 * Keeps a list of parameter editors in step with a macro definition set, pairing the editor at
 * each index with a proxy over the definition at the same index. Add, delete and sort events from
 * the setup GUI change the set and the list together, and each change ends by recomputing which of
 * the Add, Delete, Up and Down buttons are enabled. The itemizer, messenger and keypad are held
 * here so that editors created later receive the same services as existing ones.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Border3DSide = System.Windows.Forms.Border3DSide;
using Math         = System.Math;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
public class UserFuncParamCollectionEditController
    :    ParamCollectionEditController
    ,    IItemizing
    ,    IMessaging
{
    private IMacroDefinitionSet definitions;
    private IFunctionSetupBaseUI gui;
    private IFunctionParamEditorCollection editors;
    private IItemizer itemizer;
    private IMessenger messenger;
    /// <summary>
    /// Stays null until SetKeypad is called, so editors created before that receive a null keypad.
    /// </summary>
    private NumericKeyPad keypad;

    public UserFuncParamCollectionEditController(IMacroDefinitionSet definitions, IFunctionSetupBaseUI gui)
        : base(definitions)
    {
        if(definitions == null || gui == null) throw new System.ArgumentNullException();

        this.definitions = definitions;
        this.gui = gui;

        this.gui.AddItem    += new ParamEditEventHandler    (this.AddItem);
        this.gui.DeleteItem += new ParamEditEventHandler    (this.DeleteItem);
        this.gui.SortItem   += new ParamEditSortEventHandler(this.SortItem);

        editors = gui.Editors;
        this.editors.Item_Clicked += new ParamEditEventHandler(this.HandleItemSelected);

        this.itemizer  = new ItemizerBase();
        this.messenger = new MessageDialog();

        this.Synchronize();
    }

    public void SetItemizer(IItemizer itemizer)
    {
        // Current editors receive the argument as given, even null; the stored fallback only
        // reaches editors created afterwards.
        foreach(IItemizing e in this.editors) e.SetItemizer(itemizer);
        this.itemizer = (itemizer == null) ? new ItemizerBase() : itemizer;
    }
    public void SetMessenger(IMessenger messenger)
    {
        foreach(IMessaging e in this.editors) e.SetMessenger(messenger);
        this.messenger = (messenger == null) ? new MessageDialog() : messenger;
    }
    public void SetKeypad(NumericKeyPad keypad)
    {
        foreach(IFunctionParamEditor e in this.editors) e.SetKeypad(keypad);
        this.keypad = keypad;
    }

    public void LockCurrentSetup()  { gui.Enabled = false; }
    public void UnlockCurrentSetup(){ gui.Enabled = true;  }

    public void Synchronize(IMacroDefinitionSet definitions)
    {
        if(definitions == null) throw new System.ArgumentNullException();

        this.definitions = definitions;
        this.Synchronize();
    }
    private void Synchronize()
    {
        // Editors up to the smaller count get new proxies, extra definitions get new editors, and
        // extra editors are cut from the end: with 5 editors and 2 definitions, n is 2 and index 2
        // is removed three times.
        int i = 0, n = Math.Min(this.definitions.Count, this.editors.Count);
        // Replaces
        for(; i < n; ++i)
        {
            this.editors[i].SetProxy(new FunctionParamProxy(this.definitions[i]));
            this.editors[i].Selected = false;
        }
        // Adds
        if(i < this.definitions.Count)
        {
            for(; i < this.definitions.Count; ++i)
            {
                int index = this.editors.Add(new FunctionParamProxy(this.definitions[i]));
                this.editors[index].SetItemizer(this.itemizer);
                this.editors[index].SetMessenger(this.messenger);
                this.editors[index].SetKeypad(this.keypad);
            }
        }
        // Removes
        else
        {
            while(this.editors.Count > n) this.editors.RemoveAt(i);
        }

        // Nothing is selected after a rebuild, so -1 disables Delete, Up and Down while Add still
        // follows MaxCount.
        this.UpdateCollectionOperabilities(-1);
    }

    private void HandleItemSelected(object sender, ParamEditEventArgs e)
    {
        this.UpdateCollectionOperabilities(this.editors.IndexOf(e.Target));
    }

    private void AddItem(object sender, ParamEditEventArgs e)
    {
        // The returned index both configures the new editor and is passed on as the selection for
        // the button update.
        int selected = this.editors.Add(new FunctionParamProxy(this.definitions.Add()));
        this.editors[selected].SetItemizer(this.itemizer);
        this.editors[selected].SetMessenger(this.messenger);
        this.editors[selected].SetKeypad(this.keypad);
        this.editors[selected].Focus();

        this.UpdateCollectionOperabilities(selected);
    }
    private void DeleteItem(object sender, ParamEditEventArgs e)
    {
        // Only the first selected index is acted on; with no selection the event is ignored.
        int[] ss = this.editors.SelectedIndices;
        if(ss.Length < 1) return;
        int selected = ss[0];
        // Focus moves before removal to the previous row, or to the next row when the first row is
        // deleted.
        if(selected > 0)
            this.editors[selected - 1].Focus();
        if(selected == 0 && this.editors.Count > 1)
            this.editors[selected + 1].Focus();
        this.definitions.Remove(this.definitions[selected]);
        this.editors.RemoveAt(selected);

        // Deleting row 2 of 3 selects row 1; deleting row 0 selects the row that moved into index
        // 0, and deleting the only row passes -1.
        this.UpdateCollectionOperabilities(selected == 0 && this.editors.Count > 0 ? selected : selected - 1);
    }
    private void SortItem(object sender, ParamEditSortEventArgs e)
    {
        int[] ss = this.editors.SelectedIndices;
        if(ss.Length < 1) return;
        int selected = ss[0];
        // Definition and editor move the same way so each index still pairs them; Up needs
        // selected above 0 and Down needs selected below Count - 1, otherwise nothing changes.
        if(e.Direction == ParamEditSortEventArgs.SortDirection.Up && selected > 0)
        {
            this.definitions.Move(this.definitions[selected], -1);
            this.editors.MoveTo(selected, selected - 1);
            this.UpdateCollectionOperabilities(selected - 1);
        }
        else if(e.Direction == ParamEditSortEventArgs.SortDirection.Down && selected < this.editors.Count - 1)
        {
            this.definitions.Move(this.definitions[selected], 1);
            this.editors.MoveTo(selected, selected + 1);
            this.UpdateCollectionOperabilities(selected + 1);
        }
    }

    private void UpdateCollectionOperabilities(int selected)
    {
        // Add is allowed only while the set holds fewer than MaxCount definitions.
        gui.Add_Enabled = this.definitions.Count < this.definitions.MaxCount;
        // With 3 editors and selected 0, Delete and Down turn on and Up stays off; an index
        // outside 0 to Count - 1 turns all three off.
        if(selected < 0 || selected >= this.editors.Count)
        {
            gui.Delete_Enabled = false;
            gui.Up_Enabled     = false;
            gui.Down_Enabled   = false;
        }
        else
        {
            gui.Delete_Enabled = true;
            gui.Up_Enabled     = (this.editors.Count > 1) && (selected > 0);
            gui.Down_Enabled   = (this.editors.Count > 1) && (selected < this.editors.Count - 1);
        }
    }
}
}
