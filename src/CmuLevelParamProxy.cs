/*
 * Adapts one CMU C monitor script, identified by its position in the monitor sequence, to the GUI
 * field proxies an editor row binds to. ACMonitor and DCMonitor pass straight through to the
 * script's AC and DC monitor symbols, while Unit only reads the script's CMU descriptor. Each
 * field proxy is created on first access to its property and cached. Its set and get delegates
 * point back at this object's properties, so a value written from a field lands in the script, and
 * UpdateValues asks the cached proxies to make their fields re-read.
 */
using System;

using Agilent.B1500.DataModels.CoreModels.DataHandles;
using Agilent.B1500.DataModels.CoreModels;

using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;


using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for CmuLevelParamProxy.
	/// </summary>
	public class CmuLevelParamProxy : ParamProxy
	{
		#region Fields

		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICmuCMonitorScript setup;

		/// <summary>
		/// Position of the script in the sequence, set from the loop index when the collection
		/// controller builds this proxy.
		/// </summary>
		private int index;

		#endregion

		#region Methods

		public CmuLevelParamProxy(int argIndex, Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICmuCMonitorScript argSetup)
			:
			base(argSetup)
		{
			index = argIndex;

			setup = argSetup;
		}

		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}



		/// <summary>
		/// Read from the script's CMU descriptor. Assignments are ignored, so the unit shown always
		/// comes from the script.
		/// </summary>
		public IResourceDescriptor Unit
		{
			get
			{
				return setup.CmuDscr;
			}
			set
			{
			}
		}

		public IResourceDescriptorSet Units
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public string ACMonitor
		{
			get
			{
				return setup.AcMonitorSymbol;
			}
			set
			{
				setup.AcMonitorSymbol = value;
			}
		}

		public string DCMonitor
		{
			get
			{
				return setup.DcMonitorSymbol;
			}
			set
			{
				setup.DcMonitorSymbol = value;
			}
		}

		/// <summary>
		/// Tells every bound field to re-read its value. It must only be called after all three
		/// proxies have been created, since the fields are used without a null check.
		/// </summary>
		public void UpdateValues()
		{
			unitProxy.AssertCandidatesChange();
			unitProxy.AssertValueChange();

			acMonitorProxy.AssertValueChange();
			dcMonitorProxy.AssertValueChange();
		}

		#region GUI Proxy

		#region Unit

		/// <summary>
		/// Looks the chosen item up in Units and assigns the match to Unit. An
		/// ArgumentOutOfRangeException from the lookup is swallowed, so the call still ends with
		/// UpdateValues and every bound field re-reads.
		/// </summary>
		protected void SetUnitValue(DataModels.IDescriptor argItem)
		{
			var units = this.Units;
			try
			{
				this.Unit = units[units.IndexOf(argItem)];
			}
			catch (ArgumentOutOfRangeException)
			{
			}
			UpdateValues();
		}

		protected DataModels.IDescriptor GetUnitValue()
		{
			return this.Unit;
		}

		protected DataModels.IDescriptorSet EnumUnit()
		{
			return this.Units;
		}

		protected DescriptorProxy unitProxy;
		protected DescriptorProxy.SetValueMethod unitSetValueMethod;
		protected DescriptorProxy.GetValueMethod unitGetValueMethod;
		protected DescriptorProxy.EnumeratingMethod unitEnumMethod;

		public IDescriptorProxy UnitProxy
		{
			get
			{
				// Built once on first access; later reads return the same instance, so every field
				// bound to it shares one proxy.
				if (unitProxy == null)
				{
					unitSetValueMethod = new DescriptorProxy.SetValueMethod(this.SetUnitValue);
					unitGetValueMethod = new DescriptorProxy.GetValueMethod(this.GetUnitValue);
					unitEnumMethod = new DescriptorProxy.EnumeratingMethod(this.EnumUnit);

					unitProxy = new DescriptorProxy(unitSetValueMethod, unitGetValueMethod,
				null, null,
				unitEnumMethod);
				}
				return unitProxy;
			}
		}

		#endregion

		#region ACMonitor

		protected void SetACMonitorValue(string value)
		{
			this.ACMonitor = value;
		}

		protected string GetACMonitorValue()
		{
			return this.ACMonitor;
		}


		protected StringProxy acMonitorProxy;
		protected StringProxy.SetValueMethod acMonitorSetValueMethod;
		protected StringProxy.GetValueMethod acMonitorGetValueMethod;

		public IStringProxy ACMonitorProxy
		{
			get
			{
				// Created lazily like UnitProxy but with no enumerating method, so this proxy
				// gives the AC field no candidate list.
				if (acMonitorProxy == null)
				{
					acMonitorSetValueMethod = new StringProxy.SetValueMethod(this.SetACMonitorValue);
					acMonitorGetValueMethod = new StringProxy.GetValueMethod(this.GetACMonitorValue);

					acMonitorProxy = new StringProxy(acMonitorSetValueMethod, acMonitorGetValueMethod,
				null, null,
				null);
				}
				return acMonitorProxy;
			}
		}

		#endregion

		#region DCMonitor

		protected void SetDCMonitorValue(string value)
		{
			this.DCMonitor = value;
		}

		protected string GetDCMonitorValue()
		{
			return this.DCMonitor;
		}


		protected StringProxy dcMonitorProxy;
		protected StringProxy.SetValueMethod dcMonitorSetValueMethod;
		protected StringProxy.GetValueMethod dcMonitorGetValueMethod;

		public IStringProxy DCMonitorProxy
		{
			get
			{
				// Built on first access and cached; its setter writes DcMonitorSymbol on the
				// script through DCMonitor.
				if (dcMonitorProxy == null)
				{
					dcMonitorSetValueMethod = new StringProxy.SetValueMethod(this.SetDCMonitorValue);
					dcMonitorGetValueMethod = new StringProxy.GetValueMethod(this.GetDCMonitorValue);

					dcMonitorProxy = new StringProxy(dcMonitorSetValueMethod, dcMonitorGetValueMethod,
				null, null,
				null);
				}
				return dcMonitorProxy;
			}
		}

		#endregion
		#endregion

		#endregion
	}
}
