/*
 * Opens the ALWG setup as a modal dialog on demand and keeps a lock flag that applies to whichever
 * dialog is open. SpguSetupFormEditor holds the script plus a default itemizer, messenger and
 * keypad for subclasses to pass on. SpguAlwgSetupFormEditor builds a fresh form and
 * SpguAlwgSetupEditor on each ShowForm and records that editor in shownEditor while the dialog is
 * up. This lets LockCurrentSetup and UnlockCurrentSetup reach the open editor from outside. Every
 * access to shownEditor and locked goes through the obj lock.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public abstract class SpguSetupFormEditor : SingleAutoRefHolder
	{
		protected IMultiChannelSpguScript script;
		protected IItemizer itemizer;
		protected IMessenger messenger;
		protected NumericKeyPad keypad;

		protected SpguSetupFormEditor(IMultiChannelSpguScript script) : base(script)
		{
			this.script = script;

			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			keypad = new NumericKeyPad();
		}

		/// <summary>
		/// Leaves script null; ShowForm then returns without opening anything.
		/// </summary>
		protected SpguSetupFormEditor() : base()
		{
			this.script = null;

			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			keypad = new NumericKeyPad();
		}

		/// <summary>
		/// No null check here; a stored null is later given to SpguAlwgSetupEditor's setter in
		/// ShowForm, which calls Throw.ForNull on it.
		/// </summary>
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

		public abstract void ShowForm();
		public abstract void LockCurrentSetup();
		public abstract void UnlockCurrentSetup();
	}

	public class SpguAlwgSetupFormEditor : SpguSetupFormEditor
	{
		private SpguAlwgSetupEditor shownEditor;
		private object obj;
		/// <summary>
		/// Kept across dialogs, so a lock set while no form is open takes effect when the next one
		/// opens.
		/// </summary>
		private bool locked;

		public SpguAlwgSetupFormEditor(IMultiChannelSpguScript script) : base (script)
		{
			shownEditor = null;
			obj = new object();
			locked = false;
		}

		public SpguAlwgSetupFormEditor() : base()
		{
			shownEditor = null;
			obj = new object();
			locked = false;
		}

		public override void ShowForm()
		{
			if( script == null )
			{
				return;
			}

			using( SpguAlwgSetupForm form = new SpguAlwgSetupForm() )
			{
				using( SpguAlwgSetupEditor editor = new SpguAlwgSetupEditor(script, form.EditorUI) )
				{
					// Published before Refresh, so a lock call made during setup already reaches
					// the new editor.
					lock(obj)
					{
						shownEditor = editor;
					}

					try
					{
						editor.SetItemizer(itemizer);
						editor.SetMessenger(messenger);
						editor.SetKeypad(keypad);
						
						editor.Refresh();
						
						// Applies a lock that was requested before this dialog existed.
						lock(obj)
						{
							if( locked )
							{
								editor.LockCurrentSetup();
							}
						}

						// Blocks until the dialog closes; meanwhile Lock and Unlock calls go
						// straight to shownEditor.
						form.ShowDialog();
					}
					finally
					{
						// Cleared before the editor and form are disposed, so later lock calls no
						// longer touch them.
						lock(obj)
						{
							shownEditor = null;
						}
					}
				}
			}
		}

		public override void LockCurrentSetup ()
		{
			lock(obj)
			{
				locked = true;
				
				if( shownEditor != null )
				{
					shownEditor.LockCurrentSetup();
				}
			}
		}
		public override void UnlockCurrentSetup ()
		{
			lock(obj)
			{
				locked = false;
				
				if( shownEditor != null )
				{
					shownEditor.UnlockCurrentSetup();
				}
			}
		}
	}
}
