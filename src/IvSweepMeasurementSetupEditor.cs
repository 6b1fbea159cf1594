/*
 * Edits an IV sweep measurement setup by building one child editor for each panel of the supplied
 * UI and binding each editor to the matching part of the setup's Function tree. Current and
 * voltage editors both exist for the primary, secondary, synchronous and pulsed settings. Which
 * editor of a pair gets refreshed depends on which object the setup currently holds as its active
 * sweep or pulse. Refresh must run before data appears: its first call installs the timing and
 * stop-condition proxies and hands the shared itemizer, messenger and keypad to the children, and
 * every call re-reads every panel. Events from the child editors update sibling panels, and the
 * option buttons open the range, ADC, advanced and SPGU dialogs.
 */
using System ;
using System.Windows.Forms ;

using Agilent.B1500.Nls ;
using Agilent.B1500.DataModels ;
using Agilent.B1500.GuiModels.Applications ;
using Agilent.B1500.GuiModels ;
using Agilent.B1500.InterOpModels ;
using Agilent.B1500.Profile ;


using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface ;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// IvSweepMeasurementSetupEditor の概要の説明です。
	/// </summary>
	public class IvSweepMeasurementSetupEditor:MultiAutoRefHolder, ISetupPageEditor
	{
		# region fields

		
		/// <summary>
		/// The setup being edited. The base holder also receives it, and the keypad's function and
		/// variable name lists come from it.
		/// </summary>
		private IIvSweepTestSetup				abs;
		private IIvSweepSourceScript			sweepScript;
		private ISmuIvPulseScript				pulsedScript;
		private IIvSweepTimingScript			timingScript;

		/// <summary>
		/// Holds every panel UI. The child editors are built on its sub-UIs, and Refresh hides it
		/// while the fields are rewritten.
		/// </summary>
		private IIvSweepMeasurementSetupUI		gui;
		/// <summary>
		/// Its exact runtime type sets the mainframe type. Its AdcIntegOperableInPulseMode flag
		/// decides whether the ADC button stays enabled in pulsed mode.
		/// </summary>
		private IPrimitiveTestSetupEditorConfiguration	configuration;
		/// <summary>
		/// One keypad instance shared by every child editor, both timing coordinators and the
		/// dialog editors.
		/// </summary>
		private NumericKeyPad					keypad;

		/// <summary>
		/// Both editors of each I/V pair are created and kept. Only the editor matching the
		/// script's active object is refreshed, so no flag records the sweep type.
		/// </summary>
		private IvSweepMeasurementSetupISweepEditor		var1IEditor;
		private IvSweepMeasurementSetupVSweepEditor		var1VEditor;

		private IvSweepMeasurementSetupVar2IEditor		var2IEditor;
		private IvSweepMeasurementSetupVar2VEditor		var2VEditor;

		private IvSweepMeasurementSetupVar1DashIEditor	var1DashIEditor;
		private IvSweepMeasurementSetupVar1DashVEditor	var1DashVEditor;

		private IvSweepMeasurementSetupPulsedIEditor	pulsedIEditor;
		private IvSweepMeasurementSetupPulsedVEditor	pulsedVEditor;

		private BiasParamCollectionEditController		biasParamController;

		private SmuRangeSetupFormEditor			rangeSetupEditor;
		private AdcIntegrationTimeSetupFormEditor	adcIntegTimeSetupEditor;
		private AdvancedSetupFormEditor			advancedSetupEditor;
		/// <summary>
		/// UpdateSpguSetupButton can replace this with a pulse or Alwg editor to match the SPGU
		/// data. The field has the common base type, so either kind fits.
		/// </summary>
		private SpguSetupFormEditor				spguSetupEditor;

		/// <summary>
		/// These coordinators are taken from the timing and condition panels. Their proxies are
		/// installed on the first Refresh, not in the constructor.
		/// </summary>
		private INumericTextFieldCoordinator	timingHold;
		private INumericTextFieldCoordinator	timingDelay;
		private IDescriptorFieldCoordinator		conditionSweep;
		/// <summary>
		/// The constructor creates a default itemizer and messenger. SetItemizer and SetMessenger
		/// can replace them later.
		/// </summary>
		private IItemizer						itemizer;
		private IMessenger						messenger;


		/// <summary>
		/// Stays false until the first Refresh has done its one-time wiring. The public setters
		/// read it to decide whether to push a new service to the children now or leave that to the
		/// first Refresh.
		/// </summary>
		private bool							refreshed;
		# endregion


		# region low level operations

		#region Constructor and Processes

		/// <summary>
		/// Builds every child editor at once and subscribes to their change events, but wires no
		/// proxies, itemizer, messenger or keypad into them yet; that waits for the first Refresh.
		/// A null argument throws ArgumentNullException before any field is set.
		/// </summary>
		public IvSweepMeasurementSetupEditor( IIvSweepTestSetup abs, IIvSweepMeasurementSetupUI gui, IPrimitiveTestSetupEditorConfiguration configuration ) : base( new object[] { abs } )
		{
			if( abs==null || gui==null || configuration==null )
				throw new ArgumentNullException() ;

			this.abs			= abs ;

			// The three scripts are cached and also registered through AddAutoRef, next to abs,
			// which went to the base constructor.
			AddAutoRef( sweepScript = abs.Function.Sweep ) ;
			AddAutoRef( pulsedScript = abs.Function.Pulse ) ;
			AddAutoRef( timingScript = abs.Function.Timing ) ;

			this.gui	  		= gui ;
			this.configuration	= configuration ;
			this.keypad			= new NumericKeyPad() ;
			// The keypad gets function and variable names through delegates into abs, not through
			// fixed lists.
			this.keypad.SetFunctionsQuery( new NumericKeyPad.FunctionsQuery( this.QueryFunctions ) ) ;
			this.keypad.SetVariablesQuery( new NumericKeyPad.VariablesQuery( this.QueryVariables ) ) ;


			// Dialog editors take this mainframe type to pick model-specific behaviour: 1 for an AgE5270B
			// configuration, 2 for an AgB2900A configuration, 0 for any other. The test is on the
			// exact runtime type, so a subclass of either configuration gets 0.
			int mainFrameType =
				( configuration.GetType()==typeof( AgE5270BPrimitiveTestSetupEditorConfiguration ) )? 1:
				( configuration.GetType()==typeof( AgB2900APrimitiveTestSetupEditorConfiguration ) )? 2: 0 ;


			# region chidred editors initialization

			// On either primary editor, a start or stop change updates the pulsed and synchronous
			// fields, and Value_Changed re-asserts the stop-condition field.
			this.var1IEditor	= new IvSweepMeasurementSetupISweepEditor( abs.Function.Sweep.Primary.ISweep, gui.Var1SetupUI, mainFrameType ) ;
			this.var1IEditor.Value_Changed += new System.EventHandler( this.PwrComp_ValueChanged ) ;
			this.var1IEditor.StartValueChanged += new System.EventHandler( this.UpdateVar1DashAndPulsedField ) ;
			this.var1IEditor.StopValueChanged += new System.EventHandler( this.UpdateVar1DashAndPulsedField ) ;

			this.var1VEditor	= new IvSweepMeasurementSetupVSweepEditor( abs.Function.Sweep.Primary.VSweep, gui.Var1SetupUI, mainFrameType ) ;
			this.var1VEditor.Value_Changed += new System.EventHandler( this.PwrComp_ValueChanged ) ;
			this.var1VEditor.StartValueChanged += new System.EventHandler( this.UpdateVar1DashAndPulsedField ) ;
			this.var1VEditor.StopValueChanged += new System.EventHandler( this.UpdateVar1DashAndPulsedField ) ;

			this.var2IEditor	= new IvSweepMeasurementSetupVar2IEditor( abs.Function.Sweep.Secondary.ISweep, gui.Var2SetupUI, mainFrameType ) ;
			this.var2VEditor	= new IvSweepMeasurementSetupVar2VEditor( abs.Function.Sweep.Secondary.VSweep, gui.Var2SetupUI, mainFrameType ) ;

			// The synchronous editors are bound to the primary sweep's Synchronous objects. Their
			// offset and ratio changes update the pulsed panel.
			this.var1DashIEditor	= new IvSweepMeasurementSetupVar1DashIEditor( abs.Function.Sweep.Primary.ISweep.Synchronous, gui.Var1DashSetupUI ) ;
			
			this.var1DashIEditor.Value_Changed += new System.EventHandler( this.PwrComp_ValueChanged ) ;
			this.var1DashIEditor.OffsetValueChanged += new System.EventHandler( this.UpdatePulsedField ) ;
			this.var1DashIEditor.RationValueChanged += new System.EventHandler( this.UpdatePulsedField ) ;

			this.var1DashVEditor	= new IvSweepMeasurementSetupVar1DashVEditor( abs.Function.Sweep.Primary.VSweep.Synchronous, gui.Var1DashSetupUI ) ;
			this.var1DashVEditor.Value_Changed += new System.EventHandler( this.PwrComp_ValueChanged ) ;
			this.var1DashVEditor.OffsetValueChanged += new System.EventHandler( this.UpdatePulsedField ) ;
			this.var1DashVEditor.RationValueChanged += new System.EventHandler( this.UpdatePulsedField ) ;

			// A change of the pulse base value flows back to the primary and synchronous editors
			// through the event overload of UpdatePrimaryField.
			this.pulsedIEditor	= new IvSweepMeasurementSetupPulsedIEditor( abs.Function.Pulse.IPulse, gui.PulsedBiasSetupUI ) ;
			this.pulsedIEditor.BaseValueChanged += new System.EventHandler( this.UpdatePrimaryField ) ;

			this.pulsedVEditor	= new IvSweepMeasurementSetupPulsedVEditor( abs.Function.Pulse.VPulse, gui.PulsedBiasSetupUI ) ;
			this.pulsedVEditor.BaseValueChanged += new System.EventHandler( this.UpdatePrimaryField ) ;

			this.biasParamController	= new BiasParamCollectionEditController( abs.Function.Bias, gui.BiasSequenceSetupUI ) ;


			#region option buttons
			// RangeSetupEditor
			this.rangeSetupEditor			= new SmuRangeSetupFormEditor( abs.Function.Monitor, mainFrameType ) ;
			this.gui.OptionButtonsUI.RangeClicked += new EventHandler( OptionButtonsUI_RangeClicked ) ;
			
			// AdcIntegTimeSetupEditor
			this.adcIntegTimeSetupEditor	= new AdcIntegrationTimeSetupFormEditor( abs.Function.Monitor, abs.Function.Adc, mainFrameType ) ;
			this.gui.OptionButtonsUI.AdcIntegClicked += new EventHandler( OptionButtonsUI_AdcIntegClicked ) ;

			// AdvancedSetupEditor
			this.advancedSetupEditor		= new AdvancedSetupFormEditor( abs.Function.Wait, abs.Function.Port, abs.Function.SelectorRelay, abs.Function.Sweep.Primary, mainFrameType ) ;
			this.gui.OptionButtonsUI.AdvancedClicked += new EventHandler( OptionButtonsUI_AdvancedClicked ) ;

			// SpguSetup Editor
			// The click handler is attached whatever data the setup starts with, so the button
			// works whenever UpdateSpguSetupButton later enables it.
			this.gui.OptionButtonsUI.SpguSetupClicked += new EventHandler( OptionButtonsUI_SpguSetupClicked ) ;
			// This is only the first choice of SPGU editor. If Pulse exists but its Sequence is
			// empty, the button enabled here is turned off again by UpdateSpguSetupButton on
			// Refresh, unless Alwg has entries.
			if( abs.Function.Spgu.Pulse != null )
			{
				this.spguSetupEditor			= new SpguPulseSetupFormEditor( abs.Function.Spgu ) ;
				this.gui.OptionButtonsUI.SpguSetupButtonEnabled = true ;
			}
			else
			{
				this.spguSetupEditor = new SpguPulseSetupFormEditor() ;
				this.gui.OptionButtonsUI.SpguSetupButtonEnabled = false ;
			}
			#endregion

			// The UI owns these coordinators; this editor only supplies their proxies and services
			// later.
			this.timingHold		= gui.TimingSetupUI.HoldCoordinator ;
			this.timingDelay		= gui.TimingSetupUI.DelayCoordinator ;

			this.conditionSweep	= gui.ConditionSetupUI.ConditionCoordinator ;


			// initial values
			this.itemizer		= new ItemizerBase() ;
			this.messenger		= new MessageDialog() ;
			this.refreshed		= false ;


			# endregion

		}

		/// <summary>
		/// Disposes the dialog editors, the bias controller and every child editor, inactive ones
		/// included, before the base class. spguSetupEditor is whichever instance
		/// UpdateSpguSetupButton installed last.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.spguSetupEditor.Dispose() ;
				this.advancedSetupEditor.Dispose() ;
				this.adcIntegTimeSetupEditor.Dispose() ;
				this.rangeSetupEditor.Dispose() ;

				this.biasParamController.Dispose() ;

				this.pulsedVEditor.Dispose() ;
				this.pulsedIEditor.Dispose() ;
				this.var1DashVEditor.Dispose() ;
				this.var1DashIEditor.Dispose() ;
				this.var2VEditor.Dispose() ;
				this.var2IEditor.Dispose() ;
				this.var1VEditor.Dispose() ;
				this.var1IEditor.Dispose() ;
			}

			base.Dispose( disposing ) ;
		}
		#endregion

		#region Processes

		/// <summary>
		/// The UI stays hidden from the start of the rewrite until the end. The one-time block must
		/// come before UpdateFields, because UpdateConditionField calls conditionSweep.Proxy, which
		/// SetProxies assigns.
		/// </summary>
		public void Refresh()
		{
			gui.Visible = false ;

			if( !refreshed )
			{
				SetProxies() ;
				SetItemizer() ;
				SetMessenger() ;
				SetKeypad() ;

				refreshed = true ;
			}

			UpdateFields() ;

			gui.Visible = true ;
		}

		/// <summary>
		/// Set itimizer (externaly)
		/// </summary>
		/// <param name="itemizer">Itemizer interface to be set</param>
		public void SetItemizer( IItemizer itemizer )
		{
			// Before the first Refresh the itemizer is only stored, and that Refresh hands it out;
			// afterwards it goes to all children at once. A later SPGU editor swap also picks up
			// this stored value.
			this.itemizer = itemizer ;

			if( refreshed )
				SetItemizer() ;
		}


		/// <summary>
		/// Set messenger (externally)
		/// </summary>
		/// <param name="messenger">Messenger interface to be set</param>
		public void SetMessenger( IMessenger messenger )
		{
			// Follows the same timing rule as SetItemizer: stored until the first Refresh, pushed
			// at once after it.
			this.messenger = messenger ;

			if( refreshed )
				SetMessenger() ;
		}

		/// <summary>
		/// Lock Entire Editor's Child GUI
		/// </summary>
		public void LockCurrentSetup() // Attention : Option ダイアログの表示を許可
		{
			// Disables every panel and locks the contents of the four dialog editors. The option
			// buttons themselves stay enabled, so the dialogs can still be opened.
			gui.Var1SetupUI.Enabled		= false ;
			gui.Var2SetupUI.Enabled		= false ;
			gui.Var1DashSetupUI.Enabled	= false ;
			gui.PulsedBiasSetupUI.Enabled		= false ;
			gui.TimingSetupUI.Enabled			= false ;
			gui.ConditionSetupUI.Enabled		= false ;
			gui.BiasSequenceSetupUI.Enabled		= false ;

			this.rangeSetupEditor.LockCurrentSetup() ;
			this.adcIntegTimeSetupEditor.LockUI() ;
			this.advancedSetupEditor.LockCurrentSetup() ;
			this.spguSetupEditor.LockCurrentSetup() ;
		}

		/// <summary>
		/// Unlock Entire Editor's Child GUI
		/// </summary>
		public void UnlockCurrentSetup()
		{
			// Reverses LockCurrentSetup. It does not run UpdateFields, so the pulsed-mode button
			// states from the last Refresh stay as they were.
			gui.Var1SetupUI.Enabled				= true ;
			gui.Var2SetupUI.Enabled				= true ;
			gui.Var1DashSetupUI.Enabled			= true ;			
			gui.PulsedBiasSetupUI.Enabled			= true ;
			gui.TimingSetupUI.Enabled				= true ;
			gui.ConditionSetupUI.Enabled			= true ;
			gui.BiasSequenceSetupUI.Enabled		= true ;

			this.rangeSetupEditor.UnlockCurrentSetup() ;
			this.adcIntegTimeSetupEditor.UnlockUI() ;
			this.advancedSetupEditor.UnlockCurrentSetup() ;
			this.spguSetupEditor.UnlockCurrentSetup() ;

		}


		/// <summary>
		/// when this page is exited, this method is called.
		/// </summary>
		public void ExitPage()
		{
			// Leaving the page runs Inspect on the whole Function script of the setup.
			this.abs.Function.Inspect() ;
		}
		#endregion

		# endregion


		# region local functions

		private void SetProxies()
		{
			SetTimingProxies() ;
			SetConditionProxies() ;
		}

		/// <summary>
		/// Refreshes each panel from the model, then sets the controls that depend on pulsed mode.
		/// For example, with pulse enabled and AdcIntegOperableInPulseMode false, the delay field,
		/// range button and ADC button are all disabled; with the flag true only the first two are.
		/// </summary>
		private void UpdateFields()
		{
			UpdatePrimaryField() ;
			UpdateSecondaryField() ;
			UpdatePulsedField() ;
			UpdateConstantsField() ;
			UpdateConditionField() ;
			UpdateSpguSetupButton() ;

			// Pulsed Operation
			bool isPb = pulsedScript.Pulse.Enabled ;

			// Chained assignment: the delay field and the range button both take !isPb.
			this.timingDelay.FieldEnabled =
			this.gui.OptionButtonsUI.RangeButtonEnabled =
				!isPb ;

			this.gui.OptionButtonsUI.AdcIntegButtonEnabled =
				this.configuration.AdcIntegOperableInPulseMode ||
				!isPb ;
		}

		/// <summary>
		/// Picks the editor pair by reference equality between Primary.Sweep and its ISweep or
		/// VSweep object, and calls Refresh only on that pair. Any other object throws
		/// InvalidOperationException, so the model must hold one of the two.
		/// </summary>
		private void UpdatePrimaryField()
		{
			if( this.sweepScript.Primary.Sweep == this.sweepScript.Primary.ISweep )
			{
				this.var1IEditor.Refresh() ;
				this.var1DashIEditor.Refresh() ;
			}
			else if( this.sweepScript.Primary.Sweep == this.sweepScript.Primary.VSweep )
			{
				this.var1VEditor.Refresh() ;
				this.var1DashVEditor.Refresh() ;
			}
			else
			{
				throw new InvalidOperationException() ;
			}
		}

		/// <summary>
		/// Same selection rule as UpdatePrimaryField, applied to the secondary sweep; only one var2
		/// editor is refreshed.
		/// </summary>
		private void UpdateSecondaryField()
		{
			if( this.sweepScript.Secondary.Sweep == this.sweepScript.Secondary.ISweep )
			{
				this.var2IEditor.Refresh() ;
			}
			else if( this.sweepScript.Secondary.Sweep == this.sweepScript.Secondary.VSweep )
			{
				this.var2VEditor.Refresh() ;
			}
			else
			{
				throw new InvalidOperationException() ;
			}
		}

		/// <summary>
		/// Same selection rule for the pulse: Pulse must be the IPulse or the VPulse object, or
		/// InvalidOperationException is thrown.
		/// </summary>
		private void UpdatePulsedField()
		{
			if( this.pulsedScript.Pulse == this.pulsedScript.IPulse )
			{
				this.pulsedIEditor.Refresh() ;
			}
			else if( this.pulsedScript.Pulse == this.pulsedScript.VPulse )
			{
				this.pulsedVEditor.Refresh() ;
			}
			else
			{
				throw new InvalidOperationException() ;
			}
		}

		private void UpdateConstantsField()
		{
			this.biasParamController.Refresh() ;
		}

		/// <summary>
		/// Calls AssertValueChange on the proxy installed by SetConditionProxies. It is also
		/// reached from PwrComp_ValueChanged whenever a primary or synchronous editor raises
		/// Value_Changed.
		/// </summary>
		private void UpdateConditionField()
		{
			this.conditionSweep.Proxy.AssertValueChange() ;
		}

		/// <summary>
		/// A Pulse with a non-empty Sequence takes precedence over Alwg. If neither has entries,
		/// only the button is disabled and the current editor is kept. Example: with Pulse null and
		/// Alwg holding two entries, the Alwg button is shown, and a current pulse editor is
		/// swapped out.
		/// </summary>
		private void UpdateSpguSetupButton()
		{
			if( abs.Function.Spgu.Pulse != null && abs.Function.Spgu.Pulse.Sequence.Count > 0 )
			{
				this.gui.OptionButtonsUI.SpguSetupButtonEnabled = true ;
				this.gui.OptionButtonsUI.SwitchToSpguPulseButton() ;

				// The editor is replaced only when its type differs, so repeated Refresh calls
				// keep the same instance. The replacement gets the current itemizer, messenger and
				// keypad here, because the one-time setup in Refresh has already run by this
				// point.
				if( this.spguSetupEditor is SpguPulseSetupFormEditor == false )
				{
					this.spguSetupEditor.Dispose() ;
					this.spguSetupEditor = new SpguPulseSetupFormEditor( abs.Function.Spgu ) ;

					this.spguSetupEditor.SetItemizer( this.itemizer ) ;
					this.spguSetupEditor.SetMessenger( this.messenger ) ;
					this.spguSetupEditor.SetKeypad( this.keypad ) ;
				}
			}
			else if( abs.Function.Spgu.Alwg != null && abs.Function.Spgu.Alwg.Count > 0 )
			{
				this.gui.OptionButtonsUI.SpguSetupButtonEnabled = true ;
				this.gui.OptionButtonsUI.SwitchToSpguAlwgButton() ;

				if( this.spguSetupEditor is SpguAlwgSetupFormEditor == false )
				{
					this.spguSetupEditor.Dispose() ;
					this.spguSetupEditor = new SpguAlwgSetupFormEditor( this.abs.Function.Spgu ) ;

					this.spguSetupEditor.SetItemizer( this.itemizer ) ;
					this.spguSetupEditor.SetMessenger( this.messenger ) ;
					this.spguSetupEditor.SetKeypad( this.keypad ) ;
				}
			}
			else
			{
				this.gui.OptionButtonsUI.SpguSetupButtonEnabled = false ;
			}
		}

		/// <summary>
		/// Hands the stored itemizer to every child editor, to the timing and condition
		/// coordinators and to the dialog editors. The inactive editor of each pair gets it too, so
		/// switching the sweep type needs no rewiring.
		/// </summary>
		private void SetItemizer()
		{
			this.var1IEditor.SetItemizer( this.itemizer ) ;
			this.var1VEditor.SetItemizer( this.itemizer ) ;

			this.var2IEditor.SetItemizer( this.itemizer ) ;
			this.var2VEditor.SetItemizer( this.itemizer ) ;

			this.var1DashIEditor.SetItemizer( this.itemizer ) ;
			this.var1DashVEditor.SetItemizer( this.itemizer ) ;

			this.pulsedIEditor.SetItemizer( this.itemizer ) ;
			this.pulsedVEditor.SetItemizer( this.itemizer ) ;

			this.timingHold.Itemizer			= this.itemizer ;
			this.timingDelay.Itemizer			= this.itemizer ;

			this.conditionSweep.Itemizer			= this.itemizer ;
			
			this.biasParamController.SetItemizer( this.itemizer ) ;
			
			this.rangeSetupEditor.SetItemizer( this.itemizer ) ;
			this.adcIntegTimeSetupEditor.SetItemizer( this.itemizer ) ;
			this.advancedSetupEditor.SetItemizer( this.itemizer ) ;
			this.spguSetupEditor.SetItemizer( this.itemizer ) ;
		}

		/// <summary>
		/// Hands the stored messenger to the same set of receivers as SetItemizer, inactive editors
		/// included.
		/// </summary>
		private void SetMessenger()
		{
			this.var1IEditor.SetMessenger( this.messenger ) ;
			this.var1VEditor.SetMessenger( this.messenger ) ;

			this.var2IEditor.SetMessenger( this.messenger ) ;
			this.var2VEditor.SetMessenger( this.messenger ) ;

			this.var1DashIEditor.SetMessenger( this.messenger ) ;
			this.var1DashVEditor.SetMessenger( this.messenger ) ;

			this.pulsedIEditor.SetMessenger( this.messenger ) ;
			this.pulsedVEditor.SetMessenger( this.messenger ) ;

			this.timingHold.Messenger			= this.messenger ;
			this.timingDelay.Messenger			= this.messenger ;

			this.conditionSweep.Messenger		= this.messenger ;
			
			this.biasParamController.SetMessenger( this.messenger ) ;
			
			this.rangeSetupEditor.SetMessenger( this.messenger ) ;
			this.adcIntegTimeSetupEditor.SetMessenger( this.messenger ) ;
			this.advancedSetupEditor.SetMessenger( this.messenger ) ;
			this.spguSetupEditor.SetMessenger( this.messenger ) ;
		}

		/// <summary>
		/// All receivers share one keypad object. The condition coordinator is not among them.
		/// </summary>
		private void SetKeypad()
		{
			this.var1IEditor.SetKeypad( this.keypad ) ;
			this.var1VEditor.SetKeypad( this.keypad ) ;

			this.var2IEditor.SetKeypad( this.keypad ) ;
			this.var2VEditor.SetKeypad( this.keypad ) ;

			this.var1DashIEditor.SetKeypad( this.keypad ) ;
			this.var1DashVEditor.SetKeypad( this.keypad ) ;

			this.pulsedIEditor.SetKeypad( this.keypad ) ;
			this.pulsedVEditor.SetKeypad( this.keypad ) ;

			this.timingHold.SetKeypad( this.keypad ) ;
			this.timingDelay.SetKeypad( this.keypad ) ;

			this.biasParamController.SetKeypad( this.keypad ) ;
			
			this.rangeSetupEditor.SetKeypad( this.keypad ) ;
			this.adcIntegTimeSetupEditor.SetKeypad( this.keypad ) ;
			this.advancedSetupEditor.SetKeypad( this.keypad ) ;
			this.spguSetupEditor.SetKeypad( this.keypad ) ;
		}

		/// <summary>
		/// Callbacks registered on the keypad in the constructor. Each returns whatever abs reports
		/// at the moment of the call.
		/// </summary>
		private string[] QueryFunctions()
		{
			return abs.QueryExternalFunctions() ;
		}

		private string[] QueryVariables()
		{
			return abs.QueryExternalVariables() ;
		}



		#region Proxy Methods

		/// <summary>
		/// The hold-time proxy accessors map the numeric value, script text and candidate list onto
		/// timingScript. The unit is fixed to PhysicalUnit.Time.
		/// </summary>
		private void SetTimingHoldValue( IQualifiedDouble value )
		{
			timingScript.HoldTime = value ;
		}

		private IQualifiedDouble GetTimingHoldValue()
		{
			return timingScript.HoldTime ;
		}

		private void SetTimingHoldScript( string value )
		{
			timingScript.HoldTimeScript = value ;
		}

		private string GetTimingHoldScript()
		{
			return timingScript.HoldTimeScript ;
		}

		private IQualifiedDouble[] GetTimingHoldCandidates()
		{
			return timingScript.HoldTimes ;
		}

		private string GetTimingHoldUnit()
		{
			return PhysicalUnit.Time.ToString() ;
		}

		/// <summary>
		/// The delay time uses the same mapping: DelayTime, DelayTimeScript and DelayTimes, with
		/// the unit again PhysicalUnit.Time.
		/// </summary>
		private void SetTimingDelayValue( IQualifiedDouble value )
		{
			timingScript.DelayTime = value ;
		}

		private IQualifiedDouble GetTimingDelayValue()
		{
			return timingScript.DelayTime ;
		}

		private void SetTimingDelayScript( string value )
		{
			timingScript.DelayTimeScript = value ;
		}

		private string GetTimingDelayScript()
		{
			return timingScript.DelayTimeScript ;
		}

		private IQualifiedDouble[] GetTimingDelayCandidates()
		{
			return timingScript.DelayTimes ;
		}

		private string GetTimingDelayUnit()
		{
			return PhysicalUnit.Time.ToString() ;
		}



		/// <summary>
		/// The stop-condition accessors go through abs.Function.Sweep.Primary on each call, mapping
		/// to StopCondition, StopConditionScript and the StopConditions candidate set.
		/// </summary>
		private void SetConditionValue( Agilent.B1500.DataModels.IDescriptor dsc )
		{
			abs.Function.Sweep.Primary.StopCondition = dsc ;
		}

		private Agilent.B1500.DataModels.IDescriptor GetConditionValue()
		{
			return abs.Function.Sweep.Primary.StopCondition ;
		}

		private void SetConditionScript( string text )
		{
			abs.Function.Sweep.Primary.StopConditionScript = text ;
		}

		private string GetConditionScript()
		{
			return abs.Function.Sweep.Primary.StopConditionScript ;
		}

		private IDescriptorSet GetConditionCandidates()
		{
			return abs.Function.Sweep.Primary.StopConditions ;
		}
		#endregion
		# endregion


		#region Settiv Proxy Functions
		/// <summary>
		/// Wraps the private accessors in delegates so the coordinators read and write timingScript
		/// through them. This runs only once, from SetProxies on the first Refresh.
		/// </summary>
		private void SetTimingProxies()
		{
			timingHold.Proxy = new NumericProxy( new NumericProxy.SetValueMethod( SetTimingHoldValue ),
												new NumericProxy.GetValueMethod( GetTimingHoldValue ),
												new NumericProxy.SetScriptMethod( SetTimingHoldScript ),
												new NumericProxy.GetScriptMethod( GetTimingHoldScript ),
												new NumericProxy.EnumeratingMethod( GetTimingHoldCandidates ),
												new NumericProxy.GettingUnitMethod( GetTimingHoldUnit ) ) ;

			timingDelay.Proxy = new NumericProxy( new NumericProxy.SetValueMethod( SetTimingDelayValue ),
												 new NumericProxy.GetValueMethod( GetTimingDelayValue ),
												 new NumericProxy.SetScriptMethod( SetTimingDelayScript ),
												 new NumericProxy.GetScriptMethod( GetTimingDelayScript ),
												 new NumericProxy.EnumeratingMethod( GetTimingDelayCandidates ),
												 new NumericProxy.GettingUnitMethod( GetTimingDelayUnit ) ) ;
		}

		/// <summary>
		/// The condition proxy has no unit delegate, unlike the numeric timing proxies.
		/// </summary>
		private void SetConditionProxies()
		{
			conditionSweep.Proxy = new DescriptorProxy( new DescriptorProxy.SetValueMethod( SetConditionValue ),
													   new DescriptorProxy.GetValueMethod( GetConditionValue ),
													   new DescriptorProxy.SetScriptMethod( SetConditionScript ),
													   new DescriptorProxy.GetScriptMethod( GetConditionScript ),
													   new DescriptorProxy.EnumeratingMethod( GetConditionCandidates ) ) ;
		}
		#endregion
		#region Event Handlers

		/// <summary>
		/// Unlike UpdatePulsedField, this calls UpdateFields instead of Refresh, and treats
		/// anything that is not IPulse as the V case instead of throwing.
		/// </summary>
		void UpdatePulsedFields()
		{
			if( this.pulsedScript.Pulse == this.pulsedScript.IPulse )
				this.pulsedIEditor.UpdateFields() ;
			else
				this.pulsedVEditor.UpdateFields() ;
		}

		/// <summary>
		/// Unlike UpdatePrimaryField, any Primary.Sweep other than ISweep goes to the V pair, and
		/// UpdateFields is called instead of Refresh.
		/// </summary>
		void UpdatePrimaryFields()
		{
			if( this.sweepScript.Primary.Sweep == this.sweepScript.Primary.ISweep )
			{
				this.var1IEditor.UpdateFields() ;
				this.var1DashIEditor.UpdateFields() ;
			}
			else
			{
				this.var1VEditor.UpdateFields() ;
				this.var1DashVEditor.UpdateFields() ;
			}
		}

		/// <summary>
		/// The range editor is refreshed on every click before its form is shown.
		/// </summary>
		private void OptionButtonsUI_RangeClicked(object sender, EventArgs e)
		{
			this.rangeSetupEditor.Refresh() ;
			this.rangeSetupEditor.ShowForm() ;
		}

		/// <summary>
		/// Without write access the ADC editor is locked before showing. With pulse enabled the
		/// pulsed form opens; otherwise the normal form does.
		/// </summary>
		private void OptionButtonsUI_AdcIntegClicked(object sender, EventArgs e)
		{
			if( !UserAccountControl.WriteAccess )
				this.adcIntegTimeSetupEditor.LockUI() ;

			if( this.pulsedScript.Pulse.Enabled )
			{
				this.adcIntegTimeSetupEditor.ShowPulsedForm() ;
			}
			else
			{
				this.adcIntegTimeSetupEditor.ShowForm() ;
			}
		}

		/// <summary>
		/// Read-only mode is set after Refresh and before the form opens, so it applies to the
		/// freshly loaded values.
		/// </summary>
		private void OptionButtonsUI_AdvancedClicked(object sender, EventArgs e)
		{
			this.advancedSetupEditor.Refresh() ;

			// Attention : ユーザー権限の資格判断
			if( !UserAccountControl.WriteAccess )
				this.advancedSetupEditor.SetReadOnly() ;

			this.advancedSetupEditor.ShowForm() ;
		}

		/// <summary>
		/// Shows whichever SPGU editor UpdateSpguSetupButton installed last, locked first if the
		/// user lacks write access.
		/// </summary>
		private void OptionButtonsUI_SpguSetupClicked(object sender, EventArgs e)
		{
			if( !UserAccountControl.WriteAccess )
				this.spguSetupEditor.LockCurrentSetup() ;

			this.spguSetupEditor.ShowForm() ;

		}

		/// <summary>
		/// Raised by the primary and synchronous editors; it re-asserts the stop-condition field.
		/// </summary>
		private void PwrComp_ValueChanged(object sender, EventArgs e)
		{
			UpdateConditionField() ;
		}

		private void UpdatePulsedField( object sender, EventArgs args )
		{
			UpdatePulsedFields() ;
		}

		/// <summary>
		/// A start or stop change on the primary sweep updates the pulsed editor, then the
		/// synchronous editor that matches the active sweep type.
		/// </summary>
		private void UpdateVar1DashAndPulsedField(object sender, EventArgs args)
		{
			UpdatePulsedFields() ;

			if( this.sweepScript.Primary.Sweep == this.sweepScript.Primary.ISweep )
				this.var1DashIEditor.UpdateFields() ;
			else
				this.var1DashVEditor.UpdateFields() ;
		}

		/// <summary>
		/// The overload with arguments is the event handler from the pulsed editors; the
		/// parameterless UpdatePrimaryField is the Refresh path.
		/// </summary>
		private void UpdatePrimaryField(object sender, EventArgs args)
		{
			UpdatePrimaryFields() ;
		}

		# endregion
	}

}
