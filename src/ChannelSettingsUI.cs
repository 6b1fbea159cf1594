/*
 * Titled pane that hosts a ChannelSettingParamEditorCollection below a row of column header labels
 * and shows a "no items" label whenever the collection is empty. After the designer code creates
 * the controls, the constructor subscribes to the collection's control added and removed events to
 * hide or restore that label. The base pane's Add, Delete, Up and Down buttons are disabled and
 * hidden in the designer code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Channel Settings UI Module (GUI view) generally used.
	/// </summary>
    public class ChannelSettingsUI : TitledParamCollectionEditPane, IChannelSettingParamCollectionEditPane
    {
		#region Fields of Visual Studio Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_NoEntry;

		#endregion
			
		#region Fields of Custom Components

		private ChannelSettingParamEditorCollection editors;
		private System.Windows.Forms.Label seriesRLabel;
        private System.Windows.Forms.Label smuFilterLabel;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.Label vNameLabel;
        private System.Windows.Forms.Label iNameLabel;
		private Label outputVCompLabel;
		
		#endregion

		#region Construction/Destruction

		/// <summary>
		/// Creates a visual instance, a set of controls, and initializes them.
		/// </summary>
		public ChannelSettingsUI()
		{
			InitializeComponent();
            // Must follow InitializeComponent, which creates editors; subscribing earlier would
            // dereference null.
            editors.ControlAdded += new ControlEventHandler(editors_EditorAdded);
            editors.ControlRemoved += new ControlEventHandler(editors_EditorRemoved);
		}

		#endregion

		#region Properties
		public IChannelSettingParamEditorCollection Editors
		{
			get{ return editors; }
		}
		#endregion

		#region Event Handlers
		private void editors_EditorAdded(object sender, ControlEventArgs e)
		{
            // Only a channel editor hides the placeholder; other controls added to the collection
            // leave it in place.
            if (e.Control is ChannelSettingParamEditor)
            {
                basepanel.Controls.Remove(label_NoEntry);
            }
        }
		private void editors_EditorRemoved(object sender, ControlEventArgs e)
		{
            // When the count reaches zero, the label is re-added and moved to child index 0, the
            // front of the z-order, so it draws over the editors panel it overlaps (label at
            // 176,110 lies inside the editors area at 16,40 sized 568x168).
            if (editors.Count == 0)
            {
                basepanel.Controls.Add(label_NoEntry);
                basepanel.Controls.SetChildIndex(label_NoEntry, 0);
            }
        }
		#endregion

		#region Clean-up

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

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_NoEntry = new System.Windows.Forms.Label();
			this.seriesRLabel = new System.Windows.Forms.Label();
			this.vNameLabel = new System.Windows.Forms.Label();
			this.smuFilterLabel = new System.Windows.Forms.Label();
			this.unitLabel = new System.Windows.Forms.Label();
			this.iNameLabel = new System.Windows.Forms.Label();
			this.outputVCompLabel = new System.Windows.Forms.Label();
			this.editors = new Agilent.B1500.Test.Operation.PrimitiveTest.ChannelSettingParamEditorCollection();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb( ((System.Byte)(195)),  ((System.Byte)(194)),  ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size( 599, 22);
			this.label_Caption.Text = "Channel Settings";
			// 
			// button_Add
			// 
			this.button_Add.Enabled = false;
			this.button_Add.Location = new System.Drawing.Point( 312, 3);
			this.button_Add.Visible = false;
			// 
			// button_Delete
			// 
			this.button_Delete.Enabled = false;
			this.button_Delete.Location = new System.Drawing.Point( 384, 3);
			this.button_Delete.Visible = false;
			// 
			// button_Up
			// 
			this.button_Up.Enabled = false;
			this.button_Up.Location = new System.Drawing.Point( 456, 3);
			this.button_Up.Visible = false;
			// 
			// button_Down
			// 
			this.button_Down.Enabled = false;
			this.button_Down.Location = new System.Drawing.Point( 528, 3);
			this.button_Down.Visible = false;
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb( ((System.Byte)(240)),  ((System.Byte)(239)),  ((System.Byte)(236)));
			this.basepanel.Controls.Add( this.outputVCompLabel);
			this.basepanel.Controls.Add( this.label_NoEntry);
			this.basepanel.Controls.Add( this.editors);
			this.basepanel.Controls.Add( this.iNameLabel);
			this.basepanel.Controls.Add( this.seriesRLabel);
			this.basepanel.Controls.Add( this.vNameLabel);
			this.basepanel.Controls.Add( this.smuFilterLabel);
			this.basepanel.Controls.Add( this.unitLabel);
			this.basepanel.Size = new System.Drawing.Size( 599, 226);
			this.basepanel.Controls.SetChildIndex( this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex( this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex( this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex( this.button_Up, 0);
			this.basepanel.Controls.SetChildIndex( this.unitLabel, 0);
			this.basepanel.Controls.SetChildIndex( this.smuFilterLabel, 0);
			this.basepanel.Controls.SetChildIndex( this.vNameLabel, 0);
			this.basepanel.Controls.SetChildIndex( this.seriesRLabel, 0);
			this.basepanel.Controls.SetChildIndex( this.iNameLabel, 0);
			this.basepanel.Controls.SetChildIndex( this.editors, 0);
			this.basepanel.Controls.SetChildIndex( this.label_NoEntry, 0);
			this.basepanel.Controls.SetChildIndex( this.outputVCompLabel, 0);
			// 
			// label_NoEntry
			// 
			this.label_NoEntry.Font = new System.Drawing.Font( "Tahoma", 9.75F);
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point( 176, 110);
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size( 256, 24);
			this.label_NoEntry.TabIndex = 22;
			this.label_NoEntry.Text = "There are no items to display in this area.";
			// 
			// seriesRLabel
			// 
			this.seriesRLabel.AutoSize = true;
			this.seriesRLabel.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.seriesRLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.seriesRLabel.Location = new System.Drawing.Point( 292, 16);
			this.seriesRLabel.Name = "seriesRLabel";
			this.seriesRLabel.Size = new System.Drawing.Size( 72, 17);
			this.seriesRLabel.TabIndex = 80;
			this.seriesRLabel.Text = "Series R :";
			this.seriesRLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// vNameLabel
			// 
			this.vNameLabel.AutoSize = true;
			this.vNameLabel.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.vNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.vNameLabel.Location = new System.Drawing.Point( 132, 16);
			this.vNameLabel.Name = "vNameLabel";
			this.vNameLabel.Size = new System.Drawing.Size( 71, 17);
			this.vNameLabel.TabIndex = 79;
			this.vNameLabel.Text = "V Name :";
			this.vNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// smuFilterLabel
			// 
			this.smuFilterLabel.AutoSize = true;
			this.smuFilterLabel.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.smuFilterLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.smuFilterLabel.Location = new System.Drawing.Point( 377, 16);
			this.smuFilterLabel.Name = "smuFilterLabel";
			this.smuFilterLabel.Size = new System.Drawing.Size( 86, 17);
			this.smuFilterLabel.TabIndex = 78;
			this.smuFilterLabel.Text = "SMU Filter :";
			this.smuFilterLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitLabel
			// 
			this.unitLabel.AutoSize = true;
			this.unitLabel.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.unitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.unitLabel.Location = new System.Drawing.Point( 32, 16);
			this.unitLabel.Name = "unitLabel";
			this.unitLabel.Size = new System.Drawing.Size( 45, 17);
			this.unitLabel.TabIndex = 77;
			this.unitLabel.Text = "Unit :";
			this.unitLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// iNameLabel
			// 
			this.iNameLabel.AutoSize = true;
			this.iNameLabel.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.iNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.iNameLabel.Location = new System.Drawing.Point( 212, 16);
			this.iNameLabel.Name = "iNameLabel";
			this.iNameLabel.Size = new System.Drawing.Size( 68, 17);
			this.iNameLabel.TabIndex = 81;
			this.iNameLabel.Text = "I Name :";
			this.iNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// outputVCompLabel
			// 
			this.outputVCompLabel.AutoSize = true;
			this.outputVCompLabel.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.outputVCompLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.outputVCompLabel.Location = new System.Drawing.Point( 462, 16);
			this.outputVCompLabel.Name = "outputVCompLabel";
			this.outputVCompLabel.Size = new System.Drawing.Size( 110, 17);
			this.outputVCompLabel.TabIndex = 83;
			this.outputVCompLabel.Text = "V Compliance :";
			this.outputVCompLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// editors
			// 
			this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point( 16, 40);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size( 568, 168);
			this.editors.TabIndex = 82;
			// 
			// ChannelSettingsUI
			// 
			this.Name = "ChannelSettingsUI";
			this.Size = new System.Drawing.Size( 599, 248);
			this.basepanel.ResumeLayout( false);
			this.basepanel.PerformLayout();
			this.ResumeLayout( false);
		}
		#endregion
	}
}
