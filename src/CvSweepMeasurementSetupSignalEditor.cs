#region Using Directives
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
#endregion

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Represents an item editor for SignalEditor of CVU.
	/// </summary>
	public class CvSweepMeasurementSetupSignalEditor : 
		SingleAutoRefHolder, IItemizing, IMessaging
	{
		#region Fields
		private ICmuSecondarySweepScript abs;
		private ICvSweepSignalSourceSetupUI gui;
		private IStringTextFieldCoordinator fName;
		private INumericTextFieldCoordinator acLevel;
		private FreqParamCollectionEditController freqParamController;
		private IItemizer itemizer;
		private IMessenger messenger;
		private NumericKeyPad keypad;
		private bool refreshed;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="abs">Proxy to item to be edited.</param>
		/// <param name="gui">UI.</param>
		/// <exception cref="System.ArgumentNullException">
		/// abs or gui is null
		/// </exception>
		public CvSweepMeasurementSetupSignalEditor(
			ICmuSecondarySweepScript abs, 
			ICvSweepSignalSourceSetupUI gui) : base(abs)
		{
			if (abs == null || gui == null)
			{
				throw new ArgumentNullException();
			}
			this.abs = abs;
			this.gui = gui;
			// The frequency list controller is bound to the sequence once here. UpdateFields
			// resynchronizes it on every Refresh.
			freqParamController = new FreqParamCollectionEditController(
				abs.Sequence, 
				gui);

			GetCoordinators();
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			refreshed = false;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Update UI or related objects depending on the state of UI or changes
		/// of the relating items.
		/// </summary>
		public void Refresh()
		{
			// The first Refresh installs the proxies and pushes the itemizer, messenger and keypad
			// to the coordinators. Later calls only update the fields. UpdateFields casts the
			// proxies, so it must not run before SetProxies.
			if (!refreshed)
			{
				SetProxies();
				SetItemizer();
				SetMessenger();
				SetKeypad();
				refreshed = true;
			}
			UpdateFields();
		}

		/// <summary>
		/// Sets itemizer of the UI item.
		/// </summary>
		/// <param name="itemizer">Your itemizer.</param>
		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
			// Before the first Refresh the new value is only stored, and Refresh applies it. After
			// that it is applied at once, so these setters may be called before or after the first
			// Refresh.
			if (refreshed)
			{
				SetItemizer();
			}
		}

		/// <summary>
		/// Sets messenger of the UI item.
		/// </summary>
		/// <param name="messenger">Your messenger.</param>
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
			if (refreshed)
			{
				SetMessenger();
			}
		}

		/// <summary>
		/// Sets keypad of the UI item.
		/// </summary>
		/// <param name="keypad">Your keypad.</param>
		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;
			if (refreshed)
			{
				SetKeypad();
			}
		}

		/// <summary>
		/// Update fields in the UI displaying the items.
		/// </summary>
		private void UpdateFields()
		{
			((IStringProxyManip)fName.Proxy).AssertValueChange();
			((INumericProxyManip)acLevel.Proxy).AssertValueChange();

			// This resynchronizes the frequency parameters with the current sequence, so changes
			// made to the sequence show up in the list.
			freqParamController.Synchronize(abs.Sequence);
		}

		/// <summary>
		/// Get coordinators.
		/// </summary>
		private void GetCoordinators()
		{
			fName = gui.FNameCoordinator;
			acLevel = gui.ACLevelCoordinator;
		}

		/// <summary>
		/// Sets itemizer.
		/// </summary>
		private void SetItemizer()
		{
			fName.Itemizer = itemizer;
			acLevel.Itemizer = itemizer;
			freqParamController.SetItemizer(itemizer);
		}

		/// <summary>
		/// Sets messenger.
		/// </summary>
		private void SetMessenger()
		{
			fName.Messenger = messenger;
			acLevel.Messenger = messenger;
			freqParamController.SetMessenger(messenger);
		}

		/// <summary>
		/// Sets keypad.
		/// </summary>
		private void SetKeypad()
		{
			// Only numeric fields take the keypad. The name field is a string field and gets none.
			acLevel.SetKeypad(keypad);
			freqParamController.SetKeypad(keypad);
		}

		#region Proxies
		/// <summary>
		/// Sets proxies to editors.
		/// </summary>
		private void SetProxies()
		{
			// The name proxy only gets and sets the value. It has no script, candidate or unit
			// delegates.
			fName.Proxy = new StringProxy(
				new StringProxy.SetValueMethod(SetFNameValue),
				new StringProxy.GetValueMethod(GetFNameValue),
				null,
				null,
				null);
			acLevel.Proxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetAcLevelValue),
				new NumericProxy.GetValueMethod(GetAcLevelValue),
				new NumericProxy.SetScriptMethod(SetAcLevelScript),
				new NumericProxy.GetScriptMethod(GetAcLevelScript),
				new NumericProxy.EnumeratingMethod(GetAcLevelCandidates),
				new NumericProxy.GettingUnitMethod(GetAcLevelUnit));
		}

		private void SetFNameValue(string text)
		{
			abs.DatumName = text;
		}
		private string GetFNameValue()
		{
			return abs.DatumName;
		}
		private void SetAcLevelValue(IQualifiedDouble value)
		{
			abs.ACLevel = value;
		}
		private IQualifiedDouble GetAcLevelValue()
		{
			return abs.ACLevel;
		}
		private void SetAcLevelScript(string text)
		{
			abs.ACLevelScript = text;
		}
		private string GetAcLevelScript()
		{
			return abs.ACLevelScript;
		}
		private IQualifiedDouble[] GetAcLevelCandidates()
		{
			return abs.ACLevels;
		}
		private string GetAcLevelUnit()
		{
			// The AC level unit is always voltage.
			return PhysicalUnit.Voltage.ToString();
		}
		#endregion

		#endregion
	}
}
