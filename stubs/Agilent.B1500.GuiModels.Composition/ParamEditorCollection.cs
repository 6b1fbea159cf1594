// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Composition.ParamEditorCollection, a scrollable stack of rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    // The rows are this control's Controls, stacked top to bottom in Controls order. Subclasses
    // override AddEditor (build the row for a proxy, Controls.Add it, return row.Index) and
    // RemoveEditor (dispose the row); the ControlAdded / ControlRemoved handlers re-stack the rows.
    // Clicking a row selects it alone and re-raises the click as this collection's Item_Clicked.
    public class ParamEditorCollection : UserControl, IParamEditorCollectionUI, IEnumerable
    {
        // Room left for the vertical scroll bar: rows are made this much narrower than the collection.
        protected const int marginOfScrollBar = 20;

        public event ParamEditEventHandler EditorAdded;
        public event ParamEditEventHandler Item_Clicked;

        public ParamEditorCollection()
        {
            AutoScroll = true;
            ControlAdded += Editors_ControlAdded;
            ControlRemoved += Editors_ControlRemoved;
            // Selection bookkeeping does not depend on the (overridable) layout handlers.
            ControlAdded += Rows_ControlAdded;
            ControlRemoved += Rows_ControlRemoved;
        }

        public int Count
        {
            get { return Controls.Count; }
        }

        public IParamEditorUIManipulator this[int index]
        {
            get { return (IParamEditorUIManipulator)Controls[index]; }
        }

        public int Add(ParamProxy proxy)
        {
            return AddEditor(proxy);
        }

        // Builds and adds the row for the proxy; the base knows no row type.
        public virtual int AddEditor(ParamProxy proxy)
        {
            throw new NotSupportedException(GetType().Name + " does not create editors.");
        }

        // Removes and disposes the row at index; later rows move up one index.
        public virtual void RemoveEditor(int index)
        {
            if (index < 0 || index >= Controls.Count)
                throw new ArgumentOutOfRangeException("index");
            Control row = Controls[index];
            Controls.Remove(row);
            row.Dispose();
        }

        public void RemoveAt(int index)
        {
            RemoveEditor(index);
        }

        // Moves the row at from to index to (the others shift) and re-stacks the rows.
        public void MoveTo(int from, int to)
        {
            if (from < 0 || from >= Controls.Count)
                throw new ArgumentOutOfRangeException("from");
            if (to < 0 || to >= Controls.Count)
                throw new ArgumentOutOfRangeException("to");
            if (from == to) return;
            Controls.SetChildIndex(Controls[from], to);
            StackRows();
        }

        public int IndexOf(IParamEditorUI editor)
        {
            Control row = editor as Control;
            if (row == null || row.Parent != this) return -1;
            return Controls.GetChildIndex(row, false);
        }

        public int[] SelectedIndices
        {
            get
            {
                List<int> indices = new List<int>();
                for (int i = 0; i < Controls.Count; i++)
                {
                    IParamEditorUIManipulator row = Controls[i] as IParamEditorUIManipulator;
                    if (row != null && row.Selected)
                        indices.Add(i);
                }
                return indices.ToArray();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Controls.GetEnumerator();
        }

        protected void OnEditorAdded(IParamEditorUI editor)
        {
            ParamEditEventHandler handler = EditorAdded;
            if (handler != null)
                handler(this, new ParamEditEventArgs(editor));
        }

        // Places the new (last) row under the previous one.
        protected virtual void Editors_ControlAdded(object sender, ControlEventArgs e)
        {
            int index = Controls.GetChildIndex(e.Control, false);
            int top = index <= 0 ? AutoScrollPosition.Y : Controls[index - 1].Bottom;
            e.Control.Location = new Point(AutoScrollPosition.X, top);
            if (index < Controls.Count - 1)
                StackRows();
            if (e.Control is IParamEditorUI)
                OnEditorAdded((IParamEditorUI)e.Control);
        }

        // Closes the gap left by a removed row.
        protected virtual void Editors_ControlRemoved(object sender, ControlEventArgs e)
        {
            StackRows();
        }

        // Lays the rows out top to bottom in Controls order, keeping the current scroll offset.
        private void StackRows()
        {
            int top = AutoScrollPosition.Y;
            foreach (Control row in Controls)
            {
                row.Location = new Point(AutoScrollPosition.X, top);
                top = row.Bottom;
            }
        }

        private void Rows_ControlAdded(object sender, ControlEventArgs e)
        {
            IParamEditorUIEvent row = e.Control as IParamEditorUIEvent;
            if (row != null)
                row.Item_Clicked += Row_ItemClicked;
            e.Control.Enter += Row_Enter;
        }

        private void Rows_ControlRemoved(object sender, ControlEventArgs e)
        {
            IParamEditorUIEvent row = e.Control as IParamEditorUIEvent;
            if (row != null)
                row.Item_Clicked -= Row_ItemClicked;
            e.Control.Enter -= Row_Enter;
        }

        // Focus entering a row unselects the other rows: a row focused from code (e.g. a new row)
        // gets its radio button checked by the focus alone, without the click that would select it
        // alone (so under Mono).
        private void Row_Enter(object sender, EventArgs e)
        {
            if (!(sender is IParamEditorUIManipulator)) return;
            foreach (Control c in Controls)
            {
                IParamEditorUIManipulator row = c as IParamEditorUIManipulator;
                if (row != null && !ReferenceEquals(c, sender) && row.Selected)
                    row.Selected = false;
            }
        }

        // The clicked row becomes the only selected one, then the click is passed on.
        private void Row_ItemClicked(object sender, ParamEditEventArgs e)
        {
            foreach (Control c in Controls)
            {
                IParamEditorUIManipulator row = c as IParamEditorUIManipulator;
                if (row == null) continue;
                bool clicked = ReferenceEquals(c, sender);
                if (row.Selected != clicked)
                    row.Selected = clicked;
            }
            ParamEditEventHandler handler = Item_Clicked;
            if (handler != null)
                handler(this, e);
        }
    }
}
