/*
 * Adapts one SMU monitor script to the four fields of an ADConverterParamEditor. The constructor
 * takes the script's monitor and its ADC type set and registers both, and each ADC type, with
 * AddAutoRef. Each field gets a lazily created sub-proxy whose delegates route reads, writes and
 * candidate lists to the properties here. Unit and name can only be read and come from the SMU
 * descriptor, while ADC and measurement write through to the monitor. UpdateValues tells all four
 * sub-proxies that their values and candidates have changed.
 */
using System;

using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// A/D変換器パラメータエディタ(ADConverterParamEditors)からのプロキシ要求に応えて、
	/// 実際にプロキシを実装するクラス。
	/// <para>
	/// A/D変換器の設定を担う。
	/// </para>
	/// </summary>
	public class ADConverterParamProxy : ParamProxy
	{
		//-------------------------
		// インスタンス変数の定義
		//-------------------------

		/// <summary>
		/// SMU設定。
		/// </summary>
		private ISmuIvMonitorScript setup;

		/// <summary>
		/// インデックス番号。
		/// </summary>
		private int index;

		/// <summary>
		/// The monitor is read once from setup.Monitor in the constructor. Every later ADC and
		/// measurement read and write goes to this same object.
		/// </summary>
		private ISmuMonitorSetup monitor;
		/// <summary>
		/// This is decided once from the monitor's type, and it chooses which descriptor name Name
		/// returns.
		/// </summary>
		private bool isIMonitor;
		/// <summary>
		/// The sub-proxies start null and are created on first access of their public getters.
		/// </summary>
		private DescriptorProxy unitProxy;
		private StringProxy nameProxy;
		private DescriptorProxy adcProxy;
		private DescriptorProxy measurementProxy;

		//--------------------
		// インスタンス初期化
		//--------------------

		/// <summary>
		/// 引数付きコンストラクタ。
		/// </summary>
		/// <param name="argSetup">SMU設定。</param>
		public ADConverterParamProxy( int argIndex, ISmuIvMonitorScript argSetup )
			: base( argSetup )	// プロキシのためのref管理を始める、かもしれないので。
		{
			this.index = argIndex;
			this.setup = argSetup;
			this.AddAutoRef( this.monitor = setup.Monitor );
			this.isIMonitor = monitor is ISmuIMonitorScript;
			this.unitProxy = null;
			this.nameProxy = null;
			this.adcProxy = null;
			this.measurementProxy = null;
			IAdcTypeSet adcs;
			this.AddAutoRef( adcs = monitor.AdcTypes );
			// Each ADC type present in the set at construction is registered, as well as the set
			// itself.
			foreach( var adc in adcs.ToArray() )
				this.AddAutoRef( adc );
		}

		//------------------------
		// インスタンスプロパティ
		//------------------------

		public int Index
		{
			get
			{
				return this.index;
			}
			set
			{
				this.index = value;
			}
		}
		public ISmuIvMonitorScript Setup
		{
			get
			{
				return setup;
			}
		}
		public IResourceDescriptor Unit
		{
			get
			{
				return setup.SmuDscr;
			}
			// This setter does nothing, so the unit cannot be changed through this proxy.
			set
			{
			}
		}
		public IDescriptorSet Units
		{
			get
			{
				// There is no unit candidate list, so EnumUnit hands null to the unit sub-proxy.
				return null;
			}
			set
			{
			}
		}
		public string Name
		{
			get
			{
				// A current monitor shows the SMU's IName, and any other monitor shows its VName.
				return isIMonitor ? setup.SmuDscr.IName : setup.SmuDscr.VName;
			}
			set
			{
			}
		}
		public IAdcType Adc
		{
			get
			{
				return monitor.AdcType;
			}
			set
			{
				monitor.AdcType = value;
			}
		}
		public IAdcTypeSet Adcs
		{
			get
			{
				return monitor.AdcTypes;
			}
			set
			{
			}
		}
		public IDescriptor Measurement
		{
			get
			{
				return monitor.Measurement;
			}
			set
			{
				monitor.Measurement = value;
			}
		}
		public IDescriptorSet Measurements
		{
			get
			{
				return monitor.Measurements;
			}
		}

		/// <summary>
		/// This uses the stored sub-proxies, so all four must already exist, as they do once an
		/// editor's Proxy is set. If any is still null, this throws NullReferenceException.
		/// </summary>
		public void UpdateValues()
		{
			unitProxy.AssertCandidatesChange();
			unitProxy.AssertValueChange();
			// Name has no candidate list, so only its value change is asserted.
			nameProxy.AssertValueChange();
			adcProxy.AssertCandidatesChange();
			adcProxy.AssertValueChange();
			measurementProxy.AssertCandidatesChange();
			measurementProxy.AssertValueChange();
		}

		//--------------------
		// インスタンスメソッド
		//--------------------
		/// <summary>
		/// 単位プロキシ
		/// </summary>
		public IDescriptorProxy UnitProxy
		{
			get
			{
				if( unitProxy == null )
				{
					// SetUnitValue ignores its argument, so a unit picked in the field leaves the
					// setup unchanged.
					unitProxy = new DescriptorProxy(
						new DescriptorProxy.SetValueMethod( SetUnitValue ),
						new DescriptorProxy.GetValueMethod( GetUnitValue ),
						null,
						null,
						new DescriptorProxy.EnumeratingMethod(EnumUnit));
				}
				return unitProxy;
			}
		}

		private void SetUnitValue( IDescriptor dsc )
		{
		}

		private IDescriptor GetUnitValue()
		{
			return Unit;
		}

		private IDescriptorSet EnumUnit()
		{
			return Units;
		}

		/// <summary>
		/// 名前プロキシ
		/// </summary>
		public IStringProxy NameProxy
		{
			get
			{
				if( nameProxy == null )
				{
					nameProxy = new StringProxy(
						new StringProxy.SetValueMethod(SetNameValue),
						new StringProxy.GetValueMethod(GetNameValue), null, null, null);
				}
				return nameProxy;
			}
		}
		private void SetNameValue(string text)
		{
			// Name's setter is empty, so edits coming from the name field are dropped.
			Name = text;
		}
		private string GetNameValue()
		{
			return Name;
		}

		/// <summary>
		/// Adcプロキシ
		/// </summary>
		public IDescriptorProxy AdcProxy
		{
			get
			{
				if( adcProxy == null )
				{
					adcProxy = new DescriptorProxy(
						new DescriptorProxy.SetValueMethod( SetAdcValue ),
						new DescriptorProxy.GetValueMethod( GetAdcValue ),
						null,
						null,
						new DescriptorProxy.EnumeratingMethod(EnumAdc));
				}
				return adcProxy;
			}
		}

		/// <summary>
		/// Maps the chosen descriptor back onto the monitor's own ADC type object by its position
		/// in Adcs.
		/// </summary>
		private void SetAdcValue( IDescriptor dsc )
		{
			IAdcTypeSet adcs = this.Adcs;
			try
			{
				// An ArgumentOutOfRangeException from this lookup or assignment is caught and
				// leaves the monitor's ADC type as it was. Other exceptions still propagate.
				this.Adc = adcs[ adcs.IndexOf( dsc ) ];
			}
			catch( ArgumentOutOfRangeException )
			{
				// ignored
			}
		}

		private IDescriptor GetAdcValue()
		{
			return Adc;
		}

		private IDescriptorSet EnumAdc()
		{
			return Adcs;
		}
		/// <summary>
		/// Measurementプロキシ
		/// </summary>
		public IDescriptorProxy MeasurementProxy
		{
			get
			{
				if( measurementProxy == null )
				{
					measurementProxy = new DescriptorProxy(
						new DescriptorProxy.SetValueMethod( SetMeasurementValue ),
						new DescriptorProxy.GetValueMethod( GetMeasurementValue ),
						null,
						null,
						new DescriptorProxy.EnumeratingMethod(EnumMeasurement));
				}
				return measurementProxy;
			}
		}

		private void SetMeasurementValue( IDescriptor dsc )
		{
			// The descriptor goes straight to the monitor with no membership check, unlike in
			// SetAdcValue.
			Measurement = dsc;
		}

		private IDescriptor GetMeasurementValue()
		{
			return Measurement;
		}

		private IDescriptorSet EnumMeasurement()
		{
			return Measurements;
		}
	}
}
