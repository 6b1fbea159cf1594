/*
 * Lays out the matrix operation screen. The connection setup editor fills the left panel, and a
 * 176-pixel column docked on the right holds the control, register and list-set panels and the
 * Close button. Callers reach each child panel through an interface-typed property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MatrixOperationUI : System.Windows.Forms.UserControl, IMatrixOperationUI
	{
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panelConnection;
        private System.Windows.Forms.Panel panelControl;
        private MatrixOperationControlUI controlUI;
        private MatrixOperationRegisterUI registerUI;
        private MatrixOperationListSetUI listSetUI;
        private MatrixOperationConnectionSetupUI connectionUI;
        /// <summary>
        /// A public field, so owning code can reach the button directly; EnableCloseButton toggles
        /// only its Enabled state.
        /// </summary>
        public System.Windows.Forms.Button closeButton;

		public MatrixOperationUI()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Returns the concrete child typed as its interface, so callers can use only the
        /// interface's members.
        /// </summary>
        public IMatrixOperationConnectionSetupUI ConnectionUI
        {
            get
            {
                return this.connectionUI;
            }
        }

        public IMatrixOperationListSetUI ListSetUI
        {
            get
            {
                return this.listSetUI;
            }
        }

        public IMatrixOperationControlUI ControlUI
        {
            get
            {
                return this.controlUI;
            }
        }

        public IMatrixOperationRegisterUI RegisterUI
        {
            get
            {
                return this.registerUI;
            }
        }

        /// <summary>
        /// Write-only: with no getter, the button's state cannot be read back through this
        /// property.
        /// </summary>
        public bool EnableCloseButton
        {
            set
            {
                this.closeButton.Enabled = value;
            }
        }

		#region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The four child panels are disposed explicitly before base.Dispose, which also
                // disposes the controls still parented in this control's tree.
                this.controlUI.Dispose();
                this.registerUI.Dispose();
                this.listSetUI.Dispose();
                this.connectionUI.Dispose();
            }
            base.Dispose(disposing);

		}

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelConnection = new System.Windows.Forms.Panel();
            this.connectionUI = new MatrixOperationConnectionSetupUI();
            this.controlUI = new MatrixOperationControlUI();
            this.registerUI = new MatrixOperationRegisterUI();
            this.panelControl = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.listSetUI = new MatrixOperationListSetUI();
            this.panelConnection.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelConnection
            // 
            this.panelConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelConnection.Controls.Add(this.connectionUI);
            this.panelConnection.Location = new System.Drawing.Point(0, 0);
            this.panelConnection.Name = "panelConnection";
            this.panelConnection.Size = new System.Drawing.Size(636, 700);
            this.panelConnection.TabIndex = 0;
            // 
            // connectionUI
            // 
            this.connectionUI.Add_Enabled = true;
            this.connectionUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.connectionUI.Delete_Enabled = true;
            this.connectionUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionUI.Down_Enabled = true;
            this.connectionUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.connectionUI.Location = new System.Drawing.Point(0, 0);
            this.connectionUI.Name = "connectionUI";
            this.connectionUI.Size = new System.Drawing.Size(636, 700);
            this.connectionUI.SwitchCount = 48;
            this.connectionUI.TabIndex = 0;
            this.connectionUI.Up_Enabled = true;
            // 
            // controlUI
            // 
            this.controlUI.Location = new System.Drawing.Point(16, 24);
            this.controlUI.Name = "controlUI";
            this.controlUI.Size = new System.Drawing.Size(144, 120);
            this.controlUI.TabIndex = 0;
            // 
            // registerUI
            // 
            this.registerUI.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.registerUI.Location = new System.Drawing.Point(0, 216);
            this.registerUI.Name = "registerUI";
            this.registerUI.RecallEnabled = false;
            this.registerUI.Size = new System.Drawing.Size(24, 384);
            this.registerUI.StoreEnabled = false;
            this.registerUI.TabIndex = 0;
            this.registerUI.TabStop = false;
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.closeButton);
            this.panelControl.Controls.Add(this.listSetUI);
            this.panelControl.Controls.Add(this.controlUI);
            this.panelControl.Controls.Add(this.registerUI);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl.Location = new System.Drawing.Point(636, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(176, 700);
            this.panelControl.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.closeButton.Location = new System.Drawing.Point(24, 634);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(129, 32);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // listSetUI
            // 
            this.listSetUI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.listSetUI.Font = new System.Drawing.Font("Tahoma", 9F);
            this.listSetUI.Location = new System.Drawing.Point(24, 168);
            this.listSetUI.Name = "listSetUI";
            this.listSetUI.Size = new System.Drawing.Size(152, 434);
            this.listSetUI.TabIndex = 1;
            // 
            // MatrixOperationUI
            // 
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelConnection);
            this.Name = "MatrixOperationUI";
            this.Size = new System.Drawing.Size(812, 700);
            this.panelConnection.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
