/*
 * A WinForms user control for the measurement page: a bordered panel that holds the command setup
 * pane and an "Advanced..." button. AdvancedClicked is raised when the button is clicked, and also
 * when the edit menu's Select runs while the button has focus. Edit-menu change requests go to
 * this control's subscribers: the command pane's requests are relayed unchanged, while the button
 * asks for the select state when it gains focus and the init state when it loses it. Of the
 * IEditMenu actions, only Select does anything.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using UserAccountState = Agilent.B1500.GuiModels.MenuStateList.UserAccountState;

    public class VersatileMeasurementSetupUI : UserControl, IVersatileMeasurementSetupUI, IEditMenu
    {
        /// <summary>
        /// Backs AdvancedClicked. The constructor seeds it with Fallback, which is never removed,
        /// so the delegate is never null and can be invoked without a check.
        /// </summary>
        private EventHandler onAdvanced;
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private MenuStateList stateList = new MenuStateList();
        private UserAccountState userAccountState;

        private Container components;
        private Panel panel;
        private Button advancedSetupButton;
        private VersatileCommandSetupUI versatileCommandSetupUI;

        public VersatileMeasurementSetupUI()
        {
            this.InitializeComponent();
            this.onAdvanced = new EventHandler(Fallback);
            // The command pane's menu requests are routed through this control, so that a single
            // event serves the whole page.
            this.versatileCommandSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.versatileCommandSetupUI_EditMenuChangeRequest);
        }

        #region IVersatileMeasurementSetupUI メンバ

        /// <summary>
        /// Custom accessors store subscribers in onAdvanced, so any handler added here runs after
        /// Fallback.
        /// </summary>
        public event EventHandler AdvancedClicked
        {
            add
            {
                this.onAdvanced += value;
            }
            remove
            {
                this.onAdvanced -= value;
            }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        public IVersatileCommandParamCollectionEditPane CommandSetupUI
        {
            get { return this.versatileCommandSetupUI; }
        }

        /// <summary>
        /// In both account states, a focused Advanced button asks again for the button-select menu
        /// state. That request is made only when someone subscribes. The account state then goes to
        /// the command pane in every case.
        /// </summary>
        public void SetEditMenu(UserAccountState userState)
        {
            this.userAccountState = userState;

            if (this.editMenuChangeRequest != null)
            {
                if (this.userAccountState == UserAccountState.Operator)
                {
                    if (this.advancedSetupButton.Focused)
                    {
                        this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                    }
                }
                else
                {
                    if (this.advancedSetupButton.Focused)
                    {
                        this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                    }
                }
            }
            this.versatileCommandSetupUI.SetEditMenu(this.userAccountState);
        }



        #endregion


        #region

        private void advancedSetupButton_Click(object sender, EventArgs e)
        {
            // Invoked directly. Fallback keeps the delegate from being null even when no handler
            // is attached.
            this.onAdvanced(this, e);
        }

        private static void Fallback(Object sender, EventArgs args)
        {
            // Do not delete!
        }

        #endregion


        #region コードによって生成されたコード

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only if it was created. The child controls are
            // disposed by the base Control.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.versatileCommandSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.VersatileCommandSetupUI();
            this.advancedSetupButton = new System.Windows.Forms.Button();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.versatileCommandSetupUI);
            this.panel.Controls.Add(this.advancedSetupButton);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(665, 511);
            this.panel.TabIndex = 0;
            // 
            // versatileCommandSetupUI
            // 
            this.versatileCommandSetupUI.Add_Enabled = true;
            this.versatileCommandSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.versatileCommandSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.versatileCommandSetupUI.Delete_Enabled = true;
            this.versatileCommandSetupUI.Down_Enabled = true;
            this.versatileCommandSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.versatileCommandSetupUI.Location = new System.Drawing.Point(-2, 41);
            this.versatileCommandSetupUI.Name = "versatileCommandSetupUI";
            this.versatileCommandSetupUI.Size = new System.Drawing.Size(660, 467);
            this.versatileCommandSetupUI.TabIndex = 2;
            this.versatileCommandSetupUI.Up_Enabled = true;
            // 
            // advancedSetupButton
            // 
            this.advancedSetupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.advancedSetupButton.Location = new System.Drawing.Point(572, 4);
            this.advancedSetupButton.Name = "advancedSetupButton";
            this.advancedSetupButton.Size = new System.Drawing.Size(86, 32);
            this.advancedSetupButton.TabIndex = 1;
            this.advancedSetupButton.Text = "Advanced...";
            this.advancedSetupButton.Click += new System.EventHandler(this.advancedSetupButton_Click);
            this.advancedSetupButton.Enter += new System.EventHandler(this.advancedSetupButton_Enter);
            this.advancedSetupButton.Leave += new System.EventHandler(this.advancedSetupButton_Leave);
            // 
            // VersatileMeasurementSetupUI
            // 
            this.Controls.Add(this.panel);
            this.Name = "VersatileMeasurementSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion







        #region IVersatileMeasurementSetupUI メンバ

        /// <summary>
        /// Explicit interface mapping, so setting Visible through the interface shows or hides this
        /// whole control.
        /// </summary>
        bool IVersatileMeasurementSetupUI.Visible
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

        /// <summary>
        /// Gaining focus asks for the edit-button select state, and the Leave handler below asks
        /// for the init state again, so the edit menu follows the button's focus.
        /// </summary>
        private void advancedSetupButton_Enter(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
            }
        }

        private void advancedSetupButton_Leave(object sender, EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        /// <summary>
        /// The original menu argument is passed on, so the command pane, not this control, stays
        /// the target of the edit actions.
        /// </summary>
        private void versatileCommandSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        #region IEditMenu メンバ

        /// <summary>
        /// Cut, Copy, Paste and the other actions below are empty for this control; only Select
        /// acts.
        /// </summary>
        void IEditMenu.Cut()
        {
        }

        void IEditMenu.Copy()
        {
        }

        void IEditMenu.Paste()
        {
        }

        public void Rename()
        {
        }

        public void Delete()
        {
        }

        public void DeleteAll()
        {
        }

        /// <summary>
        /// Select has an effect only while the Advanced button has focus. It then raises
        /// AdvancedClicked exactly as a click would.
        /// </summary>
        void IEditMenu.Select()
        {
            if (this.advancedSetupButton.Focused)
            {
                EventArgs args = new EventArgs();
                this.onAdvanced(this, args);
            }
        }

        void IEditMenu.SelectAll()
        {
        }

        public void UnSelectAll()
        {
        }

        public void Extended()
        {
        }

         public void RemarkFlag()
        {
        }

        #endregion
    }
}
