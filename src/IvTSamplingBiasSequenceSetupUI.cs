/*
 * Frames the bias editor collection in a titled pane, with a row of column captions above it.
 * Adding an editor hides the empty-list notice, and removing the last one brings it back. Edit
 * menu requests pass from the editors through the collection and this pane to subscribers here,
 * and the captions line up with the first editor's fields when the collection resizes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using static Agilent.B1500.GuiModels.MenuStateList;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Summary description for IvTSamplingBiasSequenceSetupUI.
    /// </summary>
	public class IvTSamplingBiasSequenceSetupUI : 
		TitledParamCollectionEditPane, IBiasParamCollectionEditPane
	{
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label_NoEntry;
		private System.Windows.Forms.Label label_Compliance;
		private System.Windows.Forms.Label label_Source;
		private System.Windows.Forms.Label label_Mode;
		private System.Windows.Forms.Label label_IName;
		private System.Windows.Forms.Label label_VName;
		private System.Windows.Forms.Label label_Unit;
		private System.Windows.Forms.Label label_Base;
		private IvTSamplingBiasParamEditorCollection editors;

		#region Editors Event

		public IBiasParamEditorCollection Editors
		{
			get{ return this.editors; }
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{ editMenuChangeRequest += value; }
			remove{ editMenuChangeRequest -= value; }
		}
	
		#endregion

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		public IvTSamplingBiasSequenceSetupUI()
		{
			InitializeComponent();

			this.editors.ControlAdded	 += new ControlEventHandler(editors_EditorAdded);
			this.editors.ControlRemoved	 += new ControlEventHandler(editors_EditorRemoved);
			this.editors.EditMenuChangeRequest	+= new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);
		}

		private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list, menu);
			}
		}

		/// <summary>
		/// Without a subscriber here the state never reaches the collection.
		/// </summary>
		public void SetEditMenu(GuiModels.MenuStateList.UserAccountState userState)
		{
			if(editMenuChangeRequest != null)
			{
				editors.SetEditMenu(userState);
			}
		}

		/// <summary>
		/// Runs on every paint; with the designer sizes, 418 - 22 - 24 - 5 gives a height of 367.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			// adjust 'editors' height
			editors.Height = this.Height - this.label_Caption.Height - editors.Location.Y - 5;
		}


		private void editors_EditorAdded(object sender, ControlEventArgs e)
		{
			if(e.Control is IvTSamplingBiasParamEditor)
			{
				this.basepanel.Controls.Remove(label_NoEntry);
			}
		}

		/// <summary>
		/// SetChildIndex 0 brings the notice to the front, and every removal resets the flags so
		/// only Add is enabled.
		/// </summary>
		private void editors_EditorRemoved(object sender, ControlEventArgs e)
		{
			if(editors.Count == 0)
			{
				this.basepanel.Controls.Add(label_NoEntry);
				this.basepanel.Controls.SetChildIndex(label_NoEntry, 0);
			}

            Add_Enabled = true;
			Delete_Enabled = false;
			Up_Enabled = false;
			Down_Enabled = false;
		}

		private void editors_Resize(object sender, EventArgs e)
		{
			AdjustLocationOfLabels();
		}

		/// <summary>
		/// Each caption sits at the collection's X plus the first editor's field offset, so 7 plus
		/// an offset of 10 gives 17; with no editors the captions keep their designer positions.
		/// </summary>
		private void AdjustLocationOfLabels()
		{
			if(editors.Count != 0)
			{
				IBiasParamEditorManipulator first = editors[0];
				label_Unit.Left			= editors.Location.X + first.FieldLocations.UnitTextBoxLeft;
				label_VName.Left		= editors.Location.X + first.FieldLocations.VNameLeft;
				label_IName.Left		= editors.Location.X + first.FieldLocations.INameLeft;
				label_Mode.Left			= editors.Location.X + first.FieldLocations.ModeTextBoxLeft;
				label_Base.Left			= editors.Location.X + first.FieldLocations.BaseLeft;
				label_Source.Left		= editors.Location.X + first.FieldLocations.SourceLeft;
				label_Compliance.Left	= editors.Location.X + first.FieldLocations.ComplianceLeft;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Each SetChildIndex 0 call moves a control to the front, so the one set last ends up on
		/// top; the notice is present until the first editor is added.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_NoEntry = new System.Windows.Forms.Label();
			this.label_Compliance = new System.Windows.Forms.Label();
			this.label_Source = new System.Windows.Forms.Label();
			this.label_Mode = new System.Windows.Forms.Label();
			this.label_IName = new System.Windows.Forms.Label();
			this.label_VName = new System.Windows.Forms.Label();
			this.label_Unit = new System.Windows.Forms.Label();
			this.label_Base = new System.Windows.Forms.Label();
			this.editors = new IvTSamplingBiasParamEditorCollection();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(665, 22);
			this.label_Caption.Text = "Constants";
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(328, 3);
			this.button_Add.Visible = false;
			// 
			// button_Delete
			// 
			this.button_Delete.Location = new System.Drawing.Point(400, 3);
			this.button_Delete.Visible = false;
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(472, 3);
			this.button_Up.Visible = false;
			// 
			// button_Down
			// 
			this.button_Down.Location = new System.Drawing.Point(544, 3);
			this.button_Down.Visible = false;
			// 
			// basepanel
			// 
            this.basepanel.Controls.Add(this.label_Base);
            this.basepanel.Controls.Add(this.label_Compliance);
            this.basepanel.Controls.Add(this.label_Source);
			this.basepanel.Controls.Add(this.label_NoEntry);
			this.basepanel.Controls.Add(this.label_Mode);
			this.basepanel.Controls.Add(this.label_IName);
			this.basepanel.Controls.Add(this.label_VName);
			this.basepanel.Controls.Add(this.label_Unit);
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Size = new System.Drawing.Size(665, 396);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
			this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
			this.basepanel.Controls.SetChildIndex(this.label_IName, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Mode, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
			this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Source, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Compliance, 0);
			this.basepanel.Controls.SetChildIndex(this.label_Base, 0);
			// 
			// label_NoEntry
			// 
			this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point(200, 56);
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size(264, 24);
			this.label_NoEntry.TabIndex = 71;
			this.label_NoEntry.Text = "There is no item to display in this area.";
			// 
			// label_Compliance
			// 
			this.label_Compliance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Compliance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Compliance.Location = new System.Drawing.Point(540, 8);
			this.label_Compliance.Name = "label_Compliance";
			this.label_Compliance.Size = new System.Drawing.Size(104, 16);
			this.label_Compliance.TabIndex = 77;
			this.label_Compliance.Text = "Compliance :";
			this.label_Compliance.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Source
			// 
			this.label_Source.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Source.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Source.Location = new System.Drawing.Point(451, 8);
			this.label_Source.Name = "label_Source";
			this.label_Source.Size = new System.Drawing.Size(74, 16);
			this.label_Source.TabIndex = 76;
			this.label_Source.Text = "Source :";
			this.label_Source.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Mode
			// 
			this.label_Mode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Mode.Location = new System.Drawing.Point(309, 8);
			this.label_Mode.Name = "label_Mode";
			this.label_Mode.Size = new System.Drawing.Size(58, 16);
			this.label_Mode.TabIndex = 75;
			this.label_Mode.Text = "Mode :";
			this.label_Mode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_IName
			// 
			this.label_IName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_IName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_IName.Location = new System.Drawing.Point(221, 8);
			this.label_IName.Name = "label_IName";
			this.label_IName.Size = new System.Drawing.Size(73, 16);
			this.label_IName.TabIndex = 74;
			this.label_IName.Text = "I Name :";
			this.label_IName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_VName
			// 
			this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_VName.Location = new System.Drawing.Point(129, 8);
			this.label_VName.Name = "label_VName";
			this.label_VName.Size = new System.Drawing.Size(73, 16);
			this.label_VName.TabIndex = 73;
			this.label_VName.Text = "V Name :";
			this.label_VName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Unit
			// 
			this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Unit.Location = new System.Drawing.Point(9, 8);
			this.label_Unit.Name = "label_Unit";
			this.label_Unit.Size = new System.Drawing.Size(50, 16);
			this.label_Unit.TabIndex = 72;
			this.label_Unit.Text = "Unit :";
			this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Base
			// 
			this.label_Base.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Base.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Base.Location = new System.Drawing.Point(361, 8);
			this.label_Base.Name = "label_Base";
			this.label_Base.Size = new System.Drawing.Size(58, 16);
			this.label_Base.TabIndex = 78;
			this.label_Base.Text = "Base :";
			this.label_Base.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// editors
			// 
			this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(7, 24);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size(635, 354);
			this.editors.TabIndex = 79;
			this.editors.Resize += new System.EventHandler(this.editors_Resize);
			// 
			// IvTSamplingBiasSequenceSetupUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "IvTSamplingBiasSequenceSetupUI";
			this.Size = new System.Drawing.Size(665, 418);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
