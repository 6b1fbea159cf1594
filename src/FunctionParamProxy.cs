/*
 * Adapts one IMacroDefinition to the GUI proxy types. Name and definition become string proxies
 * over setup.Name and setup.Procedure. Unit becomes a descriptor proxy over setup.Unit, with its
 * choices listed from PhysicalUnit. Each proxy is created on first access and then cached, and its
 * get and set delegates go straight to the macro definition. It also supplies keypad query
 * delegates that ask the definition for its current function and variable names.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	//****************************************************************************//
	/// <summary>
	/// This proxy handles generation of Descriptor (enumeration) and editing of the
	/// Unit, Name and Definition parameters for a single Function/Macro parameter.
	/// It HAS NO DATA of its own, since it works upon the Function/Macro data itself
	/// (via Setup) upon the GUI changes.
	/// </summary>
	//****************************************************************************//
	public class FunctionParamProxy : ParamProxy
	{
		//****************************************************************************//
		// Fields
		//****************************************************************************//
		
		// Standard Variable Parameter (Macro Definition item)
		private	IMacroDefinition			setup		= null;

		// Name parameter	
		protected StringProxy				nameProxy	= null;
		protected StringProxy.GetValueMethod	nameGetValueMethod		= null;
		protected StringProxy.SetValueMethod	nameSetValueMethod		= null;
		//----------------------------------------------------------------------------//

		protected DescriptorProxy				unitProxy	= null;
		protected DescriptorProxy.GetValueMethod	unitGetValueMethod		= null;
		protected DescriptorProxy.SetValueMethod	unitSetValueMethod		= null;
		protected DescriptorProxy.SetScriptMethod unitSetScriptMethod	= null;
		protected DescriptorProxy.EnumeratingMethod unitEnumMethod		= null;
		//----------------------------------------------------------------------------//
		
		// Definition parameter
		protected StringProxy				definitionProxy	= null;
		protected StringProxy.GetValueMethod	definitionGetValueMethod	= null;
		protected StringProxy.SetValueMethod	definitionSetValueMethod	= null;
		
		//****************************************************************************//
		// Methods
		//****************************************************************************//
		public	FunctionParamProxy( IMacroDefinition setup )
			: base( setup )
		{
			this.setup = setup;
		}

		//----------------------------------------------------------------------------//
		// Instantiation of the function/variable/operator/scalar query methods
		// (for assigning to the keypad only)
		
		public NumericKeyPad.FunctionsQuery CreateFunctionsQuery()
		{
			// Each call wraps QueryFunctions in a new delegate. The list is fetched only when the
			// keypad invokes it, so it reflects the definition at that moment.
			return new NumericKeyPad.FunctionsQuery(this.QueryFunctions);
		}

		public NumericKeyPad.VariablesQuery CreateVariablesQuery()
		{
			return new NumericKeyPad.VariablesQuery(this.QueryVariables);
		}

		private string[] QueryFunctions(){
			return setup.QueryFunctions();
		}

		private string[] QueryVariables(){
			return setup.QueryVariables();
		}

		//----------------------------------------------------------------------------//
		// Value set and get methods for setup.Name
		
		protected string GetNameValue()
		{
			return setup.Name;
		}
		protected void SetNameValue(String value)
		{
			setup.Name	= value;
		}

		public IStringProxy NameProxy
		{
			get
			{
				// Built once; later gets return the same proxy instance.
				if( nameProxy==null )
				{
					nameGetValueMethod		= new StringProxy.GetValueMethod(GetNameValue);
					nameSetValueMethod		= new StringProxy.SetValueMethod(SetNameValue);
					// Only the set and get delegates are supplied; the other three constructor
					// arguments are null.
					nameProxy		= new StringProxy(
						nameSetValueMethod, nameGetValueMethod, null,
						null, null);
				}
				return nameProxy;
			}
		}
		//----------------------------------------------------------------------------//
		
		protected	IDescriptor GetUnitValue()
		{
			// Wraps the unit string in a new Descriptor on each read.
			return new Descriptor(setup.Unit);
		}
		protected void SetUnitValue( IDescriptor value )
		{
			// Stores the descriptor's text; a null value throws NullReferenceException.
			setup.Unit = value.ToString();
		}
		protected	void SetUnitScript(String text)
		{
			// Typed unit text is stored as entered, with no check against the enumerated units.
			setup.Unit		= text;
		}
		protected	IDescriptorSet EnumUnit(){
			// The unit list is rebuilt each time the proxy enumerates.
			return GetUnitEnum();
		}
		
		public IDescriptorProxy UnitProxy
		{
			get
			{
				if( unitProxy==null )
				{
					unitGetValueMethod		= new DescriptorProxy.GetValueMethod(GetUnitValue);
					unitSetValueMethod		= new DescriptorProxy.SetValueMethod(SetUnitValue);
					unitSetScriptMethod		= new DescriptorProxy.SetScriptMethod(SetUnitScript);
					unitEnumMethod			= new DescriptorProxy.EnumeratingMethod(EnumUnit);
					// Unlike the string proxies, this proxy also gets the script and enumeration
					// delegates; only the fourth argument is null.
					unitProxy		= new DescriptorProxy(
						unitSetValueMethod, unitGetValueMethod, unitSetScriptMethod,
						null, unitEnumMethod);
				}
				return unitProxy;
			}
		}

		//----------------------------------------------------------------------------//
		// Value set and get methods for setup.Procedure

		protected	string GetDefinitionValue()
		{
			return setup.Procedure;
		}
		protected	void SetDefinitionValue( string value )
		{
			setup.Procedure	= value;
		}
		
		public IStringProxy DefinitionProxy
		{
			get
			{
				if( definitionProxy==null )
				{
					definitionGetValueMethod		= new StringProxy.GetValueMethod(GetDefinitionValue);
					definitionSetValueMethod		= new StringProxy.SetValueMethod(SetDefinitionValue);
					definitionProxy		= new StringProxy(
						definitionSetValueMethod, definitionGetValueMethod, null,
						null, null);
				}
				return definitionProxy;
			}
		}

		//----------------------------------------------------------------------------//
		// Support Methods
		private static IDescriptorSet GetUnitEnum()
		{
			DescriptorSet enums 	= new DescriptorSet();
			
			// Adds one Descriptor per PhysicalUnit enumeration item, using its ToString text, in
			// enumeration order.
			foreach( object o in PhysicalUnit.GetEnumeration() )
			{
				enums.Add( new Descriptor(o.ToString()) );
			}
			
			return enums;
		}
	}
}
