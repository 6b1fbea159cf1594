/*
 * Keeps the pane's list of output impedance editor rows in step with the script's sequence of
 * per-channel scripts. The constructor captures the sequence, registering it through AddAutoRef,
 * together with the pane's editor collection. Refresh walks the sequence, rebinds existing rows to
 * fresh proxies, appends rows for new entries and trims extra rows from the end. Itemizer,
 * messenger and keypad settings go to the editor collection, which passes them on to its rows.
 * Lock and Unlock toggle the whole pane.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SPGU出力インピーダンス・パラメータコレクション編集UIコントローラ
    /// </summary>
    public class SpguOutputImpedanceParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
    {
        private IMultiChannelSpguOutputImpedanceScript script;
        private ISpguOutputImpedanceScriptSequence sequence;

        private ISpguOutputImpedanceParamCollectionEditPane uiPane;
        private ISpguOutputImpedanceParamEditorCollection uiEditors;
        private IMessenger messenger;


        public SpguOutputImpedanceParamCollectionEditController(IMultiChannelSpguOutputImpedanceScript script, ISpguOutputImpedanceParamCollectionEditPane uiPane)
            : base(script)
        {
            Throw.ForNullArgs(script, uiPane);
            this.script = script;
            this.AddAutoRef(this.sequence = script.Sequence);
            this.uiPane = uiPane;
            this.uiEditors = uiPane.Editors;
        }


        /// <summary>
        /// Call whenever the sequence may have grown, shrunk or changed elements.
        /// </summary>
        public void Refresh()
        {
            UpdateParamEditors();
        }

        #region Implementations of IItemizing

        public void SetItemizer(IItemizer itemizer)
        {
            uiEditors.SetItemizer(itemizer);
        }

        #endregion

        #region Implementations of IMessaging

        public void SetMessenger(IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);
            this.messenger = messenger;
        }

        #endregion

        public void SetKeypad(NumericKeyPad keypad)
        {
            uiEditors.SetKeypad(keypad);
        }


        public void LockCurrentSetup()
        {
            // Disables the pane and, with it, every editor row inside it.
            uiPane.Enabled = false;
        }
        public void UnlockCurrentSetup()
        {
            uiPane.Enabled = true;
        }



        /// <summary>
        /// Example: 3 entries and 5 rows rebinds rows 0 to 2, then removes rows 4 and 3; 3 entries
        /// and 1 row rebinds row 0 and appends rows for 1 and 2.
        /// </summary>
        private void UpdateParamEditors()
        {
            int sc = sequence.Count;
            for (int i = 0; i < sc; ++i)
            {
                // A new proxy is built for every entry on each refresh, even where a row exists,
                // so each row ends up bound to the sequence's current element at its index.
                SpguOutputImpedanceParamProxy proxy = new SpguOutputImpedanceParamProxy(i, sequence[i]);
                if (i < uiEditors.Count)
                {
                    uiEditors[i].Proxy = proxy;
                }
                else
                {
                    this.AddItem(proxy);
                }
            }
            if (sc < uiEditors.Count)
            {
                // Counts down from the last row so the indices still to be removed stay valid as
                // rows drop out.
                for (int i = uiEditors.Count - 1; i >= sc; --i)
                {
                    this.RemoveItem(i);
                }
            }
        }

        private void AddItem(SpguOutputImpedanceParamProxy proxy)
        {
            this.uiEditors.Add(proxy);
        }

        private void RemoveItem(int index)
        {
            this.uiEditors.RemoveAt(index);
        }
    }
}
