/*
 * Binds the Var1 settings of a sampling script model to seven UI field coordinators taken from the
 * setup UI: scale, interval, sample count, sample time, output sequence, hold time and base hold
 * time. Each field gets a proxy built from delegates that read and write the model. Refresh builds
 * the proxies once and hands them to the coordinators on every call. Scale, interval and count
 * edits make the sample time field re-read its value. Output sequence edits raise
 * OutputSequenceChanged.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using System;

	using Diag = System.Diagnostics;
	using Wf = System.Windows.Forms;

	using Inst = Agilent.B1500.Instrumentation;
	using Ui = Agilent.B1500.GuiModels;

	using Agilent.B1500.DataModels;
	using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
	using Agilent.B1500.InterOpModels;
	using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

	/// <summary>
	/// 	Adapter that binds an <see cref="ISmuSamplingScript"/> to the
	///		Var1 setup fields of an <see cref="IIvtSamplingVar1SetupUI"/>.
	/// </summary>
	public class IvtSamplingMeasurementSetupVar1Editor : MultiAutoRefHolder
	{
		// interface

		public event EventHandler OutputSequenceChanged
		{
			// Added handlers join the Fallback delegate set in the constructor, and outside code
			// cannot remove Fallback, so the backing field stays non-null.
			add { this.outputSequenceChanged += value; }
			remove { this.outputSequenceChanged -= value; }
		}
		/// <summary>
		/// Invoked directly without a null check; the constructor makes that valid by seeding it
		/// with Fallback.
		/// </summary>
		private System.EventHandler outputSequenceChanged;

		/// <summary>
		/// 	Initializes a new instance of the <see cref="IvtSamplingMeasurementSetupVar1Editor"/>
		///     class.
		/// </summary>
		/// <param name="abs"> a setting data model. </param>
		/// <param name="gui"> a related editor. </param>
		public IvtSamplingMeasurementSetupVar1Editor(ISmuSamplingScript abs, IIvtSamplingVar1SetupUI gui) : base(abs)
		{
			// Both arguments are required; the exception carries no parameter name, and the base
			// constructor has already received abs by the time this check runs.
			if (abs == null || gui == null)
			{
				throw new ArgumentNullException();
			}

			this.abs = abs;

			// Registers the scale set, then each scale descriptor in a snapshot of the set, with
			// the base holder; descriptors added to the set later are not registered by this loop.
			this.AddAutoRef(abs.Scales);
			foreach (var dsc in abs.Scales.ToArray())
			{
				this.AddAutoRef(dsc);
			}

			this.gui = gui;

			// Must run after gui is assigned, because it reads every coordinator from this.gui.
			this.GetCoordinators();

			// Seeding with a no-op handler lets the setters raise the event unconditionally.
			this.outputSequenceChanged = Fallback;

			// Proxies are built lazily: the first Refresh creates them and later calls only
			// reassign them.
			this.refreshed = false;
		}

		/// <summary>
		/// Proxy creation happens on the first call only; each call then pushes the same proxy
		/// instances to the coordinators.
		/// </summary>
		public void Refresh()
		{
			if (!this.refreshed)
			{
				this.CreateProxies();
				this.refreshed = true;
			}

			this.SetProxies();
		}

		/// <summary>
		/// Applies to all seven coordinators, including the two descriptor fields.
		/// </summary>
		public void SetItemizer(Ui::IItemizer itemizer)
		{
			this.var1LinearLog.Itemizer = itemizer;
			this.var1Interval.Itemizer = itemizer;
			this.var1NoOfSamples.Itemizer = itemizer;
			this.var1SampleTime.Itemizer = itemizer;
			this.var1OutputSeq.Itemizer = itemizer;
			this.var1HoldTime.Itemizer = itemizer;
			this.var1BaseHoldTime.Itemizer = itemizer;

		}

		public void SetMessenger(Ui::IMessenger messenger)
		{
			this.var1LinearLog.Messenger = messenger;
			this.var1Interval.Messenger = messenger;
			this.var1NoOfSamples.Messenger = messenger;
			this.var1SampleTime.Messenger = messenger;
			this.var1OutputSeq.Messenger = messenger;
			this.var1HoldTime.Messenger = messenger;
			this.var1BaseHoldTime.Messenger = messenger;

		}

		/// <summary>
		/// Only the five numeric coordinators take a keypad; the scale and output sequence
		/// descriptor fields are skipped.
		/// </summary>
		public void SetKeypad(Ui::NumericKeyPad keypad)
		{
			this.var1Interval.SetKeypad(keypad);
			this.var1NoOfSamples.SetKeypad(keypad);
			this.var1SampleTime.SetKeypad(keypad);
			this.var1HoldTime.SetKeypad(keypad);
			this.var1BaseHoldTime.SetKeypad(keypad);

		}

		/// <summary>
		/// Coordinators are read once here, so coordinators the UI exposes afterwards are not
		/// picked up.
		/// </summary>
		private void GetCoordinators()
		{
			this.var1LinearLog = this.gui.LinearLogCoordinator;
			this.var1Interval = this.gui.IntervalCoordinator;
			this.var1NoOfSamples = this.gui.NoOfSamplesCoordinator;
			this.var1SampleTime = this.gui.SampleTimeCoordinator;
			this.var1OutputSeq = this.gui.OutputSequenceCoordinator;
			this.var1HoldTime = this.gui.HoldTimeCoordinator;
			this.var1BaseHoldTime = this.gui.BaseHoldTimeCoordinator;

		}

		/// <summary>
		/// Expects Refresh to have assigned this class's proxies; each cast must match the proxy's
		/// interface, or it throws InvalidCastException.
		/// </summary>
		protected void UpdateFields()
		{
			((Ui::IDescriptorProxyManip)this.var1LinearLog.Proxy).AssertValueChange();
			((Ui::INumericProxyManip)this.var1Interval.Proxy).AssertValueChange();
			((Ui::INumericProxyManip)this.var1NoOfSamples.Proxy).AssertValueChange();
			((Ui::INumericProxyManip)this.var1SampleTime.Proxy).AssertValueChange();
			((Ui::IDescriptorProxyManip)this.var1OutputSeq.Proxy).AssertValueChange();
			((Ui::INumericProxyManip)this.var1HoldTime.Proxy).AssertValueChange();
			((Ui::INumericProxyManip)this.var1BaseHoldTime.Proxy).AssertValueChange();

		}


		/// <summary>
		/// After the model takes the new scale, the sample time proxy is told its value changed, so
		/// the read-only field re-reads abs.Duration.
		/// </summary>
		private void SetVar1LinearLogValue(Agilent.B1500.DataModels.IDescriptor dsc)
		{
			this.abs.Scale = dsc;
			((Ui::INumericProxyManip)this.var1SampleTime.Proxy).AssertValueChange();
		}

		private Agilent.B1500.DataModels.IDescriptor GetVar1LinearLogValue()
		{
			return this.abs.Scale;
		}

		private void SetVar1LinearLogScript(string value)
		{
			this.abs.ScaleScript = value;
			((Ui::INumericProxyManip)this.var1SampleTime.Proxy).AssertValueChange();
		}

		private string GetVar1LinearLogScript()
		{
			return this.abs.ScaleScript;
		}

		private Agilent.B1500.DataModels.IDescriptorSet GetVar1LinearLogCandidates()
		{
			return this.abs.Scales;
		}

		/// <summary>
		/// Same pattern as scale: store into the model first, then prompt sample time to refresh
		/// from abs.Duration.
		/// </summary>
		private void SetVar1IntervalValue(Agilent.B1500.DataModels.IQualifiedDouble value)
		{
			this.abs.Interval = value;
			((Ui::INumericProxyManip)this.var1SampleTime.Proxy).AssertValueChange();
		}

		private Agilent.B1500.DataModels.IQualifiedDouble GetVar1IntervalValue()
		{
			return this.abs.Interval;
		}

		private void SetVar1IntervalScript(string value)
		{
			this.abs.IntervalScript = value;
			((Ui::INumericProxyManip)this.var1SampleTime.Proxy).AssertValueChange();
		}

		private string GetVar1IntervalScript()
		{
			return this.abs.IntervalScript;
		}

		private Agilent.B1500.DataModels.IQualifiedDouble[] GetVar1IntervalCandidates()
		{
			return this.abs.Intervals;
		}

		/// <summary>
		/// The unit is the name of the PhysicalUnit enum member, here Time.
		/// </summary>
		private string GetVar1IntervalUnit()
		{
			return PhysicalUnit.Time.ToString();
		}

		/// <summary>
		/// Count edits also refresh sample time, so scale, interval and count each trigger that
		/// refresh through both value and script setters.
		/// </summary>
		private void SetVar1NoOfSamplesValue(Agilent.B1500.DataModels.IQualifiedDouble value)
		{
			this.abs.Count = value;
			((Ui::INumericProxyManip)this.var1SampleTime.Proxy).AssertValueChange();
		}

		private Agilent.B1500.DataModels.IQualifiedDouble GetVar1NoOfSamplesValue()
		{
			return this.abs.Count;
		}

		private void SetVar1NoOfSamplesScript(string value)
		{
			this.abs.CountScript = value;
			((Ui::INumericProxyManip)this.var1SampleTime.Proxy).AssertValueChange();
		}

		private string GetVar1NoOfSamplesScript()
		{
			return this.abs.CountScript;
		}

		private Agilent.B1500.DataModels.IQualifiedDouble[] GetVar1NoOfSamplesCandidates()
		{
			return this.abs.Counts;
		}

		/// <summary>
		/// Sample count is dimensionless, so the None member's name is reported as the unit.
		/// </summary>
		private string GetVar1NoOfSamplesUnit()
		{
			return PhysicalUnit.None.ToString();
		}

		/// <summary>
		/// Sample time is display-only: it has only a getter and a unit, and its proxy is built
		/// with null setters and candidates.
		/// </summary>
		private Agilent.B1500.DataModels.IQualifiedDouble GetVar1SampleTimeValue()
		{
			return this.abs.Duration;
		}

		private string GetVar1SampleTimeUnit()
		{
			return PhysicalUnit.Time.ToString();
		}

		private void SetVar1OutputSequenceValue(Agilent.B1500.DataModels.IDescriptor dsc)
		{
			this.abs.Stepping = dsc;
			// Picking a descriptor raises OutputSequenceChanged. Setting the sequence through
			// its script (below) raises it as well.
			this.outputSequenceChanged(this, EventArgs.Empty);
		}

		private Agilent.B1500.DataModels.IDescriptor GetVar1OutputSequenceValue()
		{
			return this.abs.Stepping;
		}

		private void SetVar1OutputSequenceScript(string value)
		{
			// The model is updated before the event fires, so handlers reading abs.Stepping or
			// abs.SteppingScript see the new setting.
			this.abs.SteppingScript = value;
			this.outputSequenceChanged(this, EventArgs.Empty);
		}

		private string GetVar1OutputSequenceScript()
		{
			return this.abs.SteppingScript;
		}

		private Agilent.B1500.DataModels.IDescriptorSet GetVar1OutputSequenceCandidates()
		{
			return this.abs.Steppings;
		}

		/// <summary>
		/// Hold time edits raise no event and do not refresh sample time, unlike scale, interval
		/// and count.
		/// </summary>
		private void SetVar1HoldTimeValue(Agilent.B1500.DataModels.IQualifiedDouble value)
		{
			this.abs.HoldTime = value;
		}

		private Agilent.B1500.DataModels.IQualifiedDouble GetVar1HoldTimeValue()
		{
			return this.abs.HoldTime;
		}

		private void SetVar1HoldTimeScript(string value)
		{
			this.abs.HoldTimeScript = value;
		}

		private string GetVar1HoldTimeScript()
		{
			return this.abs.HoldTimeScript;
		}

		private Agilent.B1500.DataModels.IQualifiedDouble[] GetVar1HoldTimeCandidates()
		{
			return this.abs.HoldTimes;
		}

		private string GetVar1HoldTimeUnit()
		{
			return PhysicalUnit.Time.ToString();
		}

		/// <summary>
		/// Like hold time, base hold time changes only the model.
		/// </summary>
		private void SetVar1BaseHoldTimeValue(Agilent.B1500.DataModels.IQualifiedDouble value)
		{
			this.abs.BaseHoldTime = value;
		}

		private Agilent.B1500.DataModels.IQualifiedDouble GetVar1BaseHoldTimeValue()
		{
			return this.abs.BaseHoldTime;
		}

		private void SetVar1BaseHoldTimeScript(string value)
		{
			this.abs.BaseHoldTimeScript = value;
		}

		private string GetVar1BaseHoldTimeScript()
		{
			return this.abs.BaseHoldTimeScript;
		}

		private Agilent.B1500.DataModels.IQualifiedDouble[] GetVar1BaseHoldTimeCandidates()
		{
			return this.abs.BaseHoldTimes;
		}

		private string GetVar1BaseHoldTimeUnit()
		{
			return PhysicalUnit.Time.ToString();
		}

		/// <summary>
		/// Public and unguarded: calling it again replaces the stored proxies, but coordinators
		/// keep the old ones until SetProxies runs.
		/// </summary>
		public void CreateProxies()
		{
			this.linearLogProxy = new Ui::DescriptorProxy(this.SetVar1LinearLogValue, this.GetVar1LinearLogValue, this.SetVar1LinearLogScript, this.GetVar1LinearLogScript, this.GetVar1LinearLogCandidates);
			this.intervalProxy = new Ui::NumericProxy(this.SetVar1IntervalValue, this.GetVar1IntervalValue, this.SetVar1IntervalScript, this.GetVar1IntervalScript, this.GetVar1IntervalCandidates, this.GetVar1IntervalUnit);
			this.noOfSamplesProxy = new Ui::NumericProxy(this.SetVar1NoOfSamplesValue, this.GetVar1NoOfSamplesValue, this.SetVar1NoOfSamplesScript, this.GetVar1NoOfSamplesScript, this.GetVar1NoOfSamplesCandidates, this.GetVar1NoOfSamplesUnit);
			// Nulls for value setter, script setter, script getter and candidates leave only value
			// and unit readable.
			this.sampleTimeProxy = new Ui::NumericProxy(null, this.GetVar1SampleTimeValue, null, null, null, this.GetVar1SampleTimeUnit);
			this.outputSeqProxy = new Ui::DescriptorProxy(this.SetVar1OutputSequenceValue, this.GetVar1OutputSequenceValue, this.SetVar1OutputSequenceScript, this.GetVar1OutputSequenceScript, this.GetVar1OutputSequenceCandidates);
			this.holdTimeProxy = new Ui::NumericProxy(this.SetVar1HoldTimeValue, this.GetVar1HoldTimeValue, this.SetVar1HoldTimeScript, this.GetVar1HoldTimeScript, this.GetVar1HoldTimeCandidates, this.GetVar1HoldTimeUnit);
			this.baseHoldTimeProxy = new Ui::NumericProxy(this.SetVar1BaseHoldTimeValue, this.GetVar1BaseHoldTimeValue, this.SetVar1BaseHoldTimeScript, this.GetVar1BaseHoldTimeScript, this.GetVar1BaseHoldTimeCandidates, this.GetVar1BaseHoldTimeUnit);
		}

		/// <summary>
		/// Called before CreateProxies it assigns null to every coordinator's Proxy.
		/// </summary>
		public void SetProxies()
		{
			this.var1LinearLog.Proxy = this.linearLogProxy;
			this.var1Interval.Proxy = this.intervalProxy;
			this.var1NoOfSamples.Proxy = this.noOfSamplesProxy;
			this.var1SampleTime.Proxy = this.sampleTimeProxy;
			this.var1OutputSeq.Proxy = this.outputSeqProxy;
			this.var1HoldTime.Proxy = this.holdTimeProxy;
			this.var1BaseHoldTime.Proxy = this.baseHoldTimeProxy;

		}


		/// <summary>
		/// No-op handler that keeps outputSequenceChanged non-null.
		/// </summary>
		private static void Fallback(object sender, EventArgs args)
		{
			// do nothing
		}


		// data

		private ISmuSamplingScript abs;
		/// <summary>
		/// Source of the coordinators; not read again after the constructor.
		/// </summary>
		private IIvtSamplingVar1SetupUI gui;

		/// <summary>
		/// Two descriptor coordinators pick from a set; the five numeric coordinators take typed
		/// values.
		/// </summary>
		private Ui::IDescriptorFieldCoordinator var1LinearLog;
		private Ui::INumericTextFieldCoordinator var1Interval;
		private Ui::INumericTextFieldCoordinator var1NoOfSamples;
		private Ui::INumericTextFieldCoordinator var1SampleTime;
		private Ui::IDescriptorFieldCoordinator var1OutputSeq;
		private Ui::INumericTextFieldCoordinator var1HoldTime;
		private Ui::INumericTextFieldCoordinator var1BaseHoldTime;

		/// <summary>
		/// Null until CreateProxies runs; each pairs with the coordinator of the same field.
		/// </summary>
		private Ui::IDescriptorProxy linearLogProxy;
		private Ui::INumericProxy intervalProxy;
		private Ui::INumericProxy noOfSamplesProxy;
		private Ui::INumericProxy sampleTimeProxy;
		private Ui::IDescriptorProxy outputSeqProxy;
		private Ui::INumericProxy holdTimeProxy;
		private Ui::INumericProxy baseHoldTimeProxy;

		/// <summary>
		/// False until the first Refresh, which uses it to create proxies exactly once.
		/// </summary>
		private bool refreshed;
	}
}
