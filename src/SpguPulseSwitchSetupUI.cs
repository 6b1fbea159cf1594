/*
 * Titled pane for editing pulse switch parameters. It shows a row of column headings (unit, name,
 * sync, delay, width, normal) above a scrolling collection of editors. The base pane's add,
 * delete, up and down buttons are hidden, so the rows can't be added to or reordered here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class SpguPulseSwitchSetupUI : TitledParamCollectionEditPane, 
    ISpguPulseSwitchParamCollectionEditPane, IParamsEditCoordinatorUI
	{
		private Label label_Unit;
		private Label label_VName;
		private Label label_Delay;
		private Label label_Width;
		private SpguPulseSwitchParamEditorCollection editors;
        private System.ComponentModel.IContainer components = null;
		private Label label_SWSync;
		private Label label_Normal;

		public SpguPulseSwitchSetupUI()
		{
			InitializeComponent();

			FieldLabelTraits fieldLabelTraits = new FieldLabelTraits();
			fieldLabelTraits.ApplyTo(label_Unit);
			fieldLabelTraits.ApplyTo(label_VName);
			fieldLabelTraits.ApplyTo(label_SWSync);
			fieldLabelTraits.ApplyTo(label_Delay);
			fieldLabelTraits.ApplyTo(label_Width);
			fieldLabelTraits.ApplyTo(label_Normal);
		}
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Hands the row collection, as an interface, to whatever fills and reads the parameter
		/// rows.
		/// </summary>
		public ISpguPulseSwitchParamEditorCollection Editors
		{
			get {return this.editors;}
		}

		private void InitializeComponent()
		{
			this.label_Unit = new System.Windows.Forms.Label();
			this.label_VName = new System.Windows.Forms.Label();
			this.label_SWSync = new System.Windows.Forms.Label();
			this.label_Delay = new System.Windows.Forms.Label();
			this.label_Width = new System.Windows.Forms.Label();
			this.label_Normal = new System.Windows.Forms.Label();
			this.editors = new SpguPulseSwitchParamEditorCollection();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = Color.FromArgb(((Int32)(((Byte)(0xC3))))  , ((Int32)(((Byte)(0xC2)))), ((Int32)(((Byte)(0xB9)))));
			this.label_Caption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_Caption.Size = new Size(776, 22);
			this.label_Caption.Text = "Pulse Switch";
			// 
			// button_Add
			// 
			this.button_Add.Location = new Point(328, 0);
			this.button_Add.Visible = false;
			// 
			// button_Delete
			// 
			this.button_Delete.Location = new Point(392, 0);
			this.button_Delete.Visible = false;
			// 
			// button_Up
			// 
			this.button_Up.Location = new Point(464, 0);
			this.button_Up.Visible = false;
			// 
			// button_Down
			// 
			this.button_Down.Location = new Point(536, 0);
			this.button_Down.Visible = false;
			// 
			// label_Unit
			// 
			this.label_Unit.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_Unit.ImeMode = ImeMode.NoControl;
			this.label_Unit.Location = new Point(8, 8);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new Size(100, 20);
			this.label_Unit.TabIndex = 4;
			this.label_Unit.Text ="Unit :";
			// 
			// label_VName
			// 
			this.label_VName.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_VName.ImeMode = ImeMode.NoControl;
			this.label_VName.Location = new Point(128, 8);
			this.label_VName.Name = "label_VName";
			this.label_VName.Size = new Size(100, 20);
			this.label_VName.TabIndex = 6;
			this.label_VName.Text ="VName :";
			// 
			// label_SWSync
			// 
			this.label_SWSync.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_SWSync.ImeMode = ImeMode.NoControl;
			this.label_SWSync.Location = new Point(248, 8);
			this.label_SWSync.Name = "label_SWSync";
			this.label_SWSync.Size = new Size(100, 20);
			this.label_SWSync.TabIndex = 7;
			this.label_SWSync.Text ="SW Sync :";
			// 
			// label_Delay
			// 
			this.label_Delay.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_Delay.ImeMode = ImeMode.NoControl;
			this.label_Delay.Location = new Point(368, 8);
			this.label_Delay.Name = "label_Delay";
			this.label_Delay.Size = new Size(100, 20);
			this.label_Delay.TabIndex = 8;
			this.label_Delay.Text ="Delay :";
			// 
			// label_Width
			// 
			this.label_Width.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_Width.ImeMode = ImeMode.NoControl;
			this.label_Width.Location = new Point(488, 8);
			this.label_Width.Name = "label_Width";
			this.label_Width.Size = new Size(100, 20);
			this.label_Width.TabIndex = 9;
			this.label_Width.Text ="Width :";
			// 
			// label_Normal
			// 
			this.label_Normal.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_Normal.ImeMode = ImeMode.NoControl;
			this.label_Normal.Location = new Point(608, 8);
			this.label_Normal.Name = "label_Normal";
			this.label_Normal.Size = new Size(100, 20);
			this.label_Normal.TabIndex = 12;
			this.label_Normal.Text ="Normal :";
			//
			// editors
			// 
			this.editors.AutoScroll = true;
			this.editors.Location = new Point(8, 30);
			this.editors.Name = "editors";
			this.editors.Size = new Size(760, 237);
			this.editors.TabIndex = 11;
			// 
			// SpguPulseSwitchSetupUI
			// 
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Controls.Add(this.label_Normal);
			this.basepanel.Controls.Add(this.label_Width);
			this.basepanel.Controls.Add(this.label_Delay);
			this.basepanel.Controls.Add(this.label_SWSync);
			this.basepanel.Controls.Add(this.label_VName);
			this.basepanel.Controls.Add(this.label_Unit);
			this.basepanel.Size = new Size(776, 274);
			this.Font = new Font("MS UI Gothic", 9F);
			this.Name = "SpguPulseSwitchSetupUI";
			this.Size = new Size(776, 296);
			this.basepanel.Controls.SetChildIndex(this.label_Unit,0);
			this.basepanel.Controls.SetChildIndex(this.button_Delete,0);
			this.basepanel.Controls.SetChildIndex(this.button_Add,0);
			this.basepanel.Controls.SetChildIndex(this.button_Down,0);
			this.basepanel.Controls.SetChildIndex(this.button_Up,0);
			this.basepanel.Controls.SetChildIndex(this.label_VName,0);
			this.basepanel.Controls.SetChildIndex(this.label_SWSync,0);
			this.basepanel.Controls.SetChildIndex(this.label_Delay,0);
			this.basepanel.Controls.SetChildIndex(this.label_Width,0);
			this.basepanel.Controls.SetChildIndex(this.label_Normal,0);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
