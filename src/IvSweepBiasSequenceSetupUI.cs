/*
 * A titled pane that shows a list of bias parameter editors under a row of column header labels.
 * The constructor hooks the editor collection's add, remove and edit-menu events, which keep the
 * "no entry" label and header positions in step with the collection. Header labels line up with
 * the field offsets of the first editor, both when the first editor arrives and on each resize.
 * Edit-menu requests from the collection are passed on to whoever subscribed to this pane's own
 * event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;
using StateList = Agilent.B1500.GuiModels.MenuStateList;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvSweepBiasSequenceSetupUI : TitledParamCollectionEditPane, IBiasParamCollectionEditPane, IParamsEditCoordinatorUI
	{
		#region Member Field
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		private StateList.UserAccountState userAccountState;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label_Unit;
		private System.Windows.Forms.Label label_VName;
		private System.Windows.Forms.Label label_IName;
		private System.Windows.Forms.Label label_Mode;
		private System.Windows.Forms.Label label_Source;
		private System.Windows.Forms.Label label_Compliance;
		private System.Windows.Forms.Label label_NoEntry;
		/// <summary>
		/// Created in InitializeComponent; it raises the add, remove, resize and edit-menu events
		/// that drive this pane.
		/// </summary>
		BiasParamEditorCollection editors = null;
		#endregion

		#region Constructor
		public IvSweepBiasSequenceSetupUI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These subscriptions must follow InitializeComponent, because editors stays null
			// until that call and += on it would throw.
			editors.ControlAdded += new ControlEventHandler(editors_EditorAdded);
			editors.ControlRemoved  += new ControlEventHandler(editors_EditorRemoved);
			editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);
		}
		#endregion

		#region Public Properties
		public IBiasParamEditorCollection Editors
		{
			get{return editors;}
		}
		#endregion

		#region Public Event
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				this.editMenuChangeRequest += value;
			}
			remove
			{
				this.editMenuChangeRequest -= value;
			}
		}
		#endregion

		#region Public Method
		/// <summary>
		/// The state is always stored, but it reaches the editors only when something listens for
		/// EditMenuChangeRequest.
		/// </summary>
		public void SetEditMenu(StateList.UserAccountState userState)
		{
			userAccountState = userState;
			if(this.editMenuChangeRequest != null)
			{
				editors.SetEditMenu(userAccountState);
			}
		}
		#endregion

		#region Overrides Method
		/// <summary>
		/// 再描画
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// Fills the space below the editors' top edge, less a 5-pixel margin: with the
			// designer sizes, 144 - 22 - 27 - 5 = 90.
			editors.Height = this.Height - 
				label_Caption.Height - 
				editors.Location.Y - 
				5;	// 下側の余白
		}
		#endregion

		#region Event Method
		private void editors_EditorAdded(object sender, ControlEventArgs e)
		{
			// Only the first editor added (Count == 1) hides the empty-state label and aligns the
			// headers; later additions reuse that layout.
			if((e.Control is BiasParamEditor)&&(editors.Count == 1))
			{
				basepanel.Controls.Remove(label_NoEntry);

				//項目が追加されたので各ラベルの位置調整
				AdjustLocationOfLabels();
			} 
		}

		private void editors_EditorRemoved(object sender, ControlEventArgs e)
		{
			if(editors.Count==0)
			{
				// When the last editor goes, the empty-state label comes back, and child index 0
				// puts it in front so it is drawn over the rest.
				basepanel.Controls.Add(label_NoEntry);
				basepanel.Controls.SetChildIndex(label_NoEntry, 0);
			}
			// After any removal only Add stays enabled, whatever number of editors remain.
			Add_Enabled = true;
			Delete_Enabled = false;
			Up_Enabled = false;
			Down_Enabled = false;
		}
		private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			// Forwards the collection's menu list and target unchanged, and drops the request when
			// nobody subscribed.
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list, menu);
			}
		}
		#endregion

		#region Private Method
		void editors_Resize(object sender, EventArgs e)
		{
			//項目が変更されたので各ラベルの位置調整
			AdjustLocationOfLabels();
		}
		/// <summary>
		/// 各ラベルの位置調整
		/// </summary>
		void AdjustLocationOfLabels()
		{
			// This guard keeps editors[0] from being read when the collection is empty; the
			// headers then keep their last positions.
			if(editors.Count > 0)
			{
				// Each header's X is the editors' X plus that field's offset inside an editor, so
				// with X = 7 a field at 40 puts the label at 47.
				label_Unit.Left = editors.Location.X + editors[0].FieldLocations.UnitTextBoxLeft;
				label_VName.Left = editors.Location.X + editors[0].FieldLocations.VNameLeft;
				label_IName.Left = editors.Location.X + editors[0].FieldLocations.INameLeft;
				label_Mode.Left = editors.Location.X + editors[0].FieldLocations.ModeTextBoxLeft;
				label_Source.Left = editors.Location.X + editors[0].FieldLocations.SourceLeft;
				label_Compliance.Left = editors.Location.X + editors[0].FieldLocations.ComplianceLeft;
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_VName = new System.Windows.Forms.Label();
            this.label_IName = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label_Source = new System.Windows.Forms.Label();
            this.label_Compliance = new System.Windows.Forms.Label();
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.BiasParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(665, 22);
            this.label_Caption.Text = "Constants";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(376, 3);
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(448, 3);
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(520, 3);
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(592, 3);
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_Compliance);
            this.basepanel.Controls.Add(this.label_Source);
            this.basepanel.Controls.Add(this.label_Mode);
            this.basepanel.Controls.Add(this.label_IName);
            this.basepanel.Controls.Add(this.label_VName);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Dock = System.Windows.Forms.DockStyle.None;
            this.basepanel.Size = new System.Drawing.Size(665, 122);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_IName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Mode, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Source, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Compliance, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(7, 8);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(50, 16);
            this.label_Unit.TabIndex = 16;
            this.label_Unit.Text = "Unit :";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_VName
            // 
            this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VName.Location = new System.Drawing.Point(127, 8);
            this.label_VName.Name = "label_VName";
            this.label_VName.Size = new System.Drawing.Size(73, 16);
            this.label_VName.TabIndex = 17;
            this.label_VName.Text = "V Name :";
            this.label_VName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_IName
            // 
            this.label_IName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_IName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_IName.Location = new System.Drawing.Point(231, 8);
            this.label_IName.Name = "label_IName";
            this.label_IName.Size = new System.Drawing.Size(73, 16);
            this.label_IName.TabIndex = 18;
            this.label_IName.Text = "I Name :";
            this.label_IName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Mode
            // 
            this.label_Mode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Mode.Location = new System.Drawing.Point(334, 8);
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(58, 16);
            this.label_Mode.TabIndex = 19;
            this.label_Mode.Text = "Mode :";
            this.label_Mode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Source
            // 
            this.label_Source.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Source.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Source.Location = new System.Drawing.Point(424, 8);
            this.label_Source.Name = "label_Source";
            this.label_Source.Size = new System.Drawing.Size(74, 16);
            this.label_Source.TabIndex = 20;
            this.label_Source.Text = "Source :";
            this.label_Source.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Compliance
            // 
            this.label_Compliance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Compliance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Compliance.Location = new System.Drawing.Point(528, 8);
            this.label_Compliance.Name = "label_Compliance";
            this.label_Compliance.Size = new System.Drawing.Size(104, 16);
            this.label_Compliance.TabIndex = 21;
            this.label_Compliance.Text = "Compliance :";
            this.label_Compliance.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(198, 56);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(264, 24);
            this.label_NoEntry.TabIndex = 68;
            this.label_NoEntry.Text = "There is no item to display in this area.";
            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(7, 27);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(635, 88);
            this.editors.TabIndex = 69;
            this.editors.Resize += new System.EventHandler(this.editors_Resize);
            // 
            // IvSweepBiasSequenceSetupUI
            // 
            this.Name = "IvSweepBiasSequenceSetupUI";
            this.Size = new System.Drawing.Size(665, 144);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
