/*
 * Shows a titled pane that lists channel-setting editors under fixed column headings, with a
 * placeholder label whenever the list is empty. The constructor hooks the editor container's
 * ControlAdded and ControlRemoved events. The placeholder is taken off the base panel when an
 * editor appears and put back once the editor count returns to zero. The base pane's add, delete,
 * up and down buttons are hidden and disabled.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class AgE5270BChannelSettingsUI : Agilent.B1500.GuiModels.Composition.TitledParamCollectionEditPane, IChannelSettingParamCollectionEditPane, Agilent.B1500.GuiModels.Composition.IParamsEditCoordinatorUI
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_NoEntry;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.Label vNameLabel;
        private System.Windows.Forms.Label iNameLabel;
        private System.Windows.Forms.Label seriesRLabel;
        private System.Windows.Forms.Label smuFilterLabel;
        private AgE5270BChannelSettingParamEditorCollection editors;

        public AgE5270BChannelSettingsUI()
        {
            InitializeComponent();
            this.editors.ControlAdded += new ControlEventHandler(editors_EditorAdded);
            this.editors.ControlRemoved += new ControlEventHandler(editors_EditorRemoved);
        }
        public IChannelSettingParamEditorCollection Editors
        {
            get { return this.editors; }
        }
        private void editors_EditorAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is ChannelSettingParamEditor)
            {
                this.basepanel.Controls.Remove(this.label_NoEntry);
            }
        }
        /// <summary>
        /// Re-adding at child index 0 brings the placeholder to the front of the z-order, so it
        /// draws above the empty editor area.
        /// </summary>
        private void editors_EditorRemoved(object sender, ControlEventArgs e)
        {
            if (this.editors.Count == 0)
            {
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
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
        private void InitializeComponent()
        {
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.vNameLabel = new System.Windows.Forms.Label();
            this.iNameLabel = new System.Windows.Forms.Label();
            this.seriesRLabel = new System.Windows.Forms.Label();
            this.smuFilterLabel = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.AgE5270BChannelSettingParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(599, 22);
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
            this.basepanel.Controls.Add(this.smuFilterLabel);
            this.basepanel.Controls.Add(this.seriesRLabel);
            this.basepanel.Controls.Add(this.iNameLabel);
            this.basepanel.Controls.Add(this.vNameLabel);
            this.basepanel.Controls.Add(this.unitLabel);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Size = new System.Drawing.Size(599, 226);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.unitLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.vNameLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.iNameLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.seriesRLabel, 0);
            this.basepanel.Controls.SetChildIndex(this.smuFilterLabel, 0);
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.Location = new System.Drawing.Point(176, 110);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(256, 24);
            this.label_NoEntry.TabIndex = 5;
            this.label_NoEntry.Text = "There are no items to display in this area.";
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.unitLabel.Location = new System.Drawing.Point(32, 16);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(45, 17);
            this.unitLabel.TabIndex = 6;
            this.unitLabel.Text = "Unit :";
            this.unitLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // vNameLabel
            // 
            this.vNameLabel.AutoSize = true;
            this.vNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.vNameLabel.Location = new System.Drawing.Point(158, 16);
            this.vNameLabel.Name = "vNameLabel";
            this.vNameLabel.Size = new System.Drawing.Size(71, 17);
            this.vNameLabel.TabIndex = 7;
            this.vNameLabel.Text = "V Name :";
            this.vNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // iNameLabel
            // 
            this.iNameLabel.AutoSize = true;
            this.iNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.iNameLabel.Location = new System.Drawing.Point(256, 16);
            this.iNameLabel.Name = "iNameLabel";
            this.iNameLabel.Size = new System.Drawing.Size(68, 17);
            this.iNameLabel.TabIndex = 8;
            this.iNameLabel.Text = "I Name :";
            this.iNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // seriesRLabel
            // 
            this.seriesRLabel.AutoSize = true;
            this.seriesRLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.seriesRLabel.Location = new System.Drawing.Point(353, 16);
            this.seriesRLabel.Name = "seriesRLabel";
            this.seriesRLabel.Size = new System.Drawing.Size(72, 17);
            this.seriesRLabel.TabIndex = 9;
            this.seriesRLabel.Text = "Series R :";
            this.seriesRLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // smuFilterLabel
            // 
            this.smuFilterLabel.AutoSize = true;
            this.smuFilterLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.smuFilterLabel.Location = new System.Drawing.Point(454, 16);
            this.smuFilterLabel.Name = "smuFilterLabel";
            this.smuFilterLabel.Size = new System.Drawing.Size(86, 17);
            this.smuFilterLabel.TabIndex = 10;
            this.smuFilterLabel.Text = "SMU Filter :";
            this.smuFilterLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editors
            // 
            this.editors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 40);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(568, 168);
            this.editors.TabIndex = 11;
            // 
            // AgE5270BChannelSettingsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "AgE5270BChannelSettingsUI";
            this.Size = new System.Drawing.Size(599, 248);
            this.basepanel.ResumeLayout(false);
            this.basepanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
