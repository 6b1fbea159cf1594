/*
 * Top-level pulse setup editor that builds sub-editors for run control, period, pulse parameters
 * and three optional dialogs (pulse switch, load, output impedance), each bound to the matching
 * part of the script and of the UI. The period editor's proxy is handed to the pulse parameter
 * controller, so both edit the same period. Keypad, itemizer and messenger start as fresh defaults
 * and reach all six sub-editors on the first Refresh; setters called later forward immediately,
 * earlier ones only store. Optional features with nothing to edit get editors built without a
 * script and no button handler.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {

	public class SpguPulseSetupEditor : SingleAutoRefHolder {

		private IMultiChannelSpguScript script;

		private ISpguPulseSetupUI gui;

		#region created on the fly (an instance member)

		private NumericKeyPad keypad;

		private IItemizer itemizer;

		private IMessenger messenger;

		#endregion

		// after view
		private bool refreshed;

		// created on fly
		private SpguRunControlSetupEditor runControlEditor;

		private SpguPulsePeriodSetupEditor periodEditor;

		private SpguPulseParamCollectionEditController pulseEditor;

		private SpguPulseSwitchSetupFormEditor pulseSwitchEditor;

		private SpguLoadSetupFormEditor loadEditor;

		private SpguOutputImpedanceSetupFormEditor outputImpedanceEditor;



		public SpguPulseSetupEditor(IMultiChannelSpguScript script, ISpguPulseSetupUI gui)
			: base(script) {
			Throw.ForNullArgs(gui);

			this.script = script;
			this.gui = gui;

			keypad = new NumericKeyPad();
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();

			refreshed = false;

			// edit机能初期化
			runControlEditor = new SpguRunControlSetupEditor(script.RunControl, gui.RunControlSetupUI);
			// Puts the shared run control pane into its pulse form before the other editors are
			// wired.
			gui.RunControlSetupUI.SwitchToPulse();

			periodEditor = new SpguPulsePeriodSetupEditor(script.Pulse, gui.PulsePeriodSetupUI);

			pulseEditor = new SpguPulseParamCollectionEditController(script.Pulse, gui.PulseSourceSetupUI);
			// Read before any Refresh; PeriodProxy builds the proxy on demand, so the pulse editor
			// receives the same instance the period field uses.
			pulseEditor.SetPeriodProxy(periodEditor.PeriodProxy);

			// The no-argument editors in the else branches still accept set, lock and unlock
			// calls, so the rest of this class never checks which case applied.
			if (script.Pulse.PulseSwitchCapable) {
				pulseSwitchEditor = new SpguPulseSwitchSetupFormEditor(script.Pulse);
				gui.OptionButtonsUI.PulseSwitchClicked += new EventHandler(OptionButtonsUI_PulseSwitchClicked);
			} else {
				pulseSwitchEditor = new SpguPulseSwitchSetupFormEditor();
			}

			if (script.Load != null) {
				loadEditor = new SpguLoadSetupFormEditor(script.Load);
				gui.OptionButtonsUI.LoadClicked += new EventHandler(OptionButtonsUI_LoadClicked);
			} else {
				loadEditor = new SpguLoadSetupFormEditor();
			}

			if (script.OutputImpedance != null) {
				outputImpedanceEditor = new SpguOutputImpedanceSetupFormEditor(script.OutputImpedance);
				gui.OptionButtonsUI.OutputImpedanceClicked += new EventHandler(OptionButtonsUI_OutputImpedanceClicked);
			} else {
				outputImpedanceEditor = new SpguOutputImpedanceSetupFormEditor();
			}
		}


		protected override void Dispose(bool disposing) {
			if (disposing) {
				runControlEditor.Dispose();
				periodEditor.Dispose();
				pulseEditor.Dispose();
			}

			base.Dispose(disposing);
		}


		public void Refresh() {
			// The pane is hidden while every sub-editor refreshes and is shown only once all
			// fields hold current values.
			gui.Visible = false;

			// The shared services reach the sub-editors only on the first refresh; after that the
			// public setters forward them directly.
			if (!refreshed) {
				SetItemizer();
				SetMessenger();
				SetKeypad();
				refreshed = true;
			}

			UpdateFields();

			gui.Visible = true;
		}


		/// <summary>
		/// Before the first Refresh the new messenger is only stored, and the private overload
		/// later sends it to every sub-editor.
		/// </summary>
		public void SetMessenger(IMessenger messenger) {
			Throw.ForNull(messenger);

			this.messenger = messenger;

			if (refreshed) {
				SetMessenger();
			}
		}


		public void SetItemizer(IItemizer itemizer) {
			Throw.ForNull(itemizer);

			this.itemizer = itemizer;

			if (refreshed) {
				SetItemizer();
			}
		}


		public void SetKeypad(NumericKeyPad keypad) {
			Throw.ForNull(keypad);

			this.keypad = keypad;

			if (refreshed) {
				SetKeypad();
			}
		}


		/// <summary>
		/// Unlocking does not set these back to true; UnlockCurrentSetup relies on UpdateFields to
		/// recompute them from the sequence.
		/// </summary>
		public void LockCurrentSetup() {
			gui.RunControlSetupUI.Enabled = false;
			gui.PulsePeriodSetupUI.Enabled = false;
			gui.PulseSourceSetupUI.Enabled = false;

			pulseSwitchEditor.LockCurrentSetup();
			loadEditor.LockCurrentSetup();
			outputImpedanceEditor.LockCurrentSetup();
		}


		public void UnlockCurrentSetup() {
			UpdateFields();

			pulseSwitchEditor.UnlockCurrentSetup();
			loadEditor.UnlockCurrentSetup();
			outputImpedanceEditor.UnlockCurrentSetup();
		}


		private void UpdateFields() {
			runControlEditor.Refresh();

			periodEditor.Refresh();

			pulseEditor.Refresh();

			// The chained assignment gives all four panes one value: enabled only while the pulse
			// sequence has at least one entry, so an empty sequence disables them even after
			// unlocking.
			gui.RunControlSetupUI.Enabled = gui.PulsePeriodSetupUI.Enabled = gui.PulseSourceSetupUI.Enabled = gui.OptionButtonsUI.Enabled
				= script.Pulse.Sequence.Count > 0;

			// Option buttons follow what the script offers on every update, matching whether click
			// handlers were attached in the constructor.
			gui.OptionButtonsUI.PulseSwitchEnabled = script.Pulse.PulseSwitchCapable;
			gui.OptionButtonsUI.LoadEnabled = (script.Load != null);
			gui.OptionButtonsUI.OutputImpedanceVisible = (script.OutputImpedance != null);
		}


		private void SetItemizer() {
			runControlEditor.SetItemizer(itemizer);
			periodEditor.SetItemizer(itemizer);
			pulseEditor.SetItemizer(itemizer);
			pulseSwitchEditor.SetItemizer(itemizer);
			loadEditor.SetItemizer(itemizer);
			outputImpedanceEditor.SetItemizer(itemizer);
		}


		private void SetMessenger() {
			runControlEditor.SetMessenger(messenger);
			periodEditor.SetMessenger(messenger);
			pulseEditor.SetMessenger(messenger);
			pulseSwitchEditor.SetMessenger(messenger);
			loadEditor.SetMessenger(messenger);
			outputImpedanceEditor.SetMessenger(messenger);
		}


		private void SetKeypad() {
			runControlEditor.SetKeypad(keypad);
			periodEditor.SetKeypad(keypad);
			pulseEditor.SetKeypad(keypad);
			pulseSwitchEditor.SetKeypad(keypad);
			loadEditor.SetKeypad(keypad);
			outputImpedanceEditor.SetKeypad(keypad);
		}


		private void OptionButtonsUI_PulseSwitchClicked(Object sender, EventArgs e) {
			pulseSwitchEditor.ShowForm();
		}

		private void OptionButtonsUI_LoadClicked(Object sender, EventArgs e) {
			loadEditor.ShowForm();
		}

		private void OptionButtonsUI_OutputImpedanceClicked(Object sender, EventArgs e) {
			outputImpedanceEditor.ShowForm();
		}
	}
}
