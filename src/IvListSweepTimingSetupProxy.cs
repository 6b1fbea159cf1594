/*
 * Wraps a list-sweep timing script in three GUI field proxies: hold time and scalar delay as
 * numeric proxies, and the delay list as a vector proxy over a table. Each proxy is built lazily
 * from delegates to private accessors that read and write the script directly: its value or table,
 * its script text, its candidate values and its unit. The proxies therefore hold no timing values
 * themselves. Refresh calls AssertValueChange on all three cached proxies, so it depends on each
 * proxy property having been read first. Every unit is reported as PhysicalUnit.Time.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvListSweepTimingSetupProxy : ParamProxy
	{
		private IIvListSweepTimingScript setup;
		/// <summary>
		/// Each proxy field is created on the first read of its property and reused afterwards; it
		/// stays null until then.
		/// </summary>
		private INumericProxy holdTimeProxy;
		private IVectorProxy delayTimeProxy;
		private INumericProxy delayTimeSclrProxy;

		/// <summary>
		/// The script reaches the base class as a one-element array before the null check runs; a
		/// null script then throws ArgumentNullException.
		/// </summary>
		public IvListSweepTimingSetupProxy(IIvListSweepTimingScript setup)
			: base(new Object[] { setup })
		{
			if (setup == null)
				throw new ArgumentNullException();

			this.setup = setup;

			this.holdTimeProxy = null;
			this.delayTimeProxy = null;
			this.delayTimeSclrProxy = null;
		}

		public INumericProxy HoldTimeProxy
		{
			get
			{
				if (this.holdTimeProxy != null)
					return this.holdTimeProxy;

				// The first read builds the proxy from delegates to the HoldTime accessors below
				// and caches it, so later reads return the same instance that UpdateValues
				// notifies.
				return this.holdTimeProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(this.SetHoldTimeValue),
					new NumericProxy.GetValueMethod(this.GetHoldTimeValue),
					new NumericProxy.SetScriptMethod(this.SetHoldTimeScript),
					new NumericProxy.GetScriptMethod(this.GetHoldTimeScript),
					new NumericProxy.EnumeratingMethod(this.EnumerateHoldTimeValues),
					new NumericProxy.GettingUnitMethod(this.GetHoldTimeUnit));
			}
		}

		public IVectorProxy DelayTimeProxy
		{
			get
			{
				if (this.delayTimeProxy != null)
					return this.delayTimeProxy;

				// Two delegate slots are passed as null; the others map to the DelayTime accessors
				// for script text, the whole table, the value range, the cell unit and the two
				// dimension ranges.
				return this.delayTimeProxy = new VectorProxy(
					new VectorProxy.SetFieldValueMethod(this.SetDelayTimeValue),
					null,
					new VectorProxy.SetFieldScriptMethod(this.SetDelayTimeScript),
					new VectorProxy.GetFieldScriptMethod(this.GetDelayTimeScript),
					null,
					new VectorProxy.SetDataMethod(this.SetDelayTimeData),
					new VectorProxy.GetDataMethod(this.GetDelayTimeData),
					new VectorProxy.GetRangeMethod(this.GetDelayTimeRange),
					new VectorProxy.GettingCellUnitMethod(this.GetDelayTimeUnit),
					new VectorProxy.GetDimensionRangeMethod(this.GetDelayTimeDim1),
					new VectorProxy.GetDimensionRangeMethod(this.GetDelayTimeDim2));
			}
		}

		public INumericProxy DelayTimeSclrProxy
		{
			get
			{
				if (this.delayTimeSclrProxy != null)
					return this.delayTimeSclrProxy;

				return this.delayTimeSclrProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(this.SetDelayTimeSclrValue),
					new NumericProxy.GetValueMethod(this.GetDelayTimeSclrValue),
					new NumericProxy.SetScriptMethod(this.SetDelayTimeSclrScript),
					new NumericProxy.GetScriptMethod(this.GetDelayTimeSclrScript),
					new NumericProxy.EnumeratingMethod(this.EnumerateDelayTimeSclrValues),
					new NumericProxy.GettingUnitMethod(this.GetDelayTimeSclrUnit));
			}
		}

		/// <summary>
		/// Expects the three proxy properties to have been read already, because UpdateValues works
		/// on the cached fields.
		/// </summary>
		public void Refresh()
		{
			this.UpdateValues();
		}

		#region HoldTime
		private void SetHoldTimeScript(string script)
		{
			this.setup.HoldTimeScript = script;
		}

		private string GetHoldTimeScript()
		{
			return this.setup.HoldTimeScript;
		}

		private void SetHoldTimeValue(IQualifiedDouble value)
		{
			this.setup.HoldTime = value;
		}

		private IQualifiedDouble GetHoldTimeValue()
		{
			return this.setup.HoldTime;
		}

		/// <summary>
		/// Supplies the candidate values the numeric proxy enumerates, taken from the script's
		/// HoldTimes list.
		/// </summary>
		private IQualifiedDouble[] EnumerateHoldTimeValues()
		{
			return this.setup.HoldTimes;
		}

		private string GetHoldTimeUnit()
		{
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		#region DelayTime
		/// <summary>
		/// Accepts only a descriptor whose Name is empty and throws ArgumentException otherwise; it
		/// then clears the delay script text and leaves the DelayTime table as it is.
		/// </summary>
		public void SetDelayTimeValue(IDescriptor value)
		{
			if (value.Name != String.Empty)
				throw new ArgumentException();

			this.setup.DelayTimeScript = null;
		}

		public void SetDelayTimeScript(string text)
		{
			this.setup.DelayTimeScript = text;
		}

		public string GetDelayTimeScript()
		{
			return this.setup.DelayTimeScript;
		}

		private void SetDelayTimeData(QualifiedDoubleTable value)
		{
			this.setup.DelayTime = value;
		}

		private QualifiedDoubleTable GetDelayTimeData()
		{
			return this.setup.DelayTime;
		}

		/// <summary>
		/// The range runs from negative to positive infinity, so the proxy is given no finite bound
		/// on delay entries.
		/// </summary>
		private IQualifiedDoubleRange GetDelayTimeRange()
		{
			return new QualifiedDoubleRange(
				new QualifiedDouble(Double.NegativeInfinity),
				new QualifiedDouble(Double.PositiveInfinity));
		}

		private string GetDelayTimeUnit()
		{
			return PhysicalUnit.Time.ToString();
		}

		/// <summary>
		/// The two dimension ranges differ only in the first argument of the upper bound: 1001 here
		/// and 1 in Dim2, with all other arguments the same.
		/// </summary>
		private IQualifiedDoubleRange GetDelayTimeDim1()
		{
			return new QualifiedDoubleRange(
				new QualifiedDouble(1, Int32.MaxValue, 1, new ValidValidityQualifier()),
				new QualifiedDouble(1001, Int32.MaxValue, 1, new ValidValidityQualifier()));
		}

		private IQualifiedDoubleRange GetDelayTimeDim2()
		{
			return new QualifiedDoubleRange(
				new QualifiedDouble(1, Int32.MaxValue, 1, new ValidValidityQualifier()),
				new QualifiedDouble(1, Int32.MaxValue, 1, new ValidValidityQualifier()));
		}
		#endregion

		#region DelayTimeSclr
		private void SetDelayTimeSclrScript(string script)
		{
			this.setup.DelayTimeSclrScript = script;
		}

		private string GetDelayTimeSclrScript()
		{
			return this.setup.DelayTimeSclrScript;
		}

		private void SetDelayTimeSclrValue(IQualifiedDouble value)
		{
			this.setup.DelayTimeSclr = value;
		}

		private IQualifiedDouble GetDelayTimeSclrValue()
		{
			return this.setup.DelayTimeSclr;
		}

		private IQualifiedDouble[] EnumerateDelayTimeSclrValues()
		{
			return this.setup.DelayTimeSclrs;
		}

		private string GetDelayTimeSclrUnit()
		{
			return PhysicalUnit.Time.ToString();
		}
		#endregion

		/// <summary>
		/// The casts act on the cached proxy fields; if a property was never read, its field is
		/// still null and the call throws NullReferenceException.
		/// </summary>
		private void UpdateValues()
		{
			((INumericProxyManip)this.holdTimeProxy).AssertValueChange();
			((IVectorProxyManip)this.delayTimeProxy).AssertValueChange();
			((INumericProxyManip)this.delayTimeSclrProxy).AssertValueChange();
		}
	}
}
