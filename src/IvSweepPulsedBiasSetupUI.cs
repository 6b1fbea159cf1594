/*
 * Presents a titled pane for an SMU pulse setup, with a read-only unit field and numeric period,
 * width and base fields, and exposes each field's coordinator to outside code. Whenever a field or
 * the whole pane gains or loses focus, or SetEditMenu changes the account state, it picks an int[]
 * state from a MenuStateList and raises EditMenuChangeRequest with that array and the field
 * concerned. Operators get the operator selection state for every field. Other accounts get a
 * read-only state for the unit field and a selection state for the numeric ones. Losing focus
 * always sends the initial state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvSweepPulsedBiasSetupUI : TitledParamEditPane, IIvSweepPulsedBiasSetupUI, ISingleChannelIvPulseSetupUI
	{
	    public IvSweepPulsedBiasSetupUI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		    // Focus handlers are attached only after InitializeComponent because the recursive
		    // walk can reach only controls that already exist; a field added later would send no
		    // menu requests.
		    setFocusCallbacks(this);
		}

	    /// <summary>
	    /// Each coordinator property returns the coordinator owned by the matching field created in
	    /// InitializeComponent.
	    /// </summary>
	    public IDescriptorFieldCoordinator UnitCoordinator {
            get { return smuPulseUnit.Coordinator; }           
        }

        public INumericTextFieldCoordinator PeriodCoordinator {
            get { return smuPulsePeriod.Coordinator; }
        }

        public INumericTextFieldCoordinator WidthCoordinator {
            get { return smuPulseWidth.Coordinator; }
        }

        public INumericTextFieldCoordinator BaseCoordinator {
            get { return smuPulseBase.Coordinator; }	    
        }

	    /// <summary>
	    /// Backing delegate for EditMenuChangeRequest; the explicit add/remove accessors keep
	    /// subscribers here so changeMenu and SetEditMenu can test it for null and invoke it.
	    /// </summary>
	    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
	    }

        /// <summary>
        /// Supplies the int[] menu state arrays sent with every request.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Last value given to SetEditMenu; until then it holds the enum's default value, which
        /// every handler compares against Operator.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        /// <summary>
        /// Records the account state and, only when a listener exists and focus is somewhere inside
        /// this pane, re-sends the state for the focused field so the menu follows the new account
        /// at once; with focus elsewhere, nothing is sent and the new state applies at the next
        /// focus change.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState) {
            userAccountState = userState;
            if (editMenuChangeRequest != null && this.ContainsFocus){
                // For an operator, one request naming the unit field is sent and the method
                // returns without checking the other fields.
                if (userAccountState == MenuStateList.UserAccountState.Operator){
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulseUnit);
                    return;
                } else {
                    // Each field's Focused flag is tested in turn; only one control holds focus,
                    // so normally a single request is sent.
                    if (smuPulseUnit.Focused){
                        changeMenu(stateList.MenuEditReadOnlyBoxState, smuPulseUnit);
                    }
                    if (smuPulsePeriod.Focused){
                        changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulsePeriod);
                    }
                    if (smuPulseWidth.Focused){
                        changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseWidth);
                    }
                    if (smuPulseBase.Focused){
                        changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseBase);
                    }
                }
            }
        }
        
        #region Focus Level Button Assign
        /// <summary>
        /// Walks the control tree depth first and hooks Enter and Leave on every descendant, not
        /// just direct children, so the fields inside basepanel are reached too.
        /// </summary>
        private void setFocusCallbacks(System.Windows.Forms.Control parent) {
            foreach (System.Windows.Forms.Control child in parent.Controls){
                if (child.Controls != null){
                    setFocusCallbacks(child);
                }
                child.Enter += gotFocus;
                child.Leave += lostFocus;
            }
        }

        /// <summary>
        /// Fields are told apart by type and then by comparing Name with each designer field's
        /// Name; a sender of neither field type, such as a label, sends nothing.
        /// </summary>
        private void gotFocus(object sender, EventArgs e) {
            if (sender is TextBoxDescriptorField){
                TextBoxDescriptorField field = (TextBoxDescriptorField)sender;
                
                if (smuPulseUnit.Name.Equals(field.Name)){
                    if (userAccountState == MenuStateList.UserAccountState.Operator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulseUnit);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditReadOnlyBoxState, smuPulseUnit);
                    }
                }
            }
            
            if (sender is TextBoxNumericField){
                TextBoxNumericField field = (TextBoxNumericField)sender;
                // Operators get the operator selection state for any numeric field; other accounts
                // get the general selection state.
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (smuPulsePeriod.Name.Equals(field.Name)) {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulsePeriod);
                    }
                    if (smuPulseWidth.Name.Equals(field.Name)) {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulseWidth);
                    }
                    if (smuPulseBase.Name.Equals(field.Name)) {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulseBase);
                        return;
                    }
                }
                else
                {
                    if (smuPulsePeriod.Name.Equals(field.Name)) {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulsePeriod);
                    }
                    if (smuPulseWidth.Name.Equals(field.Name)) {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseWidth);
                    }
                    if (smuPulseBase.Name.Equals(field.Name)) {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseBase);
                    }
                }
            }
        }
        
        /// <summary>
        /// Leaving any of the four fields restores the initial menu state whatever the account
        /// state.
        /// </summary>
        private void lostFocus(object sender, EventArgs e) {
            if (sender is TextBoxDescriptorField) {
                TextBoxDescriptorField field = (TextBoxDescriptorField)sender;
                if (smuPulseUnit.Name.Equals(field.Name)){
                    changeMenu(stateList.MenuEditInitState, smuPulseUnit);
                }
            }
            if (sender is TextBoxNumericField) {
                TextBoxNumericField field = (TextBoxNumericField)sender;
                if (smuPulsePeriod.Name.Equals(field.Name)) {
                    changeMenu(stateList.MenuEditInitState, smuPulsePeriod);
                }
                if (smuPulseWidth.Name.Equals(field.Name)) {
                    changeMenu(stateList.MenuEditInitState, smuPulseWidth);
                }
                if (smuPulseBase.Name.Equals(field.Name)) {
                    changeMenu(stateList.MenuEditInitState, smuPulseBase);
                }
            }
        }

        /// <summary>
        /// Runs when focus enters the pane as a whole and repeats the per-field choice using
        /// Focused, giving the same state as gotFocus would for the focused field.
        /// </summary>
        private void IvSweepPulsedBiasSetupUI_Enter(object sender, EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (smuPulseUnit.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulseUnit);
                }
                if (smuPulsePeriod.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulsePeriod);
                }
                if (smuPulseWidth.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulseWidth);
                }
                if (smuPulseBase.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, smuPulseBase);
                    return;
                }
            }
            else
            {
                if (smuPulseUnit.Focused)
                {
                    changeMenu(stateList.MenuEditReadOnlyBoxState, smuPulseUnit);
                }
                if (smuPulsePeriod.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulsePeriod);
                }
                if (smuPulseWidth.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseWidth);
                }
                if (smuPulseBase.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, smuPulseBase);
                }
            }
        }

        /// <summary>
        /// When focus leaves the pane, whichever field still reports Focused is reset to the
        /// initial state.
        /// </summary>
        private void IvSweepPulsedBiasSetupUI_Leave(object sender, EventArgs e)
        {
            if (smuPulseUnit.Focused)
            {
                changeMenu(stateList.MenuEditInitState, smuPulseUnit);
            }
            if (smuPulsePeriod.Focused)
            {
                changeMenu(stateList.MenuEditInitState, smuPulsePeriod);
            }
            if (smuPulseWidth.Focused)
            {
                changeMenu(stateList.MenuEditInitState, smuPulseWidth);
            }
            if (smuPulseBase.Focused)
            {
                changeMenu(stateList.MenuEditInitState, smuPulseBase);
            }
        }
        #endregion

        /// <summary>
        /// Single point that raises the event; with no subscribers the request is dropped.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null){
                editMenuChangeRequest(list, menu);
            }

        }
        
        #region IIvSweepPulsedBiasSetupUI Members
        /// <summary>
        /// Explicit interface members forward to the control's own Enabled and Visible, so setting
        /// them through the interface also disables or hides every child field.
        /// </summary>
        bool IIvSweepPulsedBiasSetupUI.Enabled {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }
        bool IIvSweepPulsedBiasSetupUI.Visible {
            get { return this.Visible; }
            set { this.Visible = value; }
        }
        #endregion

        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			// Only the managed disposal path releases the components container; base.Dispose runs
			// on both paths.
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	    
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
		    this.smuPulseBase = new Agilent.B1500.GuiModels.TextBoxNumericField();
		    this.smuPulseWidth = new Agilent.B1500.GuiModels.TextBoxNumericField();
		    this.smuPulsePeriod = new Agilent.B1500.GuiModels.TextBoxNumericField();
		    this.smuPulseUnitLabel = new System.Windows.Forms.Label();
		    this.smuPulseBaseLabel = new System.Windows.Forms.Label();
		    this.smuPulseWidthLabel = new System.Windows.Forms.Label();
		    this.smuPulsePeriodLabel = new System.Windows.Forms.Label();
		    this.smuPulseUnit = new Agilent.B1500.GuiModels.TextBoxDescriptorField();
		    this.basepanel.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // label_Caption
		    // 
		    this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
		    this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		    this.label_Caption.Size = new System.Drawing.Size(240, 23);
		    this.label_Caption.Text = "SMU Pulse";
		    // 
		    // basepanel
		    // 
		    this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		        | System.Windows.Forms.AnchorStyles.Right);
		    this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
		    this.basepanel.Controls.Add(this.smuPulseUnit);
		    this.basepanel.Controls.Add(this.smuPulsePeriodLabel);
		    this.basepanel.Controls.Add(this.smuPulseWidthLabel);
		    this.basepanel.Controls.Add(this.smuPulseBaseLabel);
		    this.basepanel.Controls.Add(this.smuPulseUnitLabel);
		    this.basepanel.Controls.Add(this.smuPulsePeriod);
		    this.basepanel.Controls.Add(this.smuPulseWidth);
		    this.basepanel.Controls.Add(this.smuPulseBase);
		    this.basepanel.Location = new System.Drawing.Point(0, 23);
		    this.basepanel.Size = new System.Drawing.Size(240, 134);
		    // 
		    // smuPulseBase
		    // 
		    this.smuPulseBase.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		        | System.Windows.Forms.AnchorStyles.Right);
		    this.smuPulseBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.smuPulseBase.Font = new System.Drawing.Font("Tahoma", 9F);
		    this.smuPulseBase.Location = new System.Drawing.Point(105, 88);
		    this.smuPulseBase.Name = "smuPulseBase";
		    this.smuPulseBase.ReadOnly = false;
		    this.smuPulseBase.Size = new System.Drawing.Size(120, 22);
		    this.smuPulseBase.TabIndex = 4;
		    this.smuPulseBase.ToggledNumericKeyPadButton = false;
		    // 
		    // smuPulseWidth
		    // 
		    this.smuPulseWidth.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		        | System.Windows.Forms.AnchorStyles.Right);
		    this.smuPulseWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.smuPulseWidth.Font = new System.Drawing.Font("Tahoma", 9F);
		    this.smuPulseWidth.Location = new System.Drawing.Point(105, 60);
		    this.smuPulseWidth.Name = "smuPulseWidth";
		    this.smuPulseWidth.ReadOnly = false;
		    this.smuPulseWidth.Size = new System.Drawing.Size(120, 22);
		    this.smuPulseWidth.TabIndex = 3;
		    this.smuPulseWidth.ToggledNumericKeyPadButton = false;
		    // 
		    // smuPulsePeriod
		    // 
		    this.smuPulsePeriod.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		        | System.Windows.Forms.AnchorStyles.Right);
		    this.smuPulsePeriod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.smuPulsePeriod.Font = new System.Drawing.Font("Tahoma", 9F);
		    this.smuPulsePeriod.Location = new System.Drawing.Point(105, 32);
		    this.smuPulsePeriod.Name = "smuPulsePeriod";
		    this.smuPulsePeriod.ReadOnly = false;
		    this.smuPulsePeriod.Size = new System.Drawing.Size(120, 22);
		    this.smuPulsePeriod.TabIndex = 2;
		    this.smuPulsePeriod.ToggledNumericKeyPadButton = false;
		    // 
		    // smuPulseUnitLabel
		    // 
		    this.smuPulseUnitLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		    this.smuPulseUnitLabel.Location = new System.Drawing.Point(0, 4);
		    this.smuPulseUnitLabel.Name = "smuPulseUnitLabel";
		    this.smuPulseUnitLabel.Size = new System.Drawing.Size(101, 23);
		    this.smuPulseUnitLabel.TabIndex = 0;
		    this.smuPulseUnitLabel.Text = "Unit :";
		    this.smuPulseUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // smuPulseBaseLabel
		    // 
		    this.smuPulseBaseLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		    this.smuPulseBaseLabel.Location = new System.Drawing.Point(0, 88);
		    this.smuPulseBaseLabel.Name = "smuPulseBaseLabel";
		    this.smuPulseBaseLabel.Size = new System.Drawing.Size(101, 23);
		    this.smuPulseBaseLabel.TabIndex = 3;
		    this.smuPulseBaseLabel.Text = "Base :";
		    this.smuPulseBaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // smuPulseWidthLabel
		    // 
		    this.smuPulseWidthLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		    this.smuPulseWidthLabel.Location = new System.Drawing.Point(1, 60);
		    this.smuPulseWidthLabel.Name = "smuPulseWidthLabel";
		    this.smuPulseWidthLabel.Size = new System.Drawing.Size(101, 23);
		    this.smuPulseWidthLabel.TabIndex = 2;
		    this.smuPulseWidthLabel.Text = "Width :";
		    this.smuPulseWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // smuPulsePeriodLabel
		    // 
		    this.smuPulsePeriodLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		    this.smuPulsePeriodLabel.Location = new System.Drawing.Point(1, 32);
		    this.smuPulsePeriodLabel.Name = "smuPulsePeriodLabel";
		    this.smuPulsePeriodLabel.Size = new System.Drawing.Size(101, 23);
		    this.smuPulsePeriodLabel.TabIndex = 1;
		    this.smuPulsePeriodLabel.Text = "Period :";
		    this.smuPulsePeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // smuPulseUnit
		    // 
		    this.smuPulseUnit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		        | System.Windows.Forms.AnchorStyles.Right);
		    this.smuPulseUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.smuPulseUnit.Font = new System.Drawing.Font("Tahoma", 9F);
		    this.smuPulseUnit.Location = new System.Drawing.Point(105, 4);
		    this.smuPulseUnit.Name = "smuPulseUnit";
		    this.smuPulseUnit.ReadOnly = true;
		    this.smuPulseUnit.Size = new System.Drawing.Size(120, 22);
		    this.smuPulseUnit.TabIndex = 1;
		    this.smuPulseUnit.TabStop = false;
		    // 
		    // IvSweepPulsedBiasSetupUI
		    // 
		    this.Name = "IvSweepPulsedBiasSetupUI";
		    this.Size = new System.Drawing.Size(240, 156);
		    this.Enter += new System.EventHandler(this.IvSweepPulsedBiasSetupUI_Enter);
		    this.Leave += new System.EventHandler(this.IvSweepPulsedBiasSetupUI_Leave);
		    this.basepanel.ResumeLayout(false);
		    this.ResumeLayout(false);
		    
		}
		
		/// <summary>
		/// Each field's Name is what the focus handlers match against, so changing a Name in
		/// InitializeComponent stops menu switching for that field.
		/// </summary>
		private System.Windows.Forms.Label smuPulseUnitLabel;
		private System.Windows.Forms.Label smuPulseBaseLabel;
		private System.Windows.Forms.Label smuPulseWidthLabel;
		private System.Windows.Forms.Label smuPulsePeriodLabel;
		private TextBoxNumericField smuPulsePeriod;
		private TextBoxNumericField smuPulseWidth;
		private TextBoxNumericField smuPulseBase;
		/// <summary>
		/// Made read-only and removed from the tab order in InitializeComponent, so it is reached
		/// only by clicking; non-operators get the read-only menu state for it.
		/// </summary>
		private TextBoxDescriptorField smuPulseUnit;
		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose checks it for null before
		/// disposing it.
		/// </summary>
		private System.ComponentModel.Container components;
		#endregion
	}
}
