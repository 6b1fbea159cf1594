/*
 * Stacks one switch editor per parameter proxy vertically inside a panel and keeps the panel sized
 * to fit them. AddEditor builds an editor from a MatrixOperationParamProxy's Outputs and the
 * shared switch count. The ControlAdded and ControlRemoved handlers restack the editors top to
 * bottom and recompute Height through SetHeight. While separateAUX is set, a blank AUXGap is
 * inserted before the editor at position smuPorts. A click on any editor is relayed through
 * Item_Clicked with this collection as sender.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// This control has a switch number pane above the editor collection.
    /// The switch number pane is an instance of MatrixOperationSwitchNumber
    ///</summary>
    public class MatrixOperationSwitchEditorCollection : Agilent.B1500.GuiModels.Composition.ParamEditorCollection,
        IMatrixOperationSwitchEditorCollection
    {

        /// <summary>
        /// Raised with this collection as sender whenever a contained editor reports a click, so
        /// listeners subscribe once here rather than on every editor.
        /// </summary>
        public event Agilent.B1500.GuiModels.Composition.ParamEditEventHandler Item_Clicked;
        protected void OnItemClicked(Agilent.B1500.GuiModels.Composition.ParamEditEventArgs e)
        {
            if (this.Item_Clicked != null)
            {
                this.Item_Clicked(this, e);
            }
        }

        /// <summary>
        /// Hides the base indexer to return the typed editor. The cast throws InvalidCastException
        /// if the control at that index is not an IMatrixOperationSwitchEditor.
        /// </summary>
        public new IMatrixOperationSwitchEditor this[int index]
        {
            get
            {
                return (IMatrixOperationSwitchEditor)this.Controls[index];
            }
        }

        /// <summary>
        /// Checks the index against Count before removing. Disposal of the removed editor and
        /// restacking of the rest happen in the removal handler below, not here.
        /// </summary>
        public override void RemoveEditor(int argIndex)
        {
            if (argIndex < 0 || argIndex >= this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            this.Controls.RemoveAt(argIndex);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default count, applied to each editor created by AddEditor and pushed to existing
        /// editors by the SwitchCount setter.
        /// </summary>
        private int switchCount = 48;
        /// <summary>
        /// When true, the editor at index smuPorts and every later one are pushed down by AUXGap
        /// pixels; with smuPorts 8 the gap opens above the ninth editor.
        /// </summary>
        private bool separateAUX = true;
        private int AUXGap = 16;
        private int smuPorts = 8;
        /// <summary>
        /// constructor
        ///</summary>
        public MatrixOperationSwitchEditorCollection()
        {
            InitializeComponent();
            // Starts at zero height so an empty collection takes no space; SetHeight grows it as
            // editors arrive.
            this.Height = 0;
        }
        /// <summary>
        /// Reports this control's own VScroll flag, with AutoScroll switched off in
        /// InitializeComponent.
        /// </summary>
        public bool Switch_VScroll
        {
            get
            {
                return this.VScroll;
            }
        }
        public int SwitchCount
        {
            // Propagates the count to every existing editor, then takes the width from the first
            // editor, assuming they all share it. With no editors the width is left unchanged.
            set
            {
                this.switchCount = value;
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    this[i].SwitchCount = this.switchCount;
                }
                if (this.Controls.Count > 0)
                {
                    this.Width = this.Controls[0].Width;
                }
            }
            get
            {
                return this.switchCount;
            }
        }
        public int SMUPorts
        {
            get
            {
                return smuPorts;
            }
            set
            {
                // Only stored: positions and height are not recomputed until editors are next
                // added or removed.
                this.smuPorts = value;
            }
        }
        /// <summary>
        /// Adds the editor to the bottom of this control and resize the panel.
        /// </summary>
        public override int AddEditor(Agilent.B1500.GuiModels.Composition.ParamProxy argProxy)
        {
            if (argProxy == null)
            {
                throw new System.ArgumentNullException();
            }
            if (!(argProxy is MatrixOperationParamProxy))
            {
                throw new System.ArgumentException();
            }

            // The switch count is set before the editor is added, so its width is final both when
            // ControlAdded positions it and when this control copies that width.
            MatrixOperationSwitchEditor newEditor = new MatrixOperationSwitchEditor();
            newEditor.Outputs = ((MatrixOperationParamProxy)argProxy).Outputs;
            newEditor.SwitchCount = this.switchCount;
            newEditor.Item_Clicked += new Agilent.B1500.GuiModels.Composition.ParamEditEventHandler(editor_Item_Clicked);
            this.Controls.Add(newEditor);
            this.Width = newEditor.Width;
            return newEditor.Index;
        }

        /// <summary>
        /// Once no editors remain, the removal handler skips SetHeight, so Height keeps its last
        /// value after Clear.
        /// </summary>
        public void Clear()
        {
            //remove the editors
            for (int i = 0; i < this.Controls.Count; i++)
            {
                this.RemoveAt(i);
            }
            this.Controls.Clear();
        }
        #region override ParamEditorCollection
        protected override void Editors_ControlAdded(object sender, ControlEventArgs e)
        {
            // Only parameter editors may be added; any other control makes the add itself throw
            // ArgumentException.
            if (!(e.Control is Agilent.B1500.GuiModels.Composition.IParamEditorUI))
            {
                throw new System.ArgumentException("Invalid type of the component to be added.");
            }
            // The new control is already in Controls, so its index is Count - 1. Example: with
            // 20-pixel editors, smuPorts 8 and AUXGap 16, editor 7 ends at 160 and editor 8 starts
            // at 176.
            int targetIdx = this.Controls.Count - 1;

            if (targetIdx == 0)
            {
                e.Control.Location = new Point(0, 0);
            }
            else
            {
                e.Control.Location = new Point(0,
                    this.Controls[targetIdx - 1].Bottom + ((this.separateAUX && targetIdx == this.smuPorts) ? this.AUXGap : 0));
            }
            //resize this editor
            SetHeight();

            // Raised after positioning and resizing, so handlers see the final layout.
            this.OnEditorAdded(e.Control as Agilent.B1500.GuiModels.Composition.IParamEditorUI);
        }

        protected override void Editors_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The removed editor is disposed here, so a control cannot be reused after it is
            // removed.
            e.Control.Dispose();
            if (this.Controls.Count > 0)
            {
                // Restacks the remaining editors from the current scroll offset, closing the hole
                // left by the removed one and reapplying the gap at index smuPorts.
                this.Controls[0].Top = this.AutoScrollPosition.Y;
                for (int i = 1; i < this.Controls.Count; i++)
                {
                    this.Controls[i].Top = this.Controls[i - 1].Bottom +
                        ((this.separateAUX && (i == this.smuPorts)) ? this.AUXGap : 0);
                }
                //resize this editor
                SetHeight();
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Assumes every editor has the first editor's height and needs at least one editor, since
        /// Controls[0] throws otherwise. Example: ten 20-pixel editors with smuPorts 8 give 200 +
        /// 16 = 216.
        /// </summary>
        private void SetHeight()
        {
            this.Height = this.Controls[0].Height * this.Count +
                ((this.separateAUX && this.Count > this.smuPorts) ? this.AUXGap : 0);
        }
        private void editor_Item_Clicked(object sender, Agilent.B1500.GuiModels.Composition.ParamEditEventArgs target)
        {
            this.OnItemClicked(target);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MatrixOperationSwitchEditorCollection
            // 
            this.AutoScroll = false;
            this.Name = "MatrixOperationSwitchEditorCollection";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
