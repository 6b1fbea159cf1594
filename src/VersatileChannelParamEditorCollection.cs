using System;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// The class to edit a channel setup controlling collection of editors.
    /// </summary>
    public class VersatileChannelParamEditorCollection :
        ParamEditorCollection,
        IVersatileChannelParamEditorCollection
    {
        #region Items

        // The component to display candidates of stting values.
        private IItemizer itemizer;

        // The component to show the messages.
        private IMessenger messenger;

        #endregion

        #region Events

        /// <summary>
        /// Handlers for Item_Clicked; raised only through OnItemClicked, with this collection as
        /// sender instead of the clicked editor.
        /// </summary>
        private event ParamEditEventHandler item_Click_handlers;

        /// <summary>
        /// Forwards edit-menu requests from the child editors upward; its being null also decides
        /// whether SetEditMenu pushes the state down.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        #endregion

        /// <summary>
        /// Kept so that editors added later by AddEditor get the same menu state as the ones
        /// already present.
        /// </summary>
        private Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Event access methods

        /// <summary>
        /// Event raised when an editor is clicked.
        /// </summary>
        public event ParamEditEventHandler Item_Clicked
        {

            add { this.item_Click_handlers += value; }

            remove { this.item_Click_handlers -= value; }

        }

        /// <summary>
        /// The fire for Item_Clicked.
        /// </summary>
        /// <param name="e">Event information.</param>
        protected void OnItemClicked(ParamEditEventArgs e)
        {

            // With no subscribers the click is dropped silently.
            if (this.item_Click_handlers != null)
            {

                item_Click_handlers(this, e);

            }

        }

        #endregion //Event access methods

        /// <summary>
        /// This indexer is used to describe the editors.
        /// </summary>
        public new IVersatileChannelParamEditor this[int index]
        {

            // Assumes every child control is a VersatileChannelParamEditor; any other control here
            // makes the cast throw InvalidCastException.
            get { return (IVersatileChannelParamEditor)this.Controls[index]; }

        }

        /// <summary>
        /// Removes a param editor.
        /// </summary>
        /// <param name="index">The position index of the editor.</param>
        public override void RemoveEditor(int index)
        {

            // Valid range is 0 to Count - 1; an empty collection rejects every index.
            if (index < 0 || Count <= index)
            {

                throw new ArgumentOutOfRangeException();

            }

            // Disposing the control also detaches it from Controls, so the editors after it move
            // down one index.
            this.Controls[index].Dispose();

        }

        #region Constructors

        /// <summary>
        /// Constructor with no proxies.
        /// </summary>
        public VersatileChannelParamEditorCollection()
        {

            InitializeComponent();

        }

        #endregion

        #region Interface ParamEditorCollection implementations

        /// <summary>
        /// The event of EditMenuChangeRequest.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {

            add { this.editMenuChangeRequest += value; }

            remove { this.editMenuChangeRequest -= value; }

        }

        /// <summary>
        /// Registers the itemizer for the current setup of the editor.
        /// </summary>
        /// <param name="itemizer">The itemizer component.</param>
        public void SetItemizer(IItemizer itemizer)
        {
            
            this.itemizer = itemizer;

            // Editors already present take the new itemizer here; editors added later get it in
            // AddEditor.
            foreach (VersatileChannelParamEditor editor in Controls)
            {

                editor.SetItemizer(itemizer);

            }

        }

        /// <summary>
        /// Registers the messenger for the current setup of the editor.
        /// </summary>
        /// <param name="messenger">The messenger component.</param>
        public void SetMessenger(IMessenger messenger)
        {

            this.messenger = messenger;

            // Same as SetItemizer: existing editors are updated now, later ones in AddEditor.
            foreach (VersatileChannelParamEditor editor in Controls)
            {

                editor.SetMessenger(messenger);

            }

        }

        /// <summary>
        /// Registers a param editor.
        /// </summary>
        /// <param name="argProxy">The proxy object.</param>
        /// <returns>The position index of the editor.</returns>
        public override int AddEditor(ParamProxy argProxy)
        {

            if (argProxy == null)
            {

                throw new ArgumentNullException();

            }

            // Only this proxy type is accepted, because the editor's constructor needs a
            // VersatileChannelParamProxy.
            if ((argProxy is VersatileChannelParamProxy) == false)
            {

                throw new ArgumentException();

            }

            VersatileChannelParamEditor newEditor = new VersatileChannelParamEditor(
                argProxy as VersatileChannelParamProxy);

            // Itemizer, messenger and menu state are the last ones stored and may still be null if
            // their setters have not run yet.
            newEditor.SetItemizer(itemizer);

            newEditor.SetMessenger(messenger);

            newEditor.SetEditMenu(this.userAccountState);

            // Routed through this collection so that exactly one editor stays selected and clicks
            // surface as a single event.
            newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);

            newEditor.EditMenuChangeRequest += 
                new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

            // Leaves room for the vertical scroll bar; OnResize applies the same rule on every
            // later resize.
            newEditor.Width = Width - marginOfScrollBar;

            Controls.Add(newEditor);

            // The index is read after Controls.Add, because the editor's position is only known
            // once it is in the collection.
            return newEditor.Index;

        }

        /// <summary>
        /// Removes all param editors.
        /// </summary>
        public void Clear()
        {

            // Each editor is disposed before the list is emptied, so no removed editor keeps its
            // handles.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {

                Controls[i].Dispose();

            }

            Controls.Clear();

        }

        /// <summary>
        /// Sets the edit menu
        /// </summary>
        /// <param name="userState">Information about user account.</param>
        public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
        {

            this.userAccountState = userState;

            // Existing editors are updated only while someone listens to EditMenuChangeRequest;
            // the state is stored either way and new editors always get it.
            if (editMenuChangeRequest != null)
            {

                foreach (VersatileChannelParamEditor editor in Controls)
                {

                    editor.SetEditMenu(userAccountState);

                }
                
            }

        }

        #endregion

        #region Overrides

        /// <summary>
        /// Makes the width to be fitted into the parent.
        /// </summary>
        /// <param name="e">Event information.</param>
        protected override void OnResize(EventArgs e)
        {

            foreach (VersatileChannelParamEditor editor in Controls)
            {

                // Every editor keeps the width of the collection minus the scroll-bar margin.
                editor.Width = Width - marginOfScrollBar; ;

            }

            base.OnResize(e);

        }

        #endregion

        #region Event handling methods

        // editor_Item_Clicked
        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            foreach (VersatileChannelParamEditor editor in Controls)
            {
                // Selection is exclusive: only the editor that raised the click ends up selected,
                // and all others are cleared.
                editor.Selected = editor.Equals(sender);
            }

            OnItemClicked(target);
        }

        // newEditor_EditMenuChangeRequest
        void newEditor_EditMenuChangeRequest(
            int[] list, IEditMenu menu)
        {

            if (this.editMenuChangeRequest != null)
            {

                editMenuChangeRequest(list, menu);

            }

        }

        #endregion

        // Disposes resources.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            // VersatileChannelParamEditorCollection
            // 
            this.Name = "VersatileChannelParamEditorCollection";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
