/*
 * Binds the high-speed ADC mode and averaging factor of an IAdcScript to two coordinators on an
 * integration-time UI. The constructor builds one AgB2900AIntegrationTimeSetupProxy from the
 * script and hands its two value proxies to the coordinators. The proxy calls back into
 * SetHsModeFieldEnable and SetHsFactorFieldEnable to enable or disable each field. An itemizer,
 * messenger or keypad supplied later is forwarded to the coordinators, and Refresh tells the proxy
 * that the script values may have changed.
 */
using System;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class AgB2900AIntegrationTimeSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging
	{
		private IAdcScript abs = null;
		private AgB2900AIntegrationTimeSetupProxy proxy = null;
		private IIntegrationTimeSetupUI gui = null;

		public AgB2900AIntegrationTimeSetupEditor( IAdcScript abs, IIntegrationTimeSetupUI gui)
			: base( abs)
		{
			// Both arguments are required; a null for either throws before any proxy is built.
			if( abs == null || gui == null)
				throw new ArgumentNullException();

			this.abs = abs;
			this.proxy = new AgB2900AIntegrationTimeSetupProxy(
				abs, 
				new AgB2900AIntegrationTimeSetupProxy.Toggle(this.SetHsModeFieldEnable),
				new AgB2900AIntegrationTimeSetupProxy.Toggle(this.SetHsFactorFieldEnable)
				);
			this.gui = gui;
			this.gui.HsAdcModeCoordinator.Proxy = this.proxy.HsModeProxy;
			this.gui.HsAdcFactorCoordinator.Proxy = this.proxy.HsFactorProxy;
		}

		public void SetItemizer( IItemizer itemizer)
		{
			this.gui.HsAdcModeCoordinator.Itemizer = itemizer;
			this.gui.HsAdcFactorCoordinator.Itemizer = itemizer;
		}

		public void SetMessenger( IMessenger messenger)
		{
			this.gui.HsAdcModeCoordinator.Messenger = messenger;
			this.gui.HsAdcFactorCoordinator.Messenger = messenger;

		}

		public void SetKeypad( NumericKeyPad keypad)
		{
			// Only the numeric factor coordinator gets the keypad; the mode field is a descriptor
			// choice.
			this.gui.HsAdcFactorCoordinator.SetKeypad( keypad);
		}

		public void Refresh()
		{
			this.proxy.Refresh();
			this.UpdateFields();
		}

		protected override void Dispose( bool disposing
		)
		{
			base.Dispose( disposing);
			// The proxy is owned here and is disposed only on an explicit dispose, after the base
			// class has done its own cleanup.
			if( disposing == true)
			{
				this.proxy.Dispose();
			}
		}

		private void SetHsModeFieldEnable( bool enable)
		{
			this.gui.HsAdcModeCoordinator.FieldEnabled = enable;
		}

		private void SetHsFactorFieldEnable( bool enable)
		{
			this.gui.HsAdcFactorCoordinator.FieldEnabled = enable;
		}

		private void UpdateFields()
		{
		}
	}
}
