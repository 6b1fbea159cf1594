/*
 * Edits the channel definitions and the optional time-stamp and index symbol names of an IV
 * list-sweep test setup through a functional channel setup UI. The constructor keeps the setup's
 * channel and optional-data definitions, builds a parameter controller over the channel definition
 * panel, and defaults to an ItemizerBase and a MessageDialog. The first Refresh installs string
 * proxies, the itemizer and the messenger on the GUI coordinators; later refreshes only ask the
 * two name proxies to re-read. ExitPage commits through DefineChannels.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
public class IvListSweepChannelSetupEditor : MultiAutoRefHolder, 
                                              ISetupPageEditor, IMessaging, IItemizing {

    private IIvListSweepTestSetup testSetup;
    private IIvListSweepChannelDefinition definitions;
    private IOptionalDataSymbolDefinition optionDatas;
    private IFunctionalChannelSetupUI gui;
    private FuncChannelParamCollectionEditController channelParamController;
    private IStringTextFieldCoordinator timeStampName;
    private IStringTextFieldCoordinator indexName;
    private IItemizer itemizer;
    private IMessenger messenger;
    /// <summary>
    /// Stays false until the first Refresh installs the proxies; SetItemizer and SetMessenger use
    /// it to decide whether to apply their argument at once.
    /// </summary>
    private bool refreshed;


    public IvListSweepChannelSetupEditor(IIvListSweepTestSetup abs, IFunctionalChannelSetupUI gui) : base(new object[] {abs}) {
        if(abs == null || gui == null) throw new ArgumentNullException();

        testSetup = abs;
        // Both definitions are passed to AddAutoRef and also kept in fields for the proxy
        // callbacks.
        AddAutoRef(definitions = abs.ChannelDefinition);
        AddAutoRef(optionDatas = abs.OptionalDataSymbolDefinition);
        this.gui  = gui;
        channelParamController = new FuncChannelParamCollectionEditController(definitions, gui.ChannelDefinitionSetupUI);
        timeStampName = gui.MiscellaneousVarSetupUI.TimeStampNameCoordinator;
        indexName  = gui.MiscellaneousVarSetupUI.IndexNameCoordinator;
        itemizer  = new ItemizerBase();
        messenger = new MessageDialog();
        refreshed = false;
    }

    /// <summary>
    /// Only the controller is disposed here; everything else is left to the base class.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if(disposing) {
            channelParamController.Dispose();
        }
        base.Dispose(disposing);
    }

    public void Refresh() {

        // The GUI is hidden while it updates and shown again after the controller refreshes.
        gui.Visible = false;

        if(!refreshed) {
            SetProxies();
            SetItemizer();
            SetMessenger();
            refreshed = true; 
        } else {
            ((IStringProxyManip)timeStampName.Proxy).AssertValueChange();
            ((IStringProxyManip)indexName.Proxy).AssertValueChange();
        }
        channelParamController.Refresh();

        gui.Visible = true;

        return;
    }

    /// <summary>
    /// Before the first Refresh, this only stores the itemizer, and the first Refresh then applies
    /// it to both coordinators and the controller.
    /// </summary>
    public void SetItemizer(IItemizer itemizer) {
        this.itemizer = itemizer;
        if(refreshed) {
            SetItemizer();
        }        
    }

    public void SetMessenger(IMessenger messenger) {
        this.messenger = messenger;
        if(refreshed) {
            SetMessenger();
        }
    }


    public void LockCurrentSetup() {
        gui.ChannelDefinitionSetupUI.Enabled  = false;
        gui.MiscellaneousVarSetupUI.Enabled = false;
    }

    public void UnlockCurrentSetup() {
        gui.ChannelDefinitionSetupUI.Enabled = true;
        gui.MiscellaneousVarSetupUI.Enabled = true;
    }

    public void ExitPage() {
        // Leaving the page makes the test setup define its channels from the edited data.
        testSetup.DefineChannels();
    }

    private void SetItemizer() {
        timeStampName.Itemizer = itemizer;
        indexName.Itemizer  = itemizer;

        channelParamController.SetItemizer(itemizer);
    }

    private void SetMessenger() {
        timeStampName.Messenger = messenger;
        indexName.Messenger= messenger;

        channelParamController.SetMessenger(messenger);
    }

    private void SetTimeStampValue(string text) {
        optionDatas.TimeStampSymbol = text;

    }
    private string GetTimeStampValue() {
        return optionDatas.TimeStampSymbol;
    }
    /// <summary>
    /// Supplies null as the candidate list for the time-stamp name.
    /// </summary>
    private string[] GetTimeStampCandidates() {
        return null;
    }


    private void SetIndexValue(string text) {
        optionDatas.IndexDataSymbol = text;
    }
    private string GetIndexValue() {
        return optionDatas.IndexDataSymbol;
    }
    private string[] GetIndexCandidates() {
        return null;
    }

    private void SetProxies() {

        // Script callbacks are null; values read and write the optional-data symbols directly.
        timeStampName.Proxy  = new StringProxy(new StringProxy.SetValueMethod(SetTimeStampValue),
                                               new StringProxy.GetValueMethod(GetTimeStampValue), null,null,
                                               new StringProxy.EnumeratingMethod(GetTimeStampCandidates) );

        indexName.Proxy  = new StringProxy(new StringProxy.SetValueMethod(SetIndexValue),
                                               new StringProxy.GetValueMethod(GetIndexValue), null,null,
                                               new StringProxy.EnumeratingMethod(GetIndexCandidates) );
    }
}
}
