/*
 * Binds the pulse-period numeric field to the multi-channel pulse script through one NumericProxy,
 * whose delegates read and write the script's Period and PeriodScript, list its Periods candidates
 * and report a time unit. The proxy is built lazily, on the first read of PeriodProxy or on the
 * first Refresh, and every Refresh reassigns it to the coordinator taken from the UI. Writes go to
 * the script first and then raise a value change on whatever proxy the coordinator holds at that
 * moment, which is this one once SetProxies has run.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {

	public class SpguPulsePeriodSetupEditor : SingleAutoRefHolder {

		private IMultiChannelSpguPulseScript abs;

		private ISpguPulsePeriodSetupUI gui;

		private INumericTextFieldCoordinator period;

		// after view
		private INumericProxy periodProxy;

		private bool refreshed;


		public SpguPulsePeriodSetupEditor(IMultiChannelSpguPulseScript abs, ISpguPulsePeriodSetupUI gui) : base(abs) {
			Throw.ForNullArgs(abs, gui);

			this.abs = abs;
			this.gui = gui;

			period = gui.PeriodCoordinator;

			periodProxy = null;

			refreshed = false;
		}


		/// <summary>
		/// Lazy creation lets another editor take this proxy before the view is ever refreshed, and
		/// both then share the same instance.
		/// </summary>
		public INumericProxy PeriodProxy {
			get {
				if (periodProxy == null) {
					CreateProxies();
				}
				return periodProxy;
			}
		}


		public void Refresh() {
			// The proxy is created only on the first refresh; later refreshes just reattach the
			// existing one to the field.
			if (! refreshed) {
				CreateProxies();
				refreshed = true;
			}

			SetProxies();
		}


		public void SetItemizer(IItemizer itemizer) {
			period.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger) {
			period.Messenger = messenger;
		}

		public void SetKeypad(NumericKeyPad keypad) {
			period.SetKeypad(keypad);
		}


		protected void UpdateFields() {
			period.Proxy.AssertValueChange();
		}


		public void SetProxies() {
			period.Proxy = periodProxy;
		}


		public void CreateProxies() {
			// The null check keeps a single proxy for the editor's lifetime, so callers that
			// already hold it are never handed a different instance.
			if (periodProxy == null) {
				periodProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(SetPeriodValue),
					new NumericProxy.GetValueMethod(GetPeriodValue),
					new NumericProxy.SetScriptMethod(SetPeriodScript),
					new NumericProxy.GetScriptMethod(GetPeriodScript),
					new NumericProxy.EnumeratingMethod(GetPeriodCandidates),
					new NumericProxy.GettingUnitMethod(GetPeriodUnit)
				);
			}
		}


		private void SetPeriodValue(IQualifiedDouble value) {
			abs.Period = value;
			// The change is raised after the script is updated, so listeners that read the value
			// back see the new period.
			period.Proxy.AssertValueChange();
		}

		private IQualifiedDouble GetPeriodValue() {
			return abs.Period;
		}

		private void SetPeriodScript(String value) {
			abs.PeriodScript = value;
			period.Proxy.AssertValueChange();
		}

		private String GetPeriodScript() {
			return abs.PeriodScript;
		}

		private IQualifiedDouble[] GetPeriodCandidates() {
			return abs.Periods;
		}

		private String GetPeriodUnit() {
			// The unit is always time, whatever value or script is set.
			return PhysicalUnit.Time.ToString();
		}
	}
}
