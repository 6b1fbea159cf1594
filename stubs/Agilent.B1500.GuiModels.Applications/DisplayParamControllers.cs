// Stand-in for the GUI framework's Agilent.B1500.GuiModels.Applications display-page controllers (X-Y graph, list display, output values).
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    // Keeps a display pane's rows in step with one part of the display setup. The part's type belongs
    // to the host model: a sequence (IEnumerable) gives one row per item, any other object one row.
    // Delete and Up / Down act on a modifiable IList; Add needs an IList<T> whose T can be created
    // with a parameterless constructor, below the list's MaxCount. Refused changes go to the messenger.
    public abstract class ApplicationsParamCollectionEditController : ParamCollectionEditController
    {
        private readonly IParamsEditCoordinatorUI ui;
        private readonly IParamEditorCollectionUI editors;
        private object model;
        private IMessenger defaultMessenger;

        protected ApplicationsParamCollectionEditController(IParamsEditCoordinatorUI ui)
        {
            if (ui == null)
                throw new ArgumentNullException("ui");
            this.ui = ui;
            editors = ui.Editors;
            ui.AddItem += Ui_AddItem;
            ui.DeleteItem += Ui_DeleteItem;
            ui.SortItem += Ui_SortItem;
            ParamEditorCollection rows = editors as ParamEditorCollection;
            if (rows != null)
                rows.Item_Clicked += Editors_ItemClicked;
            UpdateButtons(-1);
        }

        // Refused changes are reported here; a message box until SetMessenger provides one.
        private void Notify(Exception ex)
        {
            IMessenger messenger = Messenger;
            if (messenger == null)
            {
                if (defaultMessenger == null)
                    defaultMessenger = new MessageDialog();
                messenger = defaultMessenger;
            }
            messenger.Notify(ex);
        }

        // Shows the given display setup part (null shows no rows).
        public void Refresh(object outputSetup)
        {
            model = outputSetup;
            RenewAutoRefs(new object[] { outputSetup });
            while (editors.Count > 0)
                editors.RemoveAt(editors.Count - 1);
            foreach (object item in Items(model))
                editors.Add(new DisplayItemProxy(item));
            UpdateButtons(-1);
        }

        private static IEnumerable Items(object model)
        {
            if (model == null)
                return new object[0];
            if (model is IEnumerable && !(model is string))
                return (IEnumerable)model;
            return new object[] { model };
        }

        private IList ModifiableList
        {
            get
            {
                IList list = model as IList;
                return list != null && !list.IsReadOnly ? list : null;
            }
        }

        // The element type of an IList<T> model when T has a public parameterless constructor.
        private Type CreatableItemType
        {
            get
            {
                IList list = ModifiableList;
                if (list == null || list.IsFixedSize)
                    return null;
                foreach (Type i in list.GetType().GetInterfaces())
                {
                    if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                    {
                        Type t = i.GetGenericArguments()[0];
                        if (!t.IsAbstract && !t.IsInterface && t.GetConstructor(Type.EmptyTypes) != null)
                            return t;
                    }
                }
                return null;
            }
        }

        // A list that tells how many items it holds at most (a MaxCount property) is full at that count.
        private bool Full
        {
            get
            {
                System.Reflection.PropertyInfo max = model == null ? null : model.GetType().GetProperty("MaxCount", typeof(int));
                return max != null && editors.Count >= (int)max.GetValue(model, null);
            }
        }

        private void UpdateButtons(int selected)
        {
            IList list = ModifiableList;
            int count = editors.Count;
            ui.Add_Enabled = CreatableItemType != null && !Full;
            ui.Delete_Enabled = list != null && !list.IsFixedSize && selected >= 0 && selected < count;
            ui.Up_Enabled = list != null && selected >= 1 && selected < count;
            ui.Down_Enabled = list != null && selected >= 0 && selected < count - 1;
        }

        private int SelectedIndex
        {
            get
            {
                int[] selected = editors.SelectedIndices;
                return selected.Length > 0 ? selected[0] : -1;
            }
        }

        private void Select(int index)
        {
            for (int i = 0; i < editors.Count; i++)
                editors[i].Selected = i == index;
            UpdateButtons(index);
        }

        private void Editors_ItemClicked(object sender, ParamEditEventArgs e)
        {
            UpdateButtons(editors.IndexOf(e.Target));
        }

        private void Ui_AddItem(object sender, ParamEditEventArgs e)
        {
            Type itemType = CreatableItemType;
            if (itemType == null)
                return;
            try
            {
                object item = Activator.CreateInstance(itemType);
                ModifiableList.Add(item);
                int index = editors.Add(new DisplayItemProxy(item));
                Select(index);
            }
            catch (Exception ex)
            {
                Notify(ex.InnerException ?? ex);
            }
        }

        private void Ui_DeleteItem(object sender, ParamEditEventArgs e)
        {
            int index = SelectedIndex;
            IList list = ModifiableList;
            if (index < 0 || list == null || list.IsFixedSize)
                return;
            try
            {
                list.RemoveAt(index);
                editors.RemoveAt(index);
                Select(Math.Min(index, editors.Count - 1));
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
        }

        private void Ui_SortItem(object sender, ParamEditSortEventArgs e)
        {
            int index = SelectedIndex;
            IList list = ModifiableList;
            int to = e.Direction == ParamEditSortEventArgs.SortDirection.Up ? index - 1 : e.Direction == ParamEditSortEventArgs.SortDirection.Down ? index + 1 : index;
            if (index < 0 || list == null || to == index || to < 0 || to >= editors.Count)
                return;
            try
            {
                object item = list[index];
                list[index] = list[to];
                list[to] = item;
                editors.MoveTo(index, to);
                Select(to);
            }
            catch (Exception ex)
            {
                Notify(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ui.AddItem -= Ui_AddItem;
                ui.DeleteItem -= Ui_DeleteItem;
                ui.SortItem -= Ui_SortItem;
                ParamEditorCollection rows = editors as ParamEditorCollection;
                if (rows != null)
                    rows.Item_Clicked -= Editors_ItemClicked;
            }
            base.Dispose(disposing);
        }
    }

    public class ListDisplayParamCollectionEditController : ApplicationsParamCollectionEditController
    {
        public ListDisplayParamCollectionEditController(IListDisplayParamsEditCoordinatorUI ui) : base(ui) { }
    }

    public class OutputParamCollectionEditController : ApplicationsParamCollectionEditController
    {
        public OutputParamCollectionEditController(IOutputParamsEditCoordinatorUI ui) : base(ui) { }
    }

    // The graph controller is also given the keypad for numeric entry (with the setup's variable and
    // function lists); the stand-in rows show text only, so it is only kept.
    public class XYGraphParamCollectionEditController : ApplicationsParamCollectionEditController
    {
        private NumericKeyPad keypad;

        public XYGraphParamCollectionEditController(IXYGraphParamsEditCoordinatorUI ui) : base(ui) { }

        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
        }
    }
}
