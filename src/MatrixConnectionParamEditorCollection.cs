/*
 * Hosts a stack of matrix-connection editor controls, one per proxy, inside this WinForms
 * container and relays their events outward. AddEditor builds an editor from a proxy, gives it the
 * stored itemizer, messenger and user account state, subscribes to its click, value-change and
 * edit-menu events, sizes it and adds it to Controls. SetItemizer, SetMessenger and SetEditMenu
 * store their value for editors added later and also push it to editors already present. A click
 * from one editor makes it the only selected editor before Item_Clicked is raised; value changes
 * and edit-menu requests are passed on unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using static Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MatrixConnectionParamEditorCollection : Agilent.B1500.GuiModels.Composition.ParamEditorCollection, IMatrixConnectionParamEditorCollection, IItemizing, IMessaging
    {
        #region event delegate
        public event ParamEditEventHandler Item_Clicked;
        public event EventHandler OperationValueChanged;
        private event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;
        #endregion

        #region Viritual functions
        protected void OnItemClicked(ParamEditEventArgs e)
        {
            if (Item_Clicked != null) Item_Clicked(this, e);
        }
        #endregion

        #region IParamEditorCollection メンバ

        /// <summary>
        /// インデクサ
        /// </summary>
        public new IMatrixConnectionParamEditor this[int index]
        {
            get
            {
                // The index addresses Controls directly, so editors are numbered in the order they
                // were added to this container.
                return (IMatrixConnectionParamEditor)this.Controls[index];
            }
        }

        public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        public override void RemoveEditor(int argIndex)
        {
            // Only indices from zero up to Count minus one are accepted. Disposing a child control
            // also takes it out of its parent's Controls, so editors after it move down by one
            // index.
            if (argIndex < 0 || argIndex >= Count) throw new ArgumentOutOfRangeException();

            this.Controls[argIndex].Dispose();
        }

        #endregion

        public MatrixConnectionParamEditorCollection()
        {
            this.InitializeComponent();
        }


        #region IItemizing member / IMessaging member
        private IItemizer itemizer;
        private IMessenger messenger;

        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            foreach (MatrixConnectionParamEditor editor in Controls)
            {
                editor.SetItemizer(itemizer);
            }
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (MatrixConnectionParamEditor editor in Controls)
            {
                editor.SetMessenger(messenger);
            }
        }
        #endregion
        public override int AddEditor(ParamProxy argProxy)
        {
            if (argProxy == null) { throw new ArgumentException(); }
            // A null proxy and a proxy of another type both raise the same ArgumentException.
            if (!(argProxy is MatrixConnectionParamProxy)) { throw new ArgumentException(); }

            MatrixConnectionParamEditor newEditor =
                new MatrixConnectionParamEditor(argProxy as MatrixConnectionParamProxy);
            // If SetItemizer or SetMessenger has not been called yet, the new editor receives null
            // here.
            newEditor.SetItemizer(this.itemizer);
            newEditor.SetMessenger(this.messenger);
            
            newEditor.Proxy = argProxy as MatrixConnectionParamProxy;
            // Until SetEditMenu is called, this passes the default value of UserAccountState.
            newEditor.SetEditMenu(userAccountState);
            newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            newEditor.OperationValueChanged += new EventHandler(editor_OperationValueChanged);
            newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

            // The editor is made narrower than the container by the scroll-bar margin. OnResize
            // applies the same formula when the container's width changes.
            newEditor.Width = this.Width - ParamEditorCollection.marginOfScrollBar;
            Controls.Add(newEditor);

            // The editor's Index is read after it has been added to Controls.
            return newEditor.Index;
        }

        public void Clear()
        {
            // Disposing an editor removes it from Controls. Walking from the last index down keeps
            // the remaining indices valid, while a forward walk would skip every other editor.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Controls[i].Dispose();
            }
            Controls.Clear();
        }

        #region IEditMenu メンバ
        Agilent.B1500.GuiModels.MenuStateList.UserAccountState userAccountState;
        public void SetEditMenu(UserAccountState userState)
        {
            this.userAccountState = userState;
            // Existing editors are updated only when something has subscribed to
            // EditMenuChangeRequest. In every case, the state is still stored for editors created
            // later by AddEditor.
            if (editMenuChangeRequest != null)
            {
                foreach (MatrixConnectionParamEditor editor in Controls)
                {
                    editor.SetEditMenu(this.userAccountState);
                }
            }
        }
        #endregion

        protected override void OnResize(EventArgs e)
        {
            foreach (MatrixConnectionParamEditor editor in this.Controls)
            {
                editor.Width = this.Width - ParamEditorCollection.marginOfScrollBar;
            }
            base.OnResize(e);
        }

        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            foreach (MatrixConnectionParamEditor editor in Controls)
            {
                // With three editors, a click on the second one sets Selected to true on that
                // editor and to false on the first and third.
                if (editor.Equals(sender))
                {
                    editor.Selected = true;
                }
                else
                {
                    editor.Selected = false;
                }
            }

            // raise in case that this user control is clicked
            this.OnItemClicked(target);
        }

        private void editor_OperationValueChanged(object sender, EventArgs e)
        {
            // The originating editor is forwarded as the sender, not this collection.
            if (OperationValueChanged != null) OperationValueChanged(sender, e);
        }

        private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null) { editMenuChangeRequest(list, menu); }
        }

        #region Component Designer generated code
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components stays null unless designer-created components are assigned to it, so
                // it is checked before disposal.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MatrixConnectionParamEditorCollection
            // 
            this.Name = "MatrixConnectionParamEditorCollection";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
