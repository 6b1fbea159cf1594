// Plain stand-in for the host program's test setups: I/V-t sampling source and its stop condition.
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // Sampling timing and count, and the sampled source.
    public class SmuSamplingScript : PrimarySourceScript, ISmuSamplingScript
    {
        private readonly Scripted<IQualifiedDouble> interval = new Scripted<IQualifiedDouble>(Values.Of(2e-3));
        public IQualifiedDouble Interval { get { return interval.Value; } set { interval.Value = value; } }
        public IQualifiedDouble[] Intervals { get { return Presets.Times(); } }
        public string IntervalScript { get { return interval.Script; } set { interval.Script = value; } }

        private readonly Scripted<IQualifiedDouble> count = new Scripted<IQualifiedDouble>(Values.Of(100));
        public IQualifiedDouble Count { get { return count.Value; } set { count.Value = value; } }
        public IQualifiedDouble[] Counts { get { return Presets.Counts(); } }
        public string CountScript { get { return count.Script; } set { count.Script = value; } }

        private readonly Scripted<IQualifiedDouble> holdTime = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble HoldTime { get { return holdTime.Value; } set { holdTime.Value = value; } }
        public IQualifiedDouble[] HoldTimes { get { return Presets.Times(); } }
        public string HoldTimeScript { get { return holdTime.Script; } set { holdTime.Script = value; } }

        private readonly Scripted<IQualifiedDouble> baseHoldTime = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble BaseHoldTime { get { return baseHoldTime.Value; } set { baseHoldTime.Value = value; } }
        public IQualifiedDouble[] BaseHoldTimes { get { return Presets.Times(); } }
        public string BaseHoldTimeScript { get { return baseHoldTime.Script; } set { baseHoldTime.Script = value; } }

        private readonly Scripted<IDescriptor> scale = new Scripted<IDescriptor>(Choices.SamplingScales[0]);
        public IDescriptor Scale { get { return scale.Value; } set { scale.Value = value; } }
        public IDescriptorSet Scales { get { return Choices.SamplingScales; } }
        public string ScaleScript { get { return scale.Script; } set { scale.Script = value; } }

        private readonly Scripted<IDescriptor> stepping = new Scripted<IDescriptor>(Choices.OffOn[0]);
        public IDescriptor Stepping { get { return stepping.Value; } set { stepping.Value = value; } }
        public IDescriptorSet Steppings { get { return Choices.OffOn; } }
        public string SteppingScript { get { return stepping.Script; } set { stepping.Script = value; } }

        // The total sampling time (interval x count).
        public IQualifiedDouble Duration
        {
            get { return Values.Of(Interval.Value * Count.Value); }
        }
    }

    // Stops sampling when a monitored datum (Name) crosses Threshold EventCount times.
    public class IvtSamplingStopConditionScript : IIvtSamplingStopConditionScript
    {
        private DescriptorSet names = Values.Choices("");
        private readonly Dictionary<string, PhysicalUnit> units = new Dictionary<string, PhysicalUnit>();

        public IvtSamplingStopConditionScript()
        {
            Name = names[0];
        }

        private readonly Scripted<IDescriptor> enable = new Scripted<IDescriptor>(Choices.OffOn[0]);
        public IDescriptor Enable { get { return enable.Value; } set { enable.Value = value; } }
        public IDescriptorSet Enables { get { return Choices.OffOn; } }
        public string EnableScript { get { return enable.Script; } set { enable.Script = value; } }

        public bool Enabled { get { return Values.Is(Enable, "ON"); } }

        private readonly Scripted<IQualifiedDouble> enableDelay = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble EnableDelay { get { return enableDelay.Value; } set { enableDelay.Value = value; } }
        public IQualifiedDouble[] EnableDelays { get { return Presets.Times(); } }
        public string EnableDelayScript { get { return enableDelay.Script; } set { enableDelay.Script = value; } }

        private readonly Scripted<IDescriptor> @event = new Scripted<IDescriptor>(Choices.StopEvents[0]);
        public IDescriptor Event { get { return @event.Value; } set { @event.Value = value; } }
        public IDescriptorSet Events { get { return Choices.StopEvents; } }
        public string EventScript { get { return @event.Script; } set { @event.Script = value; } }

        private readonly Scripted<IQualifiedDouble> eventCount = new Scripted<IQualifiedDouble>(Values.Of(1));
        public IQualifiedDouble EventCount { get { return eventCount.Value; } set { eventCount.Value = value; } }
        public IQualifiedDouble[] EventCounts { get { return Presets.Counts(); } }
        public string EventCountScript { get { return eventCount.Script; } set { eventCount.Script = value; } }

        private readonly Scripted<IDescriptor> name = new Scripted<IDescriptor>();
        public IDescriptor Name { get { return name.Value; } set { name.Value = value; } }
        public IDescriptorSet Names { get { return names; } }
        public string NameScript { get { return name.Script; } set { name.Script = value; } }

        private readonly Scripted<IQualifiedDouble> threshold = new Scripted<IQualifiedDouble>(Values.Of(0));
        public IQualifiedDouble Threshold { get { return threshold.Value; } set { threshold.Value = value; } }
        public string ThresholdScript { get { return threshold.Script; } set { threshold.Script = value; } }

        // The unit of the chosen datum: V for a voltage name, A for a current name.
        public PhysicalUnit Unit
        {
            get
            {
                PhysicalUnit unit;
                return Name != null && units.TryGetValue(Name.Name, out unit) ? unit : PhysicalUnit.None;
            }
        }

        // The data the condition can watch are the channels' data names; a name no longer defined falls back to the first.
        public void Bind(IEnumerable<ChannelAssignment> channels)
        {
            DescriptorSet set = new DescriptorSet();
            units.Clear();
            foreach (ChannelAssignment channel in channels)
            {
                if (channel.IsCommon)
                    continue;
                AddName(set, channel.VName, PhysicalUnit.Voltage);
                AddName(set, channel.IName, PhysicalUnit.Current);
            }
            if (set.Count == 0)
                set.Add(new Descriptor(""));
            names = set;
            int index = names.IndexOf(Name);
            Name = names[index >= 0 ? index : 0];
        }

        private void AddName(DescriptorSet set, string name, PhysicalUnit unit)
        {
            if (string.IsNullOrEmpty(name) || units.ContainsKey(name))
                return;
            set.Add(new Descriptor(name));
            units[name] = unit;
        }
    }
}
