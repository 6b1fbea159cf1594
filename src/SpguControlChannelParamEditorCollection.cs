/*
 * A container that holds one SpguControlChannelParamEditor row for each proxy passed to AddEditor.
 * It keeps the itemizer, messenger and user account state so that rows added later get the same
 * setup as existing ones. Each row's edit-menu requests are forwarded through the collection's own
 * EditMenuChangeRequest event. Row clicks are turned into single selection before Item_Clicked is
 * raised. Row widths follow the collection width minus marginOfScrollBar.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest 
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;

	public class SpguControlChannelParamEditorCollection : ParamEditorCollection, ISpguControlChannelParamEditorCollection
	{
        /// <summary>
        /// Kept so that AddEditor can hand the current itemizer and messenger to each new row.
        /// </summary>
        private IItemizer itemizer;
        private IMessenger messenger;

        /// <summary>
        /// Raised after a row click has been turned into single selection; the sender is the
        /// collection and the args carry the clicked row.
        /// </summary>
        public event ParamEditEventHandler Item_Clicked;

        #region 編集メニュー
        // 編集メニュー
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;
        // ユーザーが操作しているか否か
        private MenuStateList.UserAccountState userAccountState;
        // TestEditorAreaクラスのメソッドへの参照用イベント
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest
        {
            // Same lock-free compare-exchange subscription as in the row class: it retries until
            // the swap sees the delegate it read.
            add
            {
                EditMenuChangeRequestEventHandler combination;
                EditMenuChangeRequestEventHandler comparand;
                EditMenuChangeRequestEventHandler newValue;

                // 値による比較交換
                do
                {
                    comparand = editMenuChangeRequestHandler;
                    newValue = (EditMenuChangeRequestEventHandler)System.Delegate.Combine(comparand, value);
                    combination = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref editMenuChangeRequestHandler, newValue, comparand);

                }
                while (combination != comparand);
            }

            remove
            {
                EditMenuChangeRequestEventHandler combination;
                EditMenuChangeRequestEventHandler comparand;
                EditMenuChangeRequestEventHandler newValue;

                // 値による比較交換
                do
                {
                    comparand = editMenuChangeRequestHandler;
                    newValue = (EditMenuChangeRequestEventHandler)System.Delegate.Remove(comparand, value);
                    combination = System.Threading.Interlocked.CompareExchange<EditMenuChangeRequestEventHandler>(ref editMenuChangeRequestHandler, newValue, comparand);
                }
                while (combination != comparand);
            }
        }
        #endregion

        protected void OnItemClicked(ParamEditEventArgs e)
        {
            if(this.Item_Clicked != null)
            {
                this.Item_Clicked(this, e);
            }
        }

        /// <summary>
        /// Hides the base indexer and casts the child control at index to a row. This relies on
        /// AddEditor being the way rows get into Controls.
        /// </summary>
        public new SpguControlChannelParamEditor this[int index]
        {
            get
            {
                return (SpguControlChannelParamEditor)this.Controls[index];
            }
        }

        #region 編集メニュー
        // TestEditorAreaクラスのメソッドへの参照用イベント
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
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
        #endregion

        /// <summary>
        /// Rejects an index outside 0..Count-1. Disposing the row detaches it from Controls and,
        /// through the row's Dispose, also disposes its proxy.
        /// </summary>
        public override void RemoveEditor(int argIndex)
        {
            if (argIndex < 0 ||
                argIndex >= this.Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            this.Controls[argIndex].Dispose();
        }

        public SpguControlChannelParamEditorCollection()
        {
            InitializeComponent();
        }

        #region IItemizing Members

        /// <summary>
        /// Stores the itemizer for future rows and pushes it into every existing row.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            foreach (SpguControlChannelParamEditor editor in this.Controls)
            {
                editor.SetItemizer(itemizer);
            }
        }

        #endregion

        #region IMessaging Members

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (SpguControlChannelParamEditor editor in this.Controls)
            {
                editor.SetMessenger(messenger);
            }
        }
        #endregion

        /// <summary>
        /// A null proxy throws ArgumentNullException and any other proxy type throws
        /// ArgumentException. SetEditMenu runs before the row's EditMenuChangeRequest is
        /// subscribed, so at that point it only stores the user state and sends no notification.
        /// </summary>
        public override int AddEditor(ParamProxy argProxy)
        {
            if (argProxy == null)
            {//引数null
                throw new ArgumentNullException();
            }
            if (!(argProxy is SpguControlChannelParamProxy))
            {
                throw new ArgumentException();
            }

            SpguControlChannelParamEditor newEditor =
                new SpguControlChannelParamEditor(argProxy as SpguControlChannelParamProxy);

            newEditor.SetItemizer(this.itemizer);
            newEditor.SetMessenger(this.messenger);
            newEditor.SetEditMenu(this.userAccountState);

            newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

            // Leaves room for a vertical scroll bar, the same margin OnResize applies.
            newEditor.Width = this.Width - marginOfScrollBar;
            this.Controls.Add(newEditor);

            return newEditor.Index;
        }

        /// <summary>
        /// Disposes from the last row down, because disposing detaches a row from Controls and a
        /// forward loop would skip rows as indices shift.
        /// </summary>
        public void Clear()
        {
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }

            this.Controls.Clear();
        }

        #region 編集メニュー
        /// <summary>
        /// The state is stored even when nothing is subscribed, so later AddEditor calls still pass
        /// it on. Existing rows are updated only if this collection has a subscriber.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // ウインドウのユーザークラスを保持
            userAccountState = userState;
            if (this.editMenuChangeRequestHandler != null)
            {
                // メニュー更新通知
                foreach (SpguControlChannelParamEditor setEditor in this.Controls)
                {
                    setEditor.SetEditMenu(userAccountState);
                }
            }

        }
        #endregion


        /// <summary>
        /// Row widths are set before the base resize runs, so base layout sees the new widths.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            foreach (SpguControlChannelParamEditor editor in this.Controls)
            {
                editor.Width = this.Width - marginOfScrollBar;
            }

            base.OnResize(e);
        }

        /// <summary>
        /// Marks only the sender as selected and clears all other rows, then re-raises the event
        /// with the original args.
        /// </summary>
        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            foreach (SpguControlChannelParamEditor editor in this.Controls)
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

            this.OnItemClicked(target);
        }

        #region 編集メニュー
        // 発火
        private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequestHandler != null)
            {
                this.editMenuChangeRequestHandler(list, menu);
            }
        }
        #endregion
        
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private IContainer components;

        #region Component Designer generated code

        // コンポーネント.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpguControlChannelParamEditorCollection
            // 
            this.Name = "SpguControlChannelParamEditorCollection";
            this.ResumeLayout(false);

        }
        #endregion // Component Designer generated code
    }
}
