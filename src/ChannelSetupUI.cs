/*
 * A Windows Forms control that stacks the channel definition pane above the miscellaneous
 * variables pane and exposes both through IChannelSetupUI. SetEditMenu forwards the user account
 * state to each pane.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.DataModels.CoreModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for ChannelSetupUI.
	/// </summary>
	public class ChannelSetupUI : UserControl, IChannelSetupUI
	{
		#region 部品
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Panel basePanel;

		private MiscellaneousVariablesSetupUI miscellaneousVariablesSetupUI;

		private ChannelDefinitionSetupUI channelDefinitionSetupUI;

		#endregion

		public ChannelSetupUI()
		{
			InitializeComponent();
		}

		#region IChannelSetupUI

		public IChannelParamCollectionEditPane ChannelDefinitionSetupUI
		{
			get
			{
				return channelDefinitionSetupUI;
			}
		}

		public IMiscellaneousVarSetupUI MiscellaneousVarSetupUI
		{
			get
			{
				return miscellaneousVariablesSetupUI;
			}
		}

		public void SetEditMenu(GuiModels.MenuStateList.UserAccountState userState)
		{
			channelDefinitionSetupUI.SetEditMenu(userState);
			miscellaneousVariablesSetupUI.SetEditMenu(userState);
		}

		/// <summary>
		/// Explicit implementation that maps the interface's Visible to the control's own Visible;
		/// the editor uses it to hide the page during a refresh.
		/// </summary>
		bool IChannelSetupUI.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}

		#endregion

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Item Designer Generated

		/// <summary>
		/// The fill pane is added to basePanel before the bottom pane, which keeps it at the front
		/// of the z-order. The bottom pane therefore docks first at 71 px, and the fill pane takes
		/// the remaining 440 of the 511 px height.
		/// </summary>
		private void InitializeComponent()
		{
			this.basePanel = new System.Windows.Forms.Panel();
			this.channelDefinitionSetupUI = new ChannelDefinitionSetupUI();
			this.miscellaneousVariablesSetupUI = new MiscellaneousVariablesSetupUI();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.Controls.Add(this.channelDefinitionSetupUI);
			this.basePanel.Controls.Add(this.miscellaneousVariablesSetupUI);
			this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(665, 511);
			this.basePanel.TabIndex = 0;
			// 
			// channelDefinitionSetupUI
			// 
			this.channelDefinitionSetupUI.Add_Enabled = true;
			this.channelDefinitionSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.channelDefinitionSetupUI.Delete_Enabled = true;
			this.channelDefinitionSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.channelDefinitionSetupUI.Down_Enabled = true;
			this.channelDefinitionSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.channelDefinitionSetupUI.Location = new System.Drawing.Point(0, 0);
			this.channelDefinitionSetupUI.Name = "channelDefinitionSetupUI";
			this.channelDefinitionSetupUI.Size = new System.Drawing.Size(665, 440);
			this.channelDefinitionSetupUI.TabIndex = 0;
			this.channelDefinitionSetupUI.Up_Enabled = true;
			// 
			// miscellaneousVariablesSetupUI
			// 
			this.miscellaneousVariablesSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.miscellaneousVariablesSetupUI.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.miscellaneousVariablesSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.miscellaneousVariablesSetupUI.Location = new System.Drawing.Point(0, 440);
			this.miscellaneousVariablesSetupUI.Name = "miscellaneousVariablesSetupUI";
			this.miscellaneousVariablesSetupUI.Size = new System.Drawing.Size(665, 71);
			this.miscellaneousVariablesSetupUI.TabIndex = 1;
			// 
			// ChannelSetupUI
			// 
			this.Controls.Add(this.basePanel);
			this.Name = "ChannelSetupUI";
			this.Size = new System.Drawing.Size(665, 511);
			this.basePanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
