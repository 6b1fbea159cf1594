/*
 * Binds a stop-condition script to its setup view: a proxy wraps the script, and each view
 * coordinator is handed the matching proxy member, so edits pass between view and script through
 * the proxy. Itemizer, messenger and keypad are fanned out to the coordinators. The enable/disable
 * value toggles parameter editability, and a name change refreshes the threshold proxy.
 */
using System;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvtSamplingStopConditionSetupEditor : SingleAutoRefHolder
	{
		IIvtSamplingStopConditionScript script;
		IvtSamplingStopConditionSetupProxy proxy;
		IIvtSamplingStopConditionSetupUI gui;

		public IvtSamplingStopConditionSetupEditor(IIvtSamplingStopConditionScript script, IIvtSamplingStopConditionSetupUI gui) : base(script) 
		{
			// base(script) has already run when this check executes; either null argument throws
			// ArgumentNullException.
			if(script == null || gui == null)
				throw new ArgumentNullException();
			this.script = script;
			proxy = new IvtSamplingStopConditionSetupProxy (this.script);
			this.gui = gui;

			this.gui.EnableDisableCoordinator.Proxy = proxy.EnableDisableProxy;
			// Toggling enable/disable immediately sets the view's ParameterEditable from
			// proxy.Enabled.
			proxy.EnableDisableProxy.ValueChanged += new System.EventHandler(EnableDisableProxy_ValueChanged);
			this.gui.EnableDalayCoordinator.Proxy = proxy.EnableDelayProxy;

			this.gui.NameCoordinator.Proxy = proxy.NameProxy;
			proxy.NameProxy.ValueChanged += new EventHandler(NameProxy_ValueChanged);

			this.gui.ThresholdCoordinator.Proxy = proxy.ThresholdProxy;
			this.gui.EventCoordinator.Proxy = proxy.EventProxy;
			this.gui.EventNoCoordinator.Proxy = proxy.EventNoProxy;
		}

		public void SetItemizer(Agilent.B1500.GuiModels.IItemizer itemizer) 
		{
			gui.EnableDisableCoordinator.Itemizer = itemizer;	
			gui.EnableDalayCoordinator.Itemizer =  itemizer;
			gui.NameCoordinator.Itemizer = itemizer;
			gui.ThresholdCoordinator.Itemizer = itemizer;
			gui.EventCoordinator.Itemizer = itemizer;
			gui.EventNoCoordinator.Itemizer = itemizer;
		}
		public void SetMessenger(Agilent.B1500.GuiModels.IMessenger messenger) 
		{
			gui.EnableDisableCoordinator.Messenger = messenger;
			gui.EnableDalayCoordinator.Messenger = messenger;
			gui.NameCoordinator.Messenger = messenger;
			gui.ThresholdCoordinator.Messenger = messenger;
			gui.EventCoordinator.Messenger = messenger;
			gui.EventNoCoordinator.Messenger = messenger;
		}
		/// <summary>
		/// Only the delay, threshold and event-number coordinators take the keypad; the other three
		/// get none.
		/// </summary>
		public void SetKeypad(Agilent.B1500.GuiModels.NumericKeyPad keypad) 
		{
			gui.EnableDalayCoordinator.SetKeypad (keypad);
			gui.ThresholdCoordinator.SetKeypad (keypad);
			gui.EventNoCoordinator.SetKeypad (keypad);
		}

		public void Refresh()
		{
			proxy.Refresh();
		}

		private void EnableDisableProxy_ValueChanged(object sender, EventArgs args)
		{
			gui.ParameterEditable = proxy.Enabled;
		}

		/// <summary>
		/// Whenever the name value changes, the threshold proxy is refreshed.
		/// </summary>
		private void NameProxy_ValueChanged(object sender, EventArgs args)
		{
			proxy.RefreshThresholdProxy();
		}
	}
}
