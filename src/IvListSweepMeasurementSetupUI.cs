using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>List sweep SMU setup user control</summary>
    public partial class IvListSweepMeasurementSetupUI : UserControl, IIvListSweepMeasurementSetupUI
    {
        #region Member variables
        #region Control parameters
        /// <summary>
        /// Design-time width of the VAR1 pane in pixels. Used only as a ratio against
        /// totalWidthBasis, so changing it changes the share of the window that VAR1 gets.
        /// </summary>
        private static readonly int var1SetupWidthBasis= 430;    ///<summary>VAR1 SETUP width</summary>
        private static readonly int var2SetupWidthBasis= 218;    ///<summary>VAR2 SETUP width</summary>
        private static readonly int timingWidthBasis= 432;       ///<summary>SWEEP TIMING SETUP width</summary>
        /// <summary>
        /// Sum of the VAR1 and VAR2 widths (648). It is the divisor for every pane width in
        /// OnResize, so VAR1 and VAR2 always split the full width between them.
        /// </summary>
        private static readonly int totalWidthBasis= var1SetupWidthBasis+ var2SetupWidthBasis;
        #endregion

        #region Event handlers and delegates
        /// <summary>
        /// Single backing delegate that receives the requests forwarded from every child pane. It
        /// is null until a subscriber is added.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequest= null;
        #endregion
        #endregion


        #region Constructors
        /// <summary>Constructor</summary>
        public IvListSweepMeasurementSetupUI() {
            this.InitializeComponent();

            // Every child pane's menu request is forwarded through editMenuChangeRequest. The
            // parent therefore sees one event source no matter which pane raised it.
            this.ivListSweepVar1SetupUI.EditMenuChangeRequest += ivListSweepVar1SetupUI_EditMenuChangeRequest;
            this.ivListSweepVar2SetupUI.EditMenuChangeRequest += ivListSweepVar2SetupUI_EditMenuChangeRequest;
            this.ivListSweepTimingSetupUI.EditMenuChangeRequest += ivListSweepTimingSetupUI_EditMenuChangeRequest;
            this.ivSweepBiasSequenceSetupUI.EditMenuChangeRequest += ivSweepBiasSequenceSetupUI_EditMenuChangeRequest;
            this.ivSweepMeasurementOptionButtonsUI.EditMenuChangeRequest += ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest;
            this.ivSweepConditionSetupUI.EditMenuChangeRequest += this.ivSweepConditionSetupUI_EditMenuChangeRequest;
        }
        #endregion

        #region Control properties
        /// <summary>RO. VAR1 SWEEP SETUP app user control</summary>
        public IIvListSweepVar1SetupUI Var1SetupUI {
            get {return this.ivListSweepVar1SetupUI;}
        }
        /// <summary>RO. VAR2 SWEEP SETUP app user control</summary>
        public IIvListSweepVar2SetupUI Var2SetupUI {
            get {return this.ivListSweepVar2SetupUI;}
        }
        /// <summary>RO. SWEEP TIMING SETUP app uset control.</summary>
        public IIvListSweepTimingSetupUI TimingSetupUI {
            get {return this.ivListSweepTimingSetupUI;}
        }
        ///<summary>RO. MEASUREMENT CONDITION SETUP app user control</summary>
        public IIvSweepConditionSetupUI ConditionSetupUI {
            get {return this.ivSweepConditionSetupUI;}
        }
        ///<summary>RO. BIAS SEQUENCE SETUP app user control</summary>
        public IBiasParamCollectionEditPane BiasSequenceSetupUI {
            get {return this.ivSweepBiasSequenceSetupUI;}
        }
        ///<summary>RO. Measurement option button app user control</summary>
        public IIvSweepMeasurementOptionButtonsUI OptionButtonsUI {
            get {return this.ivSweepMeasurementOptionButtonsUI;}
        }
        #endregion

        #region Public events
        /// <summary>
        /// Informs to accept the upper class of the menu update.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            // Explicit accessors keep one private delegate. The forwarding handlers can then
            // null-check and invoke it directly.
            add { this.editMenuChangeRequest += value; } 
            remove { this.editMenuChangeRequest -= value; }
        }
        #endregion

        #region Public methods
        /// <summary>Configures the app.</summary>
        /// <param name="configuration">App configuration object</param>
        public void Configure(IPrimitiveTestSetupEditorConfiguration configuration) {
            // Fails before any child is touched, so a null configuration never reaches the option
            // buttons.
            Throw.ForNull(configuration);
            this.ivSweepMeasurementOptionButtonsUI.Configure(configuration);
        }
        #endregion
		/// <summary>Sets the edit menu of each setup pane.</summary>
		/// <param name="userState">User account state.</param>
		public void SetEditMenu(MenuStateList.UserAccountState userState) {
			// Pushes the same user state to all six panes so their menus agree.
			this.ivListSweepVar1SetupUI.SetEditMenu(userState);
			this.ivListSweepVar2SetupUI.SetEditMenu(userState);
			this.ivListSweepTimingSetupUI.SetEditMenu(userState);
            this.ivSweepConditionSetupUI.SetEditMenu(userState);
			this.ivSweepBiasSequenceSetupUI.SetEditMenu(userState);
			this.ivSweepMeasurementOptionButtonsUI.SetEditMenu(userState);
		}
		/// <summary>Event handlers which propergate the EditMenuRequest on VAR1 SWEEP SETUP.</summary>
		/// <param name="list">A list of menu items.</param>
		/// <param name="menu">See EditMenuChangeRequestEventHandler.</param>
		/// <remarks>Call the EditMenuChangeRequestEventHandler when the event handler ivListSweepVar1SetupUI.EditMenuchangeRequest has occurred.</remarks>
		private void ivListSweepVar1SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			// Without this check, a request raised before anyone subscribes would throw a
			// NullReferenceException.
			if (editMenuChangeRequest!= null)
				editMenuChangeRequest(list,menu);
		}
		/// <summary>Event handlers which propergate the EditMenuRequest on VAR2 SWEEP SETUP.</summary>
		/// <param name="list">A list of menu items.</param>
		/// <param name="menu">See EditMenuChangeRequestEventHandler.</param>
		/// <remarks>Call the EditMenuChangeRequestEventHandler when the event handler ivListSweepVar2SetupUI.EditMenuchangeRequest has occurred.</remarks>
		private void ivListSweepVar2SetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest!= null)
				editMenuChangeRequest(list,menu);
		}
		/// <summary>Event handler of the SWEEP TIMING SETUP menu event update request</summary>
		/// <param name="list">A list of menu items.</param>
		/// <param name="menu">See EditMenuChangeRequestEventHandler</param>
		private void ivListSweepTimingSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest!= null)
				editMenuChangeRequest(list,menu);
		}
		/// <summary>Event handler of the PULSED BIAS SETUP menu event update request</summary>
		/// <param name="list">A list of menu items.</param>
		/// <param name="menu">See EditMenuChangeRequestEventHandler</param>
		private void ivListSweepPulsedBiasSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest!= null)
				editMenuChangeRequest(list,menu);
		}
        private void ivSweepConditionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null)
                this.editMenuChangeRequest(list, menu);
        }
        /// <summary>Event handler of the BIAS SEQUENCE menu event update request.</summary>
		/// <param name="list">A list of menu items</param>
		/// <param name="menu">See EditMenuChangeRequestEventHandler</param>
		private void ivSweepBiasSequenceSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest!= null)
				editMenuChangeRequest(list,menu);
		}
		private void ivSweepMeasurementOptionButtonsUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest!= null)
				editMenuChangeRequest(list,menu);
		}
        ///<summary>Resizes the user control</summary>
        protected override void OnResize(EventArgs args) {
            // Runs the base first so Resize subscribers and layout see the new size before the
            // panes are recomputed.
            base.OnResize(args);

            int setupWidth= this.Width;

            // Integer division truncates. At a width of 655, VAR1 gets 655*430/648 = 434 and VAR2
            // gets 655*218/648 = 220, so up to a pixel can be left over on the right.
            this.ivListSweepVar1SetupUI.Width= (setupWidth* var1SetupWidthBasis)/ totalWidthBasis;
            // VAR2 must start where VAR1 now ends. This has to follow the VAR1 width assignment,
            // or VAR2 would be placed at VAR1's old right edge.
            this.ivListSweepVar2SetupUI.Left= this.ivListSweepVar1SetupUI.Right;
            this.ivListSweepVar2SetupUI.Width= (setupWidth* var2SetupWidthBasis)/ totalWidthBasis;

            // Uses the same divisor as VAR1 and VAR2. At a width of 655 this is 655*432/648 = 436.
            this.ivListSweepTimingSetupUI.Width= (setupWidth* timingWidthBasis)/ totalWidthBasis;

            // Stretches the bias sequence pane down to the bottom edge from its fixed top. If the
            // control is shorter than that top, the height becomes zero or negative.
            this.ivSweepBiasSequenceSetupUI.Height= this.Height- this.ivSweepBiasSequenceSetupUI.Location.Y;
        }
    }
}
