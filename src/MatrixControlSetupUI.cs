/*
 * Hosts one MatrixConnectionSetupUI in a docked panel and exposes it through
 * IMatrixControlSetupUI, so an editor object can reach the connection pane and switch visibility.
 * Menu state requests from the inner pane are relayed unchanged through this control's
 * EditMenuChangeRequest, and SetEditMenu passes the account state down. ScrollToControl is
 * overridden so that focusing the inner parameter editor collection never scrolls, while other
 * controls scroll into view only while AutoScrollControlIntoView is true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// UI for definition of matrix connection setup.
	/// </summary>
      
    public class MatrixControlSetupUI : System.Windows.Forms.UserControl, IMatrixControlSetupUI
    {
        #region Define EditMenu Events
        private event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;
        public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }
        #endregion

		// For Control's.
		#region GUI Components
        private System.Windows.Forms.Panel basePanel;
        /// <summary>
        /// Only child pane; it is created in InitializeComponent, so the constructor subscribes to
        /// its event after that call.
        /// </summary>
        private MatrixConnectionSetupUI matrixConnectionSetupUI;

        /// Required designer variable.
        private System.ComponentModel.Container components = null;	
		#endregion	

        #region Internal Parameters
        /// <summary>
        /// Set to true in the constructor, so scrolling controls into view is on by default.
        /// </summary>
        private bool autoScrollControlIntoView;
        #endregion

		#region Constructor
        public MatrixControlSetupUI()
        {
            InitializeComponent();

            this.matrixConnectionSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(matrixConnectionSetupUI_EditMenuChangeRequest);

            this.autoScrollControlIntoView = true;
        }
		#endregion

        #region IMatrixControlSetupUI メンバ

        /// Get ParamCollectionEditPane UI module.
        public IMatrixConnectionParamCollectionEditPane MatrixConnectionSetupUI
        {
            get { return matrixConnectionSetupUI; }
        }

        /// <summary>
        /// Explicit implementation mapped onto Control.Visible, which the editor sets false and
        /// back to true around a refresh.
        /// </summary>
        bool IMatrixControlSetupUI.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }
        #endregion

        #region IEditMenu メンバ      

        public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
        {
            this.matrixConnectionSetupUI.SetEditMenu(userState);            
        }
        #endregion

        #region Override Methods
        protected override void OnResize(EventArgs e)
        {
            base.OnResize (e);
        }
        #endregion

        #region Events Handler
        /// <summary>
        /// Relays the inner pane's request with the same list and menu; dropped when nothing is
        /// subscribed.
        /// </summary>
        private void matrixConnectionSetupUI_EditMenuChangeRequest(int[] list, Agilent.B1500.GuiModels.IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }        
        #endregion
        
        #region To Prevent Auto Scroll

        public bool AutoScrollControlIntoView
        {
            get { return autoScrollControlIntoView; }
            set { autoScrollControlIntoView = value; }
        }

        /// <summary>
        /// Returning the negated current scroll values gives the current AutoScrollPosition, so
        /// nothing moves: VerticalScroll.Value 120 gives Point(0, -120). The collection check comes
        /// first, so it applies even when AutoScrollControlIntoView is true.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
			//
			// For matrix of the param edit collection, prevent the form from scrolling 
			// to the active edit to preserve the user scolling.
			//
            if (activeControl is Agilent.B1500.GuiModels.Composition.ParamEditorCollection)
                return new Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);

            if (this.AutoScrollControlIntoView)
                return base.ScrollToControl(activeControl);

            return new Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);
        }
        #endregion

		#region Vasic Operation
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

		#region Code INTERNALLYOUT SCOPEED Component Designer

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.basePanel = new System.Windows.Forms.Panel();
            this.matrixConnectionSetupUI = new MatrixConnectionSetupUI();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.matrixConnectionSetupUI);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(669, 511);
            this.basePanel.TabIndex = 0;
            // 
            // matrixConnectionSetupUI
            // 
            this.matrixConnectionSetupUI.Add_Enabled = true;
            this.matrixConnectionSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.matrixConnectionSetupUI.Delete_Enabled = true;
            this.matrixConnectionSetupUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.matrixConnectionSetupUI.Down_Enabled = true;
            this.matrixConnectionSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.matrixConnectionSetupUI.Location = new System.Drawing.Point(0, 0);
            this.matrixConnectionSetupUI.Name = "matrixConnectionSetupUI";
            this.matrixConnectionSetupUI.Size = new System.Drawing.Size(669, 511);
            this.matrixConnectionSetupUI.TabIndex = 0;
            this.matrixConnectionSetupUI.Up_Enabled = true;
            // 
            // MatrixControlSetupUI
            // 
            this.Controls.Add(this.basePanel);
            this.Name = "MatrixControlSetupUI";
            this.Size = new System.Drawing.Size(669, 511);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
