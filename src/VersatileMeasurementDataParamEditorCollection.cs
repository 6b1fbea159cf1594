/*
 * Holds a list of editor controls, one per measurement-data proxy, and keeps them in step with
 * shared settings. AddEditor builds an editor for a VersatileMeasurementDataParamProxy. It hands
 * the editor the itemizer, messenger and account state the collection already holds, wires its
 * click and menu events, and adds it to Controls. Later calls to SetItemizer, SetMessenger and
 * SetEditMenu store the new value and push it to existing children, so editors added afterwards
 * still receive it. A click on a child marks that child selected and is raised again as
 * Item_Clicked. Menu-change requests from children are passed on unchanged to
 * EditMenuChangeRequest subscribers.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using System.ComponentModel;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileMeasurementDataParamEditorCollection : ParamEditorCollection, IVersatileMeasurementDataParamEditorCollection, IParamEditorCollectionUI, IVersatileMeasurementDataParamEditorEvent
    {
        /// <summary>
        /// itemizer and messenger stay null until their setters run. AddEditor passes whatever is
        /// stored at that moment to each new editor.
        /// </summary>
        private IItemizer itemizer = null;
        private IMessenger messenger = null;
        private IContainer components = null;

        public event ParamEditEventHandler Item_Clicked;
        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. Children's requests are relayed through it,
        /// and SetEditMenu checks it before updating children.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        protected void OnItemClicked(ParamEditEventArgs e)
        {
            if (Item_Clicked != null) Item_Clicked(this, e);
        }
        /// <summary>
        /// The cast expects each child to be an IVersatileMeasurementDataParamEditor, which is the
        /// kind of control AddEditor creates.
        /// </summary>
        public IVersatileMeasurementDataParamEditor this[int index]
        {
            get
            {
                return (IVersatileMeasurementDataParamEditor)this.Controls[index];
            }
        }

        /// <summary>
        /// Rejects any index outside 0..Count-1 before touching Controls. Disposing the child
        /// removes it from this collection's Controls.
        /// </summary>
        public override void RemoveEditor(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            this.Controls[index].Dispose();
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        public VersatileMeasurementDataParamEditorCollection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the edit menu state should change
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                editMenuChangeRequest += value;
            }
            remove
            {
                editMenuChangeRequest -= value;
            }
        }

        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            foreach (VersatileMeasurementDataParamEditor child in this.Controls)
            {
                child.SetItemizer(itemizer);
            }
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (VersatileMeasurementDataParamEditor child in this.Controls)
            {
                child.SetMessenger(messenger);
            }
        }

        public override int AddEditor(ParamProxy argProxy)
        {
            // Only a VersatileMeasurementDataParamProxy is accepted. Null gives
            // ArgumentNullException and any other proxy type gives ArgumentException.
            if (argProxy == null) throw new ArgumentNullException();
            if ((argProxy is VersatileMeasurementDataParamProxy) == false) throw new ArgumentException();
            VersatileMeasurementDataParamProxy proxy = argProxy as VersatileMeasurementDataParamProxy;
            VersatileMeasurementDataParamEditor newEditor = new VersatileMeasurementDataParamEditor(proxy);
            // The new editor gets the current itemizer, messenger and account state here, because
            // the setters only reach children already in Controls.
            newEditor.SetItemizer(itemizer);
            newEditor.SetMessenger(messenger);
            newEditor.SetEditMenu(userAccountState);
            newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);
            // Leaves marginOfScrollBar free on the right, the same rule OnResize applies. For
            // example, a collection 627 wide with a margin of 20 makes each editor 607 wide.
            newEditor.Width = this.Width - marginOfScrollBar;
            this.Controls.Add(newEditor);
            // The returned value is the editor's Index, read after the editor has joined Controls.
            return newEditor.Index;
        }

        public void Clear()
        {
            // Disposing a child removes it from Controls, so the loop walks from the last index
            // down. The Clear call after it detaches whatever is left.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }
            this.Controls.Clear();
        }

        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Stores the state for future editors in every case. It pushes the state to existing
        /// children only when EditMenuChangeRequest has a subscriber.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            userAccountState = userState;
            if (editMenuChangeRequest != null)
            {
                foreach (VersatileMeasurementDataParamEditor child in this.Controls)
                {
                    child.SetEditMenu(userAccountState);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Applies the same width rule as AddEditor again, so children follow the collection's
            // width.
            foreach (VersatileMeasurementDataParamEditor child in this.Controls)
            {
                child.Width = this.Width - marginOfScrollBar;
            }
            base.OnResize(e);
        }

        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            // The clicked editor becomes the only one selected. Item_Clicked is raised once per
            // click.
            foreach (VersatileMeasurementDataParamEditor child in this.Controls)
            {
                child.Selected = child.Equals(sender);
            }
            this.OnItemClicked(target);
        }

        /// <summary>
        /// Relays a child's request with the same list and menu. Nothing is raised when no one
        /// subscribes.
        /// </summary>
        private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VersatileMeasurementDataParamEditorCollection
            // 
            this.Name = "VersatileMeasurementDataParamEditorCollection";
            this.ResumeLayout(false);
        }
    }
}
