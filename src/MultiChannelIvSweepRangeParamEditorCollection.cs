/*
 * Lays out one MultiChannelIvSweepRangeParamEditor per MultiChannelIvSweepRangeParamProxy as child
 * controls, and keeps each editor's width equal to the collection's width minus marginOfScrollBar.
 * The collection stores the itemizer, messenger, keypad and user account state it is given. It
 * passes each to the editors already present and hands the stored value to every editor AddEditor
 * creates later, so the Set calls and AddEditor may come in either order. Edit menu change
 * requests raised by any child editor are relayed through the collection's own
 * EditMenuChangeRequest event.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System;
using System.ComponentModel;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// このコントロールはParamEditor類を同一IF上にレイアウトします。
    /// </summary>
    public class MultiChannelIvSweepRangeParamEditorCollection : ParamEditorCollection, IMultiChannelIvSweepRangeParamEditorCollection
    {

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private Container components = null;

        //------------------------------------------------------------------
        // Private Fields
        //------------------------------------------------------------------

        // Field: EditMenuChangeRequest関係
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Last state given to SetEditMenu. AddEditor applies it to each new editor, and it holds
        /// the enum's default value until SetEditMenu runs.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        // Field: IItemizing
        private IItemizer itemizer = null;

        // Field: IMessaging
        private IMessenger messenger = null;

        // Field: IKeypadClient
        private NumericKeyPad keypad = null;

        //------------------------------------------------------------------
        // Constructor/Destructor
        //------------------------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MultiChannelIvSweepRangeParamEditorCollection()
        {
            // このメソッドに必要
            InitializeComponent();

            // 初期化
            this.itemizer = null;
            this.messenger = null;
            this.keypad = null;
        }

        //------------------------------------------------------------------
        // Indexer
        //------------------------------------------------------------------

        /// <summary>
        /// インデクサ
        /// </summary>
        public new MultiChannelIvSweepRangeParamEditor this[int index]
        {
            get
            {
                // Every child is cast to the editor type, so a control of any other type at that
                // position throws InvalidCastException. The index follows Controls order, which
                // AddEditor appends to.
                return (MultiChannelIvSweepRangeParamEditor)this.Controls[index];
            }
        }

        //------------------------------------------------------------------
        // IEditMenuClient 
        //------------------------------------------------------------------

        ///<summary>
        /// EditMenuのContextSetをRequestします。 EditMenuのContextSetを持たないIEditMenuClientの場合は、発生しない。 
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                // Subscribers attach to one private delegate rather than to each editor.
                // newEditor_EditMenuChangeRequest forwards editor requests to it, so one
                // subscription covers editors added both before and after it.
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        //------------------------------------------------------------------
        // IItemizing
        //------------------------------------------------------------------

        /// <summary>
        /// Itemizer を設定し、すべての Editor に渡します。
        /// </summary>
        /// <param name="itemizer"></param>
        public void SetItemizer(IItemizer itemizer)
        {
            // Stored so that editors added later by AddEditor also receive it, while the loop
            // updates the editors already present. SetMessenger and SetKeypad follow the same
            // pattern.
            this.itemizer = itemizer;
            foreach (MultiChannelIvSweepRangeParamEditor edit in this.Controls)
            {
                edit.SetItemizer(itemizer);
            }
        }

        //------------------------------------------------------------------
        // IMessaging
        //------------------------------------------------------------------

        /// <summary>
        /// IMessagingの実装
        /// </summary>
        /// <param name="messenger"></param>
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (MultiChannelIvSweepRangeParamEditor edit in this.Controls)
            {
                edit.SetMessenger(messenger);
            }
        }

        //------------------------------------------------------------------
        // IKeypadClient
        //------------------------------------------------------------------

        /// <summary>
        /// IKeypadClientの実装
        /// </summary>
        /// <param name="keypad"></param>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
            foreach (MultiChannelIvSweepRangeParamEditor edit in this.Controls)
            {
                edit.SetKeypad(keypad);
            }
        }

        //------------------------------------------------------------------
        // ParamEditorCollection 
        //------------------------------------------------------------------

        public override int AddEditor(ParamProxy proxy)
        {
            // A null proxy and a proxy of any other type both raise ArgumentNullException, so the
            // as-cast below never yields null.
            if (proxy == null)
            {
                throw new ArgumentNullException();
            }
            if (!(proxy is MultiChannelIvSweepRangeParamProxy))
            {
                throw new ArgumentNullException();
            }

            // つくる
            MultiChannelIvSweepRangeParamEditor newEditor = new MultiChannelIvSweepRangeParamEditor(proxy as MultiChannelIvSweepRangeParamProxy);

            // 客をセット
            newEditor.SetItemizer(itemizer);
            newEditor.SetMessenger(messenger);
            newEditor.SetKeypad(keypad);
            // The stored state is applied even when nobody has subscribed to
            // EditMenuChangeRequest, unlike SetEditMenu, which skips existing editors in that
            // case. Any Set method not yet called leaves a null or default value here.
            newEditor.SetEditMenu(userAccountState);

            // EditMenu 変更要求を中継
            newEditor.EditMenuChangeRequest += newEditor_EditMenuChangeRequest;

            // サイズ調整
            newEditor.Width = this.Width - marginOfScrollBar;

            // From here on, OnResize keeps this editor's width in step with the collection.
            this.Controls.Add(newEditor);

            // The returned index comes from the editor itself, not from its position in Controls.
            return newEditor.Index;
        }

        //------------------------------------------------------------------
        // Public Methods
        //------------------------------------------------------------------


        ///<summary>
        /// EditMenuの制御
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // Stored before the check below so that editors added later get it in any case.
            userAccountState = userState;

            // Existing editors are updated only while someone listens to EditMenuChangeRequest.
            // With no subscriber, the new state is only kept for future editors.
            if (this.editMenuChangeRequest != null)
            {
                foreach (MultiChannelIvSweepRangeParamEditor edit in this.Controls)
                {
                    edit.SetEditMenu(userAccountState);
                }
            }
        }

        //------------------------------------------------------------------
        // Event/Delegate
        //------------------------------------------------------------------

        protected override void OnResize(EventArgs e)
        {
            // すべて size 調整
            foreach (MultiChannelIvSweepRangeParamEditor edit in this.Controls)
            {
                // Example: with a collection width of 400 and a marginOfScrollBar of 20, each
                // editor becomes 380 wide. Editors are sized before base.OnResize runs.
                edit.Width = this.Width - marginOfScrollBar;
            }
            base.OnResize(e);
        }

        private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // A request from an editor is dropped when the collection has no subscriber.
            if (this.editMenuChangeRequest != null)
            {
                // EditMenu を更新してしまいな
                this.editMenuChangeRequest(list, menu);
            }
        }

        //------------------------------------------------------------------
        // Protected Methods
        //------------------------------------------------------------------   

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Only the designer container is disposed here, and the rest is left to
                    // base.Dispose.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //------------------------------------------------------------------
        // Private Methods
        //------------------------------------------------------------------                

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MultiChannelIvSweepRangeParamEditorCollection
            // 
            this.Name = "MultiChannelIvSweepRangeParamEditorCollection";
            this.ResumeLayout(false);

        }
    }
}
