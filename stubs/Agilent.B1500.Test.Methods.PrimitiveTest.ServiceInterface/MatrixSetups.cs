// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: switching-matrix instruction sequence and preset manipulation.
using Agilent.B1500.DataModels;
using Swm = Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // The matrix instructions of a matrix control test.
    public interface IMatrixInstructionSequence
    {
        Swm.IMatrixInstruction Add();
        int Count { get; }
        int MaxCount { get; }
        void Move(Swm.IMatrixInstruction item, int offset);
        void Remove(Swm.IMatrixInstruction item);
        Swm.IMatrixInstruction this[int i] { get; }
    }

    // Matrix presets: the live switch fixture and the stored preset lists.
    public interface IMatrixManipulation
    {
        void AssertProfileValidity();
        void AssertUniqueness();
        void ExportToCurrentMyFavoriteGroup();
        IMatrixPresetFixture Fixture { get; }
        IMatrixPresetListSet Presets { get; }
        void Recall(IMatrixPresetSequenceItem item);
        void StoreAsPreset();
    }

    // The live switch matrix: read, apply, open all.
    public interface IMatrixPresetFixture
    {
        void ApplySwitchSetup();
        void OpenAll();
        IMatrixPreset Preset { get; }
        void ReadSwitchSetup();
        void Refresh();
        bool RefreshRequired { get; }
    }

    // The connection state currently held by the fixture (inputs to outputs) and its name.
    public interface IMatrixPreset
    {
        IMatrixInputStatusSet Inputs { get; }
        IMatrixOutputNames OutputNames { get; }
        IMatrixPresetProfile Profile { get; }
    }

    // Name of a stored or live preset.
    public interface IMatrixPresetProfile
    {
        string Name { get; set; }
    }

    // State of every matrix input; each can close several outputs.
    public interface IMatrixInputStatusSet
    {
        void CloseAll(IMatrixInputStatus input);
        int Count { get; }
        void OpenAll();
        void OpenAll(IMatrixInputStatus input);
        int OutputCount { get; }
        void SwitchOutput(IMatrixInputStatus input, int output);
        IMatrixInputStatus this[int i] { get; }
    }

    // One matrix input: name, label and the outputs it closes.
    public interface IMatrixInputStatus
    {
        int Count { get; }
        string InputName { get; }
        string Label { get; }
        int[] Outputs { get; }
    }

    // User names of the matrix outputs (index 0 is output 1).
    public interface IMatrixOutputNames
    {
        int Count { get; }
        string this[int i] { get; set; }
    }

    // The preset lists; EffectiveList is the one shown.
    public interface IMatrixPresetListSet
    {
        IMatrixPresetList Add(string name);
        IMatrixPresetList EffectiveList { get; set; }
        IMatrixPresetList[] Enumerate();
        void Remove(IMatrixPresetList list);
        void SetName(IMatrixPresetList list, string name);
    }

    // A named list of presets; it is also a descriptor (Name) so that it can be offered in a DescriptorSet.
    public interface IMatrixPresetList : IDescriptor
    {
        void AssertUniqueness(IMatrixPresetProfile profile);
        void CopyPreset(IMatrixPresetProfile profile);
        void RenamePreset(IMatrixPresetProfile profile, string name);
        IMatrixPresetSequence Sequence { get; }
    }

    // The presets of one list, in order.
    public interface IMatrixPresetSequence
    {
        // Raised when the sequence changes (wrapped by InterOpModels.AsyncEvent).
        IChangeNotifier Changed { get; }
        void Copy(int[] indices, IMatrixPresetSequence target);
        void Copy(int index, IMatrixPresetSequence target, int targetIndex);
        int Count { get; }
        int IndexOf(IMatrixPresetSequenceItem item);
        void Move(int index, int targetIndex);
        void Move(int[] indices, IMatrixPresetSequence target);
        void Move(int index, IMatrixPresetSequence target, int targetIndex);
        void Remove(IMatrixPresetSequenceItem item);
        IMatrixPresetSequenceItem this[int i] { get; }
        IMatrixPresetSequenceItem[] ToArray();
    }

    // One preset in a list; Subjected marks it (checked) for the list operations.
    public interface IMatrixPresetSequenceItem
    {
        string Key { get; }
        IMatrixPresetProfile Profile { get; }
        bool Subjected { get; set; }
    }

    // A model object that tells when it has changed.
    public interface IChangeNotifier
    {
        event System.EventHandler Changed;
    }
}
