/*
 * A titled pane that hosts a CmuLevelParamEditorCollection under three column heading labels
 * (Unit, AC Level and DC Bias monitor names), reusing the inherited caption and base panel.
 * InitializeComponent creates the labels and the collection, hides the four inherited add, delete,
 * up and down buttons, and sizes the pane to 600 x 200. The collection is exposed through Editors.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class CmuLevelSetupEditPane
        : TitledParamCollectionEditPane, ICmuLevelSetupEditPane, IParamsEditCoordinatorUI
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_DCBias;
        private System.Windows.Forms.Label label_ACLevel;
        private System.Windows.Forms.Label label_Unit;

        /// <summary>
        /// Initialize CMU level setup edit pane
        /// </summary>
        public CmuLevelSetupEditPane()
        {
            // Visual Studio Generated
            this.InitializeComponent();
        }

        /// <summary>
        /// CMU level parameter editors
        /// </summary>
        public ICmuLevelParamEditorCollection Editors
        {
            get
            {
                return editors;
            }
        }

        /// <summary>
        /// Free resources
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
        /// Created by InitializeComponent in the constructor and placed in basepanel at (56, 40),
        /// under the heading labels; Editors hands out this same instance.
        /// </summary>
        CmuLevelParamEditorCollection editors;

        /// <summary>
        /// Create and lay out the sub-controls
        /// </summary>
        private void InitializeComponent()
        {
            //
            // Create instance of sub-control
            //
            this.label_DCBias = new System.Windows.Forms.Label();
            this.label_ACLevel = new System.Windows.Forms.Label();
            this.label_Unit = new System.Windows.Forms.Label();
            this.editors = new CmuLevelParamEditorCollection();
            
            //
            // Modify inherited control properties
            //
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(600, 22);
            this.label_Caption.Text = "AC Level/DC Bias Monitor Settings";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(311, 3);
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(383, 3);
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(455, 3);
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(527, 3);
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_DCBias);
            this.basepanel.Controls.Add(this.label_ACLevel);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Size = new System.Drawing.Size(600, 178);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_ACLevel, 0);
            this.basepanel.Controls.SetChildIndex(this.label_DCBias, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);

            // 
            // label_DCBias
            // 
            this.label_DCBias.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_DCBias.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_DCBias.Location = new System.Drawing.Point(392, 16);
            this.label_DCBias.Name = "label_DCBias";
            this.label_DCBias.Size = new System.Drawing.Size(180, 16);
            this.label_DCBias.TabIndex = 18;
            this.label_DCBias.Text = "DC Bias Monitor Name :";
            this.label_DCBias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // label_ACLevel
            // 
            this.label_ACLevel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_ACLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_ACLevel.Location = new System.Drawing.Point(206, 16);
            this.label_ACLevel.Name = "label_ACLevel";
            this.label_ACLevel.Size = new System.Drawing.Size(180, 16);
            this.label_ACLevel.TabIndex = 17;
            this.label_ACLevel.Text = "AC Level Monitor Name :";
            this.label_ACLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(56, 16);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(50, 16);
            this.label_Unit.TabIndex = 16;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(56, 40);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(456, 64);
            this.editors.TabIndex = 19;
            // 
            // CmuLevelSetupEditPane
            // 
            this.Name = "CmuLevelSetupEditPane";
            this.Size = new System.Drawing.Size(600,200);

            //
            // Finish setup of form
            //
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
