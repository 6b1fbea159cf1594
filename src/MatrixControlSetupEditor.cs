using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// This class implements the function as the service object for MatrixControlSetupUI which provides the user interface
    /// to edit the MatrixSetupDefinition.
    /// MatrixControlSetupEditor assumes the methods and properties to be accessed by the agent class that acts for this class.
    /// And these methods and properties dont have the corresponded methods and properties in the super service class
    /// (MatrixControlSetupService) and interface classes. Which means that if other proxy classes for MatrixControlSetupService 
    /// class are made, new definition must be considered.
    public class MatrixControlSetupEditor : MultiAutoRefHolder, ISetupPageEditor, IMessaging, IItemizing
    {
        /// The MatrixSetupDefinition.
        private IMatrixTestSetup testSetup;
        /// The ParamSetupDefinitionCollection.
        private IMatrixInstructionSequence definitions;
        /// GUI of MatrixControlSetupUI.
        private IMatrixControlSetupUI gui;

        #region GUI Controller's
        private MatrixConnectionParamCollectionEditController connectionParamController;
        #endregion // END GUI Controller's

        /// Services for interactions of instruments.
        private IItemizer itemizer;
        private IMessenger messenger;
        private bool refreshed;

        /// Creator.
        public MatrixControlSetupEditor(IMatrixTestSetup abs, IMatrixControlSetupUI gui)
        {
            // Both arguments are required. Either one being null throws before any reference is
            // registered.
            if (abs == null || gui == null) throw new ArgumentNullException();

            // The test setup and its sequence are registered with AddAutoRef, so their lifetime is
            // tied to this editor.
            this.AddAutoRef(this.testSetup = abs);
            this.AddAutoRef(this.definitions = abs.Sequence);

            this.gui = gui;
            // The controller edits the sequence through the connection pane that the GUI exposes.
            // This means gui.MatrixConnectionSetupUI must already exist when this constructor
            // runs.
            this.connectionParamController = new MatrixConnectionParamCollectionEditController(
                this.definitions, this.gui.MatrixConnectionSetupUI);

            // Default itemizer and messenger. Replacements given before the first Refresh are
            // passed to the controller only when that Refresh happens.
            this.itemizer = new ItemizerBase();
            this.messenger = new MessageDialog();
            this.refreshed = false;
        }
        /// <summary>
        /// The controller is disposed only when disposing is true; the base class then handles the
        /// registered references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.connectionParamController.Dispose();
            }
            base.Dispose(disposing); 
        }

        #region ISetupPageEditor Members

        /// Refresh the MatrixControlSetupUI.
        public void Refresh()
        {
            // Check the visibility to refresh by checking the Visible property value;
            // Assume the check is not useful....
            this.gui.Visible = false;
            // Check on proxies and set them.
            if (this.refreshed == false) { this.SetProxies(); this.SetItemizer(); this.SetMessenger(); this.refreshed = true; };
            // Refresh the GUI.
            this.connectionParamController.Refresh();
            // The GUI is hidden while the controller refreshes and shown again after, so a partial
            // refresh is never displayed.
            this.gui.Visible = true;
        }

        #endregion

        #region IItemizing Members

        /// Set the proxy for IItemizer service.
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            // Before the first Refresh, only the field is stored. After it, the new itemizer is
            // passed to the controller straight away.
            if (this.refreshed) this.SetItemizer();
        }

        #endregion

        #region IMessaging Members

        /// Set the proxy for IMessenger service.
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            // Follows the same rule as SetItemizer: the messenger is passed on at once only after
            // the first Refresh.
            if (this.refreshed) this.SetMessenger();
        }

        #endregion

        #region IAwgControlSetupEditor Members

        /// Locks the current setup to prohibit the addition or deletion of the setup.
        public void LockCurrentSetup()
        {
            // Disable MatrixConnectionSetupUI.
            gui.MatrixConnectionSetupUI.Enabled = false;
        }

        /// Unlocks the current setup to permit the addition or deletion of the setup.
        public void UnlockCurrentSetup()
        {
            // Enable MatrixConnectionSetupUI
            gui.MatrixConnectionSetupUI.Enabled = true;
        }

        #endregion

        #region ISetupPageEditor Members

        public void ExitPage()
        {
            // Channels are defined from the setup each time the page is left, so edits made on
            // this page take effect there.
            testSetup.DefineChannels();
        }

        #endregion

        #region End Refreshing Operation

        private void SetItemizer()
        {
            this.connectionParamController.SetItemizer(this.itemizer);
        }

        private void SetMessenger()
        {
            this.connectionParamController.SetMessenger(this.messenger);
        }

        #endregion

        //======== Private Operation's ========

        /// Set setups for tool bar operation service object provided.
        private void SetProxies()
        {
        }
    }
}
