// Plain stand-in for the host program's switching-matrix model: the live connections, the stored preset groups and the register.
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // One matrix input and the outputs (1-based) it closes.
    public class MatrixInputStatus : IMatrixInputStatus
    {
        private readonly SortedSet<int> outputs = new SortedSet<int>();

        public MatrixInputStatus(string inputName, string label)
        {
            InputName = inputName;
            Label = label;
        }

        public string InputName { get; private set; }
        public string Label { get; private set; }
        public int Count { get { return outputs.Count; } }
        public int[] Outputs { get { return outputs.ToArray(); } }
        public SortedSet<int> Closed { get { return outputs; } }
    }

    // The connections of every input; an output is switched by its 1-based number.
    public class MatrixInputStatusSet : IMatrixInputStatusSet
    {
        private static readonly string[] Labels = { "SMU1", "SMU2", "SMU3", "SMU4", "CMU1", "SPGU1", "SPGU2", "" };
        private readonly List<MatrixInputStatus> inputs = new List<MatrixInputStatus>();

        public MatrixInputStatusSet(int inputCount, int outputCount)
        {
            OutputCount = outputCount;
            for (int i = 1; i <= inputCount; i++)
                inputs.Add(new MatrixInputStatus("IN" + i, i <= Labels.Length ? Labels[i - 1] : ""));
        }

        public int Count { get { return inputs.Count; } }
        public int OutputCount { get; private set; }
        public IMatrixInputStatus this[int i] { get { return inputs[i]; } }

        public void CloseAll(IMatrixInputStatus input)
        {
            for (int output = 1; output <= OutputCount; output++)
                Own(input).Closed.Add(output);
        }

        public void OpenAll(IMatrixInputStatus input)
        {
            Own(input).Closed.Clear();
        }

        public void OpenAll()
        {
            foreach (MatrixInputStatus input in inputs)
                input.Closed.Clear();
        }

        // Closes the output if it was open, opens it if it was closed.
        public void SwitchOutput(IMatrixInputStatus input, int output)
        {
            if (output < 1 || output > OutputCount)
                return;
            SortedSet<int> closed = Own(input).Closed;
            if (!closed.Remove(output))
                closed.Add(output);
        }

        public void CopyFrom(MatrixInputStatusSet other)
        {
            for (int i = 0; i < inputs.Count; i++)
            {
                inputs[i].Closed.Clear();
                inputs[i].Closed.UnionWith(other.inputs[i].Closed);
            }
        }

        private MatrixInputStatus Own(IMatrixInputStatus input)
        {
            return Values.Own(inputs, input, "The input is not one of this matrix.", "input");
        }
    }

    // User names of the outputs (index 0 is output 1).
    public class MatrixOutputNames : IMatrixOutputNames
    {
        private readonly string[] names;

        public MatrixOutputNames(int count)
        {
            names = Enumerable.Repeat("", count).ToArray();
        }

        public int Count { get { return names.Length; } }

        public string this[int i]
        {
            get { return names[i]; }
            set { names[i] = value ?? ""; }
        }

        public void CopyFrom(MatrixOutputNames other)
        {
            Array.Copy(other.names, names, names.Length);
        }
    }

    public class MatrixPresetProfile : IMatrixPresetProfile
    {
        public string Name { get; set; } = "";
    }

    // A connection state with its output names and its name.
    public class MatrixPreset : IMatrixPreset
    {
        public const int InputCount = 14;
        public const int OutputCount = 12;

        public MatrixInputStatusSet InputStates { get; } = new MatrixInputStatusSet(InputCount, OutputCount);
        public MatrixOutputNames Names { get; } = new MatrixOutputNames(OutputCount);
        public MatrixPresetProfile PresetProfile { get; } = new MatrixPresetProfile();
        public IMatrixInputStatusSet Inputs { get { return InputStates; } }
        public IMatrixOutputNames OutputNames { get { return Names; } }
        public IMatrixPresetProfile Profile { get { return PresetProfile; } }

        public void CopyFrom(MatrixPreset other)
        {
            InputStates.CopyFrom(other.InputStates);
            Names.CopyFrom(other.Names);
            PresetProfile.Name = other.PresetProfile.Name;
        }

        public MatrixPreset Clone()
        {
            MatrixPreset copy = new MatrixPreset();
            copy.CopyFrom(this);
            return copy;
        }
    }

    // The live switch matrix: the preset being edited, and what the instrument was last set to.
    public class MatrixPresetFixture : IMatrixPresetFixture
    {
        private readonly MatrixPreset live = new MatrixPreset();
        private readonly MatrixPreset instrument = new MatrixPreset();

        public MatrixPresetFixture()
        {
            live.PresetProfile.Name = "Setup1";
        }

        public MatrixPreset Live { get { return live; } }
        public IMatrixPreset Preset { get { return live; } }

        // True after the live preset was replaced (read back or recalled), until the view is refreshed.
        public bool RefreshRequired { get; private set; }

        public void ApplySwitchSetup()
        {
            instrument.CopyFrom(live);
        }

        public void ReadSwitchSetup()
        {
            string name = live.PresetProfile.Name;
            live.CopyFrom(instrument);
            live.PresetProfile.Name = name;
            RefreshRequired = true;
        }

        // Opens every switch of the instrument; the edited setup stays as shown until it is read back.
        public void OpenAll()
        {
            instrument.InputStates.OpenAll();
        }

        public void Refresh()
        {
            RefreshRequired = false;
        }

        public void Recall(MatrixPreset preset)
        {
            live.CopyFrom(preset);
            RefreshRequired = true;
        }
    }

    // A stored preset in a group; Subjected is its check mark.
    public class MatrixPresetSequenceItem : IMatrixPresetSequenceItem
    {
        private static int lastKey;

        public MatrixPresetSequenceItem(MatrixPreset preset)
        {
            Preset = preset;
            Key = "P" + (++lastKey);
        }

        public MatrixPreset Preset { get; private set; }
        public string Key { get; private set; }
        public IMatrixPresetProfile Profile { get { return Preset.Profile; } }
        public bool Subjected { get; set; }
    }

    // Raises Changed when the sequence it belongs to changes.
    public class ChangeNotifier : IChangeNotifier
    {
        public event EventHandler Changed;

        public void Raise(object sender)
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }
    }

    // The presets of one group. A preset put into a group that holds one of the same name replaces it.
    public class MatrixPresetSequence : IMatrixPresetSequence
    {
        private readonly ScriptList<IMatrixPresetSequenceItem> items = new ScriptList<IMatrixPresetSequenceItem>();
        private readonly ChangeNotifier changed = new ChangeNotifier();

        public IChangeNotifier Changed { get { return changed; } }
        public int Count { get { return items.Count; } }
        public IMatrixPresetSequenceItem this[int i] { get { return items[i]; } }
        public int IndexOf(IMatrixPresetSequenceItem item) { return items.IndexOf(item); }
        public IMatrixPresetSequenceItem[] ToArray() { return items.ToArray(); }

        public int IndexOfName(string name)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Profile.Name == name)
                    return i;
            }
            return -1;
        }

        // Puts the item at the index (clamped), or in place of the item of the same name.
        public void Put(IMatrixPresetSequenceItem item, int index)
        {
            int same = IndexOfName(item.Profile.Name);
            if (same >= 0)
                items[same] = item;
            else
                items.Insert(Math.Max(0, Math.Min(index, items.Count)), item);
            changed.Raise(this);
        }

        public void NotifyChanged()
        {
            changed.Raise(this);
        }

        public void Remove(IMatrixPresetSequenceItem item)
        {
            items.Remove(item);
            changed.Raise(this);
        }

        public void Move(int index, int targetIndex)
        {
            items.Move(items[index], targetIndex - index);
            changed.Raise(this);
        }

        public void Copy(int[] indices, IMatrixPresetSequence target)
        {
            foreach (int index in indices)
                Copy(index, target, target.Count);
        }

        public void Copy(int index, IMatrixPresetSequence target, int targetIndex)
        {
            MatrixPreset copy = ((MatrixPresetSequenceItem)items[index]).Preset.Clone();
            Target(target).Put(new MatrixPresetSequenceItem(copy), targetIndex);
        }

        public void Move(int[] indices, IMatrixPresetSequence target)
        {
            IMatrixPresetSequenceItem[] moved = indices.Select(i => items[i]).ToArray();
            foreach (IMatrixPresetSequenceItem item in moved)
                items.Remove(item);
            changed.Raise(this);
            foreach (IMatrixPresetSequenceItem item in moved)
                Target(target).Put(item, target.Count);
        }

        public void Move(int index, IMatrixPresetSequence target, int targetIndex)
        {
            IMatrixPresetSequenceItem item = items[index];
            items.Remove(item);
            changed.Raise(this);
            Target(target).Put(item, targetIndex);
        }

        private static MatrixPresetSequence Target(IMatrixPresetSequence target)
        {
            MatrixPresetSequence own = target as MatrixPresetSequence;
            if (own == null)
                throw new ArgumentException("The target is not a preset sequence of this model.", "target");
            return own;
        }
    }

    // A named group of presets; it is a descriptor (Name) so that it can be offered as a choice.
    public class MatrixPresetList : IMatrixPresetList
    {
        public MatrixPresetList(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public MatrixPresetSequence Presets { get; } = new MatrixPresetSequence();
        public IMatrixPresetSequence Sequence { get { return Presets; } }

        // Throws when another preset of the group has the profile's name (storing it would overwrite that one).
        public void AssertUniqueness(IMatrixPresetProfile profile)
        {
            int index = Presets.IndexOfName(profile.Name);
            if (index >= 0 && Presets[index].Profile != profile)
                throw new NlsException("A switch setup named '" + profile.Name + "' is already in '" + Name + "'.");
        }

        // Adds a copy of the preset right after it, named "<name> (2)", "(3)" ...
        public void CopyPreset(IMatrixPresetProfile profile)
        {
            int index = IndexOf(profile);
            MatrixPreset copy = ((MatrixPresetSequenceItem)Presets[index]).Preset.Clone();
            int number = 2;
            while (Presets.IndexOfName(profile.Name + " (" + number + ")") >= 0)
                number++;
            copy.PresetProfile.Name = profile.Name + " (" + number + ")";
            Presets.Put(new MatrixPresetSequenceItem(copy), index + 1);
        }

        public void RenamePreset(IMatrixPresetProfile profile, string name)
        {
            IndexOf(profile);
            MatrixPresetListSet.CheckName(name);
            int same = Presets.IndexOfName(name);
            if (same >= 0 && Presets[same].Profile != profile)
                throw new NlsException("A switch setup named '" + name + "' is already in '" + Name + "'.");
            profile.Name = name;
            Presets.NotifyChanged();
        }

        public void Store(MatrixPreset preset)
        {
            Presets.Put(new MatrixPresetSequenceItem(preset.Clone()), Presets.Count);
        }

        private int IndexOf(IMatrixPresetProfile profile)
        {
            for (int i = 0; i < Presets.Count; i++)
            {
                if (Presets[i].Profile == profile)
                    return i;
            }
            throw new ArgumentException("The preset is not in '" + Name + "'.", "profile");
        }

        public override string ToString()
        {
            return Name;
        }
    }

    // The preset groups; EffectiveList is the one shown. At least one group always remains.
    public class MatrixPresetListSet : IMatrixPresetListSet
    {
        private readonly ScriptList<MatrixPresetList> lists = new ScriptList<MatrixPresetList>();
        private MatrixPresetList effective;

        public MatrixPresetListSet()
        {
            effective = (MatrixPresetList)Add("Group1");
            Add("Group2");
        }

        public IMatrixPresetList EffectiveList
        {
            get { return effective; }
            set { effective = Own(value); }
        }

        public MatrixPresetList Effective { get { return effective; } }

        public IMatrixPresetList[] Enumerate()
        {
            return lists.ToArray<IMatrixPresetList>();
        }

        public IMatrixPresetList Add(string name)
        {
            CheckNewName(name, null);
            MatrixPresetList list = new MatrixPresetList(name);
            lists.Add(list);
            return list;
        }

        public void Remove(IMatrixPresetList list)
        {
            MatrixPresetList own = Own(list);
            if (lists.Count == 1)
                throw new NlsException("The last preset group cannot be deleted.");
            int index = lists.IndexOf(own);
            lists.Remove(own);
            if (effective == own)
                effective = lists[Math.Min(index, lists.Count - 1)];
        }

        public void SetName(IMatrixPresetList list, string name)
        {
            MatrixPresetList own = Own(list);
            CheckNewName(name, own);
            own.Name = name;
        }

        public static void CheckName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Trim().Length == 0)
                throw new NlsException("A name must be given.");
        }

        private void CheckNewName(string name, MatrixPresetList renamed)
        {
            CheckName(name);
            if (lists.Any(l => l != renamed && l.Name == name))
                throw new NlsException("A preset group named '" + name + "' already exists.");
        }

        private MatrixPresetList Own(IMatrixPresetList list)
        {
            return Values.Own(lists, list, "The preset group is not one of this set.", "list");
        }
    }

    // The matrix operation window's model: the live matrix, the preset groups, and the favorite
    // setups the live one can be exported to.
    public class MatrixManipulation : IMatrixManipulation
    {
        private readonly MatrixPresetFixture fixture = new MatrixPresetFixture();
        private readonly MatrixPresetListSet presets = new MatrixPresetListSet();
        private readonly MatrixPresetList favorites = new MatrixPresetList("My Favorite");

        public MatrixManipulation()
        {
            // Two stored examples in the first group: IN1-IN2 to outputs 1-2, and IN1 to all outputs.
            MatrixPreset preset = fixture.Live;
            preset.PresetProfile.Name = "Preset1";
            preset.InputStates.SwitchOutput(preset.Inputs[0], 1);
            preset.InputStates.SwitchOutput(preset.Inputs[1], 2);
            presets.Effective.Store(preset);
            preset.PresetProfile.Name = "Preset2";
            preset.InputStates.OpenAll();
            preset.InputStates.CloseAll(preset.Inputs[0]);
            presets.Effective.Store(preset);
            preset.InputStates.OpenAll();
            preset.PresetProfile.Name = "Setup1";
        }

        public IMatrixPresetFixture Fixture { get { return fixture; } }
        public IMatrixPresetListSet Presets { get { return presets; } }

        // The live setup can be stored only with a name.
        public void AssertProfileValidity()
        {
            MatrixPresetListSet.CheckName(fixture.Live.PresetProfile.Name);
        }

        // Throws when the favorite group already holds a setup of the live setup's name.
        public void AssertUniqueness()
        {
            string name = fixture.Live.PresetProfile.Name;
            if (favorites.Presets.IndexOfName(name) >= 0)
                throw new NlsException("A switch setup named '" + name + "' is already in '" + favorites.Name + "'.");
        }

        public void ExportToCurrentMyFavoriteGroup()
        {
            AssertProfileValidity();
            favorites.Store(fixture.Live);
        }

        // Stores (a copy of) the live setup in the effective group, replacing one of the same name.
        public void StoreAsPreset()
        {
            AssertProfileValidity();
            presets.Effective.Store(fixture.Live);
        }

        public void Recall(IMatrixPresetSequenceItem item)
        {
            MatrixPresetSequenceItem own = item as MatrixPresetSequenceItem;
            if (own == null)
                throw new ArgumentException("The item is not a stored preset of this model.", "item");
            fixture.Recall(own.Preset);
        }
    }
}
