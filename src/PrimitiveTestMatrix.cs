/*
 * Declares view contracts for the matrix setup and operation screens. The setup editor wraps a
 * connection pane, whose editor collection yields row editors bound to proxies. The operation
 * window groups four sub-views: connection (input rows, switch rows, a title and output ports), a
 * list of stored operations with group commands, control buttons, and a store and recall register.
 * Views report user actions as events and take state through settable properties, so the data
 * lives with whoever implements and drives them. ConnectiongMode names the connection modes and
 * reserves UNKNOWN as its first value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MtxOperat = Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using AgS = Agilent.B1500.GuiModels;
using AgC = Agilent.B1500.GuiModels.Composition;
using CmnMSst = Agilent.B1500.Test.Bench.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public interface IMatrixSetupEditorUI : ITestSetupEditorUI
    {
        /// <summary>
        /// new hides the event of the same name on ITestSetupEditorUI; an implementer can back the
        /// two separately, so subscribe through the type the raiser actually uses.
        /// </summary>
        new event AgS.EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        IMatrixControlSetupUI MatrixControlSetupUI { get; }
        void SetAccountMenu(AgS.MenuStateList.UserAccountState userState);
    }

    public interface IMatrixControlSetupUI
    {
        IMatrixConnectionParamCollectionEditPane MatrixConnectionSetupUI { get; }
        bool Visible { get; set; }
    }

    public interface IMatrixConnectionParamCollectionEditPane : AgC.IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Typed Editors hides the base member, giving connection rows without a cast.
        /// </summary>
        new IMatrixConnectionParamEditorCollection Editors { get; }
    }

    public interface IMatrixConnectionParamEditorCollection : AgC.IParamEditorCollectionUI, IMatrixConnectionParamEditorEvent, AgS.IItemizing, AgS.IMessaging
    {
        new IMatrixConnectionParamEditor this[int index] { get; }
        /// <summary>
        /// Clear acts on the whole collection rather than on single rows.
        /// </summary>
        void Clear();
    }

    public interface IMatrixConnectionParamEditorEvent : AgC.IParamEditorUIEvent
    {
        /// <summary>
        /// OperationValueChanged is a plain EventHandler, so handlers get no row or value in the
        /// args and must read state back from the editors or the sender.
        /// </summary>
        event EventHandler OperationValueChanged;
    }

    public interface IMatrixConnectionParamEditor : IMatrixConnectionParamEditorManip
    {
        MatrixConnectionParamProxy Proxy { get; set; }
        FieldLocations FieldLocations { get; }
    }

    /// <summary>
    /// Connection row: selection, itemizer and messenger of the row.
    /// </summary>
    public interface IMatrixConnectionParamEditorManip : AgC.IParamEditorUIManipulator, AgS.IItemizing, AgS.IMessaging
    {
    }

    public interface IMatrixOperationUI
    {
        IMatrixOperationConnectionSetupUI ConnectionUI { get; }
        IMatrixOperationListSetUI ListSetUI { get; }
        IMatrixOperationControlUI ControlUI { get; }
        IMatrixOperationRegisterUI RegisterUI { get; }

        /// <summary>
        /// EnableCloseButton is write-only, so the close button's state cannot be read back through
        /// this contract.
        /// </summary>
        bool EnableCloseButton { set; }
    }

    /// <summary>
    /// UNKNOWN is first, so an unset or default ConnectiongMode value reads as UNKNOWN.
    /// </summary>
    public enum ConnectiongMode
    {
        UNKNOWN,
        MODE_1_NO_MTX_OUT,
        MODE_2_MTX_OUT,
    }
    public interface IMatrixOperationConnectionSetupUI : AgC.IParamsEditCoordinatorUI
    {
        new IMatrixOperationParamEditorCollection Editors { get; }
        /// <summary>
        /// Input rows come from Editors and switch rows from SwEditors. SwitchCount is declared
        /// separately on this pane, on the switch collection and on each switch editor, and
        /// SMUPorts on both collections; nothing in these contracts links those values.
        /// </summary>
        IMatrixOperationSwitchEditorCollection SwEditors { get; }
        IMatrixOperationConnectionTitlePane ConnectionTitle { get; }
        IMatrixOperationOutputPane OutputPane { get; }
        int SwitchCount { get; set; }
        /// <summary>
        /// LockCurrentSetup and UnlockCurrentSetup form a pair, matching the same calls on
        /// ISetupPageEditor.
        /// </summary>
        void LockCurrentSetup();
        void UnlockCurrentSetup();
        event EventHandler OnStoreFavorite;
        event EventHandler OnClearAll;
    }

    public interface IMatrixOperationConnectionTitlePane
    {
        AgS.IStringTextFieldCoordinator ConnectionTitleCoordinator { get; }
    }

    public interface IMatrixOperationOutputPane
    {
        /// <summary>
        /// Ports are reached by position. AddPort builds a port from a proxy, RemoveAt and Clear
        /// remove ports, and Count reports how many ports the pane holds.
        /// </summary>
        IMatrixOperationOutputPort this[int index] { get; }
        void AddPort(MatrixOperationOutputProxy proxy);
        void RemoveAt(int index);
        void Clear();
        int Count { get; }

        /// <summary>
        /// OnPortName carries plain EventArgs, so which port is meant must come from the sender or
        /// from view state.
        /// </summary>
        event EventHandler OnPortName;
    }

    public interface IMatrixOperationOutputPort
    {
        MatrixOperationOutputProxy Proxy { get; set; }
        string PortName { get; set; }
        /// <summary>
        /// PortNo is get-only while PortName is settable. Control exposes the underlying WinForms
        /// control of the port.
        /// </summary>
        int PortNo { get; }
        Control Control { get; }
    }

    public interface IMatrixOperationParamEditorCollection : AgC.IParamEditorCollectionUI, IMatrixOperationParamEditorEvent, AgS.IItemizing, AgS.IMessaging
    {
        new IMatrixOperationParamEditor this[int index] { get; }
        int SMUPorts { get; set; }
        void Clear();
    }

    public interface IMatrixOperationParamEditorEvent : AgC.IParamEditorUIEvent
    {
        /// <summary>
        /// Check_All uses ParamEditEventHandler, the same delegate as the row events, and relates
        /// to the CheckAll state on each row editor.
        /// </summary>
        event AgC.ParamEditEventHandler Check_All;
    }

    public interface IMatrixOperationParamEditor : IMatrixOperationParamEditorManip
    {
        MatrixOperationParamProxy Proxy { get; set; }
        FieldLocations FieldLocations { get; }
        /// <summary>
        /// CheckAll is a WinForms CheckState, so it has three values: Checked, Unchecked and
        /// Indeterminate.
        /// </summary>
        CheckState CheckAll { get; set; }
    }

    /// <summary>
    /// Input row of the operation table: selection, itemizer and messenger of the row.
    /// </summary>
    public interface IMatrixOperationParamEditorManip : AgC.IParamEditorUIManipulator, AgS.IItemizing, AgS.IMessaging
    {
    }

    public interface IMatrixOperationSwitchEditorCollection : AgC.IParamEditorCollectionUI, IMatrixOperationSwitchEditorEvent
    {
        new IMatrixOperationSwitchEditor this[int index] { get; }
        int SwitchCount { get; set; }
        int SMUPorts { get; set; }
        void Clear();
    }

    public interface IMatrixOperationSwitchEditor : IMatrixOperationSwitchEditorManip
    {
        /// <summary>
        /// Outputs is an int array that is read and set as a whole. ClickedPort is get-only.
        /// </summary>
        int[] Outputs { get; set; }
        int ClickedPort { get; }
        int SwitchCount { get; set; }
    }

    /// <summary>
    /// Events of the switch rows: a row clicked, and a row added to the collection.
    /// </summary>
    public interface IMatrixOperationSwitchEditorEvent : AgC.IParamEditorUIEvent
    {
        /// <summary>
        /// new hides Item_Clicked from IParamEditorUIEvent. EditorAdded uses the same delegate.
        /// </summary>
        new event AgC.ParamEditEventHandler Item_Clicked;
        event AgC.ParamEditEventHandler EditorAdded;
    }

    /// <summary>
    /// Switch row: selection, itemizer and messenger of the row.
    /// </summary>
    public interface IMatrixOperationSwitchEditorManip : AgC.IParamEditorUIManipulator, AgS.IItemizing, AgS.IMessaging
    {
    }

    public interface IMatrixOperationListSetUI
    {
        /// <summary>
        /// Each list and group command is its own plain EventHandler event with no target in its
        /// args, so handlers must take the target from GroupName, GroupCoordinator or the list
        /// selection.
        /// </summary>
        event EventHandler OrganizationRequested;
        event EventHandler RenameRequested;
        event EventHandler DuplicateRequested;
        event EventHandler DeleteRequested;
        event EventHandler DeleteAllRequested;
        event EventHandler DeleteGroupRequested;
        event EventHandler AddGroupRequested;
        event EventHandler RenameGroupRequested;
        event EventHandler DuplicateGroupRequested;

        bool Visible { get; set; }
        string GroupName { get; }
        Form ParentForm { get; }
        AgS.IDescriptorFieldCoordinator GroupCoordinator { get; }

        IMatrixOperationListUI SetupListUI { get; }
        /// <summary>
        /// Maps a point in the view to screen coordinates; ParentForm gives the owning form.
        /// </summary>
        Point PointToScreen(Point point);
    }

    public interface IMatrixOperationListUI
    {
        event EventHandler RecallRequested;
        /// <summary>
        /// RenameRequested uses the WinForms LabelEditEventHandler, whose args carry the item index
        /// and the new label, which is null when the edit was cancelled.
        /// </summary>
        event LabelEditEventHandler RenameRequested;
        event EventHandler DeleteRequested;
        event EventHandler SelectChanged;

        /// <summary>
        /// GetItems returns all list items and GetSelectedItems only the selected ones, both as a
        /// MatrixOperationItemCollection.
        /// </summary>
        MatrixOperationItemCollection GetItems();
        MatrixOperationItemCollection GetSelectedItems();

        void AddRangeListItems(MatrixOperationItemCollection items);
        /// <summary>
        /// MoveListItem takes a source index first and a target index second.
        /// </summary>
        void MoveListItem(int from, int to); 
        void RemoveListItemAt(int index);
        void ReplaceListItem(MatrixOperationItem item, int index);
        void BeginEditSelected();
    }

    public interface IMatrixOperationListSetOperationUI
    {
        event EventHandler AddClicked;
        event EventHandler RenameClicked;
        event EventHandler DuplicateClicked;
        event EventHandler DeleteClicked;

        Point PointToScreen(Point point);
        void Refresh(string[] items);
        /// <summary>
        /// Returns a single index, unlike the GetSelectedIndices calls on the list operation views.
        /// </summary>
        int GetSelectedIndex();
    }

    public interface IMatrixOperationMoveCopyUI
    {
        event EventHandler MoveRightClicked;
        event EventHandler MoveLeftClicked;

        /// <summary>
        /// CopyChecked is read-only, while the copy, move-right and move-left enable flags are
        /// settable.
        /// </summary>
        bool CopyChecked { get; }
        bool CopyCheckEnabled { get; set; }
        bool MoveRightEnabled { get; set; }
        bool MoveLeftEnabled { get; set; }
        IMatrixOperationListOperationUI MatrixListRight { get; }
        IMatrixOperationListOperationUI MatrixListLeft { get; }
    }

    public interface IMatrixOperationListOperationUI
    {
        event EventHandler SelectedIndexChanged;
        event LabelEditEventHandler RenameRequested;
        event EventHandler DuplicateRequested;
        event EventHandler DeleteRequested;
        event EventHandler ListFocused;
        /// <summary>
        /// DragAndDrop uses its own DragAndDropEventHandler delegate rather than a plain
        /// EventHandler.
        /// </summary>
        event DragAndDropEventHandler DragAndDrop;

        AgS.IDescriptorFieldCoordinator GroupCoordinator { get; }
        bool Enabled { get; set; }

        void Refresh(MatrixOperationItemCollection matrixList);
        void ReplaceListItem(MatrixOperationItem item, int index);
        /// <summary>
        /// RemoveListItems takes several indices at once, the same shape that GetSelectedIndices
        /// returns.
        /// </summary>
        void RemoveListItems(int[] indices);
        void ClearSelection();
        int[] GetSelectedIndices();
    }

    public interface IMatrixOperationRegisterUI
    {
        event EventHandler StoreRequested;
        event EventHandler RecallRequested;

        bool Visible { get; set; }
        bool Enabled { get; set; }
        /// <summary>
        /// StoreEnabled and RecallEnabled are separate from the panel-wide Enabled and Visible
        /// flags.
        /// </summary>
        bool StoreEnabled { get; set; }
        bool RecallEnabled { get; set; }
    }

    public interface IMatrixOperationControlUI
    {
        /// <summary>
        /// SetMatrix, UpdateMatrix and DisconnectAll are plain EventHandler events with no payload.
        /// </summary>
        event EventHandler SetMatrix;
        event EventHandler UpdateMatrix;
        event EventHandler DisconnectAll;

        bool Enabled { get; set; }
    }
}
