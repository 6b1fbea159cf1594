/*
 * Stacks three sub-panes inside one panel that fills the control: channel definitions docked at
 * the top, measurement data anchored in the middle, and miscellaneous variables docked at the
 * bottom. Each pane is exposed through a property typed by its pane interface. Each pane's
 * EditMenuChangeRequest is re-raised through this control's single event with the index list and
 * menu unchanged, so a listener subscribes once instead of three times. SetEditMenu passes one
 * user account state down to all three panes. Visibility is exposed to the interface through an
 * explicit property that maps onto the control's own Visible.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region VersatileChannelSetupUI

    public class VersatileChannelSetupUI :
        UserControl, IVersatileChannelSetupUI
    {
        #region Event access methods

        /// <summary>
        /// Event to request changing the edit menu.
        /// </summary>
        private event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// Needed for Designer support.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion //Event access methods

        #region Controls

        /// <summary>
        /// Designer-created children; all four stay null until InitializeComponent runs.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        private MiscellaneousVariablesSetupUI miscellaneousVariablesSetupUI;
        private VersatileMeasurementDataUI versatileMeasurementDataUI;
        private VersatileChannelDefinitionUI versatileChannelDefinitionUI;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public VersatileChannelSetupUI()
            : base()
        {

            // Must run before the subscriptions below, because it creates the panes those lines
            // dereference.
            InitializeComponent();

            // Each pane gets its own handler, but all three only forward to editMenuChangeRequest,
            // so a request from any pane comes out as the same event of this control.
            versatileChannelDefinitionUI.EditMenuChangeRequest +=
                new Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler(versatileChannelDefinitionUI_EditMenuChangeRequest);

            versatileMeasurementDataUI.EditMenuChangeRequest +=
                new Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler(versatileMeasurementDataUI_EditMenuChangeRequest);

            miscellaneousVariablesSetupUI.EditMenuChangeRequest +=
                new Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler(miscellaneousVariablesSetupUI_EditMenuChangeRequest);

        }

        #endregion

        #region IMeasurmentSetupUI implementations

        /// <summary>
        /// This property provides the UI of the evaluation.
        /// </summary>
        public IVersatileChannelParamCollectionEditPane VersatileChannelDefinitionUI
        {

            // Returns the same instance the designer code added to the panel, so setup done
            // through the interface affects the displayed pane.
            get { return versatileChannelDefinitionUI; }

        }

        /// <summary>
        /// This property provides the UI of the monitor.
        /// </summary>
        public IVersatileMeasurementDataParamCollectionEditPane VersatileMeasurementDataUI
        {

            get { return versatileMeasurementDataUI; }

        }

        /// <summary>
        /// This property provodes the UI of the miscellaneous vars setup.
        /// </summary>
        public IMiscellaneousVarSetupUI MiscellaneousVarSetupUI
        {

            get { return miscellaneousVariablesSetupUI; }

        }

        /// <summary>
        /// The event of EditMenuChangeRequest.
        /// </summary>
        public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {

            // Handlers are held on the private event, which the three pane handlers invoke.
            add { this.editMenuChangeRequest += value; }

            remove { this.editMenuChangeRequest -= value; }

        }

        #endregion

        #region Interface ISetupPageControl implementations

        /// <summary>
        /// Sets the edit menu
        /// </summary>
        /// <param name="userState">Information about user account.</param>
        public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
        {

            // The same state goes to every pane; this control keeps no copy of it, so panes added
            // later would not receive it.
            versatileChannelDefinitionUI.SetEditMenu(userState);
            versatileMeasurementDataUI.SetEditMenu(userState);
            miscellaneousVariablesSetupUI.SetEditMenu(userState);

        }

        #endregion


        #region Event handling methods

        // versatileChannelDefinitionUI_EditMenuChangeRequest
        void versatileChannelDefinitionUI_EditMenuChangeRequest(
            int[] list, Agilent.B1500.GuiModels.IEditMenu menu)
        {

            // The null check skips raising when nobody is subscribed; the request is then dropped
            // rather than queued.
            if (this.editMenuChangeRequest != null)
            {

                editMenuChangeRequest(list, menu);

            }

        }


        // versatileMeasurementDataUI_EditMenuChangeRequest
        private void versatileMeasurementDataUI_EditMenuChangeRequest(
            int[] list, Agilent.B1500.GuiModels.IEditMenu menu)
        {
            // Same forwarding as the channel pane handler.
            if (this.editMenuChangeRequest != null)
            {

                editMenuChangeRequest(list, menu);

            }

        }

        // miscellaneousVariablesSetupUI_EditMenuChangeRequest
        private void miscellaneousVariablesSetupUI_EditMenuChangeRequest(
            int[] list, Agilent.B1500.GuiModels.IEditMenu menu)
        {

            // Same forwarding as the channel pane handler.
            if (this.editMenuChangeRequest != null)
            {

                editMenuChangeRequest(list, menu);

            }

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer code creates it; the panes are disposed with
            // the control tree through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.miscellaneousVariablesSetupUI = new MiscellaneousVariablesSetupUI();
            this.versatileMeasurementDataUI = new VersatileMeasurementDataUI();
            this.versatileChannelDefinitionUI = new VersatileChannelDefinitionUI();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.miscellaneousVariablesSetupUI);
            this.panel.Controls.Add(this.versatileMeasurementDataUI);
            this.panel.Controls.Add(this.versatileChannelDefinitionUI);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(665, 511);
            this.panel.TabIndex = 0;
            // 
            // miscellaneousVariablesSetupUI
            // 
            this.miscellaneousVariablesSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.miscellaneousVariablesSetupUI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.miscellaneousVariablesSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.miscellaneousVariablesSetupUI.Location = new System.Drawing.Point(0, 440);
            this.miscellaneousVariablesSetupUI.Name = "miscellaneousVariablesSetupUI";
            this.miscellaneousVariablesSetupUI.Size = new System.Drawing.Size(665, 71);
            this.miscellaneousVariablesSetupUI.TabIndex = 3;
            // 
            // versatileMeasurementDataUI
            // 
            this.versatileMeasurementDataUI.Add_Enabled = true;
            this.versatileMeasurementDataUI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.versatileMeasurementDataUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.versatileMeasurementDataUI.Delete_Enabled = true;
            this.versatileMeasurementDataUI.Down_Enabled = true;
            this.versatileMeasurementDataUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.versatileMeasurementDataUI.Location = new System.Drawing.Point(0, 268);
            this.versatileMeasurementDataUI.Name = "versatileMeasurementDataUI";
            this.versatileMeasurementDataUI.Size = new System.Drawing.Size(665, 172);
            this.versatileMeasurementDataUI.TabIndex = 2;
            this.versatileMeasurementDataUI.Up_Enabled = true;
            // 
            // versatileChannelDefinitionUI
            // 
            this.versatileChannelDefinitionUI.Add_Enabled = true;
            this.versatileChannelDefinitionUI.AddSmu_Enabled = true;
            this.versatileChannelDefinitionUI.AddSpgu_Enabled = true;
            this.versatileChannelDefinitionUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.versatileChannelDefinitionUI.Delete_Enabled = true;
            this.versatileChannelDefinitionUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.versatileChannelDefinitionUI.Down_Enabled = true;
            this.versatileChannelDefinitionUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.versatileChannelDefinitionUI.Location = new System.Drawing.Point(0, 0);
            this.versatileChannelDefinitionUI.Name = "versatileChannelDefinitionUI";
            this.versatileChannelDefinitionUI.Size = new System.Drawing.Size(665, 268);
            this.versatileChannelDefinitionUI.TabIndex = 1;
            this.versatileChannelDefinitionUI.Up_Enabled = true;
            // 
            // VersatileChannelSetupUI
            // 
            this.Controls.Add(this.panel);
            this.Name = "VersatileChannelSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        #region bool IVersatileChannelSetupUI.Visible { get; set; }

        /// <summary>
        /// Explicit implementation, so only callers holding IVersatileChannelSetupUI use it; the
        /// setup editor sets it false while refreshing and back to true afterwards.
        /// </summary>
        bool IVersatileChannelSetupUI.Visible
        {

            get { return base.Visible; }

            set { base.Visible = value; }

        }

        #endregion
    }
    #endregion //VersatileChannelSetupUI
}
