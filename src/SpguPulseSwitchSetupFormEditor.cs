/*
 * Shows the pulse switch dialog modally for one multi-channel pulse script, and lets other callers
 * lock or unlock its setup. ShowForm binds a controller to the form, passes it the itemizer,
 * messenger and keypad, refreshes it, and then blocks in ShowDialog. The locked flag and the shown
 * controller share one lock object, so a lock reaches an open dialog at once and is also kept for
 * later dialogs.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguPulseSwitchSetupFormEditor : SingleAutoRefHolder
    {
		private IMultiChannelSpguPulseScript script = null;
		private GuiModels.IItemizer itemizer = new GuiModels.ItemizerBase();
		private GuiModels.IMessenger messenger = new GuiModels.MessageDialog();
		private GuiModels.NumericKeyPad keypad = new GuiModels.NumericKeyPad();
		private SpguPulseSwitchParamCollectionEditController shownEditor = null;
		private Object obj = new Object();
		private Boolean locked = false;

		public SpguPulseSwitchSetupFormEditor()
		{}

        public SpguPulseSwitchSetupFormEditor(IMultiChannelSpguPulseScript script)
            : base(script)
		{
			this.script = script;
		}

		public void ShowForm()
		{
			// The parameterless constructor leaves the script null, so in that case nothing is
			// shown.
			if (script == null)
			{
				return;
			}

			using (SpguPulseSwitchSetupForm form = new SpguPulseSwitchSetupForm())
			{
			  using (SpguPulseSwitchParamCollectionEditController ctrl = new SpguPulseSwitchParamCollectionEditController(script, form.PulseSwitchSetupUI))
			  {
				lock (obj)
				{
					shownEditor = ctrl;
				}

				try
				{
                    ctrl.SetItemizer(itemizer);
                    ctrl.SetMessenger(messenger);
                    ctrl.SetKeypad(keypad);
                    ctrl.Refresh();
				
					lock (obj)
					{
						// Applies a lock that was requested before the dialog opened.
						if (locked)
						{
							ctrl.LockCurrentSetup();
						}
					}

					form.ShowDialog();
				}
				finally
				{
					// Cleared in finally, before the controller is disposed, so later Lock or
					// Unlock calls never reach a disposed controller.
					lock (obj)
					{
						shownEditor = null;
					}
				}
			  }
			}
		}

		public void SetItemizer(GuiModels.IItemizer itemizer)
		{
			this.itemizer = itemizer;
		}

		public void SetMessenger(GuiModels.IMessenger messenger)
		{
			this.messenger = messenger;
		}

		public void SetKeypad(GuiModels.NumericKeyPad keypad)
		{
			this.keypad = keypad;
		}

		public void LockCurrentSetup()
		{
			lock (obj)
			{
				locked = true;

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
