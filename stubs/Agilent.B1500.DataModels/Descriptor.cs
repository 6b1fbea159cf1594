// Stand-in for the host's Agilent.B1500.DataModels named choices (a descriptor and a set of them).
using System.Collections;
using System.Collections.Generic;

namespace Agilent.B1500.DataModels
{
    public interface IDescriptor
    {
        string Name { get; }
    }

    public interface IDescriptorSet : IEnumerable
    {
        int Count { get; }
        IDescriptor this[int index] { get; }
        int IndexOf(IDescriptor descriptor);
        IDescriptor[] ToArray();
    }

    public class Descriptor : IDescriptor
    {
        public Descriptor() : this(string.Empty) { }
        public Descriptor(string name) { Name = name ?? string.Empty; }

        public string Name { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as IDescriptor;
            return other != null && other.Name == Name;
        }

        public override int GetHashCode() { return Name.GetHashCode(); }
        public override string ToString() { return Name; }
    }

    public class DescriptorSet : IDescriptorSet
    {
        private readonly List<IDescriptor> items = new List<IDescriptor>();

        public DescriptorSet() { }
        public DescriptorSet(params IDescriptor[] descriptors) { foreach (var d in descriptors) Add(d); }

        public int Count { get { return items.Count; } }
        public IDescriptor this[int index] { get { return items[index]; } }

        /// <summary>The index of the descriptor itself, or else of the one with its name; -1 if none.</summary>
        public int IndexOf(IDescriptor descriptor)
        {
            if (descriptor == null) return -1;
            int i = items.IndexOf(descriptor);
            return i >= 0 ? i : items.FindIndex(d => d.Name == descriptor.Name);
        }

        /// <summary>Adds a descriptor whose name is not in the set yet.</summary>
        public void Add(IDescriptor descriptor)
        {
            if (IndexOf(descriptor) < 0) items.Add(descriptor);
        }

        /// <summary>Adds the descriptor even where one of the same name is there.</summary>
        public void ForceAdd(IDescriptor descriptor) { items.Add(descriptor); }

        public IDescriptor[] ToArray() { return items.ToArray(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
