/*
 * Manages a scrolling list of frequency parameter editors, one child control per FreqParamProxy.
 * AddEditor builds each editor, gives it the itemizer, messenger and user account menu state
 * stored on the collection, and subscribes to its click and edit-menu events. Setting the itemizer
 * or messenger later reaches every editor already present, so editors added before and after get
 * the same values. A click on an editor marks it alone as selected, then the click is raised again
 * from the collection. Edit menu requests from editors are passed on to the collection's
 * subscribers.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest {

    using System;
    using System.Windows.Forms;

    using Agilent.B1500.GuiModels;  
    using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;
    using Agilent.B1500.GuiModels.Applications;
    using Agilent.B1500.GuiModels.Composition;

    public class FrequencyParamEditorCollection : ParamEditorCollection, IFrequencyParamEditorCollection, IFreqParamEditorEvent {

        /// <summary>
        /// Null until SetItemizer runs, and AddEditor hands this value to each new editor.
        /// </summary>
        private IItemizer itemizer = null;
        private IMessenger messenger = null;
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private event ParamEditEventHandler paramEdit_Item_Clicked;
        /// <summary>
        /// Applied to each new editor in AddEditor; it starts as Operator until SetEditMenu changes
        /// it.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState = MenuStateList.UserAccountState.Operator;
        private System.ComponentModel.IContainer components = null;
        public event ParamEditEventHandler Item_Clicked {
            add {
                paramEdit_Item_Clicked += value;
            }

            remove {
                paramEdit_Item_Clicked -= value;
            }
        }

        public FrequencyParamEditorCollection()
            : base() {
            InitializeComponent();
            // Fallback cannot be removed from outside, so paramEdit_Item_Clicked always has a
            // handler and editor_Item_Clicked can raise it without a null check.
            paramEdit_Item_Clicked += new ParamEditEventHandler(Fallback);
        }

        public IFreqParamEditor this[int index] {
            get {
                // Every child control must implement IFreqParamEditor, or the cast throws
                // InvalidCastException.
                return (IFreqParamEditor)Controls[index];
            }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add {
                editMenuChangeRequest += value;
            }

            remove {
                editMenuChangeRequest -= value;
            }
        }

        public override void RemoveEditor(int argIndex) {
            if (argIndex < 0 || argIndex >= this.Count) {
                throw new ArgumentOutOfRangeException("argIndex");
            }

            // In WinForms, disposing a child control also removes it from Controls, so editors
            // after argIndex move down one index.
            Controls[argIndex].Dispose();
        }

        public void SetItemizer(IItemizer itemizer) {
            this.itemizer = itemizer;

            foreach (FrequencyParamEditor editor in this.Controls) {
                editor.SetItemizer(itemizer);
            }
        }

        public void SetMessenger(IMessenger messenger) {
            this.messenger = messenger;

            foreach (FrequencyParamEditor editor in this.Controls) {
                editor.SetMessenger(messenger);
            }
        }

        public override int AddEditor(ParamProxy argProxy) {
            // A null proxy and a proxy of another type both throw ArgumentNullException.
            if (argProxy == null || !(argProxy is FreqParamProxy)) {
                throw new ArgumentNullException();
            }

            FrequencyParamEditor newEditor = new FrequencyParamEditor(argProxy as FreqParamProxy);
            newEditor.SetItemizer(this.itemizer);
            newEditor.SetMessenger(this.messenger);
            newEditor.Proxy = argProxy as FreqParamProxy;
            newEditor.SetEditMenu(this.userAccountState);
            newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

            // Narrowed by marginOfScrollBar so a vertical scroll bar does not cover the editor;
            // OnResize keeps this width.
            newEditor.Width = this.Width - marginOfScrollBar;
            Controls.Add(newEditor);

            return newEditor.Index;
        }

        public void SetEditMenu(MenuStateList.UserAccountState userState) {
            userAccountState = userState;

            // Existing editors are updated only when something subscribes to
            // EditMenuChangeRequest; otherwise the new state reaches only editors added later.
            if (editMenuChangeRequest != null) {
                foreach (FrequencyParamEditor editor in this.Controls) {
                    editor.SetEditMenu(this.userAccountState);
                }
            }
        }

        private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(list, menu);
            }
        }

        public void Clear() {
            // Each Dispose removes that child from Controls, so the loop counts down to keep the
            // remaining indexes valid.
            for (int i = this.Controls.Count - 1; i >= 0; i--) {
                this.Controls[i].Dispose();
            }
            Controls.Clear();
        }

        private void editor_Item_Clicked(object sender, ParamEditEventArgs e) {
            foreach (FrequencyParamEditor editor in this.Controls) {
                // Only the editor that raised the click stays selected, and every other editor is
                // deselected.
                if (editor.Equals(sender)) {
                    editor.Selected = true;
                }
                else {
                    editor.Selected = false;
                }
            }
            // Raised after the selection changes, so handlers see the new selection.
            paramEdit_Item_Clicked(this, e);
        }

        protected override void OnResize(EventArgs e) {
            foreach (FrequencyParamEditor editor in this.Controls) {
                editor.Width = this.Width - marginOfScrollBar;
            }
            base.OnResize(e);
        }

        private static void Fallback(object sender, ParamEditEventArgs args) {
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.Name = "FrequencyParamEditorCollection";
            this.Size = new System.Drawing.Size(280, 168);
            this.ResumeLayout(false);
        }
    }
}
