// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Composition row / collection / pane interfaces.
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GuiModels.Composition
{
    // Marker of a row editor (the thing ParamEditEventArgs.Target and IndexOf refer to).
    public interface IParamEditorUI { }

    // A row (or a collection re-raising its rows' clicks).
    public interface IParamEditorUIEvent
    {
        event ParamEditEventHandler Item_Clicked;
    }

    // What a controller does to a row.
    public interface IParamEditorUIManipulator
    {
        bool Selected { get; set; }
        bool Focus();
    }

    // The stacked rows of a pane.
    public interface IParamEditorCollectionUI
    {
        int Count { get; }
        IParamEditorUIManipulator this[int index] { get; }
        // Adds a row for the proxy and returns its index.
        int Add(ParamProxy proxy);
        void RemoveAt(int index);
        void MoveTo(int from, int to);
        int IndexOf(IParamEditorUI editor);
        int[] SelectedIndices { get; }
    }

    // A pane with Add / Delete / Up / Down, as its controller sees it.
    public interface IParamsEditCoordinatorUI : IEditMenu
    {
        event ParamEditEventHandler AddItem;
        event ParamEditEventHandler DeleteItem;
        event ParamEditSortEventHandler SortItem;
        bool Add_Enabled { set; }
        bool Delete_Enabled { set; }
        bool Up_Enabled { set; }
        bool Down_Enabled { set; }
        bool Enabled { get; set; }
        IParamEditorCollectionUI Editors { get; }
    }
}
