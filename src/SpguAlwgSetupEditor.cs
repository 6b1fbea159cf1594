/*
 * Binds the multi-channel SPGU script to the ALWG setup panel by building three child editors over
 * the script's parts and the panel's sub-UIs: run control, ALWG source and load. The itemizer,
 * messenger and keypad are held here and reach the children only once the first Refresh has run. A
 * setter called before that just stores its value; a setter called afterwards pushes the value at
 * once. Refresh rewrites the children and enables the panel pieces only when the script has at
 * least one ALWG channel. Lock and unlock act on the panel and forward to the load editor.
 */
using System;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguAlwgSetupEditor : SingleAutoRefHolder
	{
		private IMultiChannelSpguScript script;
		private ISpguAlwgSetupUI gui;
		private NumericKeyPad keypad;
		private IItemizer itemizer;
		private IMessenger messenger;
		/// <summary>
		/// Set by the first Refresh; until then the three public setters only store their argument.
		/// </summary>
		private bool refreshed;

		private SpguRunControlSetupEditor runControlEditor;
		private SpguAlwgSourceSetupEditor alwgSourceEditor;
		private SpguLoadSetupFormEditor loadEditor;

		public SpguAlwgSetupEditor(IMultiChannelSpguScript script, ISpguAlwgSetupUI gui) : base(script)
		{
			Throw.ForNullArgs(gui);

			this.script = script;
			this.gui = gui;

			keypad = new NumericKeyPad();
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();

			refreshed = false;

			runControlEditor = new SpguRunControlSetupEditor(script.RunControl, gui.RunControlSetupUI);
			// Called right after the run control editor is built over the same sub-UI.
			gui.RunControlSetupUI.SwitchToAlwg();

			alwgSourceEditor = new SpguAlwgSourceSetupEditor(script.Alwg, gui.AlwgSourceSetupUI);

			loadEditor = new SpguLoadSetupFormEditor(script.Load);

			gui.OptionButtonsUI.LoadClicked += new EventHandler(OptionButtonsUI_LoadClicked);
			gui.OptionButtonsUI.LoadEnabled = true;
			gui.OptionButtonsUI.PulseSwitchEnabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				runControlEditor.Dispose();
				alwgSourceEditor.Dispose();
				loadEditor.Dispose();
			}
			base.Dispose (disposing);
		}
		
		public void Refresh()
		{
			// The panel stays hidden while every field is rewritten and is shown again at the end.
			gui.Visible = false;

			if( !refreshed ) 
			{
				SetItemizer();
				SetMessenger();
				SetKeypad();

				refreshed = true;
			}
			// Runs on every Refresh, not only the first, so the fields always match the current
			// script.
			UpdateFields();

			gui.Visible = true;
		}

		public void SetMessenger (IMessenger messenger)
		{
			Throw.ForNull(messenger);

			this.messenger = messenger;

			if( refreshed ) 
			{
				SetMessenger();
			}
		}
		public void SetItemizer(IItemizer itemizer)
		{
			Throw.ForNull(itemizer);

			this.itemizer = itemizer;

			if( refreshed ) 
			{
				SetItemizer();
			}
		}
		public void SetKeypad(NumericKeyPad keypad)
		{
			Throw.ForNull(keypad);

			this.keypad = keypad;

			if( refreshed ) 
			{
				SetKeypad();
			}
		}

		public void LockCurrentSetup ()
		{
			gui.RunControlSetupUI.Enabled = false;
			gui.AlwgSourceSetupUI.Enabled = false;
			loadEditor.LockCurrentSetup();
		}
		public void UnlockCurrentSetup ()
		{
			// Unlocking re-derives the enabled state from the channel count rather than simply
			// enabling, so a script with no ALWG channels stays disabled.
			UpdateFields();
			loadEditor.UnlockCurrentSetup();
		}

		private void UpdateFields()
		{
			runControlEditor.Refresh();
			alwgSourceEditor.Refresh();

			// With Alwg.Count of 0, run control, ALWG source, option buttons and Load are all
			// disabled. With 1 or more, all of them are enabled.
			gui.RunControlSetupUI.Enabled = gui.AlwgSourceSetupUI.Enabled =
				gui.OptionButtonsUI.Enabled = script.Alwg.Count > 0;
			gui.OptionButtonsUI.LoadEnabled = script.Alwg.Count > 0;
		}

		private void SetItemizer()
		{
			runControlEditor.SetItemizer(itemizer);
			alwgSourceEditor.SetItemizer(itemizer);
			loadEditor.SetItemizer(itemizer);
		}
		private void SetMessenger()
		{
			runControlEditor.SetMessenger(messenger);
			alwgSourceEditor.SetMessenger(messenger);
			loadEditor.SetMessenger(messenger);
		}
		/// <summary>
		/// The ALWG source editor takes no keypad, so only the run control and load editors get
		/// one.
		/// </summary>
		private void SetKeypad()
		{
			runControlEditor.SetKeypad(keypad);
			loadEditor.SetKeypad(keypad);
		}

		/// <summary>
		/// The Load button opens the load editor's own form.
		/// </summary>
		private void OptionButtonsUI_LoadClicked(object sender, EventArgs e)
		{
			loadEditor.ShowForm();
		}
	}
}
