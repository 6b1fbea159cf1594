using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Ssi = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using TstSsi  = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
/// <summary>
/// Editor for script of secondary IV-list sweep variation named 'Setup with power in 2nd column'.
/// The editor makes association between abstraction class and GUI services.
/// For optimized partitioning of test operation and method editors, this class is written in a new plugin(dll) .
/// </summary>
public class IvListSweepVar2SetupEditor : SingleAutoRefHolder
{
    // secondary sweep script model
    private TstSsi.ISecondaryIvListSweepScript abs;

    // editable parameter proxies
    private IvListSweepVar2SetupProxy proxy;

    // GUI service proxies 
    private IIvListSweepVar2SetupUI gui; 

    /// <summary>
    /// Default ctor.
    /// </summary>
    public IvListSweepVar2SetupEditor(
            TstSsi.ISecondaryIvListSweepScript abs, // abstraction class(editor target)
            IIvListSweepVar2SetupUI gui,     // container of GUI service
            int MainFrameType)
            : base(abs) // auto refresher should know target
    {
        if (abs == null || gui == null)
            throw new ArgumentNullException();

        // The proxy is built from the stored target, so the editor and the proxy always edit the
        // same script.
        this.abs = abs; // to prevent burst call of 'GuiModels.SetScript' in ctor
        this.proxy = new IvListSweepVar2SetupProxy(this.abs);
        this.gui = gui;
        // Reading each proxy property here creates all five proxies. The proxy's refresh casts
        // every one of them and needs them to exist first.
        this.gui.UnitCoordinator.Proxy = proxy.UnitProxy;
        this.gui.NameCoordinator.Proxy = proxy.NameProxy;
        this.gui.SourcesCoordinator.Proxy = proxy.SourcesProxy;
        this.gui.ComplianceCoordinator.Proxy = proxy.ComplianceProxy;
        this.gui.PwrCompCoordinator.Proxy = proxy.PwrCompProxy;

        // The editor starts hidden when the secondary sweep is off.
        this.gui.Visible = abs.Sweep.Enabled;

        // Power compliance is editable on every frame type except 2.
        if (MainFrameType == 2)
            this.gui.PwrCompEnabled = false;
        else
            this.gui.PwrCompEnabled = true;
    }

    /// <summary>
    /// Injector for text field Itemizer.
    /// </summary>
    public void SetItemizer(IItemizer itemizer)
    {
        // The same itemizer is shared by all five fields.
        gui.UnitCoordinator.Itemizer = itemizer;

        gui.NameCoordinator.Itemizer = itemizer;
        gui.SourcesCoordinator.Itemizer = itemizer;
        gui.ComplianceCoordinator.Itemizer = itemizer;
        gui.PwrCompCoordinator.Itemizer = itemizer;
    }

    /// <summary>
    /// Injector for text field Messenger.
    /// </summary>
    public void SetMessenger(IMessenger messenger)
    {
        // The same messenger is shared by all five fields.
        gui.UnitCoordinator.Messenger = messenger;

        gui.NameCoordinator.Messenger = messenger;
        gui.SourcesCoordinator.Messenger = messenger;
        gui.ComplianceCoordinator.Messenger = messenger;
        gui.PwrCompCoordinator.Messenger = messenger;
    }

    /// <summary>
    /// Injector for 'NumericKeyPad'.
    /// </summary>
    public void SetKeypad(NumericKeyPad keypad)
    {
        // Only the numeric fields take a keypad; the unit and name fields do not get one.
        gui.SourcesCoordinator.SetKeypad(keypad);
        gui.ComplianceCoordinator.SetKeypad(keypad);
        gui.PwrCompCoordinator.SetKeypad(keypad);
    }

    /// <summary>
    /// Fresher by auto reference holder.
    /// </summary>
    public void Refresh()
    {
        // refreshing for secondary sweep script should go through loop-sweep 
        // that has the secondary one
        if (abs.Sweep.Enabled)
            proxy.Refresh();

        // Visibility is updated even when the refresh is skipped, so turning the sweep off hides
        // the editor.
        gui.Visible = abs.Sweep.Enabled;
    }
}
}
