/*
 * Drives the channel-definition page of an IV-t sampling test. It binds a channel parameter
 * controller to the channel definition pane, and wires the timestamp and index name fields to the
 * setup's optional data symbols. Refresh must run before the name fields are bound: the first call
 * installs their string proxies and hands out the itemizer and messenger, and later calls only ask
 * the proxies to re-read their values. An itemizer or messenger supplied before that first call is
 * stored and applied during it. Leaving the page calls DefineChannels on the test setup.
 */
using System;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvtSamplingChannelSetupEditor : MultiAutoRefHolder, ISetupPageEditor
    {
        IIvtSamplingTestSetup testSetup;
        IIvtSamplingChannelDefinition definitions;
        IOptionalDataSymbolDefinition optionDatas;
        
        IIvtSamplingChannelSetupUI gui;
        IvtChannelParamCollectionEditController channelParamController;
        IStringTextFieldCoordinator timeStampName, indexName;
        IItemizer itemizer;
        IMessenger messenger;
        /// <summary>
        /// False until the first Refresh. It decides whether the proxies exist and whether a new
        /// itemizer or messenger can be pushed out immediately.
        /// </summary>
        bool refreshed;

        public IvtSamplingChannelSetupEditor(IIvtSamplingTestSetup abs, IIvtSamplingChannelSetupUI gui)
            : base(abs)
        {
            // Both the setup and the view are required; if either is null, the constructor throws
            // before any field is set.
            if (abs == null || gui == null)
                throw new ArgumentNullException();

            testSetup = abs;
            AddAutoRef(definitions = abs.ChannelDefinition);
            AddAutoRef(optionDatas = abs.OptionalDataSymbolDefinition);

            this.gui = gui;
            
            // The controller edits the channel definition taken from the setup, and shows it in
            // the view's channel definition pane.
            channelParamController = new IvtChannelParamCollectionEditController(
                definitions,
                gui.ChannelDefinitionSetupUI);

            timeStampName = gui.MiscellaneousVarSetupUI.TimeStampNameCoordinator;
            indexName = gui.MiscellaneousVarSetupUI.IndexNameCoordinator;

            itemizer = new ItemizerBase();
            messenger = new MessageDialog();

            refreshed = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                channelParamController.Dispose();
            }

            base.Dispose(disposing);
        }

        public void Refresh()
        {
            // The view stays hidden while proxies are installed or re-read, and is shown again at
            // the end.
            gui.Visible = false;

            // The first call builds the proxies and hands out the itemizer and messenger. Later
            // calls only tell the existing timestamp and index proxies that their values may have
            // changed, so symbol edits made elsewhere show up.
            if (!refreshed)
            {
                SetProxies();
                SetItemizer();
                SetMessenger();
                refreshed = true;
            }
            else
            {
                ((IStringProxyManip)timeStampName.Proxy).AssertValueChange();
                ((IStringProxyManip)indexName.Proxy).AssertValueChange();
            }

            channelParamController.Refresh();

            gui.Visible = true;
        }

        public void SetItemizer(IItemizer itemizer)
        {
            // Before the first Refresh the itemizer is only stored, and it is handed out during
            // that Refresh; after that it reaches the name fields and the controller at once.
            this.itemizer = itemizer;

            if (refreshed)
                SetItemizer();
        }

        public void SetMessenger(IMessenger messenger)
        {
            // Follows the same rule as SetItemizer: the messenger is stored now and only pushed
            // out once the page has been refreshed.
            this.messenger = messenger;

            if (refreshed)
                SetMessenger();
        }

        public void LockCurrentSetup()
        {
            gui.ChannelDefinitionSetupUI.Enabled = false;
            gui.MiscellaneousVarSetupUI.Enabled = false;
        }

        public void UnlockCurrentSetup()
        {
            gui.ChannelDefinitionSetupUI.Enabled = true;
            gui.MiscellaneousVarSetupUI.Enabled = true;
        }

        public void ExitPage()
        {
            // Runs the setup's DefineChannels each time the page is left.
            testSetup.DefineChannels();
        }

        void SetItemizer()
        {
            timeStampName.Itemizer = itemizer;
            indexName.Itemizer = itemizer;

            channelParamController.SetItemizer(itemizer);
        }

        void SetMessenger()
        {
            timeStampName.Messenger = messenger;
            indexName.Messenger = messenger;

            channelParamController.SetMessenger(messenger);
        }



        // ** Timesatamp name
        void SetTimeStampValue(string text)
        {
            optionDatas.TimeStampSymbol = text;
        }

        string GetTimeStampValue()
        {
            return optionDatas.TimeStampSymbol;
        }

        /// <summary>
        /// No candidate names are offered for the timestamp symbol; the proxy is given this
        /// delegate, but it returns null.
        /// </summary>
        string[] GetTimeStampCandidates()
        {
            return null;
        }

        // ** Index name
        void SetIndexValue(string text)
        {
            optionDatas.IndexDataSymbol = text;
        }

        string GetIndexValue()
        {
            return optionDatas.IndexDataSymbol;
        }

        string[] GetIndexCandidates()
        {
            return null;
        }






        void SetProxies()
        {
            // Each proxy reads and writes the optional data symbol object through the delegates
            // above, and its script slots stay null.
            timeStampName.Proxy = new StringProxy(SetTimeStampValue,
                                                  GetTimeStampValue,
                                                  null,
                                                  null,
                                                  GetTimeStampCandidates
                                                  );

            indexName.Proxy = new StringProxy(SetIndexValue,
                                              GetIndexValue,
                                              null,
                                              null,
                                              GetIndexCandidates
                                              );
        }
    }
}
