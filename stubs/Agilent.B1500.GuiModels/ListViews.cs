// Stand-in for the GUI framework's Agilent.B1500.GuiModels list-view helpers (touch modifier keys, in-place editing, scroll notice).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    // An on-screen modifier key (for touch operation): a click toggles it; while pressed, list clicks
    // behave as if the keyboard modifier were held.
    public class ModifierKey : Button
    {
        private bool pressed;
        private Color releasedBackColor;

        public ModifierKey()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        public event EventHandler PressedChanged;

        public bool Pressed
        {
            get { return pressed; }
            set
            {
                if (pressed == value) return;
                if (value) releasedBackColor = BackColor;
                pressed = value;
                BackColor = value ? SystemColors.Highlight : releasedBackColor;
                ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
                EventHandler h = PressedChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        // The keyboard modifier this key stands for.
        public virtual Keys Modifier { get { return Keys.None; } }

        protected override void OnClick(EventArgs e)
        {
            Pressed = !Pressed;
            base.OnClick(e);
        }
    }

    public class ControlKey : ModifierKey
    {
        public override Keys Modifier { get { return Keys.Control; } }
    }

    public class ShiftKey : ModifierKey
    {
        public override Keys Modifier { get { return Keys.Shift; } }
    }

    // A button that never takes the focus, so the list keeps its selection and focus.
    public class NonSelectableButton : Button
    {
        public NonSelectableButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }
    }

    // A ListView that reports scrolling (so an in-place editor can follow or close).
    public class ScrollNoticeListView : ListView
    {
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x20A;

        public event EventHandler Scrolled;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
            {
                EventHandler h = Scrolled;
                if (h != null) h(this, EventArgs.Empty);
            }
        }
    }

    // Edits one cell of a ListView in place with a TextBox placed over it in the container.
    // Enter or leaving the box commits (AfterEdit with the new text); Escape cancels.
    // While editing, an item picked in the itemizer replaces the text.
    public class ListViewEditCoordinator : IDisposable, IItemizing
    {
        private readonly Control container;
        private readonly ListView listView;
        private readonly TextBox editBox;
        private IItemizer itemizer = new ItemizerBase();
        private int editItem = -1;
        private bool disposed;

        public ListViewEditCoordinator(Control container, ListView listView)
        {
            if (container == null) throw new ArgumentNullException("container");
            if (listView == null) throw new ArgumentNullException("listView");
            this.container = container;
            this.listView = listView;
            editBox = new TextBox();
            editBox.Visible = false;
            editBox.BorderStyle = BorderStyle.FixedSingle;
            editBox.KeyDown += EditBox_KeyDown;
            editBox.Leave += delegate { EndEdit(true); };
            container.Controls.Add(editBox);
            ScrollNoticeListView notice = listView as ScrollNoticeListView;
            if (notice != null) notice.Scrolled += delegate { EndEdit(true); };
        }

        public event LabelEditEventHandler AfterEdit;

        public bool Editing { get { return editItem >= 0; } }

        public void BeginEdit(int itemIndex, int columnIndex)
        {
            if (disposed || itemIndex < 0 || itemIndex >= listView.Items.Count) return;
            EndEdit(true);
            ListViewItem item = listView.Items[itemIndex];
            item.EnsureVisible();
            Rectangle bounds = columnIndex > 0 && columnIndex < item.SubItems.Count
                ? item.SubItems[columnIndex].Bounds
                : item.GetBounds(ItemBoundsPortion.Label);
            if (columnIndex <= 0 && listView.Columns.Count > 0)
                bounds.Width = Math.Max(bounds.Width, listView.Columns[0].Width - (bounds.Left - item.Bounds.Left));
            Point topLeft = container.PointToClient(listView.PointToScreen(bounds.Location));
            editBox.Font = listView.Font;
            editBox.SetBounds(topLeft.X, topLeft.Y, Math.Max(bounds.Width, 40), Math.Max(bounds.Height, editBox.PreferredHeight));
            editBox.Text = columnIndex > 0 && columnIndex < item.SubItems.Count ? item.SubItems[columnIndex].Text : item.Text;
            editItem = itemIndex;
            editBox.Visible = true;
            editBox.BringToFront();
            editBox.Focus();
            editBox.SelectAll();
            itemizer.ItemSelected += Itemizer_ItemSelected;
        }

        public void SetItemizer(IItemizer itemizer)
        {
            if (itemizer == null) return;
            if (Editing) this.itemizer.ItemSelected -= Itemizer_ItemSelected;
            this.itemizer = itemizer;
            if (Editing) this.itemizer.ItemSelected += Itemizer_ItemSelected;
        }

        private void EndEdit(bool commit)
        {
            if (!Editing) return;
            int index = editItem;
            editItem = -1;
            itemizer.ItemSelected -= Itemizer_ItemSelected;
            editBox.Visible = false;
            if (commit)
            {
                LabelEditEventHandler h = AfterEdit;
                if (h != null) h(this, new LabelEditEventArgs(index, editBox.Text));
            }
            if (listView.CanFocus) listView.Focus();
        }

        private void EditBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { EndEdit(true); e.Handled = true; e.SuppressKeyPress = true; }
            else if (e.KeyCode == Keys.Escape) { EndEdit(false); e.Handled = true; e.SuppressKeyPress = true; }
        }

        private void Itemizer_ItemSelected(object sender, EventArgs e)
        {
            string picked = Itemizing.PickedName(itemizer);
            if (picked != null)
                editBox.SelectedText = picked;
        }

        public void Dispose()
        {
            if (disposed) return;
            EndEdit(false);
            disposed = true;
            container.Controls.Remove(editBox);
            editBox.Dispose();
        }
    }

    // Lets on-screen modifier keys extend the list selection: with Ctrl pressed a click toggles an
    // item, with Shift pressed it selects the range from the last clicked item. Each modifier key
    // releases itself after one use by the list.
    public class ListViewOperationCoordinator
    {
        private readonly ListView listView;
        private readonly ModifierKey[] modifierKeys;
        private int[] selectionBeforeClick = new int[0];
        private int anchor = -1;

        public ListViewOperationCoordinator(ListView listView, ModifierKey[] modifierKeys, NonSelectableButton[] buttons)
        {
            if (listView == null) throw new ArgumentNullException("listView");
            this.listView = listView;
            this.modifierKeys = modifierKeys ?? new ModifierKey[0];
            listView.MouseDown += ListView_MouseDown;
            listView.MouseUp += ListView_MouseUp;
        }

        private Keys PressedModifiers()
        {
            Keys keys = Keys.None;
            foreach (ModifierKey key in modifierKeys)
                if (key != null && key.Pressed) keys |= key.Modifier;
            return keys;
        }

        private void ListView_MouseDown(object sender, MouseEventArgs e)
        {
            int[] selected = new int[listView.SelectedIndices.Count];
            listView.SelectedIndices.CopyTo(selected, 0);
            selectionBeforeClick = selected;
        }

        private void ListView_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewItem hit = listView.GetItemAt(e.X, e.Y);
            if (hit == null) return;
            Keys modifiers = PressedModifiers();
            if (modifiers == Keys.None || (Control.ModifierKeys & (Keys.Control | Keys.Shift)) != Keys.None)
            {
                anchor = hit.Index;
                return;
            }
            var selection = new List<int>();
            if ((modifiers & Keys.Shift) != 0 && anchor >= 0 && anchor < listView.Items.Count)
            {
                if ((modifiers & Keys.Control) != 0) selection.AddRange(selectionBeforeClick);
                int from = Math.Min(anchor, hit.Index), to = Math.Max(anchor, hit.Index);
                for (int i = from; i <= to; i++) if (!selection.Contains(i)) selection.Add(i);
            }
            else
            {
                selection.AddRange(selectionBeforeClick);
                if (selection.Contains(hit.Index)) selection.Remove(hit.Index);
                else selection.Add(hit.Index);
                anchor = hit.Index;
            }
            listView.BeginUpdate();
            foreach (ListViewItem item in listView.Items)
                item.Selected = selection.Contains(item.Index);
            listView.EndUpdate();
            foreach (ModifierKey key in modifierKeys)
                if (key != null) key.Pressed = false;
        }
    }
}
