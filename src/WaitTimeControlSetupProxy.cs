/*
 * Connects an IWaitTimeScript to four field proxies: a numeric factor and a descriptor state for
 * output wait, and the same pair for measurement wait. Each proxy is built lazily from private get
 * and set pairs that read and write the script's coefficient, state and script-string members
 * directly. Reading a factor or a state list also calls a Toggle delegate given at construction,
 * so each field's enablement follows the value's validity or the list size. Setting a state
 * asserts changes on both proxies of that row, and Refresh asserts all four.
 */
using System;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for WaitTimeControlSetupProxy.
	/// </summary>
	public class WaitTimeControlSetupProxy : ParamProxy
	{
		/// <summary>
		/// Callback that enables or disables one field. It receives the factor's validity on each
		/// factor read, and whether the candidate list is non-empty on each state enumeration.
		/// </summary>
		public delegate void Toggle( bool enable );

		/// <summary>
		/// Backing script for all four proxies; nothing is cached here, and every accessor below
		/// goes straight to it.
		/// </summary>
		private IWaitTimeScript 			setup;	
		private INumericProxy 				outputFactorProxy;
		private IDescriptorProxy 			outputStateProxy;
		private INumericProxy 				measureFactorProxy;
		private IDescriptorProxy 			measureStateProxy;

		
		private WaitTimeControlSetupProxy.Toggle	outputFactorFieldEnable;
		private WaitTimeControlSetupProxy.Toggle	outputStateFieldEnable;
		private WaitTimeControlSetupProxy.Toggle	measureFactorFieldEnable;
		private WaitTimeControlSetupProxy.Toggle	measureStateFieldEnable;
		
		#region Constructor

		/// <summary>
		/// Keeps the script and the four toggles; the proxies stay null until their getters first
		/// run.
		/// </summary>
		public WaitTimeControlSetupProxy( IWaitTimeScript setup, 
			WaitTimeControlSetupProxy.Toggle outputFactorFieldEnable,
			WaitTimeControlSetupProxy.Toggle outputStateFieldEnable,
			WaitTimeControlSetupProxy.Toggle measureFactorFieldEnable,
			WaitTimeControlSetupProxy.Toggle measureStateFieldEnable	) : base( setup )
		{
			// Parameter Check
			if( setup == null ||
				outputFactorFieldEnable == null ||
				outputStateFieldEnable == null ||
				outputFactorFieldEnable == null ||
				measureFactorFieldEnable == null )
				throw new System.ArgumentNullException();

			#region Initialize
			this.setup						= setup;
			this.outputFactorFieldEnable	= outputFactorFieldEnable;
			this.measureFactorFieldEnable	= measureFactorFieldEnable;
			this.outputStateFieldEnable		= outputStateFieldEnable;
			this.measureStateFieldEnable	= measureStateFieldEnable;	
			outputFactorProxy			= null;
			outputStateProxy			= null;	
			measureFactorProxy			= null;
			measureStateProxy			= null;
			#endregion
		}

		#endregion
		
		#region Proxy getter
		
		/// <summary>
		/// Created once and cached, so every caller gets the same instance, which also receives the
		/// change assertions made by SetOutputState and UpdateFields.
		/// </summary>
		public INumericProxy OutputFactorProxy
		{
			get
			{
				if( outputFactorProxy != null )
					return outputFactorProxy;

				return outputFactorProxy = new Agilent.B1500.GuiModels.NumericProxy(
					new NumericProxy.SetValueMethod( SetOutput ),
					new NumericProxy.GetValueMethod( GetOutput ),
					new NumericProxy.SetScriptMethod( SetOutputScript ),
					new NumericProxy.GetScriptMethod( GetOutputScript ) );;

			}
		}

		/// <summary>
		/// Also supplies EnumOutputState as the source of the selectable states.
		/// </summary>
		public IDescriptorProxy OutputStateProxy
		{
			get
			{
				if( outputStateProxy != null )
					return outputStateProxy;

				return outputStateProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod( SetOutputState ),
					new DescriptorProxy.GetValueMethod( GetOutputState ),
					new DescriptorProxy.SetScriptMethod( SetOutputStateScript ),
					new DescriptorProxy.GetScriptMethod( GetOutputStateScript ),
					new DescriptorProxy.EnumeratingMethod( EnumOutputState ) );;
			}
		}

		public INumericProxy MeasureFactorProxy
		{
			get
			{
				if( measureFactorProxy != null )
					return measureFactorProxy;

				return measureFactorProxy = new Agilent.B1500.GuiModels.NumericProxy(
					new NumericProxy.SetValueMethod( SetMeasurement ),
					new NumericProxy.GetValueMethod( GetMeasurement ),
					new NumericProxy.SetScriptMethod( SetMeasurementScript ),
					new NumericProxy.GetScriptMethod( GetMeasurementScript ) );
			}
		}

		public IDescriptorProxy MeasureStateProxy
		{
			get
			{
				if( measureStateProxy != null )
					return measureStateProxy;

				return measureStateProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod( SetMeasureState ),
					new DescriptorProxy.GetValueMethod( GetMeasureState ),
					new DescriptorProxy.SetScriptMethod( SetMeasureStateScript ),
					new DescriptorProxy.GetScriptMethod( GetMeasureStateScript ),
					new DescriptorProxy.EnumeratingMethod( EnumMeasureState ) );;
			}
		}

		#endregion
		/// <summary>
		/// Re-notifies every field through UpdateFields, so all four proxy getters must have run
		/// before this is called.
		/// </summary>
		public void Refresh()
		{
			UpdateFields();
		}

		#region Output

		private void SetOutput( IQualifiedDouble value )
		{
			setup.SourceCoeff = value;
		}

		/// <summary>
		/// Each read also drives the factor field: a valid SourceCoeff calls the toggle with true,
		/// and an invalid one calls it with false.
		/// </summary>
		private IQualifiedDouble GetOutput()
		{
			IQualifiedDouble output = setup.SourceCoeff;
			outputFactorFieldEnable( output.Validity.Valid );
			return output;
		}

		private void SetOutputScript( string script )
		{
			setup.SourceCoeffScript = script;
		}

		private string GetOutputScript()
		{
			return setup.SourceCoeffScript;
		}
		#endregion
		#region OuputState

		/// <summary>
		/// After storing the state, changes are asserted on the state proxy and also on the output
		/// factor proxy, so the factor side is notified of a state change too.
		/// </summary>
		private void SetOutputState( IDescriptor value )
		{
			setup.SourceStat = value;
			
			// Skipped while the state proxy has never been built; once it exists, the output
			// factor proxy is cast as well and is expected to exist too.
			if( outputStateProxy != null )
			{
				((IDescriptorProxyManip)outputStateProxy).AssertValueChange();
				((INumericProxyManip)outputFactorProxy).AssertValueChange();
			}	
		}

		private IDescriptor GetOutputState()
		{
			return setup.SourceStat;
		}

		private void SetOutputStateScript( string script )
		{
			setup.SourceStatScript = script;
		}

		private string GetOutputStateScript()
		{
			return setup.SourceStatScript;
		}

		/// <summary>
		/// Candidate states for the output combo. The toggle gets Count &gt; 0, so 0 entries
		/// disable the field and 3 entries enable it.
		/// </summary>
		private IDescriptorSet EnumOutputState()
		{
			IDescriptorSet outputState = setup.SourceStats;
			outputStateFieldEnable( outputState.Count > 0 );
			return outputState;
		}

		#endregion		
			
		#region Measurement

		private void SetMeasurement( IQualifiedDouble value )
		{
			setup.MonitorCoeff = value;
		}

		/// <summary>
		/// Same pattern as GetOutput, applied to MonitorCoeff and the measure factor toggle.
		/// </summary>
		private IQualifiedDouble GetMeasurement()
		{
			IQualifiedDouble output = setup.MonitorCoeff;
			measureFactorFieldEnable( output.Validity.Valid );
			return output;
		}

		private void SetMeasurementScript( string script )
		{
			setup.MonitorCoeffScript = script;
		}

		private string GetMeasurementScript()
		{
			return setup.MonitorCoeffScript;
		}

		#endregion
		
		#region MeasureState
		
		/// <summary>
		/// Mirrors SetOutputState: it stores MonitorStat, then asserts the measure state and
		/// measure factor proxies once the state proxy exists.
		/// </summary>
		private void SetMeasureState( IDescriptor value )
		{
			setup.MonitorStat = value;
			
			if( measureStateProxy != null )
			{
				((IDescriptorProxyManip)measureStateProxy).AssertValueChange();
				((INumericProxyManip)measureFactorProxy).AssertValueChange();
			}				
		}

		private IDescriptor GetMeasureState()
		{
			return setup.MonitorStat;
		}

		private void SetMeasureStateScript( string script )
		{
			setup.MonitorStatScript = script;
		}

		private string GetMeasureStateScript()
		{
			return setup.MonitorStatScript;
		}

		/// <summary>
		/// Measure-side twin of EnumOutputState; an empty MonitorStats disables the measure state
		/// field.
		/// </summary>
		private IDescriptorSet EnumMeasureState()
		{
			IDescriptorSet measureState = setup.MonitorStats;
			measureStateFieldEnable( measureState.Count > 0 );
			return measureState;
		}

		#endregion

		/// <summary>
		/// Asserts value changes on all four proxies in turn. It expects each proxy getter to have
		/// run first, since the fields are cast and used without a null check.
		/// </summary>
		private void UpdateFields()
		{
			((INumericProxyManip)outputFactorProxy).AssertValueChange();
			((IDescriptorProxyManip)outputStateProxy).AssertValueChange();
			((INumericProxyManip)measureFactorProxy).AssertValueChange();
			((IDescriptorProxyManip)measureStateProxy).AssertValueChange();
		}
	}
}
