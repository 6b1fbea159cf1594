/*
 * Shows the advanced setup dialog for a selector relay script and a post-output script, building a
 * fresh form and two child editors each time. The itemizer and messenger held here are pushed to
 * both editors before their Refresh. A lock flag survives between dialogs. While a dialog is open,
 * the two editors are recorded so that Lock and Unlock reach them. Every read or write of those
 * fields and the flag happens under the obj lock.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguControlAdvancedSetupFormEditor : MultiAutoRefHolder, IItemizing, IMessaging
	{
		private ISelectorSemiconductorRelayScript selectorRelaySetup;
		private IPostOutputScript postOutputSetup;
		private IItemizer itemizer;
		private IMessenger messenger;
		private AfterMeasurementBiasHoldSetupEditor currentAfterMeasurementSetupEditor;
		private SelectorSemiconductorRelaySetupEditor currentSelectorRelaySetupEditor;
		private object obj;
		private bool locked;

		public SpguControlAdvancedSetupFormEditor(ISelectorSemiconductorRelayScript selectorRelaySetup, IPostOutputScript postOutputSetup) : base(selectorRelaySetup,postOutputSetup)
		{
			// Both scripts are required; either one null throws before any field is set, though
			// base has already received them.
			if( postOutputSetup == null || selectorRelaySetup == null )
			{
				throw new ArgumentNullException();
			}

			this.selectorRelaySetup = selectorRelaySetup;
			this.postOutputSetup = postOutputSetup;

			itemizer = new ItemizerBase();
			messenger = new MessageDialog();

			currentAfterMeasurementSetupEditor = null;
			currentSelectorRelaySetupEditor = null;

			obj = new object();
			locked = false;

		}

		public void ShowForm()
		{
			// Nested using blocks dispose the selector editor, then the after-measurement editor,
			// then the form, whether ShowDialog returns or throws.
			using( SpguControlAdvancedSetupForm form = new SpguControlAdvancedSetupForm() )
			{
				using( AfterMeasurementBiasHoldSetupEditor afterEditor = new AfterMeasurementBiasHoldSetupEditor(postOutputSetup,form.AfterMeasurementSetupUI) )
				{
					using( SelectorSemiconductorRelaySetupEditor selectorEditor = new SelectorSemiconductorRelaySetupEditor(selectorRelaySetup, form.SelectorRelaySetupUI) )
					{
						// Both editors are recorded before Refresh, so a lock call from elsewhere
						// during setup reaches them.
						lock(obj)
						{
							currentAfterMeasurementSetupEditor = afterEditor;
							currentSelectorRelaySetupEditor = selectorEditor;
						}

						try
						{
							afterEditor.SetItemizer(itemizer);
							afterEditor.SetMessenger(messenger);
							afterEditor.Refresh();	
						
							selectorEditor.SetItemizer(itemizer);
							selectorEditor.SetMessenger(messenger);
							selectorEditor.Refresh();
						
							// A lock set while no dialog was open is applied here, after both
							// Refresh calls.
							lock(obj)
							{
								if( locked )
								{
									afterEditor.LockCurrentSetup();
									selectorEditor.LockCurrentSetup();
								}
							}

							form.ShowDialog();
						}
						finally
						{
							// Cleared in finally, so neither editor is used by lock calls once it
							// is disposed.
							lock(obj)
							{
								currentAfterMeasurementSetupEditor = null;
								currentSelectorRelaySetupEditor = null;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// No null check; the value is handed to both editors on the next ShowForm.
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
		}
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}

		/// <summary>
		/// Sets the flag even with no dialog open; each editor is locked only while it is recorded.
		/// </summary>
		public void LockCurrentSetup()
		{
			lock(obj)
			{
				locked = true;

				if( currentAfterMeasurementSetupEditor != null )
				{
					currentAfterMeasurementSetupEditor.LockCurrentSetup();
				}

				if( currentSelectorRelaySetupEditor != null )
				{
					currentSelectorRelaySetupEditor.LockCurrentSetup();
				}
			}
		}

		public void UnlockCurrentSetup()
		{
			lock(obj)
			{
				locked = false;

				if( currentAfterMeasurementSetupEditor != null )
				{
					currentAfterMeasurementSetupEditor.UnlockCurrentSetup();
				}

				if( currentSelectorRelaySetupEditor != null )
				{
					currentSelectorRelaySetupEditor.UnlockCurrentSetup();
				}
			}
		}
	}
}
