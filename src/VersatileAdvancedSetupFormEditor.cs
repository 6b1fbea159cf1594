/*
 * Builds the advanced setup dialog lazily and wires it to the procedure, port and selector relay
 * scripts through four editors, one per pane. The first Refresh creates the form and editors and
 * hands them the stored itemizer and messenger; every Refresh then makes each editor re-read its
 * script and reapplies the lock state to the panes. Refresh must run before ShowForm, which
 * otherwise does nothing.
 */
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
public class VersatileAdvancedSetupFormEditor
    :   MultiAutoRefHolder
    ,   IItemizing
    ,   IMessaging
{
    private IVersatileProcedureScript           procedureSetup;
    private IMultiChannelPortScript             portSetup;
    private ISelectorSemiconductorRelayScript   selectorRelaySetup;
    private VersatileAdvancedSetupForm          form;
    private VersatileAdvancedOptionsEditor      advancedOptionsEditor;
    private ChannelSettingParamCollectionEditController channelSettingController;
    private VersatileAfterMeasurementSetupEditor afterMeasurementSetupEditor;
    private SelectorSemiconductorRelaySetupEditor selectorRelaySetupEditor;
    private IItemizer                           itemizer;
    private IMessenger                          messenger;

    /// <summary>
    /// True once the form and its four editors exist; guards the calls that reach them.
    /// </summary>
    private bool refreshed;
    /// <summary>
    /// Kept separately so a lock set before the form exists still takes effect at the next Refresh.
    /// </summary>
    private bool setupLocked;

    public VersatileAdvancedSetupFormEditor(IVersatileProcedureScript procedureSetup, IMultiChannelPortScript portSetup, ISelectorSemiconductorRelayScript selectorRelaySetup)
        : base(procedureSetup, portSetup, selectorRelaySetup)
    {
        if(procedureSetup == null || portSetup == null || selectorRelaySetup == null) throw new System.ArgumentNullException();

        this.procedureSetup = procedureSetup;
        this.portSetup      = portSetup;
        this.selectorRelaySetup = selectorRelaySetup;
        this.itemizer    = new ItemizerBase();
        this.messenger   = new MessageDialog();
        this.refreshed   = false;
        this.setupLocked = false;
    }

    public void ShowForm()
    {
        // Does nothing until Refresh has built the form.
        if(this.form != null) this.form.ShowDialog();
    }

    public void Refresh()
    {
        // The form and editors are created only once; later calls reuse them.
        if(!this.refreshed)
        {
            this.form                       = new VersatileAdvancedSetupForm();
            this.advancedOptionsEditor      = new VersatileAdvancedOptionsEditor(this.procedureSetup, form.OptionsUI);
            this.channelSettingController   = new ChannelSettingParamCollectionEditController(this.portSetup, form.ChannelSettingsUI);
            this.afterMeasurementSetupEditor = new VersatileAfterMeasurementSetupEditor(this.procedureSetup, form.AfterMeasurementSetupUI);
            this.selectorRelaySetupEditor   = new SelectorSemiconductorRelaySetupEditor(this.selectorRelaySetup, form.SelectorRelaySetupUI);
            // The stored services are pushed once the editors exist; the public setters forward
            // later changes directly.
            this.SetItemizer();
            this.SetMessenger();
            this.refreshed                  = true;
        }

        // Runs on every call, so reopening the dialog shows the scripts' current state.
        this.advancedOptionsEditor.Refresh();
        this.channelSettingController.Refresh();
        this.afterMeasurementSetupEditor.Refresh();
        this.selectorRelaySetupEditor.Refresh();

        this.form.OptionsUI.Enabled      = !this.setupLocked;
        this.form.ChannelSettingsUI.Enabled = !this.setupLocked;
        this.form.AfterMeasurementSetupUI.Enabled = !this.setupLocked;
        // The selector relay pane also needs the script's own Enabled flag, so it can stay
        // disabled while the rest is unlocked.
        this.form.SelectorRelaySetupUI.Enabled = !this.setupLocked && this.selectorRelaySetup.Enabled;
    }

    public void SetItemizer(IItemizer itemizer)
    {
        this.itemizer = itemizer;
        // Before the first Refresh only the field is stored, since the private overload reaches
        // editors that do not exist yet.
        if(this.refreshed) this.SetItemizer();
    }
    public void SetMessenger(IMessenger messenger)
    {
        this.messenger = messenger;
        if (this.refreshed) this.SetMessenger();
    }

    public void LockCurrentSetup()
    {
        // Without a form only the flag changes; Refresh applies it when the form is built.
        if(this.form != null)
        {
            this.form.OptionsUI.Enabled  = false;
            this.form.ChannelSettingsUI.Enabled = false;
            this.form.AfterMeasurementSetupUI.Enabled = false;
            this.form.SelectorRelaySetupUI.Enabled = false;
        }
        this.setupLocked = true;
    }
    public void UnlockCurrentSetup()
    {
        if(this.form != null)
        {
            this.form.OptionsUI.Enabled  = true;
            this.form.ChannelSettingsUI.Enabled = true;
            this.form.AfterMeasurementSetupUI.Enabled = true;
            // Unlocking does not force this pane on; it follows the script's Enabled flag, as
            // Refresh does.
            this.form.SelectorRelaySetupUI.Enabled = this.selectorRelaySetup.Enabled;
        }
        this.setupLocked = false;
    }

    /// <summary>
    /// Sends the current itemizer to all four editors; it requires the editors to have been built.
    /// </summary>
    private void SetItemizer()
    {
        this.advancedOptionsEditor.SetItemizer(this.itemizer);
        this.channelSettingController.SetItemizer(this.itemizer);
        this.afterMeasurementSetupEditor.SetItemizer(this.itemizer);
        this.selectorRelaySetupEditor.SetItemizer(this.itemizer);
    }
    private void SetMessenger()
    {
        this.advancedOptionsEditor.SetMessenger(this.messenger);
        this.channelSettingController.SetMessenger(this.messenger);
        this.afterMeasurementSetupEditor.SetMessenger(this.messenger);
        this.selectorRelaySetupEditor.SetMessenger(this.messenger);
    }
}
}
