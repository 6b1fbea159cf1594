namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	partial class MatrixConnectionSetupUI
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        #region Components

        private System.Windows.Forms.Label label_NoEntry;
        private System.Windows.Forms.Label label_Operation;
        private System.Windows.Forms.Label label_Input;
        private System.Windows.Forms.Label label_Outputs;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
        private Agilent.B1500.Test.Operation.PrimitiveTest.MatrixConnectionParamEditorCollection editors;
        private System.Windows.Forms.Label label_Rule;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.label_Operation = new System.Windows.Forms.Label();
            this.label_Input = new System.Windows.Forms.Label();
            this.label_Outputs = new System.Windows.Forms.Label();
            this.label_Rule = new System.Windows.Forms.Label();
            this.editors = new MatrixConnectionParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Caption.Size = new System.Drawing.Size(665, 22);
            this.label_Caption.Text = "Connection";

            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.Location = new System.Drawing.Point(377, 3);
            this.button_Add.Enter += new System.EventHandler(this.button_Add_Enter);
            this.button_Add.Leave += new System.EventHandler(this.button_Add_Leave);
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Delete.Location = new System.Drawing.Point(449, 3);
            this.button_Delete.Enter += new System.EventHandler(this.button_Delete_Enter);
            this.button_Delete.Leave += new System.EventHandler(this.button_Delete_Leave);
            // 
            // button_Up
            // 
            this.button_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Up.Location = new System.Drawing.Point(521, 3);
            this.button_Up.Enter += new System.EventHandler(this.button_Up_Enter);
            this.button_Up.Leave += new System.EventHandler(this.button_Up_Leave);
            // 
            // button_Down
            // 
            this.button_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Down.Location = new System.Drawing.Point(593, 3);
            this.button_Down.Enter += new System.EventHandler(this.button_Down_Enter);
            this.button_Down.Leave += new System.EventHandler(this.button_Down_Leave);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.label_Rule);
            this.basepanel.Controls.Add(this.label_Outputs);
            this.basepanel.Controls.Add(this.label_Input);
            this.basepanel.Controls.Add(this.label_Operation);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Size = new System.Drawing.Size(665, 418);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Operation, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Input, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Outputs, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Rule, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(120, 200);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(408, 24);
            this.label_NoEntry.TabIndex = 16;
            this.label_NoEntry.Text = "To add a connection parameter, press the [Add] button in this area.";
            // 
            // label_Operation
            // 
            this.label_Operation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Operation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Operation.Location = new System.Drawing.Point(40, 32);
            this.label_Operation.Name = "label_Operation";
            this.label_Operation.Size = new System.Drawing.Size(90, 16);
            this.label_Operation.TabIndex = 17;
            this.label_Operation.Text = "Operation :";
            // 
            // label_Input
            // 
            this.label_Input.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Input.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Input.Location = new System.Drawing.Point(152, 32);
            this.label_Input.Name = "label_Input";
            this.label_Input.Size = new System.Drawing.Size(66, 16);
            this.label_Input.TabIndex = 18;
            this.label_Input.Text = "Input :";
            // 
            // label_Outputs
            // 
            this.label_Outputs.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Outputs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Outputs.Location = new System.Drawing.Point(240, 32);
            this.label_Outputs.Name = "label_Outputs";
            this.label_Outputs.Size = new System.Drawing.Size(84, 16);
            this.label_Outputs.TabIndex = 19;
            this.label_Outputs.Text = "Outputs :";

            // 
            // label_Rule
            // 
            this.label_Rule.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Rule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Rule.Location = new System.Drawing.Point(528, 32);
            this.label_Rule.Name = "label_Rule";
            this.label_Rule.Size = new System.Drawing.Size(58, 16);
            this.label_Rule.TabIndex = 27;
            this.label_Rule.Text = "Rule :";

            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(8, 51);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(635, 360);
            this.editors.TabIndex = 26;
            this.editors.Resize += new System.EventHandler(this.editors_Resize);
            // 
            // MatrixConnectionSetupUI
            // 
            this.Name = "MatrixConnectionSetupUI";
            this.Size = new System.Drawing.Size(665, 440);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
