/*
 * A WinForms user control that lays out eight IV sweep setup sub-panels on one docked panel and
 * exposes each through a property typed by its interface. Edit menu changes flow both ways:
 * SetEditMenu pushes one account state down to all eight children, and each child's
 * EditMenuChangeRequest is relayed unchanged through this control's own event. The constructor
 * must run InitializeComponent before subscribing, because the children are created there. On
 * resize, panel widths are rescaled in proportion to fixed width bases and left edges are chained
 * so the columns stay adjacent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Test.Methods;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvSweepMeasurementSetupUI : UserControl, IIvSweepMeasurementSetupUI
    {
        /// <summary>
        /// Each width basis equals the designer width of its panel, so at the design width the
        /// resize math reproduces the designer layout.
        /// </summary>
        private static readonly int var1SetupWidthBasis = 270;
        private static readonly int var2SetupWidthBasis = 150;
        private static readonly int var1DashWidthBasis = 240;
        private static readonly int pulsedBiasWidthBasis = 240;
        private static readonly int timingWidthBasis = 420;

        /// <summary>
        /// 270 + 150 + 240 = 660, the width of the top row of columns. Pulsed bias is not added
        /// because it sits under Var1Dash in the same column. Timing is not added because its 420
        /// spans the Var1 and Var2 columns.
        /// </summary>
        private static readonly int totalWidthBasis = var1SetupWidthBasis + var2SetupWidthBasis + var1DashWidthBasis;

        private Panel panel;

        private IvSweepBiasSequenceSetupUI ivSweepBiasSequenceSetupUI;
        private IvSweepConditionSetupUI ivSweepConditionSetupUI;
        private IvSweepTimingSetupUI ivSweepTimingSetupUI;
        private IvSweepPulsedBiasSetupUI ivSweepPulsedBiasSetupUI;
        private IvSweepVar1DashSetupUI ivSweepVar1DashSetupUI;
        private IvSweepVar2SetupUI ivSweepVar2SetupUI;
        private IvSweepVar1SetupUI ivSweepVar1SetupUI;
        private IvSweepMeasurementOptionButtonsUI ivSweepMeasurementOptionButtonsUI;
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Backing delegate for the public EditMenuChangeRequest event; it is null while nobody is
        /// subscribed.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;


        public IvSweepMeasurementSetupUI()
        {
            // The children below are only created here, so subscribing earlier would throw a
            // NullReferenceException.
            InitializeComponent();

            ivSweepBiasSequenceSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepBiasSequenceSetupUI_EditMenuChangeRequest);
            ivSweepConditionSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepConditionSetupUI_EditMenuChangeRequest);
            ivSweepTimingSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepTimingSetupUI_EditMenuChangeRequest);
            ivSweepPulsedBiasSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepPulsedBiasSetupUI_EditMenuChangeRequest);
            ivSweepVar1DashSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepVar1DashSetupUI_EditMenuChangeRequest);
            ivSweepVar2SetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepVar2SetupUI_EditMenuChangeRequest);
            ivSweepVar1SetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepVar1SetupUI_EditMenuChangeRequest);
            ivSweepMeasurementOptionButtonsUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest);
        }


        /// <summary>
        /// This and the following properties hand out the designer-created children typed by
        /// interface; they are set once the constructor has run.
        /// </summary>
        public IIvSweepVar1SetupUI Var1SetupUI
        {
            get
            {
                return ivSweepVar1SetupUI;
            }
        }

        public IIvSweepVar2SetupUI Var2SetupUI
        {
            get
            {
                return ivSweepVar2SetupUI;
            }
        }

        public IIvSweepVar1DashSetupUI Var1DashSetupUI
        {
            get
            {
                return ivSweepVar1DashSetupUI;
            }
        }

        public IIvSweepPulsedBiasSetupUI PulsedBiasSetupUI
        {
            get
            {
                return ivSweepPulsedBiasSetupUI;
            }
        }

        public IIvSweepTimingSetupUI TimingSetupUI
        {
            get
            {
                return ivSweepTimingSetupUI;
            }
        }

        public IIvSweepConditionSetupUI ConditionSetupUI
        {
            get
            {
                return ivSweepConditionSetupUI;
            }
        }

        /// <summary>
        /// The bias sequence pane is exposed as IBiasParamCollectionEditPane rather than a
        /// sweep-specific interface.
        /// </summary>
        public IBiasParamCollectionEditPane BiasSequenceSetupUI
        {
            get
            {
                return ivSweepBiasSequenceSetupUI;
            }
        }

        public IIvSweepMeasurementOptionButtonsUI OptionButtonsUI
        {
            get
            {
                return ivSweepMeasurementOptionButtonsUI;
            }
        }

        /// <summary>
        /// Explicit add/remove store subscribers in the private delegate that the child relay
        /// handlers invoke.
        /// </summary>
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

        /// <summary>
        /// Explicit interface member mapped to Control.ParentForm, which is null until the control
        /// is placed on a form.
        /// </summary>
        System.Windows.Forms.Form IIvSweepMeasurementSetupUI.ParentForm
        {
            get { return this.ParentForm; }
        }

        bool IIvSweepMeasurementSetupUI.Visible
        {
            get { return this.Visible; }
            set { this. Visible = value; }
        }

        public void Configure(IPrimitiveTestSetupEditorConfiguration configuration)
        {
            // Guards the configuration first; only the option buttons child receives it.
            Throw.ForNull(configuration);
            ivSweepMeasurementOptionButtonsUI.Configure(configuration);
        }

        /// <summary>
        /// Same state goes to each of the eight children, in the same order as the subscriptions in
        /// the constructor.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userAccountState)
        {
            ivSweepBiasSequenceSetupUI.SetEditMenu(userAccountState);
            ivSweepConditionSetupUI.SetEditMenu(userAccountState);
            ivSweepTimingSetupUI.SetEditMenu(userAccountState);
            ivSweepPulsedBiasSetupUI.SetEditMenu(userAccountState);
            ivSweepVar1DashSetupUI.SetEditMenu(userAccountState);
            ivSweepVar2SetupUI.SetEditMenu(userAccountState);
            ivSweepVar1SetupUI.SetEditMenu(userAccountState);
            ivSweepMeasurementOptionButtonsUI.SetEditMenu(userAccountState);
        }

        /// <summary>
        /// All eight relay handlers are identical: they pass the child's list and menu on
        /// unchanged, so subscribers cannot tell which child asked.
        /// </summary>
        private void ivSweepVar1SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // Invoking a null delegate would throw, so a request with no subscriber is dropped.
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void ivSweepVar2SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void ivSweepVar1DashSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void ivSweepPulsedBiasSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void ivSweepTimingSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void ivSweepConditionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void ivSweepBiasSequenceSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Base handling runs first so Resize subscribers see the event before children are
            // rearranged.
            base.OnResize(e);

            int totalWidth = this.Width;

            // Integer math truncates. At width 665: Var1 = 665*270/660 = 272, Var2 = 151, Var1Dash
            // = 241, for 664 in all, so up to a pixel or two can be lost at the right. Only widths
            // and left edges change; tops and heights keep designer values.
            ivSweepVar1SetupUI.Width = totalWidth * var1SetupWidthBasis / totalWidthBasis;
            // Must follow the Var1 width assignment so Right reflects the new width; each Left
            // depends on the panel set just before it.
            ivSweepVar2SetupUI.Left = ivSweepVar1SetupUI.Right;
            ivSweepVar2SetupUI.Width = totalWidth * var2SetupWidthBasis / totalWidthBasis;
            ivSweepVar1DashSetupUI.Left = ivSweepVar2SetupUI.Right;
            ivSweepVar1DashSetupUI.Width = totalWidth * var1DashWidthBasis / totalWidthBasis;
            // Pulsed bias takes the same left edge as Var1Dash because it sits directly below it.
            ivSweepPulsedBiasSetupUI.Left = ivSweepVar2SetupUI.Right;
            ivSweepPulsedBiasSetupUI.Width = totalWidth * pulsedBiasWidthBasis / totalWidthBasis;
            // Timing keeps Left 0 and spans the two left columns. At width 665 it becomes
            // 665*420/660 = 423.
            ivSweepTimingSetupUI.Width = totalWidth * timingWidthBasis / totalWidthBasis;
            // Stretches the bias sequence pane from its top (394 in the designer) to the bottom
            // edge. At the designer height 511 that gives 117.
            ivSweepBiasSequenceSetupUI.Height = this.Height - ivSweepBiasSequenceSetupUI.Location.Y;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // Control.Dispose also disposes the child controls, including the panel and the eight
            // sub-panels.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.ivSweepMeasurementOptionButtonsUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepMeasurementOptionButtonsUI();
            this.ivSweepBiasSequenceSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepBiasSequenceSetupUI();
            this.ivSweepConditionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepConditionSetupUI();
            this.ivSweepTimingSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepTimingSetupUI();
            this.ivSweepPulsedBiasSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepPulsedBiasSetupUI();
            this.ivSweepVar1DashSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepVar1DashSetupUI();
            this.ivSweepVar2SetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepVar2SetupUI();
            this.ivSweepVar1SetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepVar1SetupUI();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.ivSweepMeasurementOptionButtonsUI);
            this.panel.Controls.Add(this.ivSweepBiasSequenceSetupUI);
            this.panel.Controls.Add(this.ivSweepConditionSetupUI);
            this.panel.Controls.Add(this.ivSweepTimingSetupUI);
            this.panel.Controls.Add(this.ivSweepPulsedBiasSetupUI);
            this.panel.Controls.Add(this.ivSweepVar1DashSetupUI);
            this.panel.Controls.Add(this.ivSweepVar2SetupUI);
            this.panel.Controls.Add(this.ivSweepVar1SetupUI);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(665, 511);
            this.panel.TabIndex = 0;
            // 
            // ivSweepMeasurementOptionButtonsUI
            // 
            this.ivSweepMeasurementOptionButtonsUI.AdcIntegButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.BackColor = System.Drawing.SystemColors.Control;
            this.ivSweepMeasurementOptionButtonsUI.Location = new System.Drawing.Point(3, 370);
            this.ivSweepMeasurementOptionButtonsUI.Name = "ivSweepMeasurementOptionButtonsUI";
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonVisibled = false;
            this.ivSweepMeasurementOptionButtonsUI.RangeButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.Size = new System.Drawing.Size(370, 24);
            this.ivSweepMeasurementOptionButtonsUI.SpguSetupButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.TabIndex = 6;
            // 
            // ivSweepBiasSequenceSetupUI
            // 
            this.ivSweepBiasSequenceSetupUI.Add_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepBiasSequenceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepBiasSequenceSetupUI.Delete_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Down_Enabled = true;
            this.ivSweepBiasSequenceSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ivSweepBiasSequenceSetupUI.Location = new System.Drawing.Point(0, 394);
            this.ivSweepBiasSequenceSetupUI.Name = "ivSweepBiasSequenceSetupUI";
            this.ivSweepBiasSequenceSetupUI.Size = new System.Drawing.Size(660, 112);
            this.ivSweepBiasSequenceSetupUI.TabIndex = 8;
            this.ivSweepBiasSequenceSetupUI.Up_Enabled = true;
            // 
            // ivSweepConditionSetupUI
            // 
            this.ivSweepConditionSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepConditionSetupUI.Location = new System.Drawing.Point(391, 370);
            this.ivSweepConditionSetupUI.Name = "ivSweepConditionSetupUI";
            this.ivSweepConditionSetupUI.Size = new System.Drawing.Size(285, 23);
            this.ivSweepConditionSetupUI.TabIndex = 7;
            //
            // ivSweepTimingSetupUI
            //
            this.ivSweepTimingSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepTimingSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepTimingSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ivSweepTimingSetupUI.Location = new System.Drawing.Point(0, 310);
            this.ivSweepTimingSetupUI.Name = "ivSweepTimingSetupUI";
            this.ivSweepTimingSetupUI.Size = new System.Drawing.Size(420, 60);
            this.ivSweepTimingSetupUI.TabIndex = 5;
            // 
            // ivSweepPulsedBiasSetupUI
            // 
            this.ivSweepPulsedBiasSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepPulsedBiasSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepPulsedBiasSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ivSweepPulsedBiasSetupUI.Location = new System.Drawing.Point(420, 195);
            this.ivSweepPulsedBiasSetupUI.Name = "ivSweepPulsedBiasSetupUI";
            this.ivSweepPulsedBiasSetupUI.Size = new System.Drawing.Size(240, 140);
            this.ivSweepPulsedBiasSetupUI.TabIndex = 4;
            // 
            // ivSweepVar1DashSetupUI
            // 
            this.ivSweepVar1DashSetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepVar1DashSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepVar1DashSetupUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ivSweepVar1DashSetupUI.Location = new System.Drawing.Point(420, 0);
            this.ivSweepVar1DashSetupUI.Name = "ivSweepVar1DashSetupUI";
            this.ivSweepVar1DashSetupUI.Size = new System.Drawing.Size(240, 195);
            this.ivSweepVar1DashSetupUI.TabIndex = 3;
            // 
            // ivSweepVar2SetupUI
            // 
            this.ivSweepVar2SetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepVar2SetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepVar2SetupUI.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.ivSweepVar2SetupUI.Location = new System.Drawing.Point(270, 0);
            this.ivSweepVar2SetupUI.Name = "ivSweepVar2SetupUI";
            this.ivSweepVar2SetupUI.Size = new System.Drawing.Size(150, 310);
            this.ivSweepVar2SetupUI.TabIndex = 2;
            // 
            // ivSweepVar1SetupUI
            // 
            this.ivSweepVar1SetupUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivSweepVar1SetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivSweepVar1SetupUI.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.ivSweepVar1SetupUI.Location = new System.Drawing.Point(0, 0);
            this.ivSweepVar1SetupUI.Name = "ivSweepVar1SetupUI";
            this.ivSweepVar1SetupUI.Size = new System.Drawing.Size(270, 310);
            this.ivSweepVar1SetupUI.TabIndex = 1;
            // 
            // IvSweepMeasurementSetupUI
            // 
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.Name = "IvSweepMeasurementSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
