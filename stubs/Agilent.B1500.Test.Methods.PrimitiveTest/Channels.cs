// Plain stand-in for the host program's test setups: channel definitions (which unit does what) and the units.
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    public enum ResourceKind { Smu, Cmu, Spgu }

    // The measurement units of the stand-in instrument: four SMUs, one CMU and two SPGU channels.
    public static class Resources
    {
        public static readonly ResourceDescriptorSet Smus = Create("SMU", "", 4);
        public static readonly ResourceDescriptorSet Cmus = Create("CMU", "C", 1);
        public static readonly ResourceDescriptorSet Spgus = Create("SPGU", "P", 2);

        public static ResourceDescriptorSet Of(ResourceKind kind)
        {
            return kind == ResourceKind.Smu ? Smus : kind == ResourceKind.Cmu ? Cmus : Spgus;
        }

        private static ResourceDescriptorSet Create(string prefix, string dataPrefix, int count)
        {
            ResourceDescriptorSet set = new ResourceDescriptorSet();
            for (int i = 1; i <= count; i++)
                set.Add(new ResourceDescriptor(prefix + i, "V" + dataPrefix + i, "I" + dataPrefix + i));
            return set;
        }
    }

    // One channel of a channel definition: its unit, data names, source mode and function.
    // The subclasses only add the interface of the test they belong to.
    public abstract class ChannelAssignment : IChannelAssignment
    {
        protected ChannelAssignment(ResourceKind kind, Gen.IResourceDescriptor unit, DescriptorSet modes, DescriptorSet functions)
        {
            Kind = kind;
            Units = Resources.Of(kind);
            Unit = unit;
            VName = unit.VName;
            IName = unit.IName;
            Modes = modes;
            Mode = modes[0];
            Functions = functions;
            Function = functions[0];
        }

        // Chooses the mode and function by name (used to give a new setup its first channels).
        public ChannelAssignment Set(string mode, string function)
        {
            Mode = Modes[Modes.IndexOf(new Descriptor(mode))];
            Function = Functions[Functions.IndexOf(new Descriptor(function))];
            return this;
        }

        public ResourceKind Kind { get; private set; }

        private readonly Scripted<IDescriptor> unit = new Scripted<IDescriptor>();
        public IDescriptor Unit { get { return unit.Value; } set { unit.Value = value; } }
        public Gen.IResourceDescriptorSet Units { get; private set; }
        public string UnitScript { get { return unit.Script; } set { unit.Script = value; } }

        public string VName { get; set; }
        public string IName { get; set; }
        public IDescriptor Mode { get; set; }
        public IDescriptorSet Modes { get; private set; }
        public IDescriptor Function { get; set; }
        public IDescriptorSet Functions { get; private set; }
        public bool Removable { get; set; } = true;

        // The unit as a resource: the unit's name with the data names this channel was given.
        public Gen.IResourceDescriptor Resource
        {
            get
            {
                int index = Units.IndexOf(Unit);
                return new ResourceDescriptor((index >= 0 ? Units[index] : Units[0]).Name, VName, IName);
            }
        }

        public bool IsCurrentSource
        {
            get { return Values.Is(Mode, "I") || Values.Is(Mode, "IPULSE"); }
        }

        public bool IsPulsed
        {
            get { return Values.Is(Mode, "VPULSE") || Values.Is(Mode, "IPULSE"); }
        }

        public bool IsCommon
        {
            get { return Values.Is(Mode, "COMMON"); }
        }
    }

    public class IvSweepSmuChannel : ChannelAssignment, IIvSweepSmuChannelAssignment
    {
        public IvSweepSmuChannel(Gen.IResourceDescriptor unit) : base(ResourceKind.Smu, unit, Choices.SmuModes, Choices.SweepFunctions) { }
    }

    public class IvSweepSpguChannel : ChannelAssignment, IIvSweepSpguChannelAssignment
    {
        public IvSweepSpguChannel(Gen.IResourceDescriptor unit) : base(ResourceKind.Spgu, unit, Choices.SpguModes, Choices.ConstFunctions) { }
    }

    public class CvSweepChannel : ChannelAssignment, ICvSweepChannelAssignment
    {
        public CvSweepChannel(ResourceKind kind, Gen.IResourceDescriptor unit) : base(kind, unit, Choices.CvModes, Choices.CvFunctions) { }
    }

    public class IvtSamplingChannel : ChannelAssignment, IIvtSamplingChannelAssignment
    {
        public IvtSamplingChannel(ResourceKind kind, Gen.IResourceDescriptor unit)
            : base(kind, unit, kind == ResourceKind.Spgu ? Choices.SpguModes : Choices.SamplingModes, Choices.ConstFunctions) { }
    }

    public class SpguControlChannel : ChannelAssignment, ISpguControlChannelAssignment
    {
        public SpguControlChannel(Gen.IResourceDescriptor unit) : base(ResourceKind.Spgu, unit, Choices.SpguModes, Choices.ConstFunctions) { }
    }

    public class VersatileChannel : ChannelAssignment, IVersatileChannelAssignment
    {
        public VersatileChannel(ResourceKind kind, Gen.IResourceDescriptor unit) : base(kind, unit, Choices.SmuModes, Choices.ConstFunctions) { }
    }

    // The channels of a test, with per-kind limits.
    public class ChannelDefinition<T> : ScriptList<T> where T : class
    {
        private readonly int smuMaxCount;
        private readonly int spguMaxCount;
        private readonly int cmuMaxCount;

        public ChannelDefinition(int smuMaxCount, int spguMaxCount, int cmuMaxCount)
            : base(smuMaxCount + spguMaxCount + cmuMaxCount)
        {
            this.smuMaxCount = smuMaxCount;
            this.spguMaxCount = spguMaxCount;
            this.cmuMaxCount = cmuMaxCount;
        }

        public int SmuCount { get { return CountOf(ResourceKind.Smu); } }
        public int SmuMaxCount { get { return smuMaxCount; } }
        public int SpguCount { get { return CountOf(ResourceKind.Spgu); } }
        public int SpguMaxCount { get { return spguMaxCount; } }
        public int CmuCount { get { return CountOf(ResourceKind.Cmu); } }
        public int CmuMaxCount { get { return cmuMaxCount; } }

        public IEnumerable<ChannelAssignment> Channels
        {
            get { return this.Cast<ChannelAssignment>(); }
        }

        public IEnumerable<ChannelAssignment> ChannelsOf(ResourceKind kind)
        {
            return Channels.Where(c => c.Kind == kind);
        }

        private int CountOf(ResourceKind kind)
        {
            return ChannelsOf(kind).Count();
        }

        // Adds a channel of that kind on the first unit no channel uses yet; throws past the kind's limit.
        protected TChannel AddChannel<TChannel>(ResourceKind kind, System.Func<Gen.IResourceDescriptor, TChannel> create) where TChannel : T
        {
            int max = kind == ResourceKind.Smu ? smuMaxCount : kind == ResourceKind.Spgu ? spguMaxCount : cmuMaxCount;
            if (CountOf(kind) >= max)
                throw new System.InvalidOperationException("No more " + kind.ToString().ToUpperInvariant() + " channels can be added.");
            ResourceDescriptorSet units = Resources.Of(kind);
            Gen.IResourceDescriptor unit = (Gen.IResourceDescriptor)units[0];
            foreach (Gen.IResourceDescriptor candidate in units)
            {
                if (!Channels.Any(c => c.Unit.Name == candidate.Name))
                {
                    unit = candidate;
                    break;
                }
            }
            return Append(create(unit));
        }

        // Checks what the host would refuse: a unit or a data name used twice, or a sweep function given twice.
        public void Check(bool uniqueFunctions = true)
        {
            HashSet<string> units = new HashSet<string>();
            HashSet<string> names = new HashSet<string>();
            HashSet<string> functions = new HashSet<string>();
            foreach (ChannelAssignment channel in Channels)
            {
                if (!units.Add(channel.Unit.Name))
                    throw new ChannelDefinitionException(channel.Unit.Name + " is assigned to more than one channel.");
                foreach (string name in new[] { channel.VName, channel.IName })
                {
                    if (!string.IsNullOrEmpty(name) && !names.Add(name))
                        throw new DuplicateChannelDataNameException(name);
                }
                string function = channel.Function.Name;
                if (uniqueFunctions && function != "CONST" && !functions.Add(function))
                    throw new ChannelDefinitionException(function + " is assigned to more than one channel.");
            }
        }

        // The channel of that function, or null.
        public ChannelAssignment WithFunction(string function)
        {
            return Channels.FirstOrDefault(c => Values.Is(c.Function, function));
        }

        // The data names the channels define.
        public IEnumerable<string> DataNames
        {
            get
            {
                foreach (ChannelAssignment channel in Channels)
                {
                    if (!string.IsNullOrEmpty(channel.VName)) yield return channel.VName;
                    if (!string.IsNullOrEmpty(channel.IName)) yield return channel.IName;
                }
            }
        }
    }

    public class IvSweepChannelDefinition : ChannelDefinition<IIvSweepChannelAssignment>, IIvSweepChannelDefinition
    {
        public IvSweepChannelDefinition() : base(4, 2, 0) { }

        // A new SMU sweeps (VAR1) only if no channel does yet; otherwise it is a constant source.
        public IIvSweepSmuChannelAssignment AddSmu()
        {
            bool swept = WithFunction("VAR1") != null;
            IvSweepSmuChannel channel = AddChannel(ResourceKind.Smu, u => new IvSweepSmuChannel(u));
            if (swept)
                channel.Set("V", "CONST");
            return channel;
        }

        public IIvSweepSpguChannelAssignment AddSpgu()
        {
            return AddChannel(ResourceKind.Spgu, u => new IvSweepSpguChannel(u));
        }
    }

    public class MultiChannelIvSweepChannelDefinition : IvSweepChannelDefinition, IMultiChannelIvSweepChannelDefinition
    {
    }

    public class IvListSweepChannelDefinition : IvSweepChannelDefinition, IIvListSweepChannelDefinition
    {
    }

    // C-V channels: the CMU (not removable) and SMUs added for DC bias.
    public class CvSweepChannelDefinition : ChannelDefinition<ICvSweepChannelAssignment>, ICvSweepChannelDefinition
    {
        public CvSweepChannelDefinition() : base(4, 0, 1)
        {
            CvSweepChannel cmu = AddChannel(ResourceKind.Cmu, u => new CvSweepChannel(ResourceKind.Cmu, u));
            cmu.Removable = false;
        }

        // A new SMU sweeps (VAR1) only if no channel does yet; otherwise it is a constant source.
        public ICvSweepChannelAssignment Add()
        {
            bool swept = WithFunction("VAR1") != null;
            CvSweepChannel channel = AddChannel(ResourceKind.Smu, u => new CvSweepChannel(ResourceKind.Smu, u));
            if (swept)
                channel.Set("V", "CONST");
            return channel;
        }
    }

    public class IvtSamplingChannelDefinition : ChannelDefinition<IIvtSamplingChannelAssignment>, IIvtSamplingChannelDefinition
    {
        public IvtSamplingChannelDefinition() : base(4, 2, 0) { }

        public IIvtSamplingChannelAssignment AddSmu()
        {
            return AddChannel(ResourceKind.Smu, u => new IvtSamplingChannel(ResourceKind.Smu, u));
        }

        public IIvtSamplingChannelAssignment AddSpgu()
        {
            return AddChannel(ResourceKind.Spgu, u => new IvtSamplingChannel(ResourceKind.Spgu, u));
        }
    }

    public class SpguControlChannelDefinition : ChannelDefinition<ISpguControlChannelAssignment>, ISpguControlChannelDefinition
    {
        public SpguControlChannelDefinition() : base(0, 2, 0) { }

        public ISpguControlChannelAssignment Add()
        {
            return AddChannel(ResourceKind.Spgu, u => new SpguControlChannel(u));
        }
    }

    public class VersatileChannelDefinition : ChannelDefinition<IVersatileChannelAssignment>, IVersatileChannelDefinition
    {
        public VersatileChannelDefinition() : base(4, 2, 1) { }

        public IVersatileChannelAssignment AddSmu()
        {
            return AddChannel(ResourceKind.Smu, u => new VersatileChannel(ResourceKind.Smu, u));
        }

        public IVersatileChannelAssignment AddSpgu()
        {
            return AddChannel(ResourceKind.Spgu, u => new VersatileChannel(ResourceKind.Spgu, u));
        }

        public IVersatileChannelAssignment AddCmu()
        {
            return AddChannel(ResourceKind.Cmu, u => new VersatileChannel(ResourceKind.Cmu, u));
        }
    }

    // A script item that belongs to one channel (a bias, monitor, port, pulse or sweep-range item).
    public interface IChannelPart
    {
        string UnitName { get; }
        void Bind(ChannelAssignment channel);
    }

    public static class ChannelParts
    {
        // Rebuilds the list from the channels, in channel order: the item of a unit already listed is
        // kept (with what was set on it) and bound again; a new unit gets a new item.
        public static void Rebuild<T>(ScriptList<T> list, System.Collections.Generic.IEnumerable<ChannelAssignment> channels, System.Func<T> create)
            where T : class
        {
            System.Collections.Generic.List<T> items = new System.Collections.Generic.List<T>();
            foreach (ChannelAssignment channel in channels)
            {
                T item = list.FirstOrDefault(x => ((IChannelPart)x).UnitName == channel.Unit.Name) ?? create();
                ((IChannelPart)item).Bind(channel);
                items.Add(item);
            }
            list.Reset(items);
        }
    }
}
