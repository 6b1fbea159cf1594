// Plain stand-in for the host program's test setups: the list, choice and value helpers every setup part uses.
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Swm = Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // The one list used for every sequence of the setups (channels, biases, monitors, commands, macros ...).
    // It holds at most MaxCount items; adding beyond that throws. Move shifts an item by a relative offset.
    public class ScriptList<T> : Collection<T> where T : class
    {
        public ScriptList() : this(int.MaxValue) { }

        public ScriptList(int maxCount)
        {
            MaxCount = maxCount;
        }

        public int MaxCount { get; private set; }

        // Appends the item and returns it, typed as given.
        public TItem Append<TItem>(TItem item) where TItem : T
        {
            Add(item);
            return item;
        }

        public new void Remove(T item)
        {
            base.Remove(item);
        }

        // Shifts the item by offset places (-1 up, +1 down); a shift past either end is refused.
        public void Move(T item, int offset)
        {
            int index = IndexOf(item);
            int target = index + offset;
            if (index < 0 || target < 0 || target >= Count || target == index)
                return;
            Items.RemoveAt(index);
            Items.Insert(target, item);
        }

        // Replaces the whole content (used when a sequence is rebuilt from the channels).
        public void Reset(IEnumerable<T> items)
        {
            Items.Clear();
            foreach (T item in items)
                Items.Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            if (Count >= MaxCount)
                throw new InvalidOperationException("No more than " + MaxCount + " items can be added.");
            base.InsertItem(index, item);
        }
    }

    // A value and the expression (script) that may stand for it, as the setup fields hold them: a script
    // is null when none is given (an empty one is none), and setting the value drops the script.
    public class Scripted<T>
    {
        private T value;
        private string script;

        public Scripted() { }

        public Scripted(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return value; }
            set
            {
                this.value = value;
                script = null;
            }
        }

        public string Script
        {
            get { return script; }
            set { script = string.IsNullOrEmpty(value) ? null : value; }
        }
    }

    // Small helpers to build values and candidate sets.
    public static class Values
    {
        public static IQualifiedDouble Of(double value)
        {
            return new QualifiedDouble(value);
        }

        // The value if it lies within the instrument's limits; otherwise the host refuses it.
        public static IQualifiedDouble Within(IQualifiedDouble value, double min, double max, string what)
        {
            if (value != null && (value.Value < min || value.Value > max))
                throw new Agilent.B1500.Nls.NlsException(what + " must be from " + min + " to " + max + ".");
            return value;
        }

        // Numeric presets offered beside a value field (a new array each time: callers may keep them).
        public static IQualifiedDouble[] Presets(params double[] values)
        {
            IQualifiedDouble[] result = new IQualifiedDouble[values.Length];
            for (int i = 0; i < values.Length; i++)
                result[i] = new QualifiedDouble(values[i]);
            return result;
        }

        public static DescriptorSet Choices(params string[] names)
        {
            DescriptorSet set = new DescriptorSet();
            foreach (string name in names)
                set.ForceAdd(new Descriptor(name));
            return set;
        }

        // Whether the descriptor is the one of that name.
        public static bool Is(IDescriptor descriptor, string name)
        {
            return descriptor != null && descriptor.Name == name;
        }

        // The item as one of the owner's own items; an item of another owner is refused.
        public static T Own<T>(ICollection<T> items, object item, string message, string paramName) where T : class
        {
            T own = item as T;
            if (own == null || !items.Contains(own))
                throw new ArgumentException(message, paramName);
            return own;
        }
    }

    // The numeric presets, by the kind of value.
    public static class Presets
    {
        public static IQualifiedDouble[] Voltages() { return Values.Presets(-10, -5, -1, 0, 1, 5, 10); }
        public static IQualifiedDouble[] Currents() { return Values.Presets(-1e-3, -1e-6, 0, 1e-6, 1e-3); }
        public static IQualifiedDouble[] CurrentCompliances() { return Values.Presets(1e-6, 1e-3, 10e-3, 100e-3); }
        public static IQualifiedDouble[] VoltageCompliances() { return Values.Presets(1, 2, 10, 20, 40); }
        public static IQualifiedDouble[] PowerCompliances() { return Values.Presets(0.1, 0.5, 1, 2); }
        public static IQualifiedDouble[] Times() { return Values.Presets(0, 1e-3, 10e-3, 100e-3, 1); }
        public static IQualifiedDouble[] ShortTimes() { return Values.Presets(1e-6, 10e-6, 100e-6, 1e-3); }
        public static IQualifiedDouble[] EdgeTimes() { return Values.Presets(8e-9, 20e-9, 100e-9, 1e-6); }
        public static IQualifiedDouble[] Counts() { return Values.Presets(1, 2, 5, 10, 100); }
        public static IQualifiedDouble[] Ratios() { return Values.Presets(-1, 0.5, 1, 2); }
        public static IQualifiedDouble[] Frequencies() { return Values.Presets(1e3, 10e3, 100e3, 1e6, 5e6); }
        public static IQualifiedDouble[] AcLevels() { return Values.Presets(10e-3, 30e-3, 50e-3, 100e-3, 250e-3); }
        public static IQualifiedDouble[] Impedances() { return Values.Presets(50, 100, 1e3, 1e6); }
        public static IQualifiedDouble[] CmuRanges() { return Values.Presets(50, 100, 300, 1e3, 3e3, 10e3, 30e3, 100e3, 300e3); }
    }

    // The named choices, by meaning. Each set is shared: its descriptors are what the values hold,
    // so IndexOf finds them. An empty name stands for "none".
    public static class Choices
    {
        public static readonly DescriptorSet OffOn = Values.Choices("OFF", "ON");
        public static readonly DescriptorSet OnOff = Values.Choices("ON", "OFF");
        public static readonly DescriptorSet PostOutputs = Values.Choices("START", "STOP");
        public static readonly DescriptorSet Loci = Values.Choices("SINGLE", "DOUBLE");
        public static readonly DescriptorSet Scales = Values.Choices("LINEAR", "LOG10", "LOG25", "LOG50");
        public static readonly DescriptorSet SamplingScales = Values.Choices("LINEAR", "LOG10", "LOG25", "LOG50", "LOG100");

        public static readonly DescriptorSet SmuModes = Values.Choices("V", "I", "VPULSE", "IPULSE", "COMMON");
        public static readonly DescriptorSet SamplingModes = Values.Choices("V", "I", "COMMON");
        public static readonly DescriptorSet CvModes = Values.Choices("V", "COMMON");
        public static readonly DescriptorSet SpguModes = Values.Choices("VPULSE", "ALWG");
        public static readonly DescriptorSet SweepFunctions = Values.Choices("VAR1", "VAR2", "VAR1'", "CONST");
        public static readonly DescriptorSet CvFunctions = Values.Choices("VAR1", "CONST");
        public static readonly DescriptorSet ConstFunctions = Values.Choices("CONST");

        public static readonly DescriptorSet HsAdcModes = Values.Choices("AUTO", "MANUAL", "PLC", "TIME");
        public static readonly DescriptorSet HrAdcModes = Values.Choices("AUTO", "MANUAL", "PLC");
        public static readonly DescriptorSet CmuAdcModes = Values.Choices("AUTO", "PLC");
        public static readonly DescriptorSet WaitStats = Values.Choices("DEFAULT", "MANUAL");

        public static readonly DescriptorSet Measurements = Values.Choices("ON", "OFF");
        public static readonly DescriptorSet RangingModes = Values.Choices("AUTO", "LIMITED", "FIXED");
        public static readonly DescriptorSet CmuRangingModes = Values.Choices("AUTO", "FIXED");
        public static readonly DescriptorSet CurrentRanges = Values.Choices("", "10 pA", "100 pA", "1 nA", "10 nA", "100 nA", "1 uA", "10 uA", "100 uA", "1 mA", "10 mA", "100 mA");
        public static readonly DescriptorSet VoltageRanges = Values.Choices("", "0.5 V", "2 V", "5 V", "20 V", "40 V", "100 V");
        public static readonly DescriptorSet RangeRatings = Values.Choices("", "GO UP", "GO DOWN", "GO UP AND DOWN");

        public static readonly DescriptorSet Filters = Values.Choices("OFF", "ON");
        public static readonly DescriptorSet HighCaps = Values.Choices("OFF", "ON");
        public static readonly DescriptorSet LowStates = Values.Choices("GROUND", "FLOATING");
        public static readonly DescriptorSet SeriesResistors = Values.Choices("NONE", "1 Mohm");
        public static readonly DescriptorSet RelayChannels = Values.Choices("OPEN", "SMU", "CMU", "PGU");

        public static readonly DescriptorSet ImpedanceModels = Values.Choices("Cp-G", "Cp-D", "Cp-Rp", "Cs-Rs", "Cs-D", "Z-Th", "R-X", "G-B", "Y-Th");
        public static readonly DescriptorSet SpguPulseTypes = Values.Choices("2-LEVEL", "3-LEVEL");
        public static readonly DescriptorSet SpguImpedances = Values.Choices("50 ohm", "HIGH-Z");
        public static readonly DescriptorSet PulseSwitchModes = Values.Choices("OFF", "ON");
        public static readonly DescriptorSet PulseSwitchNormals = Values.Choices("OPEN", "CLOSE");

        public static readonly DescriptorSet StopEvents = Values.Choices("Val > Th", "Val < Th", "|Val| > Th", "|Val| < Th");
        public static readonly DescriptorSet ObservableTypes = Values.Choices("V", "I", "C", "TIME");
        public static readonly DescriptorSet Mnemonics = Values.Choices("DV", "DI", "TV", "TI", "TTV", "TTI", "WV", "WI", "CN", "CL", "WAIT");
        public static readonly DescriptorSet PrimarySetups = Values.Choices("NONE", "STAIRCASE SWEEP", "SAMPLING");
        public static readonly DescriptorSet MatrixRules = Values.Choices("FREE", "SINGLE");

        public static readonly AdcTypeSet AdcTypes = new AdcTypeSet("HS ADC", "HR ADC");
    }

    // A measurement resource (SMU, CMU or SPGU) with the names of its voltage and current data.
    public class ResourceDescriptor : Descriptor, Gen.IResourceDescriptor
    {
        public ResourceDescriptor(string name, string vName, string iName) : base(name)
        {
            VName = vName;
            IName = iName;
        }

        public string IName { get; private set; }
        public string VName { get; private set; }
    }

    public class ResourceDescriptorSet : DescriptorSet, Gen.IResourceDescriptorSet
    {
        Gen.IResourceDescriptor Gen.IResourceDescriptorSet.this[int index]
        {
            get { return (Gen.IResourceDescriptor)this[index]; }
        }
    }

    public class AdcType : Descriptor, Spa.IAdcType
    {
        public AdcType(string name) : base(name) { }
    }

    public class AdcTypeSet : DescriptorSet, Spa.IAdcTypeSet
    {
        public AdcTypeSet(params string[] names)
        {
            foreach (string name in names)
                Add(new AdcType(name));
        }

        Spa.IAdcType Spa.IAdcTypeSet.this[int index]
        {
            get { return (Spa.IAdcType)this[index]; }
        }
    }

    public class SwmInputDescriptor : Descriptor, Swm.ISwmInputDescriptor
    {
        public SwmInputDescriptor(string name) : base(name) { }
    }

    public class SwmInputDescriptorSet : DescriptorSet, Swm.ISwmInputDescriptorSet
    {
        Swm.ISwmInputDescriptor Swm.ISwmInputDescriptorSet.this[int index]
        {
            get { return (Swm.ISwmInputDescriptor)this[index]; }
        }
    }

    public class MatrixInstructionDescriptor : Descriptor, Swm.IMatrixInstructionDescriptor
    {
        public MatrixInstructionDescriptor(string name) : base(name) { }
    }

    public class MatrixInstructionDescriptorSet : DescriptorSet, Swm.IMatrixInstructionDescriptorSet
    {
    }
}
