/*
 * Adapts one IIvSweepChannelAssignment to the proxy interfaces used by the parameter editors.
 * Unit, VName, IName, mode and function each get a proxy built from private get and set methods
 * that read and write the assignment directly. Each proxy is created on first access and then
 * cached, so every caller of a property shares the same instance. Only the unit proxy also carries
 * script accessors. The unit, mode and function proxies list their choices from the assignment's
 * Units, Modes and Functions sets.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class FunctionalChannelParamProxy : ParamProxy
	{
		IIvSweepChannelAssignment setup;
		
		DescriptorProxy unitProxy;
		StringProxy vNameProxy;
		StringProxy iNameProxy;
		DescriptorProxy modeProxy;
		DescriptorProxy functionProxy;

		public FunctionalChannelParamProxy(IIvSweepChannelAssignment setup)
			: base(new object[]{setup})
		{
			// A null assignment throws ArgumentNullException; the proxy fields start as null and
			// the properties fill them on first use.
			if(setup == null)
			{
				throw new ArgumentNullException();
			}
			this.setup = setup;

			this.unitProxy = null;
			this.vNameProxy = null;
			this.iNameProxy = null;
			this.modeProxy = null;
			this.functionProxy = null;
		}

		public IDescriptorProxy UnitProxy
		{
			get
			{
				if(this.unitProxy != null)
				{
					return this.unitProxy;
				}

				// The assignment both caches and returns the new proxy, so the next access takes
				// the early return above.
				return this.unitProxy = new DescriptorProxy(
					SetUnitValue,
					GetUnitValue,
					SetUnitScript,
					GetUnitScript,
					EnumerateUnits
					);
			}
		}

		public IStringProxy VNameProxy
		{
			get
			{
				if(this.vNameProxy != null)
				{
					return this.vNameProxy;
				}

				// Name proxies have no script accessors and no candidate list, so the last three
				// delegates are null.
				return this.vNameProxy = new StringProxy(
					SetVNameValue,
					GetVNameValue,
					null,
					null,
					null
					);
			}
		}

		public IStringProxy INameProxy
		{
			get
			{
				if(this.iNameProxy != null)
				{
					return this.iNameProxy;
				}

				return this.iNameProxy = new StringProxy(
					SetINameValue,
					GetINameValue,
					null,
					null,
					null
					);
			}
		}

		public IDescriptorProxy ModeProxy
		{
			get
			{
				if(this.modeProxy != null)
				{
					return this.modeProxy;
				}

				// Mode and function proxies pass value and enumeration delegates but no script
				// accessors.
				return this.modeProxy = new DescriptorProxy(
					SetModeValue,
					GetModeValue,
					null,
					null,
					EnumerateModes
					);
			}
		}

		public IDescriptorProxy FunctionProxy
		{
			get
			{
				if(this.functionProxy != null)
				{
					return this.functionProxy;
				}

				return this.functionProxy = new DescriptorProxy(
					SetFunctionValue,
					GetFunctionValue,
					null,
					null,
					EnumerateFunctions
					);
			}
		}

		// プロパティプロキシの要求する実際の仕事をする private メソッド。

		private void SetUnitValue(IDescriptor value)
		{
			// A unit is stored only if it is found in setup.Units, and what gets stored is the
			// set's own entry at that index. A value that is not in the set leaves the unit
			// unchanged and raises no error.
			IResourceDescriptorSet units = setup.Units;
			int index = units.IndexOf(value);
			if(index < 0)
			{
				return;
			}
			setup.Unit = units[index];
		}

		private IDescriptor GetUnitValue()
		{
			return this.setup.Unit;
		}

		private void SetUnitScript(string value)
		{
			this.setup.UnitScript = value;
		}

		private string GetUnitScript()
		{
			return this.setup.UnitScript;
		}

		private IDescriptorSet EnumerateUnits()
		{
			return this.setup.Units;
		}

		private void SetVNameValue(string value)
		{
			this.setup.VName = value;
		}

		private string GetVNameValue()
		{
			return this.setup.VName;
		}

		private void SetINameValue(string value)
		{
			this.setup.IName = value;
		}

		private string GetINameValue()
		{
			return this.setup.IName;
		}

		private void SetModeValue(IDescriptor value)
		{
			// Unlike the unit, mode and function are written as given, without a lookup in Modes
			// or Functions.
			this.setup.Mode = value;
		}

		private IDescriptor GetModeValue()
		{
			return this.setup.Mode;
		}

		private IDescriptorSet EnumerateModes()
		{
			return this.setup.Modes;
		}

		private void SetFunctionValue(IDescriptor value)
		{
			this.setup.Function = value;
		}

		private IDescriptor GetFunctionValue()
		{
			return this.setup.Function;
		}

		private IDescriptorSet EnumerateFunctions()
		{
			return this.setup.Functions;
		}

	}
}
