/*
 * A titled edit pane for SPGU output impedance parameters that places an editor collection under
 * three column header labels and hides the inherited add, delete, up and down buttons. Editors
 * exposes that collection so a controller can fill it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguOutputImpedanceSetupUI : TitledParamCollectionEditPane, ISpguOutputImpedanceParamCollectionEditPane, IParamsEditCoordinatorUI
	{
		private IContainer components;
		private Label label_Unit;
		private Label label_VName;
		private Label label_Impedance;
		/// <summary>
		/// Created in InitializeComponent and exposed through Editors.
		/// </summary>
		private SpguOutputImpedanceParamEditorCollection editors;

		public SpguOutputImpedanceSetupUI()
		{
			InitializeComponent();

			// Runs after InitializeComponent because the labels do not exist before it.
			FieldLabelTraits labelTraits = new FieldLabelTraits();
			labelTraits.ApplyTo(label_Unit);
			labelTraits.ApplyTo(label_VName);
			labelTraits.ApplyTo(label_Impedance);
		}
		public ISpguOutputImpedanceParamEditorCollection Editors
		{
			get
			{
				return editors;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.SpguOutputImpedanceParamEditorCollection();
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_VName = new System.Windows.Forms.Label();
            this.label_Impedance = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Caption.Size = new System.Drawing.Size(416, 22);
            this.label_Caption.Text = "Output Impedance";
            // 
            // button_Add
            // 
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_Impedance);
            this.basepanel.Controls.Add(this.label_VName);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Size = new System.Drawing.Size(416, 130);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_VName, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Impedance, 0);
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 39);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(392, 84);
            this.editors.TabIndex = 4;
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(16, 16);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(100, 20);
            this.label_Unit.TabIndex = 6;
            this.label_Unit.Text = "Unit :";
            // 
            // label_VName
            // 
            this.label_VName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_VName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VName.Location = new System.Drawing.Point(136, 16);
            this.label_VName.Name = "label_VName";
            this.label_VName.Size = new System.Drawing.Size(100, 20);
            this.label_VName.TabIndex = 7;
            this.label_VName.Text = "VName :";
            // 
            // label_Impedance
            // 
            this.label_Impedance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Impedance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Impedance.Location = new System.Drawing.Point(264, 16);
            this.label_Impedance.Name = "label_Impedance";
            this.label_Impedance.Size = new System.Drawing.Size(100, 20);
            this.label_Impedance.TabIndex = 8;
            this.label_Impedance.Text = "Impedance :";
            // 
            // SpguOutputImpedanceSetupUI
            // 
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SpguOutputImpedanceSetupUI";
            this.Size = new System.Drawing.Size(416, 152);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
