using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Cmu Level Monitor Common Setup Controller
    /// </summary>
    /// <remarks>
    /// This controller controls the parameters for Cmu Level/DC Bias monitor.
    /// </remarks>
    public class CmuLevelSetupEditor : SingleAutoRefHolder
    {
        ICmuLevelSetupEditPane gui;
        CmuLevelParamCollectionEditController cmuLevelController;

        ICvSweepMonitorScript monitorSetup;
        IItemizer itemizer;
        IMessenger messenger;

        /// <summary>
        /// Stays false until the first Refresh; before that no controller exists and itemizer and
        /// messenger are only stored.
        /// </summary>
        bool refreshed;

        /// <summary>
        /// Cmu Level Monitor Common Setup Controller Constructor
        /// </summary>
        /// <param name="setup">Cmu Level Monitor Script Object</param>
        /// <param name="gui"> Cmu Level Monitor Setup Edit Pane (UI Object) </param>
        /// <exception cref="System.ArgumentNullException">
        /// Variable 'setup' or 'gui' is null.
        /// </exception>
        public CmuLevelSetupEditor(ICvSweepMonitorScript setup, ICmuLevelSetupEditPane gui)
            : base(setup)
        {
            // Checked after the base constructor has already received setup.
            if (setup == null || gui == null)
                throw new ArgumentNullException();

            monitorSetup = setup;
            this.gui = gui;

            // Defaults so Refresh can pass an itemizer and messenger even if the setters are never
            // called.
            itemizer = new ItemizerBase();
            messenger = new MessageDialog();
            refreshed = false;
        }

        void SetItemizer()
        {
            cmuLevelController.SetItemizer(itemizer);
        }

        void SetMessenger()
        {
            cmuLevelController.SetMessenger(messenger);
        }

        /// <summary>
        /// Update GUI Output
        /// </summary>
        public void Refresh()
        {
            if (refreshed == false)
            {
                // The controller is built once, on the first Refresh, so later setter calls reach
                // the same controller.
                cmuLevelController = new CmuLevelParamCollectionEditController(monitorSetup, gui);
                
                SetItemizer();
                SetMessenger();

                // Set only after the itemizer and messenger reach the new controller, so the
                // setters never forward to a null controller.
                refreshed = true;
            }
            cmuLevelController.Refresh();
        }

        /// <summary>
        /// Set Itemizer
        /// </summary>
        /// <param name="itemizer">
        /// The Itemizer interface of the ItemizerBase instance.
        /// </param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;

            // Before the first Refresh the value is only kept; Refresh hands it on when it builds
            // the controller.
            if (refreshed == true)
            {
                SetItemizer();
            }
        }

        /// <summary>
        /// Set Messenger
        /// </summary>
        /// <param name="messenger">
        /// The Messenger interface of the MessageDialog instance.
        /// </param>
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;

            if (refreshed == true)
            {
                SetMessenger();
            }
        }
    }
}
