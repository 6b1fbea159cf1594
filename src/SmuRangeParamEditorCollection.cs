using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SmuRangeParamEditorCollection provides a way to contain SmuRangeParamEditor class which can configure SMU1-4(for B1500) range settings.
    /// </summary>
    public class SmuRangeParamEditorCollection: ParamEditorCollection, ISmuRangeParamEditorCollection
    {
        #region private fields

        /// <summary>
        /// keeps Itemizer that must be set member fields of proxy object belonged to SmuRangeParamEditor class that is contained in UI.
        /// </summary>
        private IItemizer itemizer;

        /// <summary>
        /// keeps Messenger that is expected to display message on TextField contained in UI.
        /// </summary>
        private IMessenger messenger;

        /// <summary>
        /// keeps NumericKeyPad that is expected to display numeric key pad and set it to TextBoxNumericField contained in SmuRangeParamEditor class.
        /// </summary>
        private NumericKeyPad keypad;

        /// <summary>
        /// This member keeps the handlers of the Item_Clicked event.
        /// </summary>
        private ParamEditEventHandler itemClickedHandlers;
        
        #endregion

        #region ISmuRangeParamEditorEvent.Item_Clicked member

        /// <summary>
        /// Indicates event specifying when member of SmuRangeParamEditor class contained in SmuRangeParamEditorCollection class is selected
        /// </summary>
        public event ParamEditEventHandler Item_Clicked
        {
            // Handlers are kept in a private delegate so OnItemClicked can invoke them with this
            // collection as sender.
            add { itemClickedHandlers = (ParamEditEventHandler)System.Delegate.Combine(itemClickedHandlers, value); }
            remove { itemClickedHandlers = (ParamEditEventHandler)System.Delegate.Remove(itemClickedHandlers, value); }
        }

        #endregion

        #region public constructors

        /// <summary>
        /// A constructor of SmuRangeParamEditorCollection class which initialize UIs contained in SmuRangeParamEditor class.
        /// </summary>
        public SmuRangeParamEditorCollection()
        {
            // The collection starts empty; rows are added only through AddEditor.
            this.InitializeComponent();
        }

        #endregion

        #region indexer member

        public ISmuRangeParamEditor this[int index]
        {
            get
            {
                // Throws for an index outside Controls, or when the control there is not an
                // ISmuRangeParamEditor.
                return (ISmuRangeParamEditor)this.Controls[index];
            }
        }

        #endregion

        #region ISmuRangeParamEditorManip methods

        /// <summary>
        /// Kept so editors added later receive the same itemizer; each editor already present gets
        /// it now.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;

            // The foreach cast throws if Controls holds anything other than SmuRangeParamEditor.
            foreach (SmuRangeParamEditor editor in Controls)
            {
                editor.SetItemizer(itemizer);
            }
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;

            foreach (SmuRangeParamEditor editor in Controls)
            {
                editor.SetMessenger(messenger);
            }
        }

        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;

            foreach (SmuRangeParamEditor editor in Controls)
            {   
                editor.SetKeypad(keypad);
            }
        }

        #endregion

        #region IParamEditorCollectionUIManip methods

        /// <summary>
        /// Add SmuRangeParamEditor object which contains ParamProxy.
        /// </summary>
        public override int AddEditor(ParamProxy argProxy)
        {
            // Null and wrong types are rejected before any editor is built, so nothing is added
            // when they fail.
            if (argProxy == null)
            {
                throw new ArgumentNullException();
            }
            if (!(argProxy is SmuRangeParamProxy))
            {
                throw new ArgumentException();
            }

            // Constructing with the proxy sets the enabled state at once; the Proxy setter below
            // also binds the fields.
            SmuRangeParamEditor editor = new SmuRangeParamEditor(argProxy as SmuRangeParamProxy);

            // The itemizer, messenger and keypad given earlier are applied; if none was set yet,
            // null is passed on.
            editor.SetItemizer(this.itemizer);
            editor.SetMessenger(this.messenger);
            editor.SetKeypad(this.keypad);
            // Assigned again after construction because only the setter binds the field
            // coordinators to the sub-proxies.
            editor.Proxy = argProxy as SmuRangeParamProxy;
            // Clicks are routed through the collection so it can keep exactly one row selected.
            editor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);

            Controls.Add(editor);

            // The editor's Index is the value returned to the caller, read after the editor is
            // added to Controls.
            return editor.Index;
        }

        public override void RemoveEditor(int argIndex)
        {
            // Valid indices run from 0 to Count - 1; for example, with 4 rows, 4 is rejected.
            if (argIndex < 0 || argIndex >= this.Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Disposing a control also removes it from its parent's Controls, so indices after it
            // shift down by one.
            this.Controls[argIndex].Dispose();
        }

        public void Clear()
        {
            // Each control is disposed before the list is cleared so the child controls are
            // released.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Controls[i].Dispose();
            }

            Controls.Clear();
        }


        #endregion

        #region ISmuRangeParamEditorEvent methods
        /// <summary>
        /// This method raises ISmuRangeParamEditorEvent.Item_Clicked event.
        /// </summary>
        /// <param name="e">The object which handles the arguments of the event.</param>
        protected void OnItemClicked(ParamEditEventArgs e)
        {
            if (itemClickedHandlers != null)
            {
                itemClickedHandlers(this, e);
            }
        }

        #endregion

        #region private event handler delegator
        /// <summary>
        /// 'Item_Clicked' event handler to handle SmuRangeParamEditor.Item_Clicked event.
        /// </summary>
        /// <param name="sender">object that is event raiser.</param>
        /// <param name="target">The object which handles the arguments of the event.</param>
        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            // Only the sender is checked; every other row is unchecked so exactly one stays
            // selected.
            foreach (SmuRangeParamEditor editor in Controls)
            {
                if (editor.Equals(sender))
                {
                    editor.Selected = true;
                }
                else
                {
                    editor.Selected = false;
                }
            }
            // Raised after the selection update so handlers see the final selected row.
            this.OnItemClicked(target);
        }
        #endregion

        #region .NET Components

        #region overridden methods

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent method

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SmuRangeParamEditorCollection
            // 
            this.Name = "SmuRangeParamEditorCollection";
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;

        #endregion

        #endregion
    }
}
