/*
 * Connects a multi-channel IV sweep test setup to its channel setup GUI. The constructor takes the
 * setup's channel definition and optional data symbol definition and builds a channel parameter
 * controller over the channel definition panel. The time-stamp and index name fields are wired
 * lazily: the first Refresh gives them string proxies bound to the optional data symbols and
 * pushes the itemizer and messenger. Each later Refresh instead asserts pending string edits.
 * ExitPage hands control back to the setup by asking it to define channels.
 */
using System;
using System.ComponentModel;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.InterOpModels;
#region Namespace Specification
namespace Agilent.B1500.Test.Operation.PrimitiveTest {
#endregion
  /// <summary>
  /// Summary description for MultiChannelIvSweepChannelSetupEditor.
  /// </summary>
  public class MultiChannelIvSweepChannelSetupEditor : MultiAutoRefHolder, ISetupPageEditor {
    #region Members
    private IMultiChannelIvSweepTestSetup testSetup;
    private IMultiChannelIvSweepChannelDefinition definitions;
    private IOptionalDataSymbolDefinition optionDatas;
    private IFunctionalChannelSetupUI gui;
    private FuncChannelParamCollectionEditController channelParamController;
    private Agilent.B1500.GuiModels.IStringTextFieldCoordinator timeStampName;
    private Agilent.B1500.GuiModels.IStringTextFieldCoordinator indexName;
    private Agilent.B1500.GuiModels.IItemizer itemizer;
    private Agilent.B1500.GuiModels.IMessenger messenger;
    private bool refreshed;
    #endregion // Members

    #region Constructor & Destructor
    /// <summary>
    /// Throws ArgumentNullException, without a parameter name, if either argument is null, before
    /// any field is set.
    /// </summary>
    public MultiChannelIvSweepChannelSetupEditor(IMultiChannelIvSweepTestSetup abs, IFunctionalChannelSetupUI gui) : base (new object[]{abs}) {
      if ((abs == null) || (gui == null)) {
        throw new ArgumentNullException();
      }
      this.testSetup = abs;
      // Each assignment inside AddAutoRef stores the object and registers it with the base holder;
      // definitions must be set here because the controller below is built from it.
      AddAutoRef(definitions = abs.ChannelDefinition);
      AddAutoRef(optionDatas = abs.OptionalDataSymbolDefinition);
      this.gui = gui;
      // The controller is created and owned here and is disposed in Dispose.
      this.channelParamController = new FuncChannelParamCollectionEditController(definitions, gui.ChannelDefinitionSetupUI);
      this.timeStampName = gui.MiscellaneousVarSetupUI.TimeStampNameCoordinator;
      this.indexName = gui.MiscellaneousVarSetupUI.IndexNameCoordinator;
      // These defaults stay in force unless SetItemizer or SetMessenger replaces them; nothing is
      // given to the coordinators until the first Refresh.
      this.itemizer = new ItemizerBase();
      this.messenger = new MessageDialog();
      // False means the proxies are not attached yet, which decides both what Refresh does and
      // whether the public setters push at once.
      this.refreshed = false;
    }
    protected override void Dispose (bool disposing) {
      if (disposing) {
        channelParamController.Dispose();
      }
      base.Dispose (disposing);
    }
    #endregion // Constructor & Destructor

    #region Methods

    /// <summary>
    /// Updates this Editor.
    /// </summary>
    public void Refresh() {

      //
      // hides the gui.
      //
      this.gui.Visible = false;

      //
      // (re)sets the proxies, itemizer and messenger if it's the first refresh.
      // for the second and after, asserts any string edit.
      //
      if (!this.refreshed) {
        // Runs once per editor; setting refreshed afterwards lets later SetItemizer and
        // SetMessenger calls apply their argument immediately.
        this.SetProxies();
        this.SetItemizer();
        this.SetMessenger();
        this.refreshed = true;
      } else {
        ((IStringProxyManip)this.timeStampName.Proxy).AssertValueChange();
        ((IStringProxyManip)this.indexName.Proxy).AssertValueChange();
      }

      //
      // let the channel controller refresh itself.
      //
      this.channelParamController.Refresh();

      //
      // shows the gui.
      //
      this.gui.Visible = true;
    }

    /// <summary>
    /// Sets the itemizer.
    /// </summary>
    /// <param name="itemizer">Itemizer</param>
    public void SetItemizer(IItemizer itemizer) {
      // Before the first Refresh the itemizer is only stored and is applied during that Refresh;
      // afterwards it goes straight to both name fields and the controller.
      this.itemizer = itemizer;
      if (this.refreshed) {
        this.SetItemizer();
      }
    }

    /// <summary>
    /// Sets the messenger.
    /// </summary>
    /// <param name="messenger">Messenger</param>
    public void SetMessenger(IMessenger messenger) {
      // Same pattern as SetItemizer: stored now, and pushed at once only if Refresh has already
      // run.
      this.messenger = messenger;
      if (this.refreshed) {
        this.SetMessenger();
      }
    }

    /// <summary>
    /// Lock all editable areas of the GUI (disable all user operation)
    /// </summary>
    public void LockCurrentSetup() {
      // Only the two sub-panels are disabled, so the GUI itself stays enabled and Refresh still
      // toggles its visibility.
      this.gui.ChannelDefinitionSetupUI.Enabled = false;
      this.gui.MiscellaneousVarSetupUI.Enabled = false;
    }

    /// <summary>
    /// Unlock all editable areas of the GUI (enable all user operation)
    /// </summary>
    public void UnlockCurrentSetup() {
      this.gui.ChannelDefinitionSetupUI.Enabled = true;
      this.gui.MiscellaneousVarSetupUI.Enabled = true;
    }

    /// <summary>
    /// Calls DefineChannels whether or not Refresh has ever run.
    /// </summary>
    public void ExitPage() {
      this.testSetup.DefineChannels();
    }
    #endregion

    #region Local Functions
    /// <summary>
    /// Spreads the current itemizer over both name coordinators and the channel controller.
    /// </summary>
    private void SetItemizer() {
      this.timeStampName.Itemizer = this.itemizer;
      this.indexName.Itemizer = this.itemizer;
      this.channelParamController.SetItemizer(this.itemizer);
    }
    private void SetMessenger() {
      this.timeStampName.Messenger = this.messenger;
      this.indexName.Messenger = this.messenger;
      this.channelParamController.SetMessenger(this.messenger);
    }
    /// <summary>
    /// Writes the time-stamp field's text straight into the optional data symbol definition.
    /// </summary>
    private void SetTimeStampValue(string text) {
      this.optionDatas.TimeStampSymbol = text;
    }
    private string GetTimeStampValue() {
      return this.optionDatas.TimeStampSymbol;
    }
    private string[] GetTimeStampCandidates() {
      // cannot set because names of these time data has not been given.
      return null;
    }
    private void SetIndexValue(string text) {
      this.optionDatas.IndexDataSymbol = text;
    }
    private string GetIndexValue() {
      return this.optionDatas.IndexDataSymbol;
    }
    private string[] GetIndexCandidates() {
      // cannot set because names of these index data has not been given.
      return null;
    }
    /// <summary>
    /// Each name field gets a StringProxy whose setter and getter go to optionDatas and whose
    /// enumerator returns null; the two middle arguments are passed as null.
    /// </summary>
    private void SetProxies() {
      this.timeStampName.Proxy = new StringProxy(
        new StringProxy.SetValueMethod(this.SetTimeStampValue),
        new StringProxy.GetValueMethod(this.GetTimeStampValue),
        null, null,
        new StringProxy.EnumeratingMethod(this.GetTimeStampCandidates)
      );
      this.indexName.Proxy = new StringProxy(
        new StringProxy.SetValueMethod(this.SetIndexValue),
        new StringProxy.GetValueMethod(this.GetIndexValue),
        null, null,
        new StringProxy.EnumeratingMethod(this.GetIndexCandidates)
      );
    }
    #endregion
  }
}
