/*
 * Hosts the CV sweep measurement setup screen as a WinForms user control holding six setup panes
 * and three buttons in one bordered panel. On resize the left Var1 pane and the right-hand column
 * of panes are rescaled by fixed width ratios. Edit menu change requests from every child pane,
 * and from focus moving on or off a button, are funnelled through changeMenu into one
 * EditMenuChangeRequest event. Button clicks, and IEditMenu.Select on a focused button, raise
 * AdvancedClicked, IntegClicked or RangeClicked with this control as sender. InitializeComponent
 * must run before the constructor subscribes to the panes, because it creates them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Represents an UI for setting up a measurement of CV sweep test.
    /// </summary>
    public class CvSweepMeasurementSetupUI : UserControl,
        ICvSweepMeasurementSetupUI, 
        IEditMenu
    {
        #region Static Fields
        /// <summary>
        /// Width bases match the designer widths. OnResize scales each pane as width times its
        /// basis divided by totalWidthBasis, using integer division.
        /// </summary>
        private static readonly int var1SetupWidthBasis = 240;
        private static readonly int signalSourceWidthBasis = 421;
        private static readonly int integTimehBasis = 421;
        private static readonly int timingWidthBasis = 421;
        /// <summary>
        /// Only two bases are summed, 240 + 421 = 661, because the signal source, integ time and
        /// timing panes stack in the same right-hand column. At a width of 665 the Var1 pane gets
        /// 665*240/661 = 241 and each right pane gets 665*421/661 = 423.
        /// </summary>
        private static readonly int totalWidthBasis = var1SetupWidthBasis + signalSourceWidthBasis;
        #endregion

        #region Instance Fields
        /// <summary>
        /// Backing delegate for the private editMenuChangeRequest event. changeMenu invokes this
        /// field directly.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequestHandler;
        private EventHandler onAdvanced;
        private EventHandler onInteg;
        private EventHandler onRange;
        /// <summary>
        /// Supplies the int[] state lists MenuEditButtonSelectState and MenuEditInitState that the
        /// button Enter and Leave handlers send.
        /// </summary>
        private MenuStateList statelist = new MenuStateList();
        #endregion

        #region Events
        /// <summary>
        /// Private event whose add and remove swap the delegate lock-free. Each loop builds the new
        /// list from a snapshot and retries until no other thread has replaced the field in
        /// between.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest
        {
            add
            {
                EditMenuChangeRequestEventHandler original, latest;

                original = editMenuChangeRequestHandler;
                do
                {
                    latest = original;
                    EditMenuChangeRequestEventHandler desired
                        = (EditMenuChangeRequestEventHandler)
                            Delegate.Combine(latest, value);

                    // CompareExchange writes desired only if the field still equals latest. It
                    // returns the value it found, so a mismatch means another thread changed it
                    // and the loop recombines against that newer list.
                    original = System.Threading.Interlocked
                        .CompareExchange(ref editMenuChangeRequestHandler, desired, latest);
                } while (original != latest);
            }
            remove
            {
                EditMenuChangeRequestEventHandler original, latest;

                original = editMenuChangeRequestHandler;
                do
                {
                    latest = original;
                    EditMenuChangeRequestEventHandler desired
                        = (EditMenuChangeRequestEventHandler)
                            Delegate.Remove(latest, value);

                    // Same retry scheme as add, but with Delegate.Remove. Removing a handler that
                    // was never added leaves the list unchanged.
                    original = System.Threading.Interlocked
                        .CompareExchange(ref editMenuChangeRequestHandler, desired, latest);
                } while (original != latest);
            }
        }

        /// <summary>
        /// Occurs when Advanced button is clicked.
        /// </summary>
        public event EventHandler AdvancedClicked
        {
            // The constructor seeds onAdvanced with the private Fallback. Outside code cannot
            // remove it, so buttonAdvanced_Click and Select never invoke a null delegate.
            add
            {
                onAdvanced += value;
            }
            remove
            {
                onAdvanced -= value;
            }
        }

        /// <summary>
        /// Occurs when IntegTime button is clicked.
        /// </summary>
        public event EventHandler IntegClicked
        {
            add
            {
                onInteg += value;
            }
            remove
            {
                onInteg -= value;
            }
        }

        /// <summary>
        /// Occurs when Range button is clicked.
        /// </summary>
        public event EventHandler RangeClicked
        {
            add
            {
                onRange += value;
            }
            remove
            {
                onRange -= value;
            }
        }

        /// <summary>
        /// Occurs when change request of EditMenu is asserted.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                // Forwards to the private lock-free event, so external subscribers end up in
                // editMenuChangeRequestHandler.
                editMenuChangeRequest += value;
            }
            remove
            {
                editMenuChangeRequest -= value;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets Var1SetupUI.
        /// </summary>
        public ICvSweepVar1SetupUI Var1SetupUI
        {
            get
            {
                // Returns the pane built in InitializeComponent, which the constructor has already
                // run.
                return cvSweepVar1SetupUI;
            }
        }

        /// <summary>
        /// Gets SignalSourceSetupUI.
        /// </summary>
        public ICvSweepSignalSourceSetupUI SignalSourceSetupUI
        {
            get
            {
                return cvSweepSignalSourceSetupUI;
            }
        }

        /// <summary>
        /// Gets IntegTimeSetupUI.
        /// </summary>
        public ICvSweepIntegTimeSetupUI IntegTimeSetupUI
        {
            get
            {
                return cvSweepIntegTimeSetupUI;
            }
        }

        /// <summary>
        /// Gets TimingSetupUI.
        /// </summary>
        public IIvSweepTimingSetupUI TimingSetupUI
        {
            get
            {
                return cvSweepTimingSetupUI;
            }
        }


        /// <summary>
        /// Condition, timing and bias sequence panes are the IvSweep control types reused here.
        /// Their getters expose them through the IvSweep and bias interfaces.
        /// </summary>
        public IIvSweepConditionSetupUI ConditionSetupUI
        {
            get
            {
                return cvSweepConditionSetupUI;
            }
        }


        public IBiasParamCollectionEditPane BiasSequenceSetupUI
        {
            get
            {
                return cvSweepBiasSequenceSetupUI;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public CvSweepMeasurementSetupUI()
        {
            // Runs first because the subscriptions below dereference the child pane fields it
            // assigns.
            InitializeComponent();
            onAdvanced = Fallback;
            onInteg = Fallback;
            onRange = Fallback;
            // Each pane's request goes through an identical forwarding handler into changeMenu,
            // which re-raises it to this control's subscribers unchanged.
            this.cvSweepVar1SetupUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(cvSweepVar1SetupUI_EditMenuChangeRequest);
            this.cvSweepSignalSourceSetupUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(cvSweepSignalSourceSetupUI_EditMenuChangeRequest);
            this.cvSweepIntegTimeSetupUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(cvSweepIntegTimeSetupUI_EditMenuChangeRequest);
            this.cvSweepTimingSetupUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(cvSweepTimingSetupUI_EditMenuChangeRequest);
            this.cvSweepBiasSequenceSetupUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(cvSweepBiasSequenceSetupUI_EditMenuChangeRequest);
            this.cvSweepConditionSetupUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(cvSweepConditionSetupUI_EditMenuChangeRequest);
        }

        /// <summary>
        /// Set EditMenu.
        /// </summary>
        /// <param name="userState">User account state</param>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // Passes the account state to all six panes. The three buttons have no SetEditMenu of
            // their own.
            cvSweepVar1SetupUI.SetEditMenu(userState);
            cvSweepSignalSourceSetupUI.SetEditMenu(userState);
            cvSweepIntegTimeSetupUI.SetEditMenu(userState);
            cvSweepTimingSetupUI.SetEditMenu(userState);
            cvSweepBiasSequenceSetupUI.SetEditMenu(userState);
            cvSweepConditionSetupUI.SetEditMenu(userState);
        }

        protected override void OnResize(EventArgs e)
        {
            // Calls base first so Resize subscribers run as usual, then rescales the panes.
            base.OnResize(e);
            int w =  this.Width;
            cvSweepVar1SetupUI.Width
                = w * var1SetupWidthBasis / totalWidthBasis;
            // The signal source, integ time and timing panes all start at Var1's right edge,
            // forming one column to its right.
            cvSweepSignalSourceSetupUI.Left
                = cvSweepVar1SetupUI.Right;
            cvSweepSignalSourceSetupUI.Width
                = w * signalSourceWidthBasis / totalWidthBasis;
            cvSweepIntegTimeSetupUI.Left
                = cvSweepVar1SetupUI.Right;
            cvSweepIntegTimeSetupUI.Width
                = w * integTimehBasis / totalWidthBasis;
            cvSweepTimingSetupUI.Left
                = cvSweepVar1SetupUI.Right;
            cvSweepTimingSetupUI.Width
                = w * timingWidthBasis / totalWidthBasis;
            // Stretches the bias sequence pane from its current top to the bottom of this control.
            // At the designer height of 511 with a top of 358, that gives 153.
            cvSweepBiasSequenceSetupUI.Height = this.Height - cvSweepBiasSequenceSetupUI.Location.Y;
        }
        #endregion

        #region Events Handling
        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            // Raises with this control, not the button, as sender.
            onAdvanced(this, e);
        }

        private void buttonInteg_Click(object sender, EventArgs e)
        {
            onInteg(this, e);
        }

        private void buttonRange_Click(object sender, EventArgs e)
        {
            onRange(this, e);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Empty handler seeded into the three click delegates so they always have at least one
        /// target.
        /// </summary>
        private static void Fallback(object sender, EventArgs args)
        {
        }

        private void cvSweepVar1SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }
        private void cvSweepSignalSourceSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }
        private void cvSweepIntegTimeSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }
        private void cvSweepTimingSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }
        private void cvSweepBiasSequenceSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }
        private void cvSweepConditionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }
        private void changeMenu(int[] list, IEditMenu menu)
        {
            // Checks for null because no handler exists until someone subscribes to
            // EditMenuChangeRequest. Requests arriving before then are dropped.
            if (editMenuChangeRequestHandler != null)
            {
                editMenuChangeRequestHandler(list, menu);
            }
        }
        #endregion

        #region IEditMenu member

        /// <summary>
        /// Cut, Copy and Paste are explicit interface members with no action. The control has no
        /// clipboard content.
        /// </summary>
        void IEditMenu.Cut()
        {
            // NOP
        }

        void IEditMenu.Copy()
        {
            // NOP
        }

        void IEditMenu.Paste()
        {
            // NOP
        }

        /// <summary>
        /// Rename, Delete and DeleteAll are public but do nothing here.
        /// </summary>
        public void Rename()
        {
            // NOP
        }

        public void Delete()
        {
            // NOP
        }

        public void DeleteAll()
        {
            // NOP
        }

        /// <summary>
        /// Raises the click event of whichever setup button holds focus. If focus is in a child
        /// pane, none of the three fires.
        /// </summary>
        void IEditMenu.Select()
        {
            EventArgs args = new EventArgs();
            if (this.rangeSetupButton.Focused)
            {
                onRange(this, args);
            }
            if (this.integTimeSetupButton.Focused)
            {
                onInteg(this, args);
            }
            if (this.advancedSetupButton.Focused)
            {
                onAdvanced(this, args);
            }

        }

        /// <summary>
        /// SelectAll, UnSelectAll, Extended and RemarkFlag perform no action.
        /// </summary>
        void IEditMenu.SelectAll()
        {
            // NOP
        }

        public void UnSelectAll()
        {
            // NOP
        }

        public void Extended()
        {
            // NOP
        }

        public void RemarkFlag()
        {
            // NOP
        }

        #endregion

        #region Controls Event Handler

        /// <summary>
        /// Focus entering a setup button requests the button-select menu state, passing this
        /// control as the IEditMenu. Select is then routed here and fires that button's event.
        /// </summary>
        private void rangeSetupButton_Enter(object sender, System.EventArgs e)
        {
            changeMenu(statelist.MenuEditButtonSelectState, this);
        }

        private void rangeSetupButton_Leave(object sender, System.EventArgs e)
        {
            // Leaving a button restores the initial menu state. The matching Enter and Leave pairs
            // keep the menu in step with focus.
            changeMenu(statelist.MenuEditInitState, this);
        }

        private void integTimeSetupButton_Enter(object sender, System.EventArgs e)
        {
		    changeMenu(statelist.MenuEditButtonSelectState, this);
        }

        private void integTimeSetupButton_Leave(object sender, System.EventArgs e)
        {
            changeMenu(statelist.MenuEditInitState, this);
        }

        private void advancedSetupButton_Enter(object sender, System.EventArgs e)
        {
		    changeMenu(statelist.MenuEditButtonSelectState, this);
        }

        private void advancedSetupButton_Leave(object sender, System.EventArgs e)
        {
            changeMenu(statelist.MenuEditInitState, this);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is initialised to null and InitializeComponent never assigns it, so only
            // base.Dispose does work here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The child pane fields are assigned in InitializeComponent. The constructor, properties
        /// and OnResize rely on them being set.
        /// </summary>
        private Container components = null;
        private Panel basePanel;
        private CvSweepSignalSourceSetupUI cvSweepSignalSourceSetupUI;
        private CvSweepIntegTimeSetupUI cvSweepIntegTimeSetupUI;
        private CvSweepVar1SetupUI cvSweepVar1SetupUI;
        private IvSweepBiasSequenceSetupUI cvSweepBiasSequenceSetupUI;
        private IvSweepConditionSetupUI cvSweepConditionSetupUI;
        private IvSweepTimingSetupUI cvSweepTimingSetupUI;
        private Button advancedSetupButton;
        private Button rangeSetupButton;
        private Button integTimeSetupButton;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel = new System.Windows.Forms.Panel();
            this.cvSweepTimingSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepTimingSetupUI();
            this.cvSweepIntegTimeSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.CvSweepIntegTimeSetupUI();
            this.cvSweepSignalSourceSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.CvSweepSignalSourceSetupUI();
            this.integTimeSetupButton = new System.Windows.Forms.Button();
            this.rangeSetupButton = new System.Windows.Forms.Button();
            this.advancedSetupButton = new System.Windows.Forms.Button();
            this.cvSweepConditionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepConditionSetupUI();
            this.cvSweepBiasSequenceSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepBiasSequenceSetupUI();
            this.cvSweepVar1SetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.CvSweepVar1SetupUI();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.basePanel.Controls.Add(this.cvSweepTimingSetupUI);
            this.basePanel.Controls.Add(this.cvSweepIntegTimeSetupUI);
            this.basePanel.Controls.Add(this.cvSweepSignalSourceSetupUI);
            this.basePanel.Controls.Add(this.integTimeSetupButton);
            this.basePanel.Controls.Add(this.rangeSetupButton);
            this.basePanel.Controls.Add(this.advancedSetupButton);
            this.basePanel.Controls.Add(this.cvSweepConditionSetupUI);
            this.basePanel.Controls.Add(this.cvSweepBiasSequenceSetupUI);
            this.basePanel.Controls.Add(this.cvSweepVar1SetupUI);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(665, 511);
            this.basePanel.TabIndex = 0;
            // 
            // cvSweepTimingSetupUI
            // 
            this.cvSweepTimingSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cvSweepTimingSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cvSweepTimingSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cvSweepTimingSetupUI.Location = new System.Drawing.Point(239, 266);
            this.cvSweepTimingSetupUI.Name = "cvSweepTimingSetupUI";
            this.cvSweepTimingSetupUI.Size = new System.Drawing.Size(421, 60);
            this.cvSweepTimingSetupUI.TabIndex = 4;
            // 
            // cvSweepIntegTimeSetupUI
            // 
            this.cvSweepIntegTimeSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cvSweepIntegTimeSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cvSweepIntegTimeSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.cvSweepIntegTimeSetupUI.Location = new System.Drawing.Point(239, 209);
            this.cvSweepIntegTimeSetupUI.Name = "cvSweepIntegTimeSetupUI";
            this.cvSweepIntegTimeSetupUI.Size = new System.Drawing.Size(421, 61);
            this.cvSweepIntegTimeSetupUI.TabIndex = 3;
            // 
            // cvSweepSignalSourceSetupUI
            // 
            this.cvSweepSignalSourceSetupUI.Add_Enabled = true;
            this.cvSweepSignalSourceSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cvSweepSignalSourceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cvSweepSignalSourceSetupUI.Delete_Enabled = true;
            this.cvSweepSignalSourceSetupUI.Down_Enabled = true;
            this.cvSweepSignalSourceSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.cvSweepSignalSourceSetupUI.Location = new System.Drawing.Point(239, 0);
            this.cvSweepSignalSourceSetupUI.Name = "cvSweepSignalSourceSetupUI";
            this.cvSweepSignalSourceSetupUI.Size = new System.Drawing.Size(421, 210);
            this.cvSweepSignalSourceSetupUI.TabIndex = 2;
            this.cvSweepSignalSourceSetupUI.Up_Enabled = true;
            // 
            // integTimeSetupButton
            // 
            this.integTimeSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.integTimeSetupButton.Location = new System.Drawing.Point(92, 329);
            this.integTimeSetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.integTimeSetupButton.Name = "integTimeSetupButton";
            this.integTimeSetupButton.Size = new System.Drawing.Size(96, 24);
            this.integTimeSetupButton.TabIndex = 6;
            this.integTimeSetupButton.Text = "ADC / Integ...";
            this.integTimeSetupButton.Enter += new System.EventHandler(this.integTimeSetupButton_Enter);
            this.integTimeSetupButton.Leave += new System.EventHandler(this.integTimeSetupButton_Leave);
            this.integTimeSetupButton.Click += new System.EventHandler(this.buttonInteg_Click);
            // 
            // rangeSetupButton
            // 
            this.rangeSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rangeSetupButton.Location = new System.Drawing.Point(3, 329);
            this.rangeSetupButton.Name = "rangeSetupButton";
            this.rangeSetupButton.Size = new System.Drawing.Size(86, 24);
            this.rangeSetupButton.TabIndex = 5;
            this.rangeSetupButton.Text = "Range...";
            this.rangeSetupButton.Enter += new System.EventHandler(this.rangeSetupButton_Enter);
            this.rangeSetupButton.Leave += new System.EventHandler(this.rangeSetupButton_Leave);
            this.rangeSetupButton.Click += new System.EventHandler(this.buttonRange_Click);
            // 
            // advancedSetupButton
            // 
            this.advancedSetupButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.advancedSetupButton.Location = new System.Drawing.Point(191, 329);
            this.advancedSetupButton.Name = "advancedSetupButton";
            this.advancedSetupButton.Size = new System.Drawing.Size(86, 24);
            this.advancedSetupButton.TabIndex = 7;
            this.advancedSetupButton.Text = "Advanced...";
            this.advancedSetupButton.Enter += new System.EventHandler(this.advancedSetupButton_Enter);
            this.advancedSetupButton.Leave += new System.EventHandler(this.advancedSetupButton_Leave);
            this.advancedSetupButton.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // cvSweepConditionSetupUI
            // 
            this.cvSweepConditionSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cvSweepConditionSetupUI.Location = new System.Drawing.Point(380, 330);
            this.cvSweepConditionSetupUI.Name = "cvSweepConditionSetupUI";
            this.cvSweepConditionSetupUI.Size = new System.Drawing.Size(283, 23);
            this.cvSweepConditionSetupUI.TabIndex = 8;
            // 
            // cvSweepBiasSequenceSetupUI
            // 
            this.cvSweepBiasSequenceSetupUI.Add_Enabled = true;
            this.cvSweepBiasSequenceSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cvSweepBiasSequenceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cvSweepBiasSequenceSetupUI.Delete_Enabled = true;
            this.cvSweepBiasSequenceSetupUI.Down_Enabled = true;
            this.cvSweepBiasSequenceSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cvSweepBiasSequenceSetupUI.Location = new System.Drawing.Point(0, 358);
            this.cvSweepBiasSequenceSetupUI.Name = "cvSweepBiasSequenceSetupUI";
            this.cvSweepBiasSequenceSetupUI.Size = new System.Drawing.Size(658, 146);
            this.cvSweepBiasSequenceSetupUI.TabIndex = 9;
            this.cvSweepBiasSequenceSetupUI.Up_Enabled = true;
            // 
            // cvSweepVar1SetupUI
            // 
            this.cvSweepVar1SetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cvSweepVar1SetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cvSweepVar1SetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.cvSweepVar1SetupUI.Location = new System.Drawing.Point(0, 0);
            this.cvSweepVar1SetupUI.Name = "cvSweepVar1SetupUI";
            this.cvSweepVar1SetupUI.Size = new System.Drawing.Size(240, 328);
            this.cvSweepVar1SetupUI.TabIndex = 1;
            // 
            // CvSweepMeasurementSetupUI
            // 
            this.Controls.Add(this.basePanel);
            this.Name = "CvSweepMeasurementSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region ICvSweepMeasurementSetupUI Members

        /// <summary>
        /// Explicit interface property mapped straight onto Control.Visible. Setting it shows or
        /// hides the whole control and its children.
        /// </summary>
        bool ICvSweepMeasurementSetupUI.Visible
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
    }
}
