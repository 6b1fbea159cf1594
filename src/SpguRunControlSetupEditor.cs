/*
 * Binds the run-control choice of a pulse script (continuous, burst count or duration) to its
 * setup UI. The constructor takes the count and duration field coordinators from the UI and
 * subscribes to its three selection events. Refresh must run before the fields show values: the
 * first call builds numeric proxies whose callbacks read and write the script, and every call
 * reattaches them and reselects the UI from Effective.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguRunControlSetupEditor : SingleAutoRefHolder
	{
		private ISpguRunControlScript abs = null;
		private ISpguRunControlSetupUI gui = null;
		private INumericTextFieldCoordinator count;
		private INumericTextFieldCoordinator duration;
		/// <summary>
		/// Built on the first Refresh only; a mode that the script lacks gets a bare NumericProxy
		/// with no callbacks.
		/// </summary>
		private INumericProxy countProxy = null;
		private INumericProxy durationProxy = null;
		private Boolean refreshed = false;

		public SpguRunControlSetupEditor(ISpguRunControlScript abs, ISpguRunControlSetupUI gui)
			: base(abs)
		{
			Throw.ForNullArgs(abs, gui);

			this.abs = abs;
			this.gui = gui;
			this.count = gui.CountCoordinator;
			this.duration = gui.DurationCoordinator;

			gui.OnContinuousSelected += new EventHandler(OnContinuousSelected);
			gui.OnBurstSelected += new EventHandler(OnBurstSelected);
			gui.OnDurationSelected += new EventHandler(OnDurationSelected);
		}

		public void Refresh()
		{
			if (!refreshed)
			{
				CreateProxies();
				refreshed = true;
			}

			SetProxies();
			UpdateSelection();
		}

		public void SetItemizer(IItemizer itemizer)
		{
			count.Itemizer = itemizer;
			duration.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			count.Messenger = messenger;
			duration.Messenger = messenger;
		}

		public void SetKeypad(NumericKeyPad keypad)
		{
			count.SetKeypad(keypad);
			duration.SetKeypad(keypad);
		}

		protected void UpdateFields()
		{
			((INumericProxyManip)(count.Proxy)).AssertValueChange();
			((INumericProxyManip)(duration.Proxy)).AssertValueChange();
		}

		public void CreateProxies()
		{
			// The count callbacks dereference abs.Burst, so a wired proxy is made only when the
			// burst mode exists; the burst value that is edited is its Count.
			if (abs.Burst!=null)
                countProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(SetCountValue),
					new NumericProxy.GetValueMethod(GetCountValue),
					new NumericProxy.SetScriptMethod(SetCountScript),
					new NumericProxy.GetScriptMethod(GetCountScript),
					new NumericProxy.EnumeratingMethod(GetCountCandidates));
			else
				countProxy = new NumericProxy();
			// The duration proxy follows the same rule and also reports a time unit through
			// GetDurationUnit.
			if (abs.Duration!=null)
                durationProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(SetDurationValue),
					new NumericProxy.GetValueMethod(GetDurationValue),
					new NumericProxy.SetScriptMethod(SetDurationScript),
					new NumericProxy.GetScriptMethod(GetDurationScript),
					new NumericProxy.EnumeratingMethod(GetDurationCandidates),
					new NumericProxy.GettingUnitMethod(GetDurationUnit));
			else
				durationProxy = new NumericProxy();
		}

		public void SetProxies()
		{
			count.Proxy = countProxy;
			duration.Proxy = durationProxy;
		}

		private void UpdateSelection()
		{
			// Effective is checked against each mode in turn; if it matches none, no choice is
			// selected, but the enabled states are still refreshed.
			if (abs.Effective == abs.Continuous)
			{
				gui.ContinuousSelected = true;
			}
			else if (abs.Effective == abs.Burst)
			{
				gui.BurstSelected = true;
			}
			else if (abs.Effective == abs.Duration)
			{
				gui.DurationSelected = true;
			}
			UpdateField();
		}

		/// <summary>
		/// Each selection handler stores the chosen mode object as Effective, then re-evaluates
		/// which options and fields accept input.
		/// </summary>
		private void OnContinuousSelected(object sender, EventArgs e)
		{
			abs.Effective = abs.Continuous;
			UpdateField();
		}

		private void OnBurstSelected(object sender, EventArgs e)
		{
			abs.Effective = abs.Burst;
			UpdateField();
		}

		private void OnDurationSelected(object sender, EventArgs e)
		{
			abs.Effective = abs.Duration;
			UpdateField();
		}

		private void UpdateField()
		{
			// An option is enabled only when the script offers that mode; for example, a script
			// whose Burst is null greys out the burst choice.
			gui.ContinuousEnabled = !(abs.Continuous==null);
			gui.BurstEnabled = !(abs.Burst==null);
			gui.DurationEnabled = !(abs.Duration==null);
			// Only the field of the active mode takes input: with Effective set to Duration, the
			// count field is disabled and the duration field is enabled.
			gui.BursutFieldEnabled = (abs.Effective==abs.Burst);
			gui.DurationFieldEnabled = (abs.Effective==abs.Duration);
		}

		#region Callbacks
		private void SetCountValue(IQualifiedDouble value) {abs.Burst.Count = value;}
		private IQualifiedDouble GetCountValue() {return abs.Burst.Count;}
		private void SetCountScript(string value) {abs.Burst.CountScript = value;}
		private string GetCountScript() {return abs.Burst.CountScript;}
		private IQualifiedDouble[] GetCountCandidates() {return abs.Burst.Counts;}
		
		private void SetDurationValue(IQualifiedDouble value) {abs.Duration.Duration = value;}
		private IQualifiedDouble GetDurationValue() {return abs.Duration.Duration;}
		private void SetDurationScript(string value) {abs.Duration.DurationScript = value;}
		private string GetDurationScript() {return abs.Duration.DurationScript;}
		private IQualifiedDouble[] GetDurationCandidates() {return abs.Duration.Durations;}
		/// <summary>
		/// Duration values carry the time unit; the count proxy has no unit callback.
		/// </summary>
		private string GetDurationUnit() {return PhysicalUnit.Time.ToString();}
		#endregion
	}
}
