/*
 * Binds an SPGU test setup (abs) to its setup pane (gui). The pane's two button events open either
 * an advanced-options form editor or a pulse or ALWG waveform form editor, each built over parts
 * of abs.Function. The waveform editor is swapped on demand, depending on whether the setup
 * already holds pulse sequence entries or ALWG entries. Itemizer, messenger and keypad are shared
 * with the child editors: the first Refresh pushes them down, later setter calls forward only
 * after that, and each newly swapped-in waveform editor receives them at once. The keypad's
 * function and variable lists are pulled from abs on every callback.
 */
using Agilent.B1500.GuiModels ;
using Agilent.B1500.InterOpModels ;
using Agilent.B1500.Nls ;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface ;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface ;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Editor controller of SpguControlSpguSetupUI
	/// </summary>
	public class SpguControlSpguSetupEditor : SingleAutoRefHolder
	{
		private ISpguControlTestSetup abs ;
		private ISpguControlSpguSetupUI gui ;
		private NumericKeyPad keypad ;

		private SpguControlAdvancedSetupFormEditor advancedSetupEditor ; // Controlling Advanced UI
		private SpguSetupFormEditor spguSetupEditor  ; // Controlling Pulse/ALWG Selector
		
		private IItemizer itemizer ;
		private IMessenger messenger;
		private bool refreshed;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="abs">Test method object associted with UI</param>
		/// <param name="gui">gui object controlling</param>
		public SpguControlSpguSetupEditor(ISpguControlTestSetup abs, ISpguControlSpguSetupUI gui) : base(abs)
		{
			// Rejects a null setup or pane before any of their members are used below.
			Throw.ForNullArgs(new object [] {abs, gui});

			this.abs = abs;
			this.gui = gui;

			this.keypad = new NumericKeyPad();
			// The keypad calls back into this controller for the function and variable names it
			// can offer, and abs answers both.
			keypad.SetFunctionsQuery(new NumericKeyPad.FunctionsQuery(QueryFunctions 
				));
			keypad.SetVariablesQuery(new NumericKeyPad.VariablesQuery(QueryVariables 
				));

			advancedSetupEditor = new SpguControlAdvancedSetupFormEditor(abs.Function.SelectorRelay, abs.Function.Monitor);
			gui.AdvancedClicked += new System.EventHandler(OptionButtonsUI_AdvancedClicked);

			// Starts with the pulse editor; UpdateSpguSetupEditor may later replace it with the
			// ALWG editor, disposing this one.
			spguSetupEditor = new SpguPulseSetupFormEditor(abs.Function.Spgu);
			gui.SpguSetupClicked += new System.EventHandler(OptionButtonsUI_SpguClicked);

			// These defaults are only stored here; neither is handed to the child editors until
			// the first Refresh, unless a swap creates a new waveform editor first.
			itemizer = new ItemizerBase() ;
			messenger = new MessageDialog() ;
			this.refreshed = false;

		}

		#region IDisposable member
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Both child editors are owned here; spguSetupEditor holds the current one,
				// because every swap disposes the editor it replaces.
				advancedSetupEditor.Dispose();
				spguSetupEditor.Dispose();
			}
			base.Dispose (disposing);
		}
		#endregion

		/// <summary>
		/// Refresh GUI object
		/// </summary>
		public void Refresh()
		{
			// refreshed gates the one-time push of itemizer, messenger and keypad to the child
			// editors; once it is set, the public setters forward changes immediately instead.
			if ( !refreshed )
			{
				this.SetItemizer();
				this.SetMessenger();
				this.SetKeypad();

				this.refreshed = true;
			}

			// Runs on every call so that the waveform editor type follows the current contents of
			// the setup.
			this.UpdateFields();
		}

		/// <summary>
		/// Change item converter
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
			// Before the first Refresh the value is only stored, and Refresh delivers it.
			this.itemizer = itemizer;
			if ( this.refreshed )
				SetItemizer();
		}

		/// <summary>
		/// Change messenger to notify messages
		/// </summary>
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
			if ( this.refreshed )
				SetMessenger();
		}

		public void LockCurrentSetup()
		{
			advancedSetupEditor.LockCurrentSetup();
			spguSetupEditor.LockCurrentSetup();
		}

		public void UnlockCurrentSetup()
		{
			advancedSetupEditor.UnlockCurrentSetup();
			spguSetupEditor.UnlockCurrentSetup();
		}
		#region private
		private void UpdateFields() 
		{
			this.UpdateSpguSetupEditor();
		}

		private void UpdateSpguSetupEditor()
		{
			// Pulse wins when both kinds have entries. For example, 2 pulse sequence entries and 3
			// ALWG entries select the pulse editor, 0 and 3 select ALWG, and 0 and 0 fall back to
			// pulse.
			if ( abs.Function.Spgu.Pulse.Sequence.Count > 0 )
				SwitchToSpguPulseSetupEditor();
			else if ( abs.Function.Spgu.Alwg.Count > 0 )
				SwitchToSpguAlwgSetupEditor();
			else
				SwitchToSpguPulseSetupEditor();	// default setup is pulse
		}

		private void SwitchToSpguAlwgSetupEditor()
		{
			// Keeps the existing editor when its type already matches, so repeated updates do not
			// rebuild it.
			if ( this.spguSetupEditor is SpguAlwgSetupFormEditor )
				return;

			if ( this.spguSetupEditor != null )
				spguSetupEditor.Dispose();

			this.spguSetupEditor = new SpguAlwgSetupFormEditor(abs.Function.Spgu);
			// A new editor gets the shared itemizer, messenger and keypad at once, even if Refresh
			// has not yet done its one-time push.
			this.spguSetupEditor.SetItemizer(itemizer);
			this.spguSetupEditor.SetMessenger(messenger);
			this.spguSetupEditor.SetKeypad(keypad);
		}

		private void SwitchToSpguPulseSetupEditor()
		{
			if ( this.spguSetupEditor is SpguPulseSetupFormEditor )
				  return;

			if ( this.spguSetupEditor != null )
				spguSetupEditor.Dispose();

			this.spguSetupEditor = new SpguPulseSetupFormEditor(abs.Function.Spgu);
			this.spguSetupEditor.SetItemizer(itemizer);
			this.spguSetupEditor.SetMessenger(messenger);
			this.spguSetupEditor.SetKeypad(keypad);
		}

		private void SetItemizer()
		{
			this.advancedSetupEditor.SetItemizer(itemizer);
			this.spguSetupEditor.SetItemizer(itemizer);
		}

		private void SetMessenger()
		{
			this.advancedSetupEditor.SetMessenger(messenger);
			this.spguSetupEditor.SetMessenger(messenger);
		}

		private void SetKeypad()
		{
			// Only the waveform editor takes the keypad; the advanced editor is not given one in
			// this class.
			this.spguSetupEditor.SetKeypad(keypad);
		}
		#endregion
		#region NumericKeyPad-related callback
		private string[] QueryFunctions()
		{
			return abs.QueryExternalFunctions() ;
		}

		private string[] QueryVariables()
		{
			return abs.QueryExternalVariables() ;
		}
		#endregion
		#region event handling from GUIs
		private void OptionButtonsUI_AdvancedClicked(object sender, System.EventArgs e)
		{
			advancedSetupEditor.ShowForm();
		}

		private void OptionButtonsUI_SpguClicked(object sender, System.EventArgs e)
		{
			// Channels are defined first and the editor type is re-chosen before the form opens,
			// so the form works on the setup as it stands; an exception from any of these steps is
			// shown through messenger instead of escaping the click handler.
			try 
			{
				abs.DefineChannels();
				this.UpdateSpguSetupEditor();
				spguSetupEditor.ShowForm();
			}
			catch ( NlsException te )
			{
				messenger.Notify(te);
			}
			catch ( System.Exception ex )
			{
				messenger.Notify(ex);
			}
		}


		#endregion

	}
}
