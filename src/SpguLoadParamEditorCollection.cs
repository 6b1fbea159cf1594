/*
 * Holds SpguLoadParamEditor rows and remembers the last itemizer, messenger and keypad, so editors
 * added later get the same settings as existing ones. Each setter stores its value and pushes it
 * to every current child. AddEditor builds an editor for a SpguLoadParamProxy, applies the three
 * stored values, and adds the editor to Controls. The indexer maps Controls back to the editor
 * interface. RemoveEditor and Clear remove rows by disposing their controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SpguLoadParamEditorCollection
        : Agilent.B1500.GuiModels.Composition.ParamEditorCollection
        , Agilent.B1500.Test.Operation.PrimitiveTest.ISpguLoadParamEditorCollection
        , Agilent.B1500.GuiModels.Composition.IParamEditorCollectionUI
        , System.Collections.IEnumerable
        , Agilent.B1500.GuiModels.IItemizing
        , Agilent.B1500.GuiModels.IMessaging
    {
        // ここでさらに蓄えることとする。
        private Agilent.B1500.GuiModels.IItemizer itemizer = null;
        /// <summary>
        /// Stays null until SetMessenger is called. AddEditor passes it to new editors either way.
        /// </summary>
        private Agilent.B1500.GuiModels.IMessenger messenger = null;
        /// <summary>
        /// Stays null until SetKeypad is called, so an editor added earlier has its load field
        /// given a null keypad.
        /// </summary>
        private NumericKeyPad keypad = null;

        #region コンポーネント デザイナで生成されたコード

        private System.ComponentModel.IContainer components;

        #endregion

        #region Construction

        public SpguLoadParamEditorCollection()
        {
            InitializeComponent();
        }

        #endregion

        #region IMPLEMENTATION of ISpguLoadParamEditorCollection
        
        public ISpguLoadParamEditor this[int index]
        {
            get
            {
                // The as-cast yields null for a child that is not an ISpguLoadParamEditor. An
                // out-of-range index throws from Controls.
                return this.Controls[index] as ISpguLoadParamEditor;
            }
        }

        #endregion

        #region IMPLEMENTATION of IItemizing

        new public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer)
        {
            // Stored first so that rows created later by AddEditor receive it. The foreach below
            // casts every child to SpguLoadParamEditor, so a child of any other type throws
            // InvalidCastException.
            this.itemizer = itemizer;

            // すでに作ってあるやつ
            foreach (SpguLoadParamEditor editor in this.Controls)
            {
                editor.SetItemizer(itemizer);
            }
        }

        #endregion

        #region IMPLEMENTATION of IMessaging

        new public void SetMessenger(Agilent.B1500.GuiModels.IMessenger messenger)
        {
            // Same pattern as SetItemizer: store for future rows, then push to existing ones.
            this.messenger = messenger;

            // すでに作ってあるやつ
            foreach (SpguLoadParamEditor editor in this.Controls)
            {
                editor.SetMessenger(messenger);
            }
        }

        #endregion

        #region IMPLEMENTATION of IKeypaddable

        new public void SetKeypad(NumericKeyPad keypad)
        {
            // Same store-then-push pattern, so new and existing rows share one keypad.
            this.keypad = keypad;

            // すでに作ってあるやつ
            foreach (SpguLoadParamEditor editor in this.Controls)
            {
                editor.SetKeypad(keypad);
            }
        }

        #endregion

        #region IMPLEMENTATION of IParamEditorCollectionUI

        /// <summary>
        /// 指定されたProxyに対応したEditorを追加します。
        /// WindowsUIのコンポーネントへの依存性を持つため、Editorを蓄えるコンポーネント側で実装されます。
        /// </summary>
        /// <param name="proxy"></param>
        public override int AddEditor(ParamProxy proxy)
        {
            // Only a SpguLoadParamProxy can be turned into a row. Null fails here, and any other
            // ParamProxy type raises ArgumentException below.
            Throw.ForNull(proxy);
            SpguLoadParamProxy conditionProxy = proxy as SpguLoadParamProxy;
            if (conditionProxy == null)
            {
                throw new ArgumentException();
            }

            SpguLoadParamEditor newEditor = new SpguLoadParamEditor(conditionProxy);

            // The stored settings are applied before the editor joins Controls, so the row is
            // fully configured when it first appears.
            newEditor.SetItemizer(itemizer);
            newEditor.SetMessenger(messenger);
            newEditor.SetKeypad(keypad);

            this.Controls.Add(newEditor);

            return newEditor.Index;
        }

        /// <summary>
        /// 指定された位置にあるEditorを削除します。
        /// WindowsUIのコンポーネントへの依存性を持つため、Editorを蓄えるコンポーネント側で実装されます。
        /// </summary>
        /// <param name="index"></param>
        public override void RemoveEditor(int index)
        {
            // The range is checked against Count, so an index equal to Count throws
            // ArgumentOutOfRangeException.
            if (index < 0 || index >= this.Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            // Disposing a WinForms control removes it from its parent's Controls, so later rows
            // shift down by one index.
            this.Controls[index].Dispose();
        }

        /// <summary>
        /// Editorをすべて削除します。
        /// WindowsUIのコンポーネントへの依存性を持つため、Editorを蓄えるコンポーネント側で実装されます。
        /// 本当にControlsをclearするのは抵抗がありましたが、flicker抑止のためです。
        /// </summary>
        public void Clear()
        {
            // Runs from the last child down, because each Dispose removes a child from Controls
            // and an upward loop would skip entries.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }

            // flicker抑止のため。
            this.Controls.Clear();
        }

        #endregion

        #region 自動生成コード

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
            // SpguLoadParamEditorCollection
            //     
            this.Name = "SpguLoadParamEditorCollection";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
