/*
 * Connects the bias-hold combo box on an after-measurement pane to the bias-retention settings of
 * a post-output script. The constructor registers the script, its BiasRetentions set and each
 * descriptor in that set with the base holder. It then installs a DescriptorProxy on the pane's
 * coordinator. The proxy's delegates read and write BiasRetention and BiasRetentionScript, and
 * they offer BiasRetentions as the candidates. Refresh marks the candidates and then the value as
 * changed on that proxy.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using System;
	using Agilent.B1500.GuiModels;
	using Agilent.B1500.InterOpModels;
	using Agilent.B1500.DataModels;
	using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
	using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;


	public class AfterMeasurementBiasHoldSetupEditor : MultiAutoRefHolder
	{
		private IPostOutputScript abs;

		private IAfterMeasurementBiasHoldSetupUI gui;

		private IDescriptorFieldCoordinator biasHold;

		#region constructors
		public AfterMeasurementBiasHoldSetupEditor (IPostOutputScript abs, IAfterMeasurementBiasHoldSetupUI gui)
			: base(new object[] {abs})
		{
			if (abs == null || gui == null)
			{
				throw new ArgumentNullException();
			}
			else
			{
				this.abs	= abs;
				this.gui	= gui;

				// The set is enumerated once, so descriptors added to BiasRetentions after
				// construction are not registered here.
				base.AddAutoRef(abs.BiasRetentions);
				foreach (IDescriptor desc in abs.BiasRetentions.ToArray())
				{
					base.AddAutoRef(desc);
				}

				// GetCoordinator must come first, because SetProxies writes to biasHold.Proxy.
				GetCoordinator();
				SetProxies();
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Uses the proxy that SetProxies installed and raises the candidate change before the
		/// value change.
		/// </summary>
		public void Refresh()
		{
			((IDescriptorProxyManip) biasHold.Proxy).AssertCandidatesChange();
			((IDescriptorProxyManip) biasHold.Proxy).AssertValueChange();
		}

		/// <summary>
		/// The itemizer and messenger go straight to the pane's coordinator, not through this
		/// editor.
		/// </summary>
		public void SetItemizer (IItemizer itemizer)
		{
			gui.BiasHoldCoordinator.Itemizer = itemizer;
		}

		public void SetMessenger (IMessenger messenger)
		{
			gui.BiasHoldCoordinator.Messenger = messenger;
		}

		public void LockCurrentSetup()
		{
			gui.Enabled = false;
		}

		public void UnlockCurrentSetup()
		{
			gui.Enabled = true;
		}
		#endregion

		#region private methods
		private void GetCoordinator()
		{
			biasHold = gui.BiasHoldCoordinator;
		}
		
		public void SetProxies()
		{
			biasHold.Proxy = new DescriptorProxy(
				new DescriptorProxy.SetValueMethod		(this.SetBiasHoldValue),
				new DescriptorProxy.GetValueMethod		(this.GetBiasHoldValue),
				new DescriptorProxy.SetScriptMethod		(this.SetBiasHoldScript),
				new DescriptorProxy.GetScriptMethod		(this.GetBiasHoldScript),
				new DescriptorProxy.EnumeratingMethod	(this.GetBiasHoldCandidates)
				);
		}

		/// <summary>
		/// The proxy delegates pass values straight through to the script, with no checks here.
		/// </summary>
		private void SetBiasHoldValue(IDescriptor dsc)
		{
			abs.BiasRetention = dsc;
		}
		private IDescriptor GetBiasHoldValue()
		{
			return abs.BiasRetention;
		}

		private void SetBiasHoldScript(string value)
		{
			abs.BiasRetentionScript = value;
		}
		private string GetBiasHoldScript()
		{
			return abs.BiasRetentionScript;
		}

		private IDescriptorSet GetBiasHoldCandidates()
		{
			return abs.BiasRetentions;
		}
		#endregion  private methods
	}
}
