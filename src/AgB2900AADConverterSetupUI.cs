/*
 * Builds the titled A/D converter pane: column labels sit above a scrolling collection of
 * converter rows, and the inherited add, delete, up and down buttons are hidden. A placeholder
 * label says there are no items. The pane watches the collection's ControlAdded and ControlRemoved
 * events, taking the label away when a row arrives and putting it back when the last row leaves.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// AgB2900AADConverterSetupUI の概要の説明です。
	/// </summary>
	public class AgB2900AADConverterSetupUI : GuiModels.Composition.TitledParamCollectionEditPane, IAgB2900AADConverterParamCollectionEditPane
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_NoEntry;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label adcLabel;
        private System.Windows.Forms.Label adcUnitLabel;

        private AgB2900AADConverterParamEditorCollection editors;
        private System.Windows.Forms.Label measurementLabel;

		public AgB2900AADConverterSetupUI()
		{
			// この呼び出しは Windows フォーム デザイナで必要です。
			InitializeComponent();

            // Subscribed after InitializeComponent, because editors exists only once it has run.
            this.editors.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.editors_EditorAdded);
            this.editors.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.editors_EditorRemoved);
		}

        public IAgB2900AADConverterParamEditorCollection Editors
        {
            get { return this.editors; }
        }
        #region コンポーネント デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.adcLabel = new System.Windows.Forms.Label();
            this.adcUnitLabel = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.AgB2900AADConverterParamEditorCollection();
            this.measurementLabel = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(563, 22);
            this.label_Caption.Text = "A/D Converter";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(274, 3);
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(346, 3);
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(418, 3);
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(490, 3);
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(239)), ((System.Byte)(236)));
            this.basepanel.Controls.Add(this.measurementLabel);
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.nameLabel);
            this.basepanel.Controls.Add(this.adcLabel);
            this.basepanel.Controls.Add(this.adcUnitLabel);
            this.basepanel.Size = new System.Drawing.Size(563, 202);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.adcUnitLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.adcLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.nameLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            this.basepanel.Controls.SetChildIndex(this.measurementLabel, 0);
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(152, 88);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(256, 24);
            this.label_NoEntry.TabIndex = 21;
            this.label_NoEntry.Text = "There are no items to display in this area.";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nameLabel.Location = new System.Drawing.Point(147, 16);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(57, 17);
            this.nameLabel.TabIndex = 86;
            this.nameLabel.Text = "Name :";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // adcLabel
            // 
            this.adcLabel.AutoSize = true;
            this.adcLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.adcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.adcLabel.Location = new System.Drawing.Point(227, 16);
            this.adcLabel.Name = "adcLabel";
            this.adcLabel.Size = new System.Drawing.Size(47, 17);
            this.adcLabel.TabIndex = 84;
            this.adcLabel.Text = "ADC :";
            this.adcLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // adcUnitLabel
            // 
            this.adcUnitLabel.AutoSize = true;
            this.adcUnitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.adcUnitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.adcUnitLabel.Location = new System.Drawing.Point(27, 16);
            this.adcUnitLabel.Name = "adcUnitLabel";
            this.adcUnitLabel.Size = new System.Drawing.Size(45, 17);
            this.adcUnitLabel.TabIndex = 83;
            this.adcUnitLabel.Text = "Unit :";
            this.adcUnitLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 40);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(540, 152);
            this.editors.TabIndex = 22;
            // 
            // measurementLabel
            // 
            this.measurementLabel.AutoSize = true;
            this.measurementLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.measurementLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.measurementLabel.Location = new System.Drawing.Point(351, 16);
            this.measurementLabel.Name = "measurementLabel";
            this.measurementLabel.Size = new System.Drawing.Size(111, 17);
            this.measurementLabel.TabIndex = 87;
            this.measurementLabel.Text = "Measurement :";
            this.measurementLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AgB2900AADConverterSetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.Name = "AgB2900AADConverterSetupUI";
            this.Size = new System.Drawing.Size(563, 224);
            this.basepanel.ResumeLayout(false);
            this.basepanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        void editors_EditorAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is AgB2900AADConverterParamEditor)
                this.basepanel.Controls.Remove(this.label_NoEntry);
        }

        void editors_EditorRemoved(object sender, ControlEventArgs e)
        {
            if (this.editors.Count == 0)
            {
                // Re-added at child index 0, the front of the z-order, so the label is drawn above
                // the empty collection it overlaps.
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            }
        }
        #region Component Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
        }
}
