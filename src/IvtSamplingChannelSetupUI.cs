/*
 * A Windows Forms control that stacks the channel definition pane above the miscellaneous
 * variables pane and hands each pane out through the page interface. Configuration reaches only
 * the channel definition pane, while edit-menu state goes to both panes.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Agilent.B1500.Test.Methods.Plugin.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvtSamplingChannelSetupUI : UserControl, IIvtSamplingChannelSetupUI
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel basePanel;
        private MiscellaneousVariablesSetupUI miscellaneousVariablesSetupUI;
        private IvtSamplingChannelDefinitionSetupUI channelDefinitionSetupUI;

        public IvtSamplingChannelSetupUI()
        {
            InitializeComponent();
        }

        public IIvtChannelParamCollectionEditPane ChannelDefinitionSetupUI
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

        public void Configure(IPrimitiveTestSetupEditorConfiguration configuration)
        {
            Throw.ForNull(configuration);

            this.channelDefinitionSetupUI.Configure(configuration);
        }

        public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
        {
            this.channelDefinitionSetupUI.SetEditMenu(userState);
            this.miscellaneousVariablesSetupUI.SetEditMenu(userState);
        }
        
        /// <summary>
        /// Only the designer component container is disposed here; the child panes are released
        /// with the control's collection by the base Dispose.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panes fill the panel height exactly: 440 pixels of channel definition plus 71 of
        /// miscellaneous variables give 511. The bottom pane is added last, and docking runs in
        /// reverse z-order, so that pane is placed first and the fill pane takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel = new System.Windows.Forms.Panel();
            this.channelDefinitionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvtSamplingChannelDefinitionSetupUI();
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
            // IvtSamplingChannelSetupUI
            // 
            this.Controls.Add(this.basePanel);
            this.Name = "IvtSamplingChannelSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region IIvtSamplingChannelSetupUI member
        /// <summary>
        /// An explicit implementation, so the interface's Visible maps onto the control's own
        /// Visible property.
        /// </summary>
        bool IIvtSamplingChannelSetupUI.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }
        #endregion
    }
}
