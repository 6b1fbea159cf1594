// Stand-in for the host's Agilent.B1500.Test.Methods.ServiceInterface arbitrary linear waveform (ALWG) data.
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
    // The ALWG waveform of a pulse-generator setup: its patterns and, per output channel, the order they are played in.
    public interface IAlwgData
    {
        IAlwgPatternList PatternList { get; }
        IAlwgPatternSequenceList PatternSequenceList { get; }
    }

    // One named waveform pattern: a polyline of (time, voltage) points.
    public interface IAlwgPattern
    {
        string Name { get; set; }
        // Same length as Voltages.
        double[] Times { get; set; }
        double[] Voltages { get; set; }
    }

    // A list of patterns; a shared pattern library is also one.
    public interface IAlwgPatternList
    {
        int Count { get; }
        IAlwgPattern this[int index] { get; }

        // Appends a new, empty pattern of that name and returns it.
        IAlwgPattern Add(string name);
        void Remove(IAlwgPattern pattern);
        // Adds copies of the patterns of the other list whose names this one does not hold yet.
        void Merge(IAlwgPatternList patterns);
    }

    // The patterns one output channel plays, in order, by name.
    public interface IAlwgPatternSequence
    {
        string ChannelName { get; }
        string[] PatternNames { get; set; }
    }

    // The pattern sequences, one per output channel.
    public interface IAlwgPatternSequenceList
    {
        int Count { get; }
        IAlwgPatternSequence this[int index] { get; }
    }
}
