/*
 * Windows Forms pane that lays out the CMU range editor collection under Unit, Mode and Range
 * column labels. It exposes that collection and the caption text through its interfaces. The
 * inherited add, delete, up and down buttons are hidden, so rows cannot be added or reordered from
 * here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Summary description for CmuRangeSetupEditPane.
	/// </summary>
	public class CmuRangeSetupEditPane : TitledParamCollectionEditPane, ICmuRangeSetupEditPane, IParamsEditCoordinatorUI {
		private System.Windows.Forms.Label label_Unit;
		private System.Windows.Forms.Label label_Mode;
		private System.Windows.Forms.Label label_Range;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created in InitializeComponent and placed in basepanel below the labels. Callers reach
		/// it only through Editors.
		/// </summary>
		private CmuRangeParamEditorCollection	editors;

		public CmuRangeSetupEditPane() {
			InitializeComponent();
		}

		public ICmuRangeParamEditorCollection Editors {
			get {
				return editors;
			}
		}

		/// <summary>
		/// Reads and writes the inherited caption label directly, so setting it replaces the
		/// default text set in InitializeComponent.
		/// </summary>
		public string Title {
			get {
				return label_Caption.Text;
			}
			set {
				label_Caption.Text = value;
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label_Unit = new System.Windows.Forms.Label();
			this.label_Mode = new System.Windows.Forms.Label();
			this.label_Range = new System.Windows.Forms.Label();
			this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.CmuRangeParamEditorCollection();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10.0F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(392, 22);
			this.label_Caption.Text = "Measurement Range";
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(103, 3);
			this.button_Add.TabIndex = 4;
			this.button_Add.Visible = false;
			// 
			// button_Delete
			// 
			this.button_Delete.Location = new System.Drawing.Point(175, 3);
			this.button_Delete.TabIndex = 5;
			this.button_Delete.Visible = false;
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(247, 3);
			this.button_Up.TabIndex = 6;
			this.button_Up.Visible = false;
			// 
			// button_Down
			// 
			this.button_Down.Location = new System.Drawing.Point(319, 3);
			this.button_Down.TabIndex = 7;
			this.button_Down.Visible = false;
			// 
			// basepanel
			//
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Controls.Add(this.label_Range);
			this.basepanel.Controls.Add(this.label_Mode);
			this.basepanel.Controls.Add(this.label_Unit);
			this.basepanel.Size = new System.Drawing.Size(392, 218);
			this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Mode, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Range, 0);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			// 
			// label_Unit
			//
			this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10, FontStyle.Bold);
			this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Unit.Location = new System.Drawing.Point(16, 8);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new System.Drawing.Size(50, 16);
			this.label_Unit.TabIndex = 0;
			this.label_Unit.Text = "Unit :";
			this.label_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Mode
			//
			this.label_Mode.Font = new System.Drawing.Font("Tahoma", 10, FontStyle.Bold);
			this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Mode.Location = new System.Drawing.Point(136, 8);
			this.label_Mode.Name = "label_Mode";
			this.label_Mode.Size = new System.Drawing.Size(56, 16);
			this.label_Mode.TabIndex = 1;
			this.label_Mode.Text = "Mode :";
			this.label_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Range
			//
			this.label_Range.Font = new System.Drawing.Font("Tahoma", 10, FontStyle.Bold);
			this.label_Range.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Range.Location = new System.Drawing.Point(256, 8);
			this.label_Range.Name = "label_Range";
			this.label_Range.Size = new System.Drawing.Size(67, 16);
			this.label_Range.TabIndex = 2;
			this.label_Range.Text = "Range :";
			this.label_Range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editors
			//
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(16, 32);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size(360, 64);
			this.editors.TabIndex = 3;
			// 
			// CmuRangeSetupEditPane
			// 
			this.Name = "CmuRangeSetupEditPane";
			this.Size = new System.Drawing.Size(392, 240);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
