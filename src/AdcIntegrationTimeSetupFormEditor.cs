/*
 * Opens the modal A/D converter and integration time dialog for a monitor script and an ADC
 * script. When the main frame type is 2 it uses the AgB2900A form and panes, and otherwise the
 * standard ones. For each dialog it creates the panes, hands them the shared itemizer, messenger
 * and keypad, refreshes them, applies any pending lock, and then shows the form. LockUI and
 * UnlockUI record the lock state in uiLocked and call whichever delegates are bound: the open
 * form's Lock and Unlock while a dialog is shown, and a no-op otherwise. The form and every pane
 * are disposed when the dialog returns.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.InterOpModels.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	//--------------------------------------------------------------------------------
	/// <summary>
	/// Summary description for AdcIntegrationTimeSetupFormEditor.
	/// </summary>
	public class AdcIntegrationTimeSetupFormEditor : MultiAutoRefHolder, IItemizing, IMessaging
	{
		private IAdcScript					adcSetup;
		private IMultiChannelSmuMonitorScript				monitorSetup;
		private IMultiChannelIvPulseScript	pulseSetup;
		/// <summary>
		/// These point at the open form's Lock or Unlock during ShowDialog and at the empty
		/// Fallback at all other times, so invoking them never meets a null delegate.
		/// </summary>
		private System.Windows.Forms.MethodInvoker	lockUI;
		private System.Windows.Forms.MethodInvoker	unlockUI;
		/// <summary>
		/// Kept across dialogs, so a lock requested while no dialog is open is applied when the
		/// next one opens.
		/// </summary>
		private bool								uiLocked;
		private IItemizer							itemizer;
		private IMessenger							messenger;
		private NumericKeyPad						keypad;
		/// <summary>
		/// Only the value 2 selects the AgB2900A forms; any other value uses the standard ones.
		/// </summary>
		private int									iMainFrameType;
	//--------------------------------------------------------------------------------
		public AdcIntegrationTimeSetupFormEditor(IMultiChannelSmuMonitorScript monitorSetup, IAdcScript adcSetup)
			: this(monitorSetup, adcSetup, null, 0)
		{
		}
	//--------------------------------------------------------------------------------
		public AdcIntegrationTimeSetupFormEditor(IMultiChannelSmuMonitorScript monitorSetup, IAdcScript adcSetup, int mainFrameType)
			: this(monitorSetup, adcSetup, null ,mainFrameType)
		{
		}

	//--------------------------------------------------------------------------------
		public AdcIntegrationTimeSetupFormEditor(IMultiChannelSmuMonitorScript monitorSetup, IAdcScript adcSetup,
												 IMultiChannelIvPulseScript pulseSetup, int mainFrameType)
											: base(monitorSetup, adcSetup, pulseSetup)
		{
			// Only the monitor and ADC scripts are checked. The two shorter constructors pass a
			// null pulseSetup, and the first of them also passes frame type 0.
			if(monitorSetup == null || adcSetup == null)
				throw new ArgumentNullException();

			this.adcSetup	= adcSetup;
			this.monitorSetup	= monitorSetup;
			this.pulseSetup	= pulseSetup;
			this.iMainFrameType = mainFrameType;
			this.lockUI	= new System.Windows.Forms.MethodInvoker(Fallback);
			this.unlockUI	= new System.Windows.Forms.MethodInvoker(Fallback);
			this.uiLocked	= false;
			// These are the default itemizer, messenger and keypad. The setters replace them, and
			// a replacement reaches only panes built by a later ShowForm or ShowPulsedForm,
			// because the values are handed out when each dialog is built.
			this.itemizer	= new ItemizerBase();
			this.messenger	= new MessageDialog();
			this.keypad		= new NumericKeyPad();
		}
	//--------------------------------------------------------------------------------
		public void ShowForm()
		{
			if(iMainFrameType == 2)
			{
				//AgB2900A用
				using(AgB2900AAdcIntegrationTimeSetupForm form = new AgB2900AAdcIntegrationTimeSetupForm())
				{
					using(AgB2900AADConverterParamCollectionEditController	adcPane = new AgB2900AADConverterParamCollectionEditController(this.monitorSetup, form.ADConverterSetupUI))
					using(AgB2900AIntegrationTimeSetupEditor				intTimePane	= new AgB2900AIntegrationTimeSetupEditor(this.adcSetup, form.IntegTimeSetupUI))
					{
						// Panes receive the itemizer and messenger first, and the keypad is also
						// set before Refresh fills them.
						this.SetItemizer(adcPane, intTimePane);
						this.SetMessenger(adcPane, intTimePane);
						intTimePane.SetKeypad(this.keypad);

						adcPane.Refresh();
						intTimePane.Refresh();

						// The form is locked before it opens if LockUI was called while no dialog
						// was shown.
						if(this.uiLocked)
							form.Lock();

						// The delegates are bound only now, so LockUI and UnlockUI calls made
						// while the modal dialog runs toggle this form. UnBindLock after
						// ShowDialog returns points them back at the no-op.
						this.BindLock(new System.Windows.Forms.MethodInvoker(form.Lock), new System.Windows.Forms.MethodInvoker(form.Unlock));
						form.ShowDialog();
						this.UnBindLock();
					}
				}
			}
			else
			{
				// The standard branch does the same work as the using blocks above, but with
				// explicit try/finally, disposing the panes before the form.
				AdcIntegrationTimeSetupForm form = new AdcIntegrationTimeSetupForm();

				try
				{
					ADConverterParamCollectionEditController adcPane = new ADConverterParamCollectionEditController(this.monitorSetup, form.ADConverterSetupUI);
					try
					{
						IntegrationTimeSetupEditor				intTimePane	= new IntegrationTimeSetupEditor(this.adcSetup, form.IntegTimeSetupUI);
						try
						{
							this.SetItemizer(adcPane, intTimePane);
							this.SetMessenger(adcPane, intTimePane);
							intTimePane.SetKeypad(this.keypad);

							adcPane.Refresh();
							intTimePane.Refresh();

							// The standard form is built with the pulse pane present, so the
							// non-pulsed dialog removes it and shrinks by its height.
							form.Pulsed = false;

							if(this.uiLocked)
								form.Lock();

							this.BindLock(new System.Windows.Forms.MethodInvoker(form.Lock), new System.Windows.Forms.MethodInvoker(form.Unlock));
							form.ShowDialog();
							this.UnBindLock();
						}
						finally
						{
							if(intTimePane  != null) intTimePane.Dispose();
						}
					}
					finally
					{
						if(adcPane != null) adcPane.Dispose();
					}
				}
				finally
				{
					if(form != null) form.Dispose();
				}
			}
		}
	//--------------------------------------------------------------------------------
		public void ShowPulsedForm()
		{
			// This AgB2900A branch takes the same steps as the one in ShowForm, and no pulse
			// averaging pane is created.
			if(iMainFrameType == 2)
			{
				//AgB2900A用
				using(AgB2900AAdcIntegrationTimeSetupForm form = new AgB2900AAdcIntegrationTimeSetupForm())
				{
					using(AgB2900AADConverterParamCollectionEditController	adcPane = new AgB2900AADConverterParamCollectionEditController(this.monitorSetup, form.ADConverterSetupUI))
					using(AgB2900AIntegrationTimeSetupEditor				intTimePane	= new AgB2900AIntegrationTimeSetupEditor(this.adcSetup, form.IntegTimeSetupUI))
					{
						this.SetItemizer(adcPane, intTimePane);
						this.SetMessenger(adcPane, intTimePane);
						intTimePane.SetKeypad(this.keypad);

						adcPane.Refresh();
						intTimePane.Refresh();

						if(this.uiLocked)
							form.Lock();

						this.BindLock(new System.Windows.Forms.MethodInvoker(form.Lock), new System.Windows.Forms.MethodInvoker(form.Unlock));
						form.ShowDialog();
						this.UnBindLock();
					}
				}
			}
			else
			{
				AdcIntegrationTimeSetupForm form = new AdcIntegrationTimeSetupForm();

				try
				{
					ADConverterParamCollectionEditController adcPane = new ADConverterParamCollectionEditController(this.monitorSetup, form.ADConverterSetupUI);
					try
					{
						IntegrationTimeSetupEditor				intTimePane	= new IntegrationTimeSetupEditor(this.adcSetup, form.IntegTimeSetupUI);
						try
						{
							// Only this path builds a pulse averaging pane. It is bound to
							// pulseSetup and is given the same itemizer, messenger and keypad as
							// the other panes.
							PulseAveragingCountSetupEditor		pulseAveragingCountPane		= new PulseAveragingCountSetupEditor(this.pulseSetup, form.PulseAveragingCountUI);
							try
							{
								this.SetItemizer(adcPane, intTimePane, pulseAveragingCountPane);
								this.SetMessenger(adcPane, intTimePane, pulseAveragingCountPane);
								intTimePane.SetKeypad(this.keypad);
								pulseAveragingCountPane.SetKeypad(this.keypad);

								adcPane.Refresh();
								intTimePane.Refresh();

								// This keeps the pulse pane in the flow. The form already contains
								// it, so the size stays unchanged.
								form.Pulsed = true;

								if(this.uiLocked)
									form.Lock();

								this.BindLock(new System.Windows.Forms.MethodInvoker(form.Lock), new System.Windows.Forms.MethodInvoker(form.Unlock));
								form.ShowDialog();
								this.UnBindLock();
							}
							finally
							{
								if(pulseAveragingCountPane	!= null) pulseAveragingCountPane.Dispose();
							}
						}
						finally
						{
							if(intTimePane  != null) intTimePane.Dispose();
						}
					}
					finally
					{
						if(adcPane != null) adcPane.Dispose();
					}
				}
				finally
				{
					if(form != null) form.Dispose();
				}
			}
		}
	//--------------------------------------------------------------------------------
		/// <summary>
		/// Locks the main UI.
		/// </summary>
		public void LockUI()
		{
			// The flag is set before the delegate runs, so the state is recorded even while only
			// Fallback is bound.
			this.uiLocked = true;
			this.lockUI.Invoke();
		}
	//--------------------------------------------------------------------------------
		/// <summary>
		/// Unlocks the main UI.
		/// </summary>
		public void UnlockUI()
		{
			this.uiLocked = false;
			this.unlockUI.Invoke();
		}
	//--------------------------------------------------------------------------------
		/// <summary>
		/// IItemizing member
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
			// Only dialogs opened after this call receive the new itemizer.
			this.itemizer	= itemizer;
		}
	//--------------------------------------------------------------------------------
		/// <summary>
		/// IMessaging member
		/// </summary>
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}
	//--------------------------------------------------------------------------------
		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;
		}
	//--------------------------------------------------------------------------------
		private void BindLock(System.Windows.Forms.MethodInvoker lockUI, System.Windows.Forms.MethodInvoker unlockUI)
		{
			this.lockUI		= lockUI;
			this.unlockUI		= unlockUI;
		}
	//--------------------------------------------------------------------------------
		private void UnBindLock()
		{
			this.lockUI		= new System.Windows.Forms.MethodInvoker(Fallback);
			this.unlockUI		= new System.Windows.Forms.MethodInvoker(Fallback);
		}
	//--------------------------------------------------------------------------------
		private void SetItemizer(params IItemizing[] param)
		{
			// Gives every pane the same itemizer. This params overload is chosen over the public
			// one because the arguments are panes, not an IItemizer.
			for(int i = 0; i < param.Length; ++i)
				param[i].SetItemizer(this.itemizer);
		}
	//--------------------------------------------------------------------------------
		private void SetMessenger(params IMessaging[] param)
		{
			// Gives every pane the same messenger, in the same way as the itemizer above.
			for(int i = 0; i < param.Length; ++i)
				param[i].SetMessenger(this.messenger);
		}
	//--------------------------------------------------------------------------------
		private static void Fallback()
		{
		}
	//--------------------------------------------------------------------------------
	}
	//--------------------------------------------------------------------------------
}
