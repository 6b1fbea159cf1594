/*
 * Hosts a scrolling list of AgB2900AChannelSettingParamEditor rows, one per
 * ChannelSettingParamProxy. It remembers the last itemizer and messenger it was given. It pushes
 * them to existing rows when they are set, and to each row AddEditor creates later, so rows added
 * before or after those calls end up with the same values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AgB2900AChannelSettingParamEditorCollection : ParamEditorCollection, IChannelSettingParamEditorCollection
    {
        private IItemizer itemizer;
        private IMessenger messenger;
        private System.ComponentModel.IContainer components;

        public AgB2900AChannelSettingParamEditorCollection()
        {
            InitializeComponent();
        }

        #region IChannelSettingParamEditorCollection メンバ

        /// <summary>
        /// Casts the child control at index. An index out of range, or a child that is not an
        /// editor, throws.
        /// </summary>
        public new IChannelSettingParamEditor this[int index]
        {
            get { return (IChannelSettingParamEditor)this.Controls[index]; }
        }

        #endregion

        #region IParamEditorCollectionManip メンバ

        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            // foreach casts every child to the concrete editor type, so any other kind of control
            // in Controls throws InvalidCastException.
            foreach (AgB2900AChannelSettingParamEditor i in this.Controls) {
                i.SetItemizer(itemizer);
            }
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (AgB2900AChannelSettingParamEditor i in this.Controls)
            {
                i.SetMessenger(messenger);
            }
        }
        #endregion

        
        public override int AddEditor(ParamProxy argProxy)
        {
            if (argProxy == null) {
                throw new ArgumentNullException();
            }
            if (!(argProxy is ChannelSettingParamProxy)) {
                throw new ArgumentException();
            }
            AgB2900AChannelSettingParamEditor editor = new AgB2900AChannelSettingParamEditor(argProxy as ChannelSettingParamProxy);
            editor.SetItemizer(this.itemizer);
            editor.SetMessenger(this.messenger);
            // Itemizer and messenger are set before Proxy, so each coordinator already has them
            // when its proxy is bound.
            editor.Proxy = argProxy as ChannelSettingParamProxy;
            Controls.Add(editor);
            
            return editor.Index;
        }

        public override void RemoveEditor(int argIndex)
        {
             if (argIndex < 0 || argIndex >= this.Count) {
                throw new ArgumentOutOfRangeException();
            }
            // Disposing a child also removes it from Controls, so the rows after it shift down one
            // index.
            this.Controls[argIndex].Dispose();
        }

        public void Clear(){
            // Runs backwards because each Dispose removes that child from Controls; counting
            // forward would skip rows.
            for (int i = this.Controls.Count - 1; i >= 0; i--) {
                   this.Controls[i].Dispose();
            }
            this.Controls.Clear();
        }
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
            // AgB2900AChannelSettingParamEditorCollection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Name = "AgB2900AChannelSettingParamEditorCollection";
            this.Size = new System.Drawing.Size(832, 240);
	    this.ResumeLayout(false);
	}
    }
}
