/*
 * Owns the CMU range dialog for a CV sweep monitor setup. It builds the form and its
 * CmuRangeParamCollectionEditController on the first Refresh and reuses them after that. The
 * itemizer, messenger and lock flag are held here and applied to the controller and pane once they
 * exist. ShowForm does nothing until Refresh has run.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	/// <summary>
	/// Summary description for CmuRangeSetupFormEditor.
	/// </summary>
	public class CmuRangeSetupFormEditor : SingleAutoRefHolder {
		private CmuRangeSetupForm	form;
		private CmuRangeParamCollectionEditController	cmuRangeController;
		private ICvSweepMonitorScript	monitorSetup;
		private IItemizer	itemizer;
		private IMessenger	messenger;
		/// <summary>
		/// Guards the one-time creation in Refresh. Before it is set, SetItemizer and SetMessenger
		/// only store their argument.
		/// </summary>
		private bool		refreshed;
		private bool		setupLocked;

		public CmuRangeSetupFormEditor(ICvSweepMonitorScript setup) : base(setup) {
			if (setup == null) throw new ArgumentNullException();
			monitorSetup = setup;
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			refreshed = false;
			setupLocked = false;
		}

		public void ShowForm() {
			if (form != null) {
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Every call refreshes the controller and reapplies the lock flag. Only the first call
		/// builds the form and pushes the stored itemizer and messenger.
		/// </summary>
		public void Refresh() {
			if (!refreshed) {
				form = new CmuRangeSetupForm();
				cmuRangeController = new CmuRangeParamCollectionEditController(monitorSetup,
					form.CmuRangeSetupEditPane);
				SetItemizer();
				SetMessenger();
				refreshed = true;
			}
			cmuRangeController.Refresh();
			form.CmuRangeSetupEditPane.Enabled = !setupLocked;
		}

		public void SetItemizer(IItemizer itemizer) {
			this.itemizer = itemizer;
			if (refreshed) {
				SetItemizer();
			}
		}

		public void SetMessenger(IMessenger messenger) {
			this.messenger = messenger;
			if (refreshed) {
				SetMessenger();
			}
		}

		/// <summary>
		/// The flag persists, so a form first built by a later Refresh still starts disabled.
		/// </summary>
		public void LockCurrentSetup() {
			if (form != null) {
				form.CmuRangeSetupEditPane.Enabled = false;
			}
			setupLocked = true;
		}

		public void UnlockCurrentSetup() {
			if(form != null) {
				form.CmuRangeSetupEditPane.Enabled = true;
			}
			setupLocked = false;
		}

		private void SetItemizer() {
			cmuRangeController.SetItemizer(itemizer);
		}

		private void SetMessenger() {
			cmuRangeController.SetMessenger(messenger);
		}
	}
}
