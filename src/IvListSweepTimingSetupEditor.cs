/*
 * Connects an IV list sweep timing script to its setup UI. The constructor wraps the script in a
 * proxy and gives the proxy's hold time, delay time and scalar delay time parts to the UI's three
 * coordinators. Each setter then hands the same itemizer, messenger or keypad to all three
 * coordinators, and Refresh delegates to the proxy. Both the script and the UI are required.
 */
using System;

using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
  public class IvListSweepTimingSetupEditor : SingleAutoRefHolder
  {
    public IvListSweepTimingSetupEditor(IIvListSweepTimingScript abs, IIvListSweepTimingSetupUI gui, int MainFrameType)
      : base(abs)
    {
      if (abs == null || gui == null)
      {
        throw new ArgumentNullException();
      }

      this.abs = abs;
      proxy = new IvListSweepTimingSetupProxy(this.abs);
      this.gui = gui;
      this.gui.HoldCoordinator.Proxy = proxy.HoldTimeProxy;
      this.gui.DelayCoordinator.Proxy = proxy.DelayTimeProxy;
      this.gui.DelaySclrCoordinator.Proxy = proxy.DelayTimeSclrProxy;
      // Only a mainframe type of 2 turns on the scalar delay time; any other value turns it off.
      if (MainFrameType == 2)
      {
        this.gui.DelayTimeScalar = true;
      }
      else
      {
        this.gui.DelayTimeScalar = false;
      }
    }

    public void SetItemizer(IItemizer itemizer)
    {
      gui.HoldCoordinator.Itemizer = itemizer;
      gui.DelayCoordinator.Itemizer = itemizer;
      gui.DelaySclrCoordinator.Itemizer = itemizer;
    }

    public void SetMessenger(IMessenger messenger) {
      gui.HoldCoordinator.Messenger = messenger;
      gui.DelayCoordinator.Messenger = messenger;
      gui.DelaySclrCoordinator.Messenger = messenger;
    }

    public void SetKeypad(NumericKeyPad keypad)
    {
      gui.HoldCoordinator.SetKeypad(keypad);
      gui.DelayCoordinator.SetKeypad(keypad);
      gui.DelaySclrCoordinator.SetKeypad(keypad);
    }
     
    public void Refresh()
    {
      proxy.Refresh();
    }

    private IIvListSweepTimingScript abs;
    private IvListSweepTimingSetupProxy proxy;
    private IIvListSweepTimingSetupUI gui;
  }
}
