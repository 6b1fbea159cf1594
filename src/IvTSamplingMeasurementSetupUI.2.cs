/*
 * Combines four child setup panels (Var1, stop condition, bias sequence and option buttons) into
 * one resizable control exposed through IIvtSamplingMeasurementSetupUI. Edit-menu change requests
 * raised by any child are relayed unchanged through this control's single EditMenuChangeRequest
 * event. SetEditMenu is fanned out to all four children, while Configure reaches only the option
 * buttons. On resize, the two top panels share the width in their designer proportions, and the
 * bias sequence panel stretches down to the bottom edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvTSamplingMeasurementSetupUI :
        UserControl,
        IIvtSamplingMeasurementSetupUI
    {
        #region IvTSamplingMeasurementSetupUI Members

        /// <summary>
        /// The explicit add and remove accessors store subscribers in the private
        /// editMenuChangeRequest field, which the four relay handlers below invoke.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add   
            { 
                editMenuChangeRequest += value;
            }
            remove
            { 
                editMenuChangeRequest -= value; 
            }
        }

        private event EditMenuChangeRequestEventHandler editMenuChangeRequest; 
        #endregion

        #region public interfaces
        public IvTSamplingMeasurementSetupUI()
        {
            // This must run first, because the child fields stay null until InitializeComponent
            // creates them, and subscribing to their events before that would throw
            // NullReferenceException.
            InitializeComponent();
            this.ivTSamplingVar1SetupUI.EditMenuChangeRequest += 
                new EditMenuChangeRequestEventHandler(ivTSamplingVar1SetupUI_EditMenuChangeRequest);

            this.ivtSamplingStopConditionSetupUI.EditMenuChangeRequest += 
                new EditMenuChangeRequestEventHandler(ivtSamplingStopConditionSetupUI_EditMenuChangeRequest);

            this.biasSequenceSetupUI.EditMenuChangeRequest += 
                new EditMenuChangeRequestEventHandler(biasSequenceSetupUI_EditMenuChangeRequest);
            
            this.ivSweepMeasurementOptionButtonsUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest);
        }



        #region IIvtSamplingMeasurementSetupUI interface 


        /// <summary>
        /// Var1 setup UI 
        /// </summary>
        public IIvtSamplingVar1SetupUI Var1SetupUI 
        {
            get { return this.ivTSamplingVar1SetupUI; }
        }
        /// <summary>
        /// Stop Condition setup UI 
        /// </summary>
        public IIvtSamplingStopConditionSetupUI StopConditionSetupUI
        {
            get { return this.ivtSamplingStopConditionSetupUI; }
        }
        /// <summary>
        /// BiasSequence setup UI 
        /// </summary>
        public IBiasParamCollectionEditPane BiasSequenceSetupUI
        {
            get { return this.biasSequenceSetupUI; }
        }
        /// <summary>
        /// OptionButton setup 
        /// </summary>
        public IIvSweepMeasurementOptionButtonsUI OptionButtonsUI
        {
            get { return this.ivSweepMeasurementOptionButtonsUI; }
        }
        /// <summary>
        /// Configuration setup. 
        /// </summary>
        public void Configure(IPrimitiveTestSetupEditorConfiguration configuration)
        {
            Throw.ForNull(configuration);

            // Only the option buttons panel receives the configuration; the other three children
            // are left as the designer set them up.
            ivSweepMeasurementOptionButtonsUI.Configure(configuration);
        }
        /// <summary>
        /// Set the menu authority.
        /// </summary>
        public void SetEditMenu(Agilent.B1500.GuiModels.MenuStateList.UserAccountState userState)
        {
            // The same user account state is pushed to every child panel, so each one can update
            // its own edit menu.
            ivTSamplingVar1SetupUI.SetEditMenu(userState);
            ivtSamplingStopConditionSetupUI.SetEditMenu(userState);
            biasSequenceSetupUI.SetEditMenu(userState);
            ivSweepMeasurementOptionButtonsUI.SetEditMenu(userState);
        }
        #endregion
        #endregion

        #region private implementation
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // For example, with a width of 665, Var1 gets 665*347/660 = 349 and the stop condition
            // gets 665*313/660 = 315. Multiplying before dividing keeps the integer result
            // accurate, but truncation can leave the pair a pixel short of the total.
            int w = this.Width;

            this.ivTSamplingVar1SetupUI.Width 
                = w * var1SetupWidthBasis / totalWidthBasis;

            // Left is taken from Var1's Right only after Var1's width has been updated, so the
            // stop condition panel sits directly against it.
            this.ivtSamplingStopConditionSetupUI.Left = this.ivTSamplingVar1SetupUI.Right;
            this.ivtSamplingStopConditionSetupUI.Width 
                = w * stopConditionWidthBasis / totalWidthBasis;

            // The bias sequence panel keeps its designer Y of 295 and grows or shrinks to fill the
            // rest of the control's height.
            this.biasSequenceSetupUI.Height
                = this.Height - this.biasSequenceSetupUI.Location.Y;
        }

        void ivTSamplingVar1SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null delegate to invoke.
            EditMenuChangeRequestEventHandler handler = this.editMenuChangeRequest;
            if (handler != null)
            {
                handler(list, menu);
            }
        }

        void ivtSamplingStopConditionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            EditMenuChangeRequestEventHandler handler = this.editMenuChangeRequest;
            if (handler != null)
            {
                handler(list, menu);
            }
        }

        void biasSequenceSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            EditMenuChangeRequestEventHandler handler = this.editMenuChangeRequest;
            if (handler != null)
            {
                handler(list, menu);
            }            
        }

        void ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            EditMenuChangeRequestEventHandler handler = this.editMenuChangeRequest;
            if (handler != null)
            {
                handler(list, menu);
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not when called
            // from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region hide:InitializeComponent
        private void InitializeComponent()
        {
            this.basePanel = new System.Windows.Forms.Panel();
            this.ivtSamplingStopConditionSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvTSamplingStopConditionSetupUI();
            this.biasSequenceSetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvTSamplingBiasSequenceSetupUI();
            this.ivSweepMeasurementOptionButtonsUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvSweepMeasurementOptionButtonsUI();
            this.ivTSamplingVar1SetupUI = new Agilent.B1500.Test.Operation.PrimitiveTest.IvTSamplingVar1SetupUI();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.basePanel.Controls.Add(this.ivtSamplingStopConditionSetupUI);
            this.basePanel.Controls.Add(this.biasSequenceSetupUI);
            this.basePanel.Controls.Add(this.ivSweepMeasurementOptionButtonsUI);
            this.basePanel.Controls.Add(this.ivTSamplingVar1SetupUI);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(665, 511);
            this.basePanel.TabIndex = 0;
            // 
            // ivtSamplingStopConditionSetupUI
            // 
            this.ivtSamplingStopConditionSetupUI.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.ivtSamplingStopConditionSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivtSamplingStopConditionSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.ivtSamplingStopConditionSetupUI.Location = new System.Drawing.Point(347, 0);
            this.ivtSamplingStopConditionSetupUI.Name = "ivtSamplingStopConditionSetupUI";
            this.ivtSamplingStopConditionSetupUI.ParameterEditable = false;
            this.ivtSamplingStopConditionSetupUI.Size = new System.Drawing.Size(313, 258);
            this.ivtSamplingStopConditionSetupUI.TabIndex = 2;
            // 
            // biasSequenceSetupUI
            // 
            this.biasSequenceSetupUI.Add_Enabled = true;
            this.biasSequenceSetupUI.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.biasSequenceSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.biasSequenceSetupUI.Delete_Enabled = true;
            this.biasSequenceSetupUI.Down_Enabled = true;
            this.biasSequenceSetupUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.biasSequenceSetupUI.Location = new System.Drawing.Point(0, 295);
            this.biasSequenceSetupUI.Name = "biasSequenceSetupUI";
            this.biasSequenceSetupUI.Size = new System.Drawing.Size(660, 209);
            this.biasSequenceSetupUI.TabIndex = 4;
            this.biasSequenceSetupUI.Up_Enabled = true;
            // 
            // ivSweepMeasurementOptionButtonsUI
            // 
            this.ivSweepMeasurementOptionButtonsUI.AdcIntegButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.BackColor = System.Drawing.SystemColors.Control;
            this.ivSweepMeasurementOptionButtonsUI.Location = new System.Drawing.Point(3, 262);
            this.ivSweepMeasurementOptionButtonsUI.Name = "ivSweepMeasurementOptionButtonsUI";
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.PulseButtonVisibled = false;
            this.ivSweepMeasurementOptionButtonsUI.RangeButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.Size = new System.Drawing.Size(370, 27);
            this.ivSweepMeasurementOptionButtonsUI.SpguSetupButtonEnabled = true;
            this.ivSweepMeasurementOptionButtonsUI.TabIndex = 3;
            // 
            // ivTSamplingVar1SetupUI
            // 
            this.ivTSamplingVar1SetupUI.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.ivTSamplingVar1SetupUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivTSamplingVar1SetupUI.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.ivTSamplingVar1SetupUI.Location = new System.Drawing.Point(0, 0);
            this.ivTSamplingVar1SetupUI.Name = "ivTSamplingVar1SetupUI";
            this.ivTSamplingVar1SetupUI.Size = new System.Drawing.Size(347, 256);
            this.ivTSamplingVar1SetupUI.TabIndex = 1;
            // 
            // IvTSamplingMeasurementSetupUI
            // 
            this.Controls.Add(this.basePanel);
            this.Name = "IvTSamplingMeasurementSetupUI";
            this.Size = new System.Drawing.Size(665, 511);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region forbid inaccessibility
        /// <summary>
        /// This explicit interface implementation forwards to the control's own Visible, so callers
        /// holding only the interface can show or hide it.
        /// </summary>
        bool IIvtSamplingMeasurementSetupUI.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        System.Windows.Forms.Form IIvtSamplingMeasurementSetupUI.ParentForm
        {
            get { return this.ParentForm; }
        }
        #endregion

        #region Member variable definition
        /// <summary>
        /// The two width bases equal the designer widths of the Var1 (347) and stop condition (313)
        /// panels, so the total basis is 660.
        /// </summary>
        private static readonly int var1SetupWidthBasis = 347;
        private static readonly int stopConditionWidthBasis = 313;
        private static readonly int totalWidthBasis = var1SetupWidthBasis + stopConditionWidthBasis;

        System.Windows.Forms.Panel basePanel;
        IvSweepMeasurementOptionButtonsUI ivSweepMeasurementOptionButtonsUI;
        IvTSamplingVar1SetupUI ivTSamplingVar1SetupUI;
        IvTSamplingBiasSequenceSetupUI biasSequenceSetupUI;
        IvTSamplingStopConditionSetupUI ivtSamplingStopConditionSetupUI;
        System.ComponentModel.Container components = null;
        #endregion
    }
}
