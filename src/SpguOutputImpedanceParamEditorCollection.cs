/*
 * A container of output impedance editor rows that remembers the last itemizer, messenger and
 * keypad it was given. It applies them both to rows already present and to each row that AddEditor
 * creates later. Rows are its child controls, so row order is child order and the indexer casts
 * Controls[index]. AddEditor accepts only SpguOutputImpedanceParamProxy. RemoveEditor and Clear
 * dispose rows, and in WinForms disposing a control also removes it from its parent's Controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// SPGU出力インピーダンスパラメータ編集UIコレクション
    /// </summary>
    public class SpguOutputImpedanceParamEditorCollection : ParamEditorCollection, ISpguOutputImpedanceParamEditorCollection
    {
        /// <summary>
        /// Last settings received, kept so rows added later get the same ones.
        /// </summary>
        private IItemizer itemizer;
        private IMessenger messenger;
        private NumericKeyPad keypad;

        private System.ComponentModel.IContainer components;

        public SpguOutputImpedanceParamEditorCollection()
        {
            InitializeComponent();
        }


        #region Implementations of ISpguOutputImpedanceParamEditorCollection

        public new ISpguOutputImpedanceParamEditor this[int index]
        {
            // The cast assumes every child is an editor row, which holds as long as children are
            // added only through AddEditor.
            get { return (ISpguOutputImpedanceParamEditor) this.Controls[index]; }
        }

        #endregion

        #region Implementations of IItemizing

        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            // The foreach casts each child to the concrete editor type, so a child of another type
            // would throw here.
            foreach (SpguOutputImpedanceParamEditor control in this.Controls)
            {
                control.SetItemizer(itemizer);
            }
        }

        #endregion

        #region Implementations of IMessaging

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (SpguOutputImpedanceParamEditor control in this.Controls)
            {
                control.SetMessenger(messenger);
            }
        }

        #endregion

        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
            foreach (SpguOutputImpedanceParamEditor control in this.Controls)
            {
                control.SetKeypad(keypad);
            }
        }

        #region Overrides of ParamEditorCollection

        public override int AddEditor(ParamProxy proxy)
        {
            Throw.ForNull(proxy);
            // Any other ParamProxy subtype is rejected with ArgumentException, because the row
            // needs the unit, name and impedance sub-proxies.
            SpguOutputImpedanceParamProxy simpleProxy = proxy as SpguOutputImpedanceParamProxy;
            if (simpleProxy == null)
            {
                throw new ArgumentException();
            }
            SpguOutputImpedanceParamEditor editor = new SpguOutputImpedanceParamEditor(simpleProxy);
            // These are null if the matching Set method has not been called yet, and the row takes
            // them as they are.
            editor.SetItemizer(this.itemizer);
            editor.SetMessenger(this.messenger);
            editor.SetKeypad(this.keypad);
            this.Controls.Add(editor);
            return editor.Index;
        }

        public override void RemoveEditor(int index)
        {
            // The valid range is 0 to Count - 1; with 3 rows, index 3 or -1 throws.
            if (index < 0 || index >= this.Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            // Disposing removes the row from Controls, and later rows shift down by one index.
            this.Controls[index].Dispose();

        }

        #endregion

        /// <summary>
        /// Remove all contained.
        /// </summary>
        public void Clear()
        {
            // Runs backwards so each disposal, which also takes the row out of Controls, does not
            // shift the rows still to be visited.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }
            // Clears anything still left in the collection after the disposals.
            this.Controls.Clear();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpguOutputImpedanceParamEditorCollection
            // 
            this.Name = "SpguOutputImpedanceParamEditorCollection";
            this.ResumeLayout(false);
        }
    }
}
