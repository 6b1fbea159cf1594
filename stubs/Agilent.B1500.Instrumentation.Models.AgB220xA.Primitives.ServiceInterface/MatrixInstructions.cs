// Stand-in for the host's Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface switching-matrix instructions.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface
{
    // One step of a switching-matrix sequence: which instruction it is, and that instruction's parameters.
    public interface IMatrixInstruction
    {
        IMatrixInstructionDescriptor Instruction { get; set; }
        IMatrixInstructionDescriptorSet InstructionCandidates { get; }
        // Changes with Instruction; it implements the parameter interfaces below that the instruction takes.
        IMatrixInstructionDefinition Definition { get; }
    }

    // The parameters of an instruction; tested against IMatrixInputParameter, IMatrixMultiOutputsParameter,
    // IMatrixThroughOutputParameter and IMatrixConnectionRuleParameter.
    public interface IMatrixInstructionDefinition
    {
    }

    public interface IMatrixInstructionDescriptor : IDescriptor
    {
    }

    public interface IMatrixInstructionDescriptorSet : IDescriptorSet
    {
    }

    // The matrix input an instruction connects.
    public interface IMatrixInputParameter
    {
        ISwmInputDescriptor Input { get; set; }
        ISwmInputDescriptorSet Inputs { get; }
        string InputScript { get; set; }
    }

    // One matrix output (a pin number) of an instruction.
    public interface IMatrixOutputParameter
    {
        IQualifiedDouble Value { get; set; }
        string Script { get; set; }
    }

    // The outputs of an instruction that connects one input to several outputs.
    public interface IMatrixMultiOutputsParameter
    {
        IMatrixOutputParameter this[int index] { get; }
    }

    // The output range of an instruction that acts on outputs From..To.
    public interface IMatrixThroughOutputParameter
    {
        IMatrixOutputParameter From { get; }
        IMatrixOutputParameter To { get; }
    }

    // The connection rule of an instruction.
    public interface IMatrixConnectionRuleParameter
    {
        IDescriptor Rule { get; set; }
        IDescriptorSet Rules { get; }
    }

    // A switching-matrix input.
    public interface ISwmInputDescriptor : IDescriptor
    {
    }

    public interface ISwmInputDescriptorSet : IDescriptorSet
    {
        new ISwmInputDescriptor this[int index] { get; }
    }
}
