/*
 * Hosts a scrolling list of channel-setting row editors, one per ChannelSettingParamProxy. The
 * collection keeps the last itemizer and messenger it was given. AddEditor uses them to wire each
 * new editor before binding its proxy and adding it to Controls. SetItemizer and SetMessenger also
 * forward the new object to child controls already present. Removal works by disposing child
 * controls, and the indexer reads back from Controls, so later editors move down one position
 * after each removal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region Channel setting editor collection (single channel)
    /// <summary>
    /// Represents a control which insert/delete controls.
    /// </summary>
    public class AgE5270BChannelSettingParamEditorCollection : ParamEditorCollection, IChannelSettingParamEditorCollection, IParamEditorCollectionUI, IEnumerable, IItemizing, IMessaging
    {
        #region Field
        /// <summary>
        /// Null until SetItemizer runs, so editors added before then are given null.
        /// </summary>
        private IItemizer itemizer;
        private IMessenger messenger;
        private IContainer components;
        #endregion

        #region  Constructor
        public AgE5270BChannelSettingParamEditorCollection()
        {
            InitializeComponent();
        }
        #endregion

        #region Param
        /// <summary>
        /// Casts the child control at this index. A child that is not an editor throws
        /// InvalidCastException.
        /// </summary>
        public IChannelSettingParamEditor this[int index]
        {
            get { return (IChannelSettingParamEditor)this.Controls[index]; }
        }
        #endregion

        #region IItemizing, IMessaging members
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            foreach( ChannelSettingParamEditor editor in this.Controls){
                editor.SetItemizer(itemizer);
            }
        }
        
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (ChannelSettingParamEditor editor in this.Controls)
            {
                editor.SetMessenger(messenger);
            }
        }
        #endregion

        #region Method inherited from ParamEditorCollection

        /// <summary>
        /// Add editor control.
        /// </summary>
        /// <param name="argProxy">proxy which has a parameter object</param>
        /// <returns>index of a new editor control</returns>
        public override int AddEditor(ParamProxy argProxy)
        {
            #region Check the argument
            // Null is rejected first, then any proxy that is not a ChannelSettingParamProxy, so
            // the cast below always yields a non-null proxy.
            if (argProxy == null)
            {
                throw new ArgumentNullException();
            }
            if (!(argProxy is ChannelSettingParamProxy))
            {
                throw new ArgumentException();
            }
            #endregion

            AgE5270BChannelSettingParamEditor editor =  new AgE5270BChannelSettingParamEditor(argProxy as ChannelSettingParamProxy);
            // The itemizer and messenger are handed over before the Proxy setter binds the
            // sub-proxies. The constructor alone only stores the proxy and does not bind the
            // fields.
            editor.SetItemizer(itemizer);
            editor.SetMessenger(messenger);
            editor.Proxy = argProxy as ChannelSettingParamProxy;
            this.Controls.Add(editor);

            return editor.Index;
        }

        /// <summary>
        /// Remove editor control.
        /// </summary>
        /// <param name="argIndex"></param>
        public override void RemoveEditor(int argIndex)
        {
            // Valid indexes run from 0 to Count - 1. For example, with a Count of 3, index 3
            // throws ArgumentOutOfRangeException.
            if (argIndex < 0 || argIndex >= this.Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            // Disposing a WinForms control removes it from its parent's Controls, so this line
            // both frees the editor and drops it from the list.
            this.Controls[argIndex].Dispose();
        }

        /// <summary>
        /// Remove all controls which inserted.
        /// </summary>
        public void Clear()
        {
            // The children are copied to an array first because each Dispose removes its control
            // from Controls. Looping over the live collection would change it during the loop.
            Control[] controls = new Control[this.Controls.Count];
            this.Controls.CopyTo(controls, 0);
            foreach (Control c in controls)
            {
                c.Dispose();
            }
            this.Controls.Clear();
        }

        #region Disposition

        /// <summary>
        /// Dispose the resources.
        /// </summary>
        /// <param name="disposing">true to dispose the resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AgE5270BChannelSettingParamEditorCollection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Name = "AgE5270BChannelSettingParamEditorCollection";
            this.Size = new System.Drawing.Size(832, 240);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
