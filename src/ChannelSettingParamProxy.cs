/*
 * Wraps one channel's ISmuPortScript and exposes its settings to editor UIs as proxy objects whose
 * delegates read and write that script directly, so no value is cached here. Each XxxProxy getter
 * builds its delegates and proxy on first access, stores them in fields and returns the same
 * instance afterwards. Descriptor choices pass through Set*Value methods, which look the chosen
 * descriptor up in the matching set and assign the set's own entry. Unit, Units, VName and IName
 * have empty setters, so edits to them through their proxies are dropped.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Profile;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Parameter proxy that delegates its protocol with business logic implemented in
	/// Argument object class to Control Style adaptive UI instances.
	/// </summary>
	public class ChannelSettingParamProxy : ParamProxy
	{
		#region Interior Fields

		/// <summary>
		/// Channel script that every property reads and writes; it is also handed to the base
		/// constructor, and the getters dereference it, so it must not be null when they are used.
		/// </summary>
		private ISmuPortScript setup;
		private int index;
		/// <summary>
		/// Each proxy field is paired with the delegate fields it was built from; all of them are
		/// assigned together, once, on the first read of the matching proxy property.
		/// </summary>
		protected DescriptorProxy unitProxy;
		protected DescriptorProxy.SetValueMethod unitSetValueMethod;
		protected DescriptorProxy.GetValueMethod unitGetValueMethod;
		protected DescriptorProxy.EnumeratingMethod unitEnumMethod;

		protected StringProxy	vNameProxy;
		protected StringProxy.SetValueMethod	vNameSetValueMethod;
		protected StringProxy.GetValueMethod	vNameGetValueMethod;

		protected StringProxy	iNameProxy;
		protected StringProxy.SetValueMethod	iNameSetValueMethod;
		protected StringProxy.GetValueMethod	iNameGetValueMethod;

		protected DescriptorProxy registerProxy;
		protected DescriptorProxy.SetValueMethod registerSetValueMethod;
		protected DescriptorProxy.GetValueMethod registerGetValueMethod;
		protected DescriptorProxy.EnumeratingMethod registerEnumMethod;

		protected DescriptorProxy filterProxy;
		protected DescriptorProxy.SetValueMethod filterSetValueMethod;
		protected DescriptorProxy.GetValueMethod filterGetValueMethod;
		protected DescriptorProxy.EnumeratingMethod filterEnumMethod;

		/// <summary>
		/// Stays null until OutputVCompProxy is first read, which fills it via
		/// CreateOutputVCompProxy.
		/// </summary>
		private INumericProxy		outputVCompProxy = null;

		protected DescriptorProxy lowStateProxy;
		protected DescriptorProxy.SetValueMethod lowStateSetValueMethod;
		protected DescriptorProxy.GetValueMethod lowStateGetValueMethod;
		protected DescriptorProxy.EnumeratingMethod lowStateEnumMethod;

		protected DescriptorProxy highCapProxy;
		protected DescriptorProxy.SetValueMethod highCapSetValueMethod;
		protected DescriptorProxy.GetValueMethod highCapGetValueMethod;
		protected DescriptorProxy.EnumeratingMethod highCapEnumMethod;

        #endregion

		#region Construction/Destruction

		/// <summary>
		/// argIndex is only stored here and can be changed later through Index.
		/// </summary>
		public ChannelSettingParamProxy( int argIndex, ISmuPortScript argSetup ) : base( argSetup )
		{
			this.index = argIndex;
			this.setup = argSetup;
		}

		#endregion

		#region Properties of IChannelSettingArg

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

		public ISmuPortScript Setup
		{
			get{ return setup; }
		}

		/// <summary>
		/// Always the setup's own SMU descriptor; the setter discards its value, so the unit cannot
		/// be changed here.
		/// </summary>
		public IResourceDescriptor Unit
		{
			get{ return setup.SmuDscr; }
			set{}
		}

		/// <summary>
		/// Always null, so EnumUnit and the unit proxy's enumeration also yield null.
		/// </summary>
		public IDescriptorSet Units
		{
			get{ return null; }
			set{}
		}

		/// <summary>
		/// Read live from the setup's SMU descriptor; the empty setter makes SetVNameValue a no-op.
		/// </summary>
		public string VName
		{
			get{ return setup.SmuDscr.VName; }
			set{}
		}

		public string IName
		{
			get{ return setup.SmuDscr.IName; }
			set{}
		}

		/// <summary>
		/// Writes straight to the setup with no membership check; SetRegisterValue is the path that
		/// matches the value against SeriesResisters first.
		/// </summary>
		public IDescriptor SeriesResister
		{
			get{ return setup.SeriesResistor; }
			set{ setup.SeriesResistor = value; }
		}

		public IDescriptorSet SeriesResisters
		{
			get{ return setup.SeriesResistors; }
			set{}
		}

		public IDescriptor Filter
		{
			get{ return setup.Filter; }
			set{ setup.Filter = value; }
		}
		public IDescriptorSet Filters
		{
			get{ return setup.Filters; }
			set{}
		}
		public IDescriptor LowState
		{
			get{ return setup.LowState; }
			set{ setup.LowState = value; }
		}
		public IDescriptorSet LowStates
		{
			get{ return setup.LowStates; }
			set{}
		}

		public IDescriptor HighCap
		{
			get{ return setup.HighCap; }
			set{ setup.HighCap = value; }
		}
		public IDescriptorSet HighCaps
		{
			get{ return setup.HighCaps; }
			set{}
		}

		#endregion

		#region Properties of IResourceDescriptor

		/// <summary>
		/// Empty, because the unit always comes from setup.SmuDscr and has no stored value to
		/// replace.
		/// </summary>
		protected void	SetUnitValue( IDescriptor dsc )
		{}
			
		protected IDescriptor GetUnitValue()
		{
			return Unit;
		}

		protected IDescriptorSet EnumUnit()
		{
			return Units;
		}

		/// <summary>
		/// Built with set, get and enumerate delegates only; the two middle constructor arguments
		/// are passed as null.
		/// </summary>
		public IDescriptorProxy UnitProxy
		{
			get{
				if( unitProxy == null )
				{
					unitSetValueMethod	= new DescriptorProxy.SetValueMethod( SetUnitValue );
					unitGetValueMethod	= new DescriptorProxy.GetValueMethod( GetUnitValue );
					unitEnumMethod		= new DescriptorProxy.EnumeratingMethod( EnumUnit );
					unitProxy	= new DescriptorProxy( unitSetValueMethod,	unitGetValueMethod, null, null, unitEnumMethod );
				}
				return unitProxy;
			}
		}

		#endregion

		#region Properties of ISmuIdentity

		/// <summary>
		/// Assigns VName, whose setter is empty, so the next GetVNameValue still returns the
		/// setup's original name.
		/// </summary>
		protected void	SetVNameValue( string text)
		{
			this.VName	= text;
		}
			
		protected string GetVNameValue()
		{
			return this.VName;
		}

		public IStringProxy VNameProxy
		{
			get{
				if( vNameProxy == null )
				{
					vNameSetValueMethod	= new StringProxy.SetValueMethod( SetVNameValue );
					vNameGetValueMethod	= new StringProxy.GetValueMethod( GetVNameValue );
					vNameProxy	= new StringProxy( vNameSetValueMethod,	vNameGetValueMethod, null, null, null );
				}
				return vNameProxy;
			}
		}

		/// <summary>
		/// Same as SetVNameValue: the empty IName setter drops the text.
		/// </summary>
		protected void	SetINameValue( string text) 
		{
			this.IName	= text;
		}
			
		protected string GetINameValue()
		{
			return this.IName;
		}

		public IStringProxy INameProxy
		{
			get{
				if( iNameProxy == null )
				{
					iNameSetValueMethod	= new StringProxy.SetValueMethod( SetINameValue );
					iNameGetValueMethod	= new StringProxy.GetValueMethod( GetINameValue );
					iNameProxy	= new StringProxy( iNameSetValueMethod,	iNameGetValueMethod, null, null, null );
				}
				return iNameProxy;
			}
		}

		#endregion

		#region Properties of ISeriesResister

		/// <summary>
		/// Replaces dsc by the entry the set holds at dsc's position, so the setup receives the
		/// set's own instance rather than the caller's object. If the lookup throws
		/// ArgumentOutOfRangeException, it is swallowed and the current series resistor stays
		/// unchanged.
		/// </summary>
		protected void	SetRegisterValue( IDescriptor dsc )
		{
			IDescriptorSet regs = SeriesResisters;
			try
			{
				SeriesResister = regs[ regs.IndexOf( dsc )];
			} catch( ArgumentOutOfRangeException ) 
			{}
		}
			
		protected IDescriptor GetRegisterValue()
		{
			return SeriesResister;
		}

		protected IDescriptorSet EnumRegister()
		{
			return SeriesResisters;
		}

		/// <summary>
		/// Lazily built like UnitProxy; its enumeration returns SeriesResisters, which
		/// SetRegisterValue also uses as the lookup set.
		/// </summary>
		public IDescriptorProxy RegisterProxy
		{
			get{
				if( registerProxy == null )
				{
					registerSetValueMethod	= new DescriptorProxy.SetValueMethod( SetRegisterValue );
					registerGetValueMethod	= new DescriptorProxy.GetValueMethod( GetRegisterValue );
					registerEnumMethod		= new DescriptorProxy.EnumeratingMethod( EnumRegister );
					registerProxy	= new DescriptorProxy( registerSetValueMethod,	registerGetValueMethod, null, null, registerEnumMethod );
				}
				return registerProxy;
			}
		}

		#endregion

		#region Properties of ISmuFilter

		/// <summary>
		/// Same lookup as SetRegisterValue against Filters: a match stores the set's entry, and an
		/// ArgumentOutOfRangeException leaves Filter as it was.
		/// </summary>
		protected void	SetFilterValue( IDescriptor dsc )
		{
			IDescriptorSet filters = Filters;
			try
			{
				Filter = filters[ filters.IndexOf( dsc )];
			} catch( ArgumentOutOfRangeException )
			{}
		}
			
		protected IDescriptor GetFilterValue()
		{
			return Filter;
		}

		protected IDescriptorSet EnumFilter()
		{
			return Filters;
		}
		public IDescriptorProxy FilterProxy
		{
			get{
				if( filterProxy == null )
				{
					filterSetValueMethod	= new DescriptorProxy.SetValueMethod( SetFilterValue );
					filterGetValueMethod	= new DescriptorProxy.GetValueMethod( GetFilterValue );
					filterEnumMethod		= new DescriptorProxy.EnumeratingMethod( EnumFilter );
					filterProxy	= new DescriptorProxy( filterSetValueMethod,	filterGetValueMethod, null, null, filterEnumMethod );
				}
				return filterProxy;
			}
		}

        #endregion

		#region Properties of ISmuStaticSetup

        /// <summary>
        /// Every delegate closes over setup and reads or writes it at call time: the numeric value,
        /// its script text and its allowed values all live on the setup, and the unit is reported
        /// as the name of PhysicalUnit.Voltage.
        /// </summary>
        private INumericProxy CreateOutputVCompProxy()
        {
            return new NumericProxy(
                new NumericProxy.SetValueMethod( delegate( IQualifiedDouble value )
                    {
                        setup.OutputVoltageComparison = value;
                    }
                    ),
                new NumericProxy.GetValueMethod( delegate()
                    {
                        return setup.OutputVoltageComparison;
                    }
                    ),
                new NumericProxy.SetScriptMethod( delegate( string script )
                    {
                        setup.OutputVoltageComparisonScript = script;
                    }
                    ),
                new NumericProxy.GetScriptMethod( delegate()
                    {
                        return setup.OutputVoltageComparisonScript;
                    }
                    ),
                new NumericProxy.EnumeratingMethod( delegate()
                    {
                        return setup.OutputVoltageComparisons;
                    }
                    ),
                new NumericProxy.GettingUnitMethod( delegate()
                    {
                        return PhysicalUnit.Voltage.ToString();
                    }
                    )
                );
        }

        /// <summary>
        /// Returns the cached proxy when present; otherwise creates it once and stores it in the
        /// same assignment.
        /// </summary>
        public INumericProxy OutputVCompProxy
        {
            get
            {
                if ( outputVCompProxy != null )
                    return outputVCompProxy;

                return outputVCompProxy = CreateOutputVCompProxy();
            }
        }
		#endregion

		#region Properties of ISmuDynamicSetup

		/// <summary>
		/// Matches dsc against LowStates and stores the set's entry; an ArgumentOutOfRangeException
		/// from the lookup is swallowed, keeping the previous low state.
		/// </summary>
		protected void	SetLowStateValue(IDescriptor dsc)
		{
			IDescriptorSet states = LowStates;
			try
			{
				LowState = states[ states.IndexOf( dsc )];
			} catch( ArgumentOutOfRangeException )
			{}
		}
			
		protected IDescriptor GetLowStateValue()
		{
			return LowState;
		}

		protected IDescriptorSet EnumLowState()
		{
			return LowStates;
		}

		public IDescriptorProxy LowStateProxy
		{
			get{
				if( lowStateProxy == null )
				{
					lowStateSetValueMethod	= new DescriptorProxy.SetValueMethod( SetLowStateValue );
					lowStateGetValueMethod	= new DescriptorProxy.GetValueMethod( GetLowStateValue );
					lowStateEnumMethod		= new DescriptorProxy.EnumeratingMethod( EnumLowState );
					lowStateProxy	= new DescriptorProxy( lowStateSetValueMethod,	lowStateGetValueMethod, null, null, lowStateEnumMethod );
				}
				return lowStateProxy;
			}
		}

		/// <summary>
		/// Matches dsc against HighCaps and stores the set's entry; an ArgumentOutOfRangeException
		/// from the lookup is swallowed, keeping the previous value.
		/// </summary>
		protected void	SetHighCapValue(IDescriptor dsc)
		{
			IDescriptorSet caps = HighCaps;
			try
			{
				HighCap = caps[ caps.IndexOf( dsc )];
			} catch( ArgumentOutOfRangeException )
			{}
		}
			
		protected IDescriptor GetHighCapValue()
		{
			return HighCap;
		}

		protected IDescriptorSet EnumHighCap()
		{
			return HighCaps;
		}

		public IDescriptorProxy HighCapProxy
		{
			get{
				if( highCapProxy == null )
				{
					highCapSetValueMethod	= new DescriptorProxy.SetValueMethod( SetHighCapValue );
					highCapGetValueMethod	= new DescriptorProxy.GetValueMethod( GetHighCapValue );
					highCapEnumMethod		= new DescriptorProxy.EnumeratingMethod( EnumHighCap );
					highCapProxy	= new DescriptorProxy( highCapSetValueMethod,	highCapGetValueMethod, null, null, highCapEnumMethod );
				}
				return highCapProxy;
			}
		}

        private static NumericProxy.GettingUnitMethod currentUnitMethod;
        #endregion
    }
}
