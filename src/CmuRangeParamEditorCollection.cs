using System;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Collection of CMU range parameter edit UI.
    /// </summary>
    public class CmuRangeParamEditorCollection
                 : ParamEditorCollection, ICmuRangeParamEditorCollection,
                   ICmuRangeParamEditorEvent
    {
        /// <summary>
        /// Item click handler
        /// </summary>
        public event ParamEditEventHandler Item_Clicked;

        /// <summary>
        /// Stored so editors added later by AddEditor get the same itemizer and messenger as those
        /// already present.
        /// </summary>
        IItemizer itemizer;
        IMessenger messenger;

        /// <summary>
        /// Create instance 
        /// </summary>
        public CmuRangeParamEditorCollection()
        {
            // The default collection control can be modified here.

            this.InitializeComponent();
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public new ICmuRangeParamEditor this[int index]
        {
            get
            {
                // Gives null when the control at index is not an ICmuRangeParamEditor.
                return this.Controls[index] as ICmuRangeParamEditor;
            }
        }

        /// <summary>
        /// Set itemizer.
        /// </summary>
        /// <param name="itemizer">Itemizer for the editors</param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            // Every child control must be a CmuRangeParamEditor; any other control makes the
            // foreach cast throw.
            foreach (CmuRangeParamEditor i in this.Controls)
            {
                i.SetItemizer(itemizer); 
            }
        }

        /// <summary>
        /// Set messenger.
        /// </summary>
        /// <param name="messenger">Messenger for the editors</param>
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (CmuRangeParamEditor i in this.Controls)
            {
                i.SetMessenger(messenger);
            }
        }

        /// <summary>
        /// Add source proxy
        /// </summary>
        /// <param name="argProxy">Range parameter proxy</param>
        /// <returns>Index of the added editor</returns>
        public override int AddEditor(ParamProxy argProxy)
        {
            if (argProxy == null)
                throw new ArgumentNullException();

            if ((argProxy is CmuRangeParamProxy) == false)
                throw new ArgumentException();

            // The proxy passed to the constructor only sets the first enable state; the Proxy
            // setter below wires the fields and checks again.
            CmuRangeParamEditor editor = new CmuRangeParamEditor(argProxy as CmuRangeParamProxy);
            // itemizer and messenger may still be null if SetItemizer or SetMessenger has not been
            // called on this collection yet.
            editor.SetItemizer(this.itemizer);
            editor.SetMessenger(this.messenger);
            editor.Proxy = argProxy as CmuRangeParamProxy;
            this.Controls.Add(editor);

            return editor.Index;
        }

        /// <summary>
        /// clear.
        /// </summary>
        public void Clear()
        {
            // Each control is disposed before the collection is cleared.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }
            this.Controls.Clear();
        }

        /// <summary>
        /// OnItemClicked
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected void OnItemClicked(ParamEditEventArgs e)
        {
            if (Item_Clicked != null)
            {
                Item_Clicked(this, e);
            }
        }

        /// <summary>
        /// ReleaseResources
        /// </summary>
        /// <param name="disposing">True when disposing managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CmuRangeParamEditorCollection
            // 
            this.Name = "CmuRangeParamEditorCollection";
            this.Size = new System.Drawing.Size(712, 240);
            this.ResumeLayout(false);

        }

        System.ComponentModel.IContainer components;
    }
}
