namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using System;
	using System.ComponentModel;

    using Agilent.B1500.GuiModels;
	using Agilent.B1500.InterOpModels;
	using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

	/// <summary>
	/// Editor of IvListSweepVar1Setup.
	/// </summary>
	public class IvListSweepVar1SetupEditor : SingleAutoRefHolder, 
        IItemizing, IMessaging
	{
        #region Private fields
        // The main frame type of the Bench Mode UI.
        private const int BenchModeMainFrameType = 2;

        /// <summary>
        /// These references are set in the constructor and are not reassigned anywhere in this
        /// class.
        /// </summary>
        private IPrimaryIvListSweepScript setup;
        private IIvListSweepVar1SetupUI gui;
		private IvListSweepVar1ParamCollectionEditController rangesEditor;
        private event EventHandler onPwrCompChanged;
        #endregion

        #region Constructor and Destructor.
        /// <summary>
        /// Constructor for IvListSweepVar1SetupEditor class.
        /// </summary>
		/// <param name="setup">
		/// An instance that implements <see
		/// cref="IIvListSweepSetup"/>.
		/// </param>
        /// <param name="gui"> The user interface object. </param>
        public IvListSweepVar1SetupEditor(IPrimaryIvListSweepScript setup, 
            IIvListSweepVar1SetupUI gui, int iMainFrameType) 
            : base(setup)
        {
            //
            // Check arguments.
            //
            if (setup == null || gui == null)
            {
                // Both setup and gui are required; a null in either throws before any state is
                // assigned.
                throw new ArgumentNullException();
            }

            //
            // Set references.
            //
            this.setup = setup;
            // PwrCompEnabled must be set before the child controller is created, so the editors it
            // builds take up the right flag.
            this.gui = gui;

			//
			// Check the main frame type.
			//
			if (iMainFrameType == BenchModeMainFrameType)
			{
				// When the main frame is Bench Mode UI, 
				// the power compliance group should be disabled.            
				this.gui.PwrCompEnabled = false;
			}
			else
			{
				// Others: enable.
				this.gui.PwrCompEnabled = true;
			}

			//
            // Create children editors.
            //
            this.rangesEditor = new IvListSweepVar1ParamCollectionEditController(
                this.setup.Sequence,this.gui.Var1CollectionSetupUI,iMainFrameType);
			// Changes raised by the child controller are passed on as this editor's
			// PowerComplianceChanged, with this editor as the sender.
			this.rangesEditor.PowerComplianceChanged += 
				new EventHandler(rangesEditor_PowerComplianceChanged);
            // default power compliance changed handler.
            this.onPwrCompChanged = new EventHandler(Fallback);
        }
        #endregion

        #region Public properties
        #endregion

        #region Public methods
        /// <summary>
        /// Add a power compliance changed event handler.
        /// </summary>
        public event EventHandler PowerComplianceChanged
        {
            add
            {
                this.onPwrCompChanged += value;
            }
            remove
            {
                this.onPwrCompChanged -= value;
            }
        }
        #endregion
        #region IItemizing members
        /// <summary>
		/// See <see cref="IItemizing.SetItemizer"/>.
		/// </summary>
		/// <param name="itemizer">
		/// An object with <see cref="IItemizer" /> interface.
		/// </param>
		public void SetItemizer(IItemizer itemizer)
		{
            this.rangesEditor.SetItemizer(itemizer);
        }
        #endregion

        #region IMessaging members

        /// <summary>
		/// See <see cref="IMessaging.SetMessenger"/>.
		/// </summary>
		public void SetMessenger(IMessenger messenger)
		{
            this.rangesEditor.SetMessenger(messenger);
		}
        #endregion

        #region INumericKeyPadClient members
        /// <summary>
        /// See <see cref="INumericKeyPadClient.SetKeypad"/>.
        /// </summary>
        /// <param name="keypad"> Key pad.</param>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.rangesEditor.SetKeypad(keypad);
        }
        #endregion

        #region Refresh and Dispose
        /// <summary>
        /// See <see cref="IRenewable.Refresh"/>.
        /// </summary>
        public void Refresh()
		{
            this.rangesEditor.Refresh();
        }

        /// <summary>
        /// Releases the resources.
        /// </summary>
        /// <param name="disposing">
        /// whether release both managed and unmanaged resources(true),
        /// or only unmanaged resources(false).
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The child controller is owned by this editor and is disposed along with it.
                this.rangesEditor.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Event handler for power compliance changed
        /// <summary>
        /// When one of the children editor changed, call onPwrCompChanged.
        /// </summary>
        /// <param name="sender"> The sender object.</param>
        /// <param name="e"> The event arguments.</param>
		private void rangesEditor_PowerComplianceChanged(
            object sender, EventArgs e)
		{
			// There is no null check here; this depends on the Fallback handler installed in the
			// constructor staying subscribed.
			this.onPwrCompChanged(this,EventArgs.Empty);
		}

		/// <summary>
		///	Handler that does nothing.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="args">Arguments.</param>
		private static void Fallback(object sender, EventArgs args) {}
        #endregion
	}
}
