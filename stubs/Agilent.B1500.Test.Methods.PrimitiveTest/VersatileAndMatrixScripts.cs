// Plain stand-in for the host program's test setups: versatile test procedure (commands, observables) and switching-matrix instructions.
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Swm = Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // ---- versatile test ----

    // One instrument command: mnemonic and arguments.
    public class CommandScript : ICommandScript
    {
        public string[] ArgumentsScript { get; set; } = new string[0];
        public bool Enabled { get; set; } = true;
        public IDescriptor Mnemonic { get; set; } = Choices.Mnemonics[0];
        public IDescriptorSet Mnemonics { get { return Choices.Mnemonics; } }
    }

    // The commands of the procedure (no limit: the editor always offers Add).
    public class CommandScriptSequence : ScriptList<ICommandScript>, ICommandScriptSequence
    {
        public ICommandScript Add()
        {
            return Append(new CommandScript());
        }
    }

    public class VersatileProcedureScript : PrimarySourceScript, IVersatileProcedureScript
    {
        public IDescriptor PrimarySetup { get; set; } = Choices.PrimarySetups[0];
        public IDescriptorSet PrimarySetups { get { return Choices.PrimarySetups; } }
        public ICommandScriptSequence Sequence { get; } = new CommandScriptSequence();
    }

    // One recorded observable: its name, type and the unit it comes from.
    public class VersatileObservableScript : IVersatileObservableScript
    {
        private readonly Gen.IResourceDescriptorSet units;

        public VersatileObservableScript(string name, Gen.IResourceDescriptorSet units)
        {
            Name = name;
            this.units = units;
            Unit = units[0];
        }

        public string Name { get; set; }
        public IDescriptor Type { get; set; } = Choices.ObservableTypes[0];
        public IDescriptorSet Types { get { return Choices.ObservableTypes; } }
        public IDescriptor Unit { get; set; }
        public Gen.IResourceDescriptorSet Units { get { return units; } }
    }

    public class VersatileObservableScriptSequence : ScriptList<IVersatileObservableScript>, IVersatileObservableScriptSequnece
    {
        private readonly ResourceDescriptorSet units = new ResourceDescriptorSet();

        public VersatileObservableScriptSequence() : base(20)
        {
            foreach (ResourceKind kind in new[] { ResourceKind.Smu, ResourceKind.Cmu, ResourceKind.Spgu })
                foreach (IDescriptor unit in Resources.Of(kind))
                    units.Add(unit);
        }

        // A new observable, named Data1, Data2 ... (the first name not used yet).
        public IVersatileObservableScript Add()
        {
            int number = 1;
            while (this.Any(o => o.Name == "Data" + number))
                number++;
            return Append(new VersatileObservableScript("Data" + number, units));
        }

        // Observable names must be given and unique.
        public void Check()
        {
            HashSet<string> names = new HashSet<string>();
            foreach (IVersatileObservableScript observable in this)
            {
                if (string.IsNullOrEmpty(observable.Name))
                    throw new ObservableDefinitionException("An observable has no name.");
                if (!names.Add(observable.Name))
                    throw new ObservableDefinitionException("The observable name '" + observable.Name + "' is used more than once.");
            }
        }
    }

    public class VersatileMonitorScript : IVersatileMonitorScript
    {
        public VersatileObservableScriptSequence Observables { get; } = new VersatileObservableScriptSequence();
        public IVersatileObservableScriptSequnece Sequence { get { return Observables; } }
    }

    // ---- switching matrix test ----

    // One matrix output (pin number; 0 is none).
    public class MatrixOutputParameter : Swm.IMatrixOutputParameter
    {
        private readonly Scripted<IQualifiedDouble> output = new Scripted<IQualifiedDouble>(Values.Of(0));

        public IQualifiedDouble Value { get { return output.Value; } set { output.Value = value; } }
        public string Script { get { return output.Script; } set { output.Script = value; } }
    }

    // Parameters of an instruction that acts on an input and some outputs.
    public abstract class MatrixInputDefinition : Swm.IMatrixInstructionDefinition, Swm.IMatrixInputParameter
    {
        public static readonly SwmInputDescriptorSet InputNames = CreateInputs(MatrixPreset.InputCount);

        private readonly Scripted<Swm.ISwmInputDescriptor> input = new Scripted<Swm.ISwmInputDescriptor>((Swm.ISwmInputDescriptor)InputNames[0]);
        public Swm.ISwmInputDescriptor Input { get { return input.Value; } set { input.Value = value; } }
        public Swm.ISwmInputDescriptorSet Inputs { get { return InputNames; } }
        public string InputScript { get { return input.Script; } set { input.Script = value; } }

        private static SwmInputDescriptorSet CreateInputs(int count)
        {
            SwmInputDescriptorSet set = new SwmInputDescriptorSet();
            for (int i = 1; i <= count; i++)
                set.Add(new SwmInputDescriptor("IN" + i));
            return set;
        }
    }

    // Connect or disconnect one input to up to four outputs.
    public class MatrixMultiOutputsDefinition : MatrixInputDefinition, Swm.IMatrixMultiOutputsParameter
    {
        private readonly MatrixOutputParameter[] outputs = { new MatrixOutputParameter(), new MatrixOutputParameter(), new MatrixOutputParameter(), new MatrixOutputParameter() };

        public Swm.IMatrixOutputParameter this[int index] { get { return outputs[index]; } }
    }

    // Connect one input to the outputs From..To.
    public class MatrixThroughOutputDefinition : MatrixInputDefinition, Swm.IMatrixThroughOutputParameter
    {
        public Swm.IMatrixOutputParameter From { get; } = new MatrixOutputParameter();
        public Swm.IMatrixOutputParameter To { get; } = new MatrixOutputParameter();
    }

    // Set the connection rule.
    public class MatrixRuleDefinition : Swm.IMatrixInstructionDefinition, Swm.IMatrixConnectionRuleParameter
    {
        public IDescriptor Rule { get; set; } = Choices.MatrixRules[0];
        public IDescriptorSet Rules { get { return Choices.MatrixRules; } }
    }

    // An instruction without parameters (open all).
    public class MatrixEmptyDefinition : Swm.IMatrixInstructionDefinition
    {
    }

    // One step of a matrix sequence. Its Definition follows the chosen instruction; each instruction
    // keeps its own parameters, so switching back finds them again.
    public class MatrixInstruction : Swm.IMatrixInstruction
    {
        public static readonly MatrixInstructionDescriptorSet Instructions = CreateInstructions();

        private readonly Dictionary<string, Swm.IMatrixInstructionDefinition> definitions = new Dictionary<string, Swm.IMatrixInstructionDefinition>();

        public Swm.IMatrixInstructionDescriptor Instruction { get; set; } = (Swm.IMatrixInstructionDescriptor)Instructions[0];
        public Swm.IMatrixInstructionDescriptorSet InstructionCandidates { get { return Instructions; } }

        public Swm.IMatrixInstructionDefinition Definition
        {
            get
            {
                string name = Instruction.Name;
                Swm.IMatrixInstructionDefinition definition;
                if (!definitions.TryGetValue(name, out definition))
                {
                    definition = CreateDefinition(name);
                    definitions[name] = definition;
                }
                return definition;
            }
        }

        private static Swm.IMatrixInstructionDefinition CreateDefinition(string instruction)
        {
            switch (instruction)
            {
                case "CONNECT":
                case "DISCONNECT": return new MatrixMultiOutputsDefinition();
                case "CONNECT THROUGH": return new MatrixThroughOutputDefinition();
                case "CONNECTION RULE": return new MatrixRuleDefinition();
                default: return new MatrixEmptyDefinition();
            }
        }

        private static MatrixInstructionDescriptorSet CreateInstructions()
        {
            MatrixInstructionDescriptorSet set = new MatrixInstructionDescriptorSet();
            foreach (string name in new[] { "CONNECT", "DISCONNECT", "CONNECT THROUGH", "CONNECTION RULE", "OPEN ALL" })
                set.Add(new MatrixInstructionDescriptor(name));
            return set;
        }
    }

    public class MatrixInstructionSequence : ScriptList<Swm.IMatrixInstruction>, IMatrixInstructionSequence
    {
        public MatrixInstructionSequence() : base(20) { }

        public Swm.IMatrixInstruction Add()
        {
            return Append(new MatrixInstruction());
        }
    }
}
