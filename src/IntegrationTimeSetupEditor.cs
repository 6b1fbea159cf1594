/*
 * Connects an ADC script to five integration time fields: mode, factor and auto zero for the high
 * resolution ADC, and mode and factor for the high speed ADC. An IntegrationTimeSetupProxy wraps
 * the script and supplies one proxy per field, which the editor hands to that field's coordinator.
 * The proxy gets two callbacks so it can enable the high speed fields itself. The editor enables
 * the high resolution fields only when the mode proxy offers candidates, and Refresh reapplies
 * that rule after reloading the proxy.
 */
using System;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IntegrationTimeSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging
	{
		private readonly IAdcScript abs;
	    private readonly IntegrationTimeSetupProxy proxy;

		private readonly IIntegrationTimeSetupUI gui;

		public IntegrationTimeSetupEditor(IAdcScript abs, IIntegrationTimeSetupUI gui)
			: base(abs)
		{
			if (abs == null || gui == null)
				throw new ArgumentNullException();

			this.abs = abs;
			// The proxy controls whether the high speed mode and factor fields are enabled through
			// these two callbacks.
			proxy = new IntegrationTimeSetupProxy(abs, SetHsModeFieldEnable, SetHsFactorFieldEnable);

		    this.gui = gui;
		    this.gui.HrAdcModeCoordinator.Proxy = proxy.HrModeProxy;
		    this.gui.HrAdcFactorCoordinator.Proxy = proxy.HrFactorProxy;
		    this.gui.HrAdcAutoZeroCoordinator.Proxy = proxy.HrAutoProxy;
		    this.gui.HsAdcModeCoordinator.Proxy = proxy.HsModeProxy;
		    this.gui.HsAdcFactorCoordinator.Proxy = proxy.HsFactorProxy;

		    // An empty high resolution mode candidate list disables all three high resolution
		    // fields; UpdateFields repeats this same check.
		    var hrAdcAvailable = (proxy.HrModeProxy.GetCandidates().Count!=0);
		    this.gui.HrAdcModeCoordinator.FieldEnabled = hrAdcAvailable;
		    this.gui.HrAdcFactorCoordinator.FieldEnabled = hrAdcAvailable;
		    this.gui.HrAdcAutoZeroCoordinator.FieldEnabled = hrAdcAvailable;
		}

		public void SetItemizer(IItemizer itemizer)
		{
		    this.gui.HrAdcModeCoordinator.Itemizer = itemizer;
		    this.gui.HrAdcFactorCoordinator.Itemizer = itemizer;
		    this.gui.HrAdcAutoZeroCoordinator.Itemizer = itemizer;
		    this.gui.HsAdcModeCoordinator.Itemizer = itemizer;
		    this.gui.HsAdcFactorCoordinator.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.gui.HrAdcModeCoordinator.Messenger = messenger;
			this.gui.HrAdcFactorCoordinator.Messenger = messenger;
			this.gui.HrAdcAutoZeroCoordinator.Messenger = messenger;
			this.gui.HsAdcModeCoordinator.Messenger = messenger;
			this.gui.HsAdcFactorCoordinator.Messenger = messenger;
		}

		/// <summary>
		/// Only the two factor fields are numeric text fields, so only they receive the keypad.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
		    this.gui.HrAdcFactorCoordinator.SetKeypad(keypad);
		    this.gui.HsAdcFactorCoordinator.SetKeypad(keypad);
		}

		public void Refresh()
		{
		    // The proxy is refreshed first so that the candidate count checked in UpdateFields
		    // reflects the current script.
		    proxy.Refresh();
		    UpdateFields();
		}

	    /// <summary>
	    /// The base holder is released before the proxy is disposed.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
	        base.Dispose(disposing);
	        if (disposing)
	            proxy.Dispose();
	    }

	    private void SetHsModeFieldEnable(bool enable)
	    {
	        gui.HsAdcModeCoordinator.FieldEnabled = enable;
	    }

	    private void SetHsFactorFieldEnable(bool enable)
	    {
	        gui.HsAdcFactorCoordinator.FieldEnabled = enable;
	    }

	    private void UpdateFields()
	    {
	        var hrAdcAvailable = (proxy.HrModeProxy.GetCandidates().Count!=0);
	        gui.HrAdcModeCoordinator.FieldEnabled = hrAdcAvailable;
	        gui.HrAdcFactorCoordinator.FieldEnabled = hrAdcAvailable;
	        gui.HrAdcAutoZeroCoordinator.FieldEnabled = hrAdcAvailable;
	    }
    }
}
