/*
 * A titled pane that hosts the SpguLoadParamEditorCollection beneath three column labels: Unit,
 * VName and Load Z. It exposes that collection through Editors. The base pane's Add, Delete, Up
 * and Down buttons are hidden in InitializeComponent, so this pane offers no row editing of its
 * own.
 */
using System.ComponentModel;
using System.Windows.Forms;
using TRC = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SpguLoadSetupUI
        : TitledParamCollectionEditPane
        , ISpguLoadParamCollectionEditPane
        , IParamsEditCoordinatorUI
    {
        private System.ComponentModel.IContainer components;
        private SpguLoadParamEditorCollection editors;
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Label label_VName;
        private System.Windows.Forms.Label label_Load;

        #region Construction

        public SpguLoadSetupUI()
        {
            InitializeComponent();

            // 自分自身で、ラベルの表示特性を整える
            FieldLabelTraits fieldLabelTraits = new FieldLabelTraits();
            // Applied after InitializeComponent has created the labels.
            fieldLabelTraits.ApplyTo(this.label_Unit);
            fieldLabelTraits.ApplyTo(this.label_VName);
            fieldLabelTraits.ApplyTo(this.label_Load);
        }

        #endregion

        #region IMPLEMENTATION of ISpguLoadParamCollectionEditPane

        public ISpguLoadParamEditorCollection Editors
        {
            get
            {
                return this.editors;
            }
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Label x positions 8, 128 and 248 equal the editor field offsets 0, 120 and 240 plus the
        /// collection's x of 8, so each heading sits over its column.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_VName = new System.Windows.Forms.Label();
            this.label_Load = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguLoadParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            //     
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(400, 22);
            this.label_Caption.Text = "Load Z";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(24, 0);
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(96, 0);
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(168, 0);
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(240, 0);
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Controls.Add(this.label_Load);
            this.basepanel.Controls.Add(this.label_VName);
            this.basepanel.Size = new System.Drawing.Size(400, 274);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Load, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            // 
            // label_Unit
            //     
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(8, 8);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(100, 20);
            this.label_Unit.TabIndex = 5;
            this.label_Unit.Text = "Unit :";
            // 
            // label_VName
            // 
            this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VName.Location = new System.Drawing.Point(128, 8);
            this.label_VName.Name = "label_VName";
            this.label_VName.Size = new System.Drawing.Size(100, 20);
            this.label_VName.TabIndex = 6;
            this.label_VName.Text = "VName :";
            // 
            // label_Load
            // 
            this.label_Load.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Load.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Load.Location = new System.Drawing.Point(248, 8);
            this.label_Load.Name = "label_Load";
            this.label_Load.Size = new System.Drawing.Size(100, 20);
            this.label_Load.TabIndex = 7;
            this.label_Load.Text = "Load Z :";
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(8, 31);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(380, 240);
            this.editors.TabIndex = 4;
            // 
            // SpguLoadSetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "SpguLoadSetupUI";
            this.Size = new System.Drawing.Size(400, 296);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
