/*
 * Opens an output impedance setup dialog for a script by attaching a freshly built edit controller
 * to the form's UI pane, and keeps lock and unlock requests in effect whether they arrive before
 * or during display. The itemizer, messenger and keypad given through the setters are passed to
 * each new controller, so they must be set before ShowForm to apply to that showing. The locked
 * flag and the currently shown controller are shared state guarded by obj, so LockCurrentSetup and
 * UnlockCurrentSetup reach a live controller, and a lock requested earlier is applied once the
 * controller is refreshed.
 */
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguOutputImpedanceSetupFormEditor : SingleAutoRefHolder
	{
		/// <summary>
		/// Stays null with the parameterless constructor, in which case ShowForm does nothing.
		/// </summary>
		private IMultiChannelSpguOutputImpedanceScript script;
		private IItemizer itemizer;
		private IMessenger messenger;
		private NumericKeyPad keypad;

		/// <summary>
		/// Non-null only while ShowForm is between publishing its controller and its finally block;
		/// read and written only under obj.
		/// </summary>
		private SpguOutputImpedanceParamCollectionEditController shownEditor;
		/// <summary>
		/// Monitor object guarding shownEditor and locked together.
		/// </summary>
		private object obj;
		/// <summary>
		/// Remembered lock state, so a lock requested while no form is open is applied by the next
		/// ShowForm.
		/// </summary>
		private bool locked;

		public SpguOutputImpedanceSetupFormEditor()
		{
			script = null;
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			keypad = new NumericKeyPad();

			shownEditor = null;
			obj = new object();
			locked = false;
		}

		public SpguOutputImpedanceSetupFormEditor(IMultiChannelSpguOutputImpedanceScript script)
			: base(script)
		{
			this.script = script;
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			keypad = new NumericKeyPad();

			shownEditor = null;
			obj = new object();
			locked = false;
		}

		public void ShowForm()
		{
			if (script == null)
			{
				return;
			}

			using (SpguOutputImpedanceSetupForm form = new SpguOutputImpedanceSetupForm())
			{
				using (SpguOutputImpedanceParamCollectionEditController editor = new SpguOutputImpedanceParamCollectionEditController(script, form.OutputImpedanceSetupUI))
				{
					// Publishing the controller under obj lets lock calls made during display
					// reach it.
					lock (obj)
					{
						shownEditor = editor;
					}

					try
					{
						editor.SetItemizer(itemizer);
						editor.SetMessenger(messenger);
						editor.SetKeypad(keypad);

						editor.Refresh();

						// Reading locked under the same monitor means a concurrent
						// LockCurrentSetup either sees shownEditor already set or has its flag
						// seen here, so the lock is not lost.
						lock (obj)
						{
							if (locked)
							{
								editor.LockCurrentSetup();
							}
						}

						form.ShowDialog();
					}
					finally
					{
						// Cleared in finally so later lock calls stop reaching this controller
						// once the form is closed, even if showing threw.
						lock (obj)
						{
							shownEditor = null;
						}
					}
				}
			}
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}

		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;
		}

		public void LockCurrentSetup()
		{
			lock (obj)
			{
				locked = true;

				// With no form open only the flag changes.
				if (shownEditor != null)
				{
					shownEditor.LockCurrentSetup();
				}
			}
		}

		public void UnlockCurrentSetup()
		{
			lock (obj)
			{
				locked = false;

				if (shownEditor != null)
				{
					shownEditor.UnlockCurrentSetup();
				}
			}
		}
	}
}
