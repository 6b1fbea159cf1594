/*
 * Binds one advanced-setup dialog to four scripts (port, wait time, selector relay and post
 * output), using one editor or controller per pane. The main frame type fixed at construction
 * picks the dialog: 1 gives AgE5270BAdvancedSetupForm, 2 gives AgB2900AAdvancedSetupForm, and any
 * other value gives AdvancedSetupForm. The first Refresh builds that dialog and its editors. Every
 * Refresh then reloads the panes from the scripts and reapplies the lock state. Until that first
 * Refresh, ShowForm, SetReadOnly, LockCurrentSetup and UnlockCurrentSetup find no dialog and skip
 * their control work. The itemizer, messenger and keypad are stored and pushed to the editors once
 * the editors exist.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using Agilent.B1500.InterOpModels;
	using Agilent.B1500.GuiModels;
	using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
	using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
	using Agilent.B1500.Nls;


	public class AdvancedSetupFormEditor : MultiAutoRefHolder, IItemizing, IMessaging
	{
		/// <summary>
		/// These are the models the editors read and write. selectorRelaySetup may be null; the
		/// constructor checks the other three.
		/// </summary>
		private IWaitTimeScript waitTimeSetup;
		private IMultiChannelPortScript portSetup;
		private ISelectorSemiconductorRelayScript selectorRelaySetup;
		private IPostOutputScript postOutputSetup;

		/// <summary>
		/// At most one of the three form fields is ever set, and iMainFrameType chooses which. All
		/// of them are null before the first Refresh.
		/// </summary>
		private AdvancedSetupForm form;

		private AgE5270BAdvancedSetupForm agE5270Bform;

		private AgB2900AAdvancedSetupForm agB2900Aform;

		private ChannelSettingParamCollectionEditController channelSettingController;
		private WaitTimeControlSetupEditor waitTimeSetupEditor;
		private AfterMeasurementSetupEditor afterMeasurementSetupEditor;

		private SelectorSemiconductorRelaySetupEditor selectorRelaySetupEditor;

		private IItemizer itemizer;
		private IMessenger messenger;
		private NumericKeyPad keypad;

		/// <summary>
		/// Set by the first Refresh. It stops Refresh from rebuilding the dialog, and it tells the
		/// public setters whether editors exist to forward to.
		/// </summary>
		private bool refreshed;
		/// <summary>
		/// Kept so that each Refresh reapplies the lock after reloading the panes, including the
		/// first Refresh after an earlier LockCurrentSetup.
		/// </summary>
		private bool setupLocked;

		private int iMainFrameType;

		#region constructors
		/// <summary>
		/// Passes frame type 0, which takes the AdvancedSetupForm branch in every method.
		/// </summary>
		public AdvancedSetupFormEditor(IWaitTimeScript waitTimeSetup, IMultiChannelPortScript portSetup, 
										ISelectorSemiconductorRelayScript selectorRelaySetup, IPostOutputScript postOutputSetup) 
				: this(waitTimeSetup, portSetup, selectorRelaySetup, postOutputSetup, 0) 
		{
		}

		/// <summary>
		/// A null waitTimeSetup, portSetup or postOutputSetup throws ArgumentNullException with no
		/// parameter name. A null selectorRelaySetup is accepted and is still passed to the base in
		/// the array.
		/// </summary>
		public AdvancedSetupFormEditor(IWaitTimeScript waitTimeSetup, IMultiChannelPortScript portSetup,
										ISelectorSemiconductorRelayScript selectorRelaySetup, 
			IPostOutputScript postOutputSetup, int mainFrameType) 
			: base(new object[] {waitTimeSetup, portSetup, postOutputSetup, selectorRelaySetup})
		{
			if (waitTimeSetup == null || portSetup == null || postOutputSetup == null)
			{
				throw new ArgumentNullException();
			}
			else
			{
				this.waitTimeSetup = waitTimeSetup;
				this.portSetup = portSetup;
				this.selectorRelaySetup = selectorRelaySetup;
				this.postOutputSetup = postOutputSetup;

				this.iMainFrameType = mainFrameType;

				// These are the defaults until SetItemizer or SetMessenger replaces them. keypad
				// stays null until SetKeypad is called.
				itemizer = new ItemizerBase();
				messenger = new MessageDialog();

				refreshed = false;
				setupLocked = false;
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Shows the dialog for the current frame type modally. Before the first Refresh the field
		/// is null and nothing is shown.
		/// </summary>
		public void ShowForm()
		{
			switch (iMainFrameType)
			{
				case 1:

					if (this.agE5270Bform != null)
					{
						this.agE5270Bform.ShowDialog();
					}

					break;
				case 2:

					if(this.agB2900Aform != null)
					{
						agB2900Aform.ShowDialog();
					}

					break;

				default:

					if (form != null)
					{
						form.ShowDialog();
					}

					break;
			}

		}//End of method ShowForm

		// ReadOnlyとすべき項目をぶらさがっているコントロールのEnableプロパティから確認する
		// ReadOnlyの必要なコントロールはAdvanceSetupFormクラスから移して、ここで制御する
		public void SetReadOnly()
		{

			// Each branch disables every nested control except ones named "button_Close", so the
			// dialog can still be dismissed. Refresh and UnlockCurrentSetup later set only the
			// four panes' Enabled, so the inner controls disabled here stay disabled.
			if (this.iMainFrameType == 1)
			{
				if (this.agE5270Bform != null)
				{
					Control[] array = GetAllControls(this.agE5270Bform);
					foreach (Control con in array)
					{
						if (con.Name != "button_Close")
						{
							con.Enabled = false;
						}
					}//End of foreach
				}
			}
			else if(this.iMainFrameType == 2)
			{
				if(agB2900Aform != null)
				{
					Control[] array = GetAllControls(this.agB2900Aform);
					foreach (Control con in array)
					{
						if (con.Name != "button_Close")
						{
							con.Enabled = false;
						}
					}//End of foreach
				}

			}
			else
			{
				if (this.form != null)
				{
					Control[] array = GetAllControls(this.form);
					foreach (Control con in array)
					{
						if (con.Name != "button_Close")
						{
							con.Enabled = false;
						}
					}//End of foreach
				}
			}

		}//End of method SetReadOnly

		//
		// 再帰的に下位のコントロールを列挙する
		//
		public Control[] GetAllControls(Control top)
		{
			// Walks depth-first and adds each child before its descendants; top itself is not
			// included. For example, a form holding pane A, which holds combo B, gives [A, B]. A
			// control with no children gives an empty array.
			ArrayList arylist = new ArrayList();
			foreach (Control con in top.Controls)
			{
				arylist.Add(con);
				arylist.AddRange(GetAllControls(con));
			}
			return arylist.ToArray(typeof(Control)) as Control[];
		}//End of method GetAllControls

		public void Refresh()
		{
			// The build runs only once. The dialog and all four editors are created together, so
			// the later calls below can assume none of them is null.
			if (!refreshed)
			{
				if (iMainFrameType == 1)
				{
					this.agE5270Bform = new AgE5270BAdvancedSetupForm();
					channelSettingController = new ChannelSettingParamCollectionEditController(
						portSetup, agE5270Bform.ChannelSettingsUI);

					waitTimeSetupEditor = new WaitTimeControlSetupEditor(
						waitTimeSetup, agE5270Bform.WaitTimeControlSetupUI);

					afterMeasurementSetupEditor = new AfterMeasurementSetupEditor(
						postOutputSetup, agE5270Bform.AfterMeasurementSetupUI);

					selectorRelaySetupEditor = new SelectorSemiconductorRelaySetupEditor(
						selectorRelaySetup, agE5270Bform.SelectorRelaySetupUI);
					
				}
				else if(iMainFrameType == 2)
				{
					this.agB2900Aform = new AgB2900AAdvancedSetupForm();
					channelSettingController = new ChannelSettingParamCollectionEditController(
						portSetup, agB2900Aform.ChannelSettingsUI);

					// Only this branch passes the frame type to WaitTimeControlSetupEditor.
					waitTimeSetupEditor = new WaitTimeControlSetupEditor(
						waitTimeSetup, agB2900Aform.WaitTimeControlSetupUI, iMainFrameType);

					afterMeasurementSetupEditor = new AfterMeasurementSetupEditor(
						postOutputSetup, agB2900Aform.AfterMeasurementSetupUI);

					selectorRelaySetupEditor = new SelectorSemiconductorRelaySetupEditor(
						selectorRelaySetup, agB2900Aform.SelectorRelaySetupUI);

				}
				else
				{
					form = new AdvancedSetupForm();

					channelSettingController = new ChannelSettingParamCollectionEditController(
						portSetup, form.ChannelSettingsUI);

					waitTimeSetupEditor = new WaitTimeControlSetupEditor(
						waitTimeSetup, form.WaitTimeControlSetupUI);

					afterMeasurementSetupEditor = new AfterMeasurementSetupEditor(
						postOutputSetup, form.AfterMeasurementSetupUI);

					selectorRelaySetupEditor = new SelectorSemiconductorRelaySetupEditor(
						selectorRelaySetup, form.SelectorRelaySetupUI);
				}


				// These calls must follow the editor construction above, because each one
				// dereferences all the editors it serves.
				SetItemizer();
				SetMessenger();
				SetKeypad();

				refreshed = true;
			}

			// Runs on every call, so each Refresh reloads all four panes from their scripts.
			channelSettingController.Refresh();
			waitTimeSetupEditor.Refresh();
			selectorRelaySetupEditor.Refresh();
			afterMeasurementSetupEditor.Refresh();

			// A pane is enabled only while the setup is unlocked. The selector relay pane also
			// needs a non-null script whose Enabled is true, and on frame type 2 it is always
			// disabled. For example, unlocked with selectorRelaySetup null gives three enabled
			// panes and a disabled relay pane.
			if (iMainFrameType == 1)
			{
				agE5270Bform.ChannelSettingsUI.Enabled = !setupLocked;
				agE5270Bform.WaitTimeControlSetupUI.Enabled = !setupLocked;
				agE5270Bform.SelectorRelaySetupUI.Enabled =  	!setupLocked && 
						(selectorRelaySetup != null && selectorRelaySetup.Enabled);
				agE5270Bform.AfterMeasurementSetupUI.Enabled = !setupLocked;
			}
			else if (iMainFrameType == 2)
			{
				agB2900Aform.ChannelSettingsUI.Enabled = !setupLocked;
				agB2900Aform.WaitTimeControlSetupUI.Enabled = !setupLocked;
				agB2900Aform.SelectorRelaySetupUI.Enabled = false;
				agB2900Aform.AfterMeasurementSetupUI.Enabled = !setupLocked;
			}
			else
			{
				form.ChannelSettingsUI.Enabled = !setupLocked;
				form.WaitTimeControlSetupUI.Enabled = !setupLocked;
				form.SelectorRelaySetupUI.Enabled = 	!setupLocked &&
						(selectorRelaySetup != null && selectorRelaySetup.Enabled);
				form.AfterMeasurementSetupUI.Enabled = !setupLocked;
			}
		}//End of method Refresh

		/// <summary>
		/// Before the first Refresh the value is only stored, and the first Refresh pushes it.
		/// After that it is forwarded at once. SetMessenger and SetKeypad follow the same rule.
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
			if (refreshed) SetItemizer();
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
			if (refreshed) SetMessenger();
		}

		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;
			if (refreshed) SetKeypad();
		}

		/// <summary>
		/// If no dialog exists yet, only the flag is set, and the first Refresh then builds the
		/// panes disabled.
		/// </summary>
		public void LockCurrentSetup()
		{
			if (iMainFrameType == 1)
			{
				if (agE5270Bform != null)
				{
					agE5270Bform.ChannelSettingsUI.Enabled = false;
					agE5270Bform.WaitTimeControlSetupUI.Enabled = false;
					agE5270Bform.SelectorRelaySetupUI.Enabled = false;
					agE5270Bform.AfterMeasurementSetupUI.Enabled = false;
				}			
			}
			else if (iMainFrameType == 2)
			{
				if (agB2900Aform != null)
				{
					agB2900Aform.ChannelSettingsUI.Enabled = false;
					agB2900Aform.WaitTimeControlSetupUI.Enabled = false;
					agB2900Aform.SelectorRelaySetupUI.Enabled = false;
					agB2900Aform.AfterMeasurementSetupUI.Enabled = false;
				}			
			}
			else
			{
				if (form != null)
				{
					form.ChannelSettingsUI.Enabled = false;
					form.WaitTimeControlSetupUI.Enabled = false;
					form.SelectorRelaySetupUI.Enabled = false;
					form.AfterMeasurementSetupUI.Enabled = false;
				}
			}

			setupLocked = true;
		}

		/// <summary>
		/// The enabled states set here match those Refresh gives an unlocked setup, including the
		/// relay pane's script check and its fixed disabled state on frame type 2.
		/// </summary>
		public void UnlockCurrentSetup()
		{
			if (iMainFrameType == 1)
			{
				if (agE5270Bform != null)
				{
					agE5270Bform.ChannelSettingsUI.Enabled = true;
					agE5270Bform.WaitTimeControlSetupUI.Enabled = true;
					agE5270Bform.SelectorRelaySetupUI.Enabled = 
									this.selectorRelaySetup != null && this.selectorRelaySetup.Enabled ;
					agE5270Bform.AfterMeasurementSetupUI.Enabled = true;
				}			
			}
			else if (iMainFrameType == 2)
			{
				if (agB2900Aform != null)
				{
					agB2900Aform.ChannelSettingsUI.Enabled = true;
					agB2900Aform.WaitTimeControlSetupUI.Enabled = true;
					agB2900Aform.SelectorRelaySetupUI.Enabled = false;
					agB2900Aform.AfterMeasurementSetupUI.Enabled = true;
				}			
			}
			else
			{
				if (form != null)
				{
					form.ChannelSettingsUI.Enabled = true;
					form.WaitTimeControlSetupUI.Enabled = true;
					form.SelectorRelaySetupUI.Enabled = this.selectorRelaySetup != null && this.selectorRelaySetup.Enabled ;
					form.AfterMeasurementSetupUI.Enabled = true;
				}
			}

			setupLocked = false;
		}
		#endregion  public methods

		#region private methods
		private void SetItemizer()
		{
			channelSettingController.SetItemizer(itemizer);
			waitTimeSetupEditor.SetItemizer(itemizer);
			selectorRelaySetupEditor.SetItemizer(itemizer);
			afterMeasurementSetupEditor.SetItemizer(itemizer);
		}

		private void SetMessenger()
		{
			channelSettingController.SetMessenger(messenger);
			waitTimeSetupEditor.SetMessenger(messenger);
			selectorRelaySetupEditor.SetMessenger(messenger);
			afterMeasurementSetupEditor.SetMessenger(messenger);
		}

		/// <summary>
		/// Only the wait-time editor receives the keypad, and the value may still be null here.
		/// </summary>
		private void SetKeypad()
		{
			waitTimeSetupEditor.SetKeypad(keypad);
		}
		#endregion  private methods
	}
}
