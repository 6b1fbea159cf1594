/*
 * Lays out the functional channel setup page as one panel. The panel holds the channel definition
 * pane and, docked at the bottom, the miscellaneous variables pane, and both are exposed through
 * IFunctionalChannelSetupUI. Configuration goes only to the channel definition pane, while
 * edit-menu state goes to both panes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class FunctionalChannelSetupUI : System.Windows.Forms.UserControl, IFunctionalChannelSetupUI
	{
		private System.Windows.Forms.Panel basePanel;
		private System.ComponentModel.Container components;
		/// <summary>
		/// At design size the bottom pane is 71 high and the channel definition pane fills what is
		/// left, 440 of the panel's 511.
		/// </summary>
		private MiscellaneousVariablesSetupUI miscellaneousVariablesSetupUI;
		private FunctionalChannelDefinitionSetupUI channelDefinitionSetupUI;

		public FunctionalChannelSetupUI()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		public IFuncChannelParamCollectionEditPane ChannelDefinitionSetupUI
		{
			get
			{
				return this.channelDefinitionSetupUI;
			}
		}

		public IMiscellaneousVarSetupUI MiscellaneousVarSetupUI
		{
			get
			{
				return this.miscellaneousVariablesSetupUI;
			}
		}

		public void Configure(IPrimitiveTestSetupEditorConfiguration configuration)
		{
			Throw.ForNull( configuration );
			this.channelDefinitionSetupUI.Configure( configuration );
		}

		public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
		{
			// The same account state is given to both panes, so their edit menus follow one user
			// level.
			this.channelDefinitionSetupUI.SetEditMenu(userState);
			this.miscellaneousVariablesSetupUI.SetEditMenu(userState);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.basePanel = new System.Windows.Forms.Panel();
            this.channelDefinitionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.FunctionalChannelDefinitionSetupUI();
            this.miscellaneousVariablesSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.MiscellaneousVariablesSetupUI();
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
            this.channelDefinitionSetupUI.AddSpgu_Enabled = true;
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
            // FunctionalChannelSetupUI
            // 
            this.Controls.Add(this.basePanel);
            this.Name = "FunctionalChannelSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Maps the interface's Visible onto the control's own Visible property.
		/// FunctionalChannelSetupEditor uses it to hide the page during Refresh and show it again
		/// afterwards.
		/// </summary>
		bool IFunctionalChannelSetupUI.Visible
		{
			set
			{
				this.Visible = value;
			}

			get
			{
				return this.Visible;
			}
		}


	}
}
