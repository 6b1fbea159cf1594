using System;

using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    #region ChannelSetupEditor

    /// <summary>
    /// The concrete class to edit the Versatile Channel Setup on the screen by a user.
    /// </summary>
    public class VersatileChannelSetupEditor : MultiAutoRefHolder, ISetupPageEditor
    {

        #region Item

        /// <summary>
        /// The setup abstraction to manipulate.
        /// </summary>
        private IVersatileTestSetup testSetup;

        /// <summary>
        /// The edit abstraction for channel's definitions.
        /// </summary>
        private IVersatileChannelDefinition definitions;

        /// <summary>
        /// The edit abstraction for measurement datas.
        /// </summary>
        private IVersatileObservableScriptSequnece observedValues;

        /// <summary>
        /// The edit abstraction for optional datas.
        /// </summary>
        private IOptionalDataSymbolDefinition optionDatas;

        /// <summary>
        /// The view for the Channel Setup page.
        /// </summary>
        private IVersatileChannelSetupUI gui;

        #region Controllers

        /// <summary>
        /// The controller for channel params.
        /// </summary>
        private VersatileChannelParamCollectionEditController channelParamController;

        /// <summary>
        /// The controller for measurement data params.
        /// </summary>
        private VersatileMeasurementDataParamCollectionEditController measurementParamController;

        #endregion

        /// <summary>
        /// The component to provide data name symbol of measurement data
        /// </summary>
        private IStringTextFieldCoordinator timeStampName;

        /// <summary>
        /// The component to provide data name symbol of measurement data.
        /// </summary>
        private IStringTextFieldCoordinator indexName;

        /// <summary>
        /// The component to provide dispatable settings on dropping down.
        /// </summary>
        private IItemizer itemizer;

        /// <summary>
        /// The component to report messages.
        /// </summary>
        private IMessenger messenger;

        /// <summary>
        /// The flag to tell if proxies are assigned.
        /// </summary>
        private bool refreshed;

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor with abstraction and GUI.
        /// </summary>
        public VersatileChannelSetupEditor(IVersatileTestSetup abs, IVersatileChannelSetupUI gui)
            : base(abs)
        {

            // Checks arguments.
            if ((abs == null) || (gui == null))
                throw new ArgumentNullException();

            // Records the abstarctions.
            this.testSetup = abs;
            // Each sub-abstraction is held as an auto reference, so its lifetime is tied to this
            // editor.
            AddAutoRef(this.definitions = abs.ChannelDefinition);
            AddAutoRef(this.observedValues = abs.Function.Monitor.Sequence);
            AddAutoRef(this.optionDatas = abs.OptionalDataSymbolDefinition);

            this.gui = gui;

            // Creates controllers.
            channelParamController =
                new VersatileChannelParamCollectionEditController(
                    this.definitions, gui.VersatileChannelDefinitionUI);

            // Both controllers are disposed in Dispose, so they must be created here and never
            // replaced.
            measurementParamController =
                new VersatileMeasurementDataParamCollectionEditController(
                    this.observedValues, gui.VersatileMeasurementDataUI);

            // Registers event handlers.
            this.gui.VersatileChannelDefinitionUI.AddItem +=
                new ParamEditEventHandler(ChannelUI_AddDeleteItem);

            // Adding, adding an SMU and deleting all go to one handler, because any change to the
            // channels affects the measurement-data buttons.
            this.gui.VersatileChannelDefinitionUI.AddSmuItem +=
                new ParamEditEventHandler(ChannelUI_AddDeleteItem);

            this.gui.VersatileChannelDefinitionUI.DeleteItem +=
                new ParamEditEventHandler(ChannelUI_AddDeleteItem);

            // Gets coordinator objects from the view.
            this.timeStampName =
                gui.MiscellaneousVarSetupUI.TimeStampNameCoordinator;

            this.indexName =
                gui.MiscellaneousVarSetupUI.IndexNameCoordinator;

            // Creates components.
            this.itemizer = new ItemizerBase();
            this.messenger = new MessageDialog();

            // Initializes the hatch.
            this.refreshed = false;

        }

        #endregion

        /// <summary>
        /// Used for IDispose patterns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {

                // Disposes inner components.
                this.channelParamController.Dispose();
                this.measurementParamController.Dispose();

            }

            base.Dispose(disposing);

        }

        #region IEditor implementations

        /// <summary>
        /// Updates the screen display reflecting the current data.
        /// </summary>
        public void Refresh()
        {

            // The view stays hidden while it refreshes, so partial updates do not show.
            gui.Visible = false;

            // Proxies, itemizer and messenger are bound only on the first refresh; later refreshes
            // just report value changes to the existing proxies.
            if (this.refreshed == false)
            {

                SetProxies();

                SetItemizer();
                SetMessenger();

                refreshed = true;

            }
            else
            {

                // Confirms that value changed.
                ((IStringProxyManip)this.timeStampName.Proxy).AssertValueChange();
                ((IStringProxyManip)this.indexName.Proxy).AssertValueChange();

            }

            // The controllers refresh on every call, whether it is the first or a later one.
            this.channelParamController.Refresh();
            this.measurementParamController.Refresh();

            gui.Visible = true;

        }


        /// <summary>
        /// This method is used to register the component for providing candidates.
        /// </summary>
        /// <param name="itemizer">The itemizer component.</param>
        public void SetItemizer(IItemizer itemizer)
        {

            this.itemizer = itemizer;

            // Before the first Refresh the itemizer is only stored, because the proxies it would
            // be attached to do not exist yet.
            if (refreshed)
                SetItemizer();

        }


        /// <summary>
        /// This method is used to register a messenger component
        /// for editors to report. 
        /// </summary>
        /// <param name="messenger">Messaging component.</param>
        public void SetMessenger(IMessenger messenger)
        {

            this.messenger = messenger;

            // Follows the same rule as SetItemizer: the messenger is only stored until the first
            // Refresh.
            if (refreshed)
                SetMessenger();

        }

        /// <summary>
        /// Disables all editing editors.
        /// </summary>
        public void LockCurrentSetup()
        {

            // The three panes are locked together; UnlockCurrentSetup enables the same three.
            gui.VersatileChannelDefinitionUI.Enabled
                = this.gui.VersatileMeasurementDataUI.Enabled
                = this.gui.MiscellaneousVarSetupUI.Enabled
                = false;

        }


        /// <summary>
        /// Enables all editing editors.
        /// </summary>
        public void UnlockCurrentSetup()
        {

            gui.VersatileChannelDefinitionUI.Enabled
                = this.gui.VersatileMeasurementDataUI.Enabled
                = this.gui.MiscellaneousVarSetupUI.Enabled
                = true;


        }

        /// <summary>
        /// Updates setup assignment with the current GUI images.
        /// </summary>
        public void ExitPage()
        {

            // Leaving the page commits the edited channel definitions to the test setup.
            this.testSetup.DefineChannels();

        }

        #endregion //IEditor implementations


        #region Individual methods

        #region Supports for interface IEditor implementations

        // SetItemizer
        private void SetItemizer()
        {

            // The time stamp and index fields share one itemizer with the two controllers.
            this.timeStampName.Itemizer = this.indexName.Itemizer = itemizer;

            this.channelParamController.SetItemizer(itemizer);
            this.measurementParamController.SetItemizer(itemizer);

        }


        // SetMessenger
        private void SetMessenger()
        {

            this.timeStampName.Messenger = this.indexName.Messenger = messenger;

            this.channelParamController.SetMessenger(messenger);
            this.measurementParamController.SetMessenger(messenger);

        }

        #endregion

        #region Individual methods for proxies

        #region DataName Symbol



        // SetTimeStampValue
        private void SetTimeStampValue(string text)
        {

            optionDatas.TimeStampSymbol = text;

        }


        // GetTimeStampValue
        private string GetTimeStampValue()
        {

            return optionDatas.TimeStampSymbol;

        }

        // GetTimeStampCandidates
        private string[] GetTimeStampCandidates()
        {

            // There are no candidates, so the time stamp field offers no dropdown choices.
            return null;

        }


        // SetIndexValue
        private void SetIndexValue(string text)
        {

            optionDatas.IndexDataSymbol = text;

        }

        // GetIndexValue
        private string GetIndexValue()
        {

            return optionDatas.IndexDataSymbol;

        }


        // GetIndexCandidates
        private string[] GetIndexCandidates()
        {

            return null;

        }

        #endregion //DataName Symbol

        // SetProxies
        private void SetProxies()
        {

            // Creates proxies for the data name symbols,
            // and registers them.
            this.timeStampName.Proxy = new StringProxy(
                    new StringProxy.SetValueMethod(SetTimeStampValue),
                    new StringProxy.GetValueMethod(GetTimeStampValue),
                    null,
                    null,
                    new StringProxy.EnumeratingMethod(GetTimeStampCandidates)
                    );

            // The index symbol uses the same proxy shape as the time stamp: value plus an empty
            // candidate list, with no script.
            this.indexName.Proxy = new StringProxy(
                    new StringProxy.SetValueMethod(SetIndexValue),
                    new StringProxy.GetValueMethod(GetIndexValue),
                    null,
                    null,
                    new StringProxy.EnumeratingMethod(GetIndexCandidates)
                    );

        }

        #endregion //Individual methods for proxies

        #region Individual methods for events

        #region ChannelUI

        // ChannelUI_AddDeleteItem
        private void ChannelUI_AddDeleteItem(object sender, ParamEditEventArgs target)
        {

            // The measurement-data buttons are re-evaluated for the last row; with no rows the
            // index passed is -1.
            measurementParamController.UpdateButtonEnabled(observedValues.Count - 1);

        }
        #endregion //ChannelUI

        #endregion //Individual methods for events

        #endregion //Individual methods


    }


    #endregion
}
