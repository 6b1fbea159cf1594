/*
 * Keeps a pane of load-parameter editors in step with the sequence of a multi-channel load script,
 * with one editor row per sequence entry, each bound to a fresh proxy for that entry. The
 * constructor caches the script's Sequence and the pane's editor collection but builds no editors.
 * Refresh must be called to create or rebuild them. Itemizer, messenger and keypad settings are
 * passed on to the editor collection, which stores them for rows added later. Lock and Unlock
 * switch the whole pane's Enabled flag.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using MSX = Agilent.Miscellaneous.SystemExtensions;
using SSU = Agilent.B1500.DataModels.SystemSupport.SafetyUtilities;
using GSU = Agilent.B1500.GuiModels.SafetyUtilities;
using TRC = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using TRD = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
    
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    // Load Setup 用の EditController です。
    public class SpguLoadParamCollectionEditController
        : Agilent.B1500.GuiModels.Composition.ParamCollectionEditController
        , Agilent.B1500.GuiModels.IItemizing
        , Agilent.B1500.GuiModels.IMessaging
    {
        // -------------------------------------------------------------------
        private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelSpguLoadScript script = null;
        private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ISpguLoadScriptSequence sequence = null;
        // -------------------------------------------------------------------
        private ISpguLoadParamCollectionEditPane uiPane = null;
        private ISpguLoadParamEditorCollection uiEditors = null;
        // -------------------------------------------------------------------
        private Agilent.B1500.GuiModels.IMessenger messenger = null;

        public SpguLoadParamCollectionEditController(Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelSpguLoadScript script, ISpguLoadParamCollectionEditPane uiPane)
            : base(new object[] { script })
        {
            // Both arguments are dereferenced just below, for script.Sequence and uiPane.Editors,
            // so they are checked first.
            Throw.ForNullArgs(new object[] { script, uiPane, });

            // IoC CONTAINERの役割を果たします。
            this.script = script;
            // The sequence is read once here, and every later Refresh walks this same object
            // rather than reading script.Sequence again.
            this.AddAutoRef(this.sequence = script.Sequence);
            this.uiPane = uiPane;
            // Cached so that UpdateParamEditors and the Set* forwarders all work on the same
            // collection instance.
            this.uiEditors = uiPane.Editors;
        }

        // IoC CONTAINERとしての役割
        // IMPLEMENTATIONではありませんから、IUPDATABLEなIINTERFACEはFORWARDしません。

        // -------------------------------------------------------------------

        /// <summary>
        /// Editor を更新します。
        /// </summary>
        public void Refresh()
        {
            // Safe to call repeatedly, because each call reconciles the editor count with the
            // current sequence length instead of appending.
            this.UpdateParamEditors();
        }

        // -------------------------------------------------------------------

        #region IMPLEMENTATION of IItemizer

        public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer)
        {
            // The collection stores the itemizer, so editors created by a later Refresh also
            // receive it.
            this.uiEditors.SetItemizer(itemizer);
        }

        #endregion // IMPLEMENTATION of IItemizer

        // -------------------------------------------------------------------

        #region IMPLEMENTATION of IMessaging

        public void SetMessenger(Agilent.B1500.GuiModels.IMessenger messenger)
        {
            // Passed on first, so existing and future rows get the messenger, then kept on this
            // controller as well.
            this.uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }

        #endregion // IMPLEMENTATION of IMessaging

        // -------------------------------------------------------------------

        #region IMPLEMENTATION of IKeypaddable

        public void SetKeypad(Agilent.B1500.GuiModels.NumericKeyPad keypad)
        {
            // Only the numeric load field of each row uses the keypad.
            this.uiEditors.SetKeypad(keypad);
        }

        #endregion // IMPLEMENTATION of IKeypaddable

        // -------------------------------------------------------------------

        #region IMPLEMENTATION of IFormEditController

        public void LockCurrentSetup()
        {
            // Disabling the container pane disables every child editor with it, because WinForms
            // propagates Enabled to child controls.
            this.uiPane.Enabled = false;
        }

        public void UnlockCurrentSetup()
        {
            this.uiPane.Enabled = true;
        }

        #endregion // IMPLEMENTATION of IFormEditController

        // -------------------------------------------------------------------

        /// <summary>
        /// ParamのリストからEditorを更新します。
        /// </summary>
        private void UpdateParamEditors()
        {
            // Reconciles by position. For example, with 3 entries and 5 editors, editors 0 to 2
            // get new proxies and editors 4 and 3 are removed. With 4 entries and 2 editors,
            // editors 0 and 1 are rebound and two editors are appended for entries 2 and 3.
            int numOfParams = this.sequence.Count;

            // Editor すでにある分のプロキシ初期化
            for (int i = 0; i < numOfParams; i++)
            {
                // A new proxy is built on every refresh, even for an existing editor, so its
                // lazily created field proxies are rebuilt against the current entry.
                SpguLoadParamProxy proxy = new SpguLoadParamProxy(i, this.sequence[i]);
                // Appends keep indexes aligned because the loop runs upward, so each append
                // happens exactly when i equals the current editor count.
                if (i < this.uiEditors.Count)
                {
                    this.uiEditors[i].Proxy = proxy;
                }

                else
                {
                    // 足りない分は追加
                    this.AddItem(proxy);
                }
            }

            // 多い分は削除
            if (numOfParams < this.uiEditors.Count)
            {
                // Removal runs from the last index down, so the indexes still to be removed stay
                // valid while the list shrinks.
                for (int i = this.uiEditors.Count - 1; i >= numOfParams; i--)
                {
                    this.RemoveItem(i);
                }
            }
        }

        private void AddItem(SpguLoadParamProxy proxy)
        {
            // The new editor lands at the end of the collection, which matches the ascending loop
            // in UpdateParamEditors.
            this.uiEditors.Add(proxy);
        }

        private void RemoveItem(int index)
        {
            this.uiEditors.RemoveAt(index);
        }
    }
}
