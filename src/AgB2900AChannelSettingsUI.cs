/*
 * Hosts the AgB2900A channel-setting editors inside a titled pane. Bold column headers sit above a
 * scrolling editor collection, and the inherited Add, Delete, Up and Down buttons are disabled and
 * hidden. Other code fills the collection through the Editors property. The pane only listens to
 * the collection's ControlAdded and ControlRemoved events, hiding a "no items" label when an
 * editor arrives and showing it again once the collection is empty.
 */
using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class AgB2900AChannelSettingsUI : Agilent.B1500.GuiModels.Composition.TitledParamCollectionEditPane, IChannelSettingParamCollectionEditPane, Agilent.B1500.GuiModels.Composition.IParamsEditCoordinatorUI
	{
		private System.ComponentModel.Container components = null;
		private AgB2900AChannelSettingParamEditorCollection editors;
		private System.Windows.Forms.Label lowStateLabel;
		private System.Windows.Forms.Label highCapLabel;
        private Label label_NoEntry;
        private Label unitLabel;
        private Label vNameLabel;
        private Label iNameLabel;
        private Label smuFilterLabel;

		public AgB2900AChannelSettingsUI()
			: base()
		{
			InitializeComponent();

			// Subscribing after InitializeComponent means only later additions are seen, so the
			// no-entry label starts visible as the designer code placed it.
			this.editors.ControlAdded += new ControlEventHandler(editors_EditorAdded);
			this.editors.ControlRemoved += new ControlEventHandler(editors_EditorRemoved);

		}

		public IChannelSettingParamEditorCollection Editors
		{
			get
			{
				return this.editors;
			}
		}

		private void editors_EditorAdded(Object sender, ControlEventArgs e)
		{
			// Only editors of this type hide the label; other controls added to the collection
			// leave it in place.
			if(e.Control is AgB2900AChannelSettingParamEditor)
			{
				this.basepanel.Controls.Remove(this.label_NoEntry);
			}
		}

		private void editors_EditorRemoved(Object sender, ControlEventArgs e)
		{
			if(this.editors.Count == 0)
			{
				// The label overlaps the editors area, so child index 0 brings it back to the
				// front of the panel's z-order where it is not hidden.
				this.basepanel.Controls.Add(this.label_NoEntry);
				this.basepanel.Controls.SetChildIndex( this.label_NoEntry, 0);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing
		)
		{
			if( disposing == true 
				&& this.components != null
				)
			{
				this.components.Dispose();
			}
			base.Dispose( disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            label_NoEntry = new Label();
            unitLabel = new Label();
            vNameLabel = new Label();
            iNameLabel = new Label();
            smuFilterLabel = new Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.AgB2900AChannelSettingParamEditorCollection();
            this.lowStateLabel = new System.Windows.Forms.Label();
            this.highCapLabel = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(784, 22);
            this.label_Caption.Text = "Channel Settings";
            // 
            // button_Add
            // 
            this.button_Add.Enabled = false;
            this.button_Add.Location = new System.Drawing.Point(312, 3);
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Enabled = false;
            this.button_Delete.Location = new System.Drawing.Point(384, 3);
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Enabled = false;
            this.button_Up.Location = new System.Drawing.Point(456, 3);
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.Enabled = false;
            this.button_Down.Location = new System.Drawing.Point(528, 3);
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(236)))));
            this.basepanel.Controls.Add(this.highCapLabel);
            this.basepanel.Controls.Add(this.lowStateLabel);
            this.basepanel.Controls.Add(this.smuFilterLabel);
            this.basepanel.Controls.Add(this.iNameLabel);
            this.basepanel.Controls.Add(this.vNameLabel);
            this.basepanel.Controls.Add(this.unitLabel);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(label_NoEntry);
            this.basepanel.Size = new System.Drawing.Size(784, 226);
            this.basepanel.Controls.SetChildIndex(label_NoEntry, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(unitLabel, 0);
            this.basepanel.Controls.SetChildIndex(vNameLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(iNameLabel, 0);
            this.basepanel.Controls.SetChildIndex(smuFilterLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.lowStateLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.highCapLabel, 0);
            // 
            // label_NoEntry
            // 
            label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            label_NoEntry.Location = new System.Drawing.Point(176, 110);
            label_NoEntry.Name = "label_NoEntry";
            label_NoEntry.Size = new System.Drawing.Size(256, 24);
            label_NoEntry.TabIndex = 5;
            label_NoEntry.Text = "There are no items to display in this area.";
            // 
            // unitLabel
            // 
            unitLabel.AutoSize = true;
            unitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            unitLabel.Location = new System.Drawing.Point(32, 16);
            unitLabel.Name = "unitLabel";
            unitLabel.Size = new System.Drawing.Size(45, 17);
            unitLabel.TabIndex = 6;
            unitLabel.Text = "Unit :";
            unitLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // vNameLabel
            // 
            vNameLabel.AutoSize = true;
            vNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            vNameLabel.Location = new System.Drawing.Point(158, 16);
            vNameLabel.Name = "vNameLabel";
            vNameLabel.Size = new System.Drawing.Size(71, 17);
            vNameLabel.TabIndex = 7;
            vNameLabel.Text = "V Name :";
            vNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // iNameLabel
            // 
            iNameLabel.AutoSize = true;
            iNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            iNameLabel.Location = new System.Drawing.Point(304, 16);
            iNameLabel.Name = "iNameLabel";
            iNameLabel.Size = new System.Drawing.Size(68, 17);
            iNameLabel.TabIndex = 8;
            iNameLabel.Text = "I Name :";
            iNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // smuFilterLabel
            // 
            smuFilterLabel.AutoSize = true;
            smuFilterLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            smuFilterLabel.Location = new System.Drawing.Point(450, 16);
            smuFilterLabel.Name = "smuFilterLabel";
            smuFilterLabel.Size = new System.Drawing.Size(86, 17);
            smuFilterLabel.TabIndex = 9;
            smuFilterLabel.Text = "SMU Filter :";
            smuFilterLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 40);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(753, 168);
            this.editors.TabIndex = 10;
            // 
            // lowStateLabel
            // 
            this.lowStateLabel.AutoSize = true;
            this.lowStateLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lowStateLabel.Location = new System.Drawing.Point(551, 16);
            this.lowStateLabel.Name = "lowStateLabel";
            this.lowStateLabel.Size = new System.Drawing.Size(109, 17);
            this.lowStateLabel.TabIndex = 11;
            this.lowStateLabel.Text = "Low Terminal :";
            this.lowStateLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // highCapLabel
            // 
            this.highCapLabel.AutoSize = true;
            this.highCapLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.highCapLabel.Location = new System.Drawing.Point(666, 16);
            this.highCapLabel.Name = "highCapLabel";
            this.highCapLabel.Size = new System.Drawing.Size(84, 17);
            this.highCapLabel.TabIndex = 12;
            this.highCapLabel.Text = "High Cap. :";
            this.highCapLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AgB2900AChannelSettingsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "AgB2900AChannelSettingsUI";
            this.Size = new System.Drawing.Size(784, 248);
            this.basepanel.ResumeLayout(false);
            this.basepanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

	}
}
