/*
 * Edits a list-sweep IV test setup through its UI by building one child editor for each part of
 * the setup: primary and secondary sweep, timing, bias, range, ADC integration, advanced options,
 * pulse and SPGU. The constructor picks a mainframe type from the exact configuration type and
 * passes it to each child editor that takes one. It also hooks the option buttons and creates a
 * default itemizer, messenger and keypad. The first Refresh assigns the stop-condition proxy and
 * pushes the itemizer, messenger and keypad to every child. Each Refresh then reloads all fields.
 * Later SetItemizer and SetMessenger calls are forwarded straight to the children.
 */
using Agilent.B1500.DataModels ;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels ;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface ;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface ;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using System ;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {

  public class IvListSweepMeasurementSetupEditor : MultiAutoRefHolder, ISetupPageEditor, IMessaging, IItemizing, IDisposable {

    /// <summary>
    /// Throws ArgumentNullException when abs or gui is null. The pulse script is cached in
    /// pulseScript after AddAutoRef registers it, because later code reads its Sequence.Count to
    /// decide whether the setup is pulsed.
    /// </summary>
    public IvListSweepMeasurementSetupEditor (IIvListSweepTestSetup abs, IIvListSweepMeasurementSetupUI gui, IPrimitiveTestSetupEditorConfiguration configuration) : base (abs) {
      if (null == abs || null == gui) {
        throw new ArgumentNullException();
      }
      this.abs = abs ;
      AddAutoRef(pulseScript = abs.Function.Pulse);
      this.gui = gui ;
      this.configuration = configuration;
      int mainFrameType = 0;
      // The exact runtime type is compared, so a subclass of either configuration type falls
      // through to mainFrameType 0. The mainFrameType value is passed unchanged to every child editor that
      // takes one.
      if (configuration.GetType() == typeof(AgE5270BPrimitiveTestSetupEditorConfiguration)) {
        mainFrameType = 1;
      } else if (configuration.GetType() == typeof(AgB2900APrimitiveTestSetupEditorConfiguration)) {
        mainFrameType = 2;
      }
      this.var1SetupEditor = new IvListSweepVar1SetupEditor(abs.Function.Sweep.Primary, gui.Var1SetupUI, mainFrameType) ;
      // A power compliance change in the primary sweep editor re-runs UpdateConditionField, so the
      // stop-condition field is asserted again.
      this.var1SetupEditor.PowerComplianceChanged += new EventHandler(var1SetupEditor_PowerComplianceChanged);
      this.var2SetupEditor = new IvListSweepVar2SetupEditor(abs.Function.Sweep.Secondary, gui.Var2SetupUI, mainFrameType) ;
      this.timingEditor = new IvListSweepTimingSetupEditor(abs.Function.Timing, gui.TimingSetupUI, mainFrameType) ;
      this.biasParamController = new BiasParamCollectionEditController(abs.Function.Bias, gui.BiasSequenceSetupUI) ;
      this.rangeSetupEditor = new SmuRangeSetupFormEditor(abs.Function.Monitor, mainFrameType) ;
      gui.OptionButtonsUI.RangeClicked += new EventHandler(OptionButtonsUI_RangeClicked);
      this.adcIntegTimeSetupEditor = new AdcIntegrationTimeSetupFormEditor(abs.Function.Monitor, abs.Function.Adc, mainFrameType) ;
      gui.OptionButtonsUI.AdcIntegClicked += new EventHandler(OptionButtonsUI_AdcIntegClicked);
      this.advancedSetupEditor = new AdvancedSetupFormEditor(abs.Function.Wait, abs.Function.Port, abs.Function.SelectorRelay, abs.Function.Sweep.Primary, mainFrameType) ;
      gui.OptionButtonsUI.AdvancedClicked += new EventHandler(OptionButtonsUI_AdvancedClicked);
      this.pulseEditor = new MultiChannelIvPulseSetupEditor(abs.Function.Adc, abs.Function.Pulse, mainFrameType) ;
      gui.OptionButtonsUI.PulseSetupClicked += new EventHandler(OptionButtonsUI_PulseSetupClicked);
      // When there is no SPGU pulse, a parameterless SpguPulseSetupFormEditor is still created.
      // This means Lock/Unlock, Dispose and the Set* methods never meet a null field; the SPGU
      // click handler is attached in either case.
      gui.OptionButtonsUI.SpguSetupClicked += new EventHandler(OptionButtonsUI_SpguSetupClicked);
      if (null != abs.Function.Spgu.Pulse) {
        this.spguSetupEditor = new SpguPulseSetupFormEditor(abs.Function.Spgu);
        gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
      } else {
        this.spguSetupEditor = new SpguPulseSetupFormEditor();
        gui.OptionButtonsUI.SpguSetupButtonEnabled = false;
      }
      // Both coordinators come from the UI once. timingDelayScalar is enabled or disabled by pulse
      // state in UpdateFileds. conditionSweep gets its proxy on the first Refresh.
      timingDelayScalar  = gui.TimingSetupUI.DelaySclrCoordinator ;
      conditionSweep = gui.ConditionSetupUI.ConditionCoordinator;
      // These defaults reach the children only on the first Refresh, or sooner through a public
      // SetItemizer or SetMessenger after that. The keypad's function and variable lists come from
      // abs through QueryFunctions and QueryVariables.
      this.itemizer = new ItemizerBase() ;
      this.messenger = new MessageDialog() ;
      this.keypad = new NumericKeyPad() ;
      this.keypad.SetFunctionsQuery(new NumericKeyPad.FunctionsQuery(QueryFunctions));
      this.keypad.SetVariablesQuery(new NumericKeyPad.VariablesQuery(QueryVariables));
      // Stays false until the first Refresh has done the one-time wiring.
      this.refreshed = false ;
    }
    
    /// <summary>
    /// Child editors are disposed in the reverse of their construction order, spguSetupEditor first
    /// and var1SetupEditor last, and the base Dispose runs after them.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        this.spguSetupEditor.Dispose();
        this.pulseEditor.Dispose();
        this.advancedSetupEditor.Dispose();
        this.adcIntegTimeSetupEditor.Dispose();
        this.rangeSetupEditor.Dispose();
        this.biasParamController.Dispose();
        this.timingEditor.Dispose();
        this.var2SetupEditor.Dispose();
        this.var1SetupEditor.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The UI is hidden while fields update and shown again at the end. SetProxies must run before
    /// UpdateFileds, because UpdateConditionField calls through conditionSweep.Proxy, which
    /// SetConditionProxies assigns.
    /// </summary>
    public void Refresh (

      ) {
      gui.Visible = false ;
      if (false == refreshed) {
        SetProxies();
        SetItemizer() ;
        SetMessenger() ;
        SetKeypad() ;
        refreshed = true ;
      }
      UpdateFileds();
      gui.Visible = true ;
    }
    
    /// <summary>
    /// Before the first Refresh the itemizer is only stored. Refresh later hands it to every child,
    /// so calling this early or late gives the same final wiring.
    /// </summary>
    public void SetItemizer (IItemizer itemizer) {
      this.itemizer = itemizer;
      if (true == refreshed) {
        SetItemizer() ;
      }
    }

    /// <summary>
    /// Same pattern as SetItemizer: the messenger is stored, and it is forwarded only once
    /// refreshed is true.
    /// </summary>
    public void SetMessenger (IMessenger messenger) {
      this.messenger = messenger;
      if (true == refreshed) {
        SetMessenger() ;
      }
    }
    
    /// <summary>
    /// Disables the five inline UI panels and locks the range, advanced, pulse and SPGU dialog
    /// editors. UnlockCurrentSetup reverses the same set.
    /// </summary>
    public void LockCurrentSetup (


      ) {
      gui.Var1SetupUI.Enabled = false;
      gui.Var2SetupUI.Enabled = false;
      gui.TimingSetupUI.Enabled = false ;
      gui.ConditionSetupUI.Enabled = false;
      gui.BiasSequenceSetupUI.Enabled = false ;
      rangeSetupEditor.LockCurrentSetup() ;
      advancedSetupEditor.LockCurrentSetup() ;
      pulseEditor.LockUI();
      spguSetupEditor.LockCurrentSetup();
    }
    
    public void UnlockCurrentSetup (


      ) {
      gui.Var1SetupUI.Enabled = true;
      gui.Var2SetupUI.Enabled = true;
      gui.TimingSetupUI.Enabled = true ;
      gui.ConditionSetupUI.Enabled = true;
      gui.BiasSequenceSetupUI.Enabled = true ;
      rangeSetupEditor.UnlockCurrentSetup() ;
      advancedSetupEditor.UnlockCurrentSetup() ;
      pulseEditor.UnlockUI();
      spguSetupEditor.UnlockCurrentSetup();
    }

    /// <summary>
    /// Leaving the page calls Inspect on the function setup; no editor state is changed here.
    /// </summary>
    public void ExitPage (


      ) {
      abs.Function.Inspect() ;
    }

    private void SetProxies (


      ) {
      SetConditionProxies() ;
    }

    /// <summary>
    /// After each child refreshes, pulse state is taken from the pulse script. For example,
    /// Sequence.Count 2 shows the pulse button, hides the range button and disables the delay
    /// field. Count 0 does the reverse.
    /// </summary>
    private void UpdateFileds (


      ) {
      UpdatePrimaryField() ;
      UpdateSecondaryField() ;
      UpdateTimingField() ;
      UpdateConstantsField() ;
      UpdateConditionField() ;
      UpdateSpguSetupButton();
      bool pulsed = pulseScript.Sequence.Count > 0;
      gui.OptionButtonsUI.PulseButtonVisibled = pulsed;
      gui.OptionButtonsUI.RangeButtonVisibled = !pulsed;
      timingDelayScalar.FieldEnabled = !pulsed;
    }

    private void UpdatePrimaryField (


      ) {
      this.var1SetupEditor.Refresh();
    }

    private void UpdateSecondaryField (


      ) {
      this.var2SetupEditor.Refresh();
    }

    private void UpdateTimingField (


      ) {
      this.timingEditor.Refresh();
    }

    private void UpdateConstantsField (


      ) {
      this.biasParamController.Refresh();
    }

    /// <summary>
    /// Calls AssertValueChange on the proxy built by SetConditionProxies; this also runs on every
    /// Refresh and on each primary-sweep power compliance change.
    /// </summary>
    private void UpdateConditionField (


      ) {
      conditionSweep.Proxy.AssertValueChange();
    }

    /// <summary>
    /// A non-empty SPGU pulse sequence wins over a non-empty ALWG list, so if both are present the
    /// pulse form is used. When the current editor is the wrong kind, it is disposed and replaced.
    /// The new editor is given the current itemizer, messenger and keypad right away, since the
    /// one-time wiring in Refresh will not run again. If neither is present the button is disabled,
    /// but the existing editor is kept.
    /// </summary>
    private void UpdateSpguSetupButton() {
      if (null != abs.Function.Spgu.Pulse && 0 < abs.Function.Spgu.Pulse.Sequence.Count) {
        gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
        gui.OptionButtonsUI.SwitchToSpguPulseButton();
        if (!(spguSetupEditor is SpguPulseSetupFormEditor)) {
          this.spguSetupEditor.Dispose();
          this.spguSetupEditor = new SpguPulseSetupFormEditor(abs.Function.Spgu);
          spguSetupEditor.SetItemizer(itemizer);
          spguSetupEditor.SetMessenger(messenger);
          spguSetupEditor.SetKeypad(keypad);
        }
      } else if (null != abs.Function.Spgu.Alwg && 0 < abs.Function.Spgu.Alwg.Count) {
        gui.OptionButtonsUI.SpguSetupButtonEnabled = true;
        gui.OptionButtonsUI.SwitchToSpguAlwgButton();
        if (!(spguSetupEditor is SpguAlwgSetupFormEditor)) {
          this.spguSetupEditor.Dispose();
          this.spguSetupEditor = new SpguAlwgSetupFormEditor(abs.Function.Spgu);
          spguSetupEditor.SetItemizer(itemizer);
          spguSetupEditor.SetMessenger(messenger);
          spguSetupEditor.SetKeypad(keypad);
        }
      } else {
        gui.OptionButtonsUI.SpguSetupButtonEnabled = false;
      }
    }

    /// <summary>
    /// Forwards the itemizer to all nine child editors and to the condition coordinator.
    /// </summary>
    private void SetItemizer (
      
      ) {
      this.var1SetupEditor.SetItemizer(itemizer) ;
      this.var2SetupEditor.SetItemizer(itemizer);
      this.timingEditor.SetItemizer(itemizer) ;
      this.biasParamController.SetItemizer(itemizer) ;
      this.rangeSetupEditor.SetItemizer(itemizer) ;
      this.adcIntegTimeSetupEditor.SetItemizer(itemizer) ;
      this.advancedSetupEditor.SetItemizer(itemizer) ;
      this.pulseEditor.SetItemizer(itemizer) ;
      this.spguSetupEditor.SetItemizer(itemizer);
      conditionSweep.Itemizer = itemizer ;
    }

    /// <summary>
    /// Forwards the messenger to the same nine editors and the condition coordinator.
    /// </summary>
    private void SetMessenger (
      
      ) {
      this.var1SetupEditor.SetMessenger(messenger) ;
      this.var2SetupEditor.SetMessenger(messenger);
      this.timingEditor.SetMessenger(messenger) ;
      this.biasParamController.SetMessenger(messenger) ;
      this.rangeSetupEditor.SetMessenger(messenger) ;
      this.adcIntegTimeSetupEditor.SetMessenger(messenger) ;
      this.advancedSetupEditor.SetMessenger(messenger) ;
      this.pulseEditor.SetMessenger(messenger) ;
      this.spguSetupEditor.SetMessenger(messenger);
      conditionSweep.Messenger = messenger ;
    }

    /// <summary>
    /// The keypad goes to the nine child editors only; the condition coordinator does not receive
    /// it.
    /// </summary>
    private void SetKeypad(
      
      ) {
      this.var1SetupEditor.SetKeypad(keypad) ;
      this.var2SetupEditor.SetKeypad(keypad);
      this.timingEditor.SetKeypad(keypad) ;
      this.biasParamController.SetKeypad(keypad) ;
      this.rangeSetupEditor.SetKeypad(keypad) ;
      this.adcIntegTimeSetupEditor.SetKeypad(keypad) ;
      this.advancedSetupEditor.SetKeypad(keypad) ;
      this.pulseEditor.SetKeypad(keypad) ;
      this.spguSetupEditor.SetKeypad(keypad);
    }

    /// <summary>
    /// Called back by the keypad. Both lists come from abs when the keypad asks.
    /// </summary>
    private string[] QueryFunctions(){
      return (this.abs).QueryExternalFunctions();
    }
    
    private string[] QueryVariables(){
      return (this.abs).QueryExternalVariables();
    }
    /// <summary>
    /// These five accessors all point at the primary sweep's stop condition, its script and its
    /// candidate set. The condition field therefore edits only the primary sweep.
    /// </summary>
    private void SetConditionValue(IDescriptor dsc){
      abs.Function.Sweep.Primary.StopCondition = dsc;
    }
    private IDescriptor GetConditionValue(){
      return abs.Function.Sweep.Primary.StopCondition;
    }
    private void SetConditionScript(string text){
      abs.Function.Sweep.Primary.StopConditionScript = text;
    }
    private string GetConditionScript(){
      return abs.Function.Sweep.Primary.StopConditionScript;
    }
    private IDescriptorSet GetConditionCandidates(){
      return abs.Function.Sweep.Primary.StopConditions;
    }
    /// <summary>
    /// The coordinator reads and writes the stop condition only through these delegates, so it
    /// needs no reference to abs.
    /// </summary>
    private void SetConditionProxies() {
      conditionSweep.Proxy = new DescriptorProxy(
        new DescriptorProxy.SetValueMethod(SetConditionValue),
        new DescriptorProxy.GetValueMethod(GetConditionValue),
        new DescriptorProxy.SetScriptMethod(SetConditionScript),
        new DescriptorProxy.GetScriptMethod(GetConditionScript),
        new DescriptorProxy.EnumeratingMethod(GetConditionCandidates)
        );
    }

    /// <summary>
    /// The range editor is refreshed from the monitor setup before its form is shown.
    /// </summary>
    private void OptionButtonsUI_RangeClicked(object sender, EventArgs args){
      this.rangeSetupEditor.Refresh();
      this.rangeSetupEditor.ShowForm();
    }
    /// <summary>
    /// Without write access the ADC editor is locked before it is shown. The form depends on the
    /// pulse state: Sequence.Count 0 opens the plain form, and any higher count opens the pulsed
    /// form.
    /// </summary>
    private void OptionButtonsUI_AdcIntegClicked(object sender, EventArgs args){
      if (!Profile.UserAccountControl.WriteAccess) {
        this.adcIntegTimeSetupEditor.LockUI();
      }
      if (0 == this.pulseScript.Sequence.Count) {
        this.adcIntegTimeSetupEditor.ShowForm();
      } else {
        this.adcIntegTimeSetupEditor.ShowPulsedForm();
      }
    }

    /// <summary>
    /// The advanced editor is refreshed, made read-only when write access is missing, refreshed
    /// again and then shown.
    /// </summary>
    private void OptionButtonsUI_AdvancedClicked(object sender, EventArgs args){
      this.advancedSetupEditor.Refresh();
      if (!Profile.UserAccountControl.WriteAccess) {
        this.advancedSetupEditor.SetReadOnly();
      }
      this.advancedSetupEditor.Refresh();
      this.advancedSetupEditor.ShowForm();
    }

    /// <summary>
    /// Without write access the pulse editor's UI is locked before the form opens.
    /// </summary>
    private void OptionButtonsUI_PulseSetupClicked(object sender, EventArgs args){
      if (!Profile.UserAccountControl.WriteAccess) {
        this.pulseEditor.LockUI();
      }
      this.pulseEditor.ShowForm();
    }

    /// <summary>
    /// Uses whichever SPGU editor UpdateSpguSetupButton last chose, pulse or ALWG; without write
    /// access it is locked first.
    /// </summary>
    private void OptionButtonsUI_SpguSetupClicked(object sender, EventArgs args){
      if (!Profile.UserAccountControl.WriteAccess) {
        this.spguSetupEditor.LockCurrentSetup();
      }
      this.spguSetupEditor.ShowForm();
    }

    private void var1SetupEditor_PowerComplianceChanged(object sender, EventArgs e) {
      UpdateConditionField();
    }

    private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IIvListSweepTestSetup abs ;
    /// <summary>
    /// The same object as abs.Function.Pulse, captured in the constructor.
    /// </summary>
    private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelIvPulseScript pulseScript;
    private IIvListSweepMeasurementSetupUI gui ;
    private IPrimitiveTestSetupEditorConfiguration configuration;
    private IvListSweepVar1SetupEditor var1SetupEditor ;
    private IvListSweepVar2SetupEditor var2SetupEditor;
    private IvListSweepTimingSetupEditor timingEditor;
    private BiasParamCollectionEditController biasParamController ;
    private SmuRangeSetupFormEditor rangeSetupEditor ;
    private AdcIntegrationTimeSetupFormEditor adcIntegTimeSetupEditor;
    private AdvancedSetupFormEditor advancedSetupEditor ;
    /// <summary>
    /// Its runtime type may be swapped between the pulse and ALWG editors by UpdateSpguSetupButton,
    /// so other code must not keep a separate reference to it.
    /// </summary>
    private SpguSetupFormEditor spguSetupEditor;
    private MultiChannelIvPulseSetupEditor pulseEditor;
    private INumericTextFieldCoordinator timingDelayScalar ;
    private IDescriptorFieldCoordinator conditionSweep;
    private IItemizer itemizer ;
    private IMessenger messenger ;
    private NumericKeyPad keypad ;
    /// <summary>
    /// Guards the one-time wiring in Refresh and decides whether SetItemizer and SetMessenger
    /// forward immediately.
    /// </summary>
    private bool refreshed ;
  }
}
