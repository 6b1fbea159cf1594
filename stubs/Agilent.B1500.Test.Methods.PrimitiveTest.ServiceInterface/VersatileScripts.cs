// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: versatile test procedure, commands and observables.
using Agilent.B1500.DataModels;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // The command procedure of a versatile test.
    public interface IVersatileProcedureScript : IPostOutputScript
    {
        IDescriptor PrimarySetup { get; set; }
        IDescriptorSet PrimarySetups { get; }
        ICommandScriptSequence Sequence { get; }
    }

    // The commands of the procedure.
    public interface ICommandScriptSequence
    {
        ICommandScript Add();
        int Count { get; }
        void Move(ICommandScript item, int offset);
        void Remove(ICommandScript item);
        ICommandScript this[int i] { get; }
    }

    // One instrument command (mnemonic plus arguments) of the procedure.
    public interface ICommandScript
    {
        string[] ArgumentsScript { get; set; }
        bool Enabled { get; set; }
        IDescriptor Mnemonic { get; set; }
        IDescriptorSet Mnemonics { get; }
    }

    // The observables a versatile test records.
    public interface IVersatileMonitorScript
    {
        IVersatileObservableScriptSequnece Sequence { get; }
    }

    // The observables (name as spelled by the host).
    public interface IVersatileObservableScriptSequnece
    {
        IVersatileObservableScript Add();
        int Count { get; }
        int MaxCount { get; }
        void Remove(IVersatileObservableScript item);
        IVersatileObservableScript this[int i] { get; }
    }

    // One observable: name, type and unit.
    public interface IVersatileObservableScript
    {
        string Name { get; set; }
        IDescriptor Type { get; set; }
        IDescriptorSet Types { get; }
        IDescriptor Unit { get; set; }
        Gen.IResourceDescriptorSet Units { get; }
    }
}
