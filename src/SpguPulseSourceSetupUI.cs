/*
 * A pulse source pane built on TitledParamCollectionEditPane. It sets the base pane's caption,
 * hides the inherited Add and Delete buttons and keeps Up and Down visible, beside each other.
 * Below those buttons, an order label sits above a scrolling SpguPulseParamEditorCollection that
 * fills the rest of the base panel. The collection is exposed through Editors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Pulse SPGU Source Setup Panel.
    /// </summary>
    public class SpguPulseSourceSetupUI : TitledParamCollectionEditPane, 
        ISpguPulseParamCollectionEditPane, IParamsEditCoordinatorUI
    {
        /// <summary> 
        /// 必要なデザイナ変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private SpguPulseParamEditorCollection editors;
        private System.Windows.Forms.Label label_order;

        public SpguPulseSourceSetupUI()
        {
            // The traits are applied after InitializeComponent, which creates label_order.
            InitializeComponent();
            (new FieldLabelTraits()).ApplyTo(label_order);
        }

        #region ISpguPulseSourceSetupPane メンバ

        /// <summary>
        /// Returns the designer-created collection, which is non-null from construction on.
        /// </summary>
        public ISpguPulseParamEditorCollection  Editors
        {
            get { return editors; }
        }

        #endregion

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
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

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで修正しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_order = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguPulseParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(900, 22);
            this.label_Caption.Text = "Pulse Settings";
            // 
            // button_Add
            // 
            this.button_Add.TabStop = true;
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.TabStop = true;
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(192, 3);
            this.button_Up.TabStop = true;
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(264, 3);
            this.button_Down.TabStop = true;
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.panel2);
            this.basepanel.Controls.Add(this.panel1);
            this.basepanel.Size = new System.Drawing.Size(900, 394);
            this.basepanel.Controls.SetChildIndex(this.panel1, 0);
            this.basepanel.Controls.SetChildIndex(this.panel2, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_order);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(896, 32);
            this.panel1.TabIndex = 4;
            // 
            // label_order
            // 
            this.label_order.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_order.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_order.Location = new System.Drawing.Point(8, 8);
            this.label_order.Name = "label_order";
            this.label_order.Size = new System.Drawing.Size(184, 23);
            this.label_order.TabIndex = 0;
            this.label_order.Text = "SPGU setup view order :";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.editors);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(896, 358);
            this.panel2.TabIndex = 5;
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editors.Location = new System.Drawing.Point(0, 0);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(896, 358);
            this.editors.TabIndex = 0;
            // 
            // SpguPulseSourceSetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "SpguPulseSourceSetupUI";
            this.Size = new System.Drawing.Size(900, 416);
            this.basepanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
