// Plain stand-in for the host program's test setups: user functions (macros), display/output setup and external variables.
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // One user function: name, unit and defining expression. The keypad lists come from its set.
    public class MacroDefinition : IMacroDefinition
    {
        private readonly MacroDefinitionSet owner;

        public MacroDefinition(MacroDefinitionSet owner, string name)
        {
            this.owner = owner;
            Name = name;
        }

        public string Name { get; set; }
        public string Unit { get; set; } = "";
        public string Procedure { get; set; } = "";

        public string[] QueryFunctions() { return owner.QueryFunctions(this); }
        public string[] QueryVariables() { return owner.QueryVariables(this); }
    }

    // The user functions of one kind (operation or analysis). The names a procedure may use are
    // the setup's data names and the other user functions.
    public class MacroDefinitionSet : ScriptList<IMacroDefinition>, IMacroDefinitionSet
    {
        private readonly PrimitiveTestSetupBase setup;
        private readonly string prefix;

        public MacroDefinitionSet(PrimitiveTestSetupBase setup, string prefix) : base(20)
        {
            this.setup = setup;
            this.prefix = prefix;
        }

        // A new function, named after the kind and the first free number (e.g. Func1).
        public IMacroDefinition Add()
        {
            int number = 1;
            while (setup.FunctionNames.Contains(prefix + number))
                number++;
            return Append(new MacroDefinition(this, prefix + number));
        }

        public string[] QueryFunctions(IMacroDefinition self)
        {
            return setup.FunctionNames.Where(n => n != self.Name).ToArray();
        }

        public string[] QueryVariables(IMacroDefinition self)
        {
            return setup.DataNames.ToArray();
        }
    }

    public class DataProcessDefinition : IDataProcessDefinition
    {
        public DataProcessDefinition(PrimitiveTestSetupBase setup)
        {
            Operations = new MacroDefinitionSet(setup, "Func");
            Analyses = new MacroDefinitionSet(setup, "Anal");
        }

        public MacroDefinitionSet Operations { get; private set; }
        public MacroDefinitionSet Analyses { get; private set; }
        public IMacroDefinitionSet OperationMacros { get { return Operations; } }
        public IMacroDefinitionSet AnalysisMacros { get { return Analyses; } }

        public IEnumerable<string> Names
        {
            get { return Operations.Concat(Analyses).Select(m => m.Name).Where(n => !string.IsNullOrEmpty(n)); }
        }

        // Two user functions of one name cannot be told apart.
        public void Check()
        {
            HashSet<string> names = new HashSet<string>();
            foreach (string name in Names)
            {
                if (!names.Add(name))
                    throw new DuplicateMacroNameException(name);
            }
        }
    }

    // ---- display ----

    // One axis of the X-Y graph: the datum it shows and its scale and span.
    public class GraphAxis
    {
        public string Name { get; set; } = "";
        public string Scale { get; set; } = "LINEAR";
        public double Min { get; set; }
        public double Max { get; set; } = 1;

        public override string ToString()
        {
            return (Name.Length > 0 ? Name : "(none)") + "  " + Scale + "  " + Min + " .. " + Max;
        }
    }

    // One datum shown in the list display or as an output value.
    public class DisplayDatum
    {
        public string Name { get; set; } = "";

        public override string ToString()
        {
            return Name.Length > 0 ? Name : "(none)";
        }
    }

    // The external variables of the test: which datum each one is given.
    public class ExternalVariableSetup
    {
        public string Var1 { get; set; } = "";
        public string Var2 { get; set; } = "";
        public string Var3 { get; set; } = "";
        public string Var4 { get; set; } = "";

        // The external variables given a datum so far.
        public string[] AssignedNames()
        {
            List<string> names = new List<string>();
            if (Var1.Length > 0) names.Add("Var1");
            if (Var2.Length > 0) names.Add("Var2");
            if (Var3.Length > 0) names.Add("Var3");
            if (Var4.Length > 0) names.Add("Var4");
            return names.ToArray();
        }
    }

    // The display setup: graph axes, listed data, output values and external variables.
    public class OutputDefinition : IOutputDefinition
    {
        private readonly PrimitiveTestSetupBase setup;

        public OutputDefinition(PrimitiveTestSetupBase setup)
        {
            this.setup = setup;
        }

        public ScriptList<GraphAxis> GraphAxes { get; } = new ScriptList<GraphAxis>(9);
        public ScriptList<DisplayDatum> ListedData { get; } = new ScriptList<DisplayDatum>(20);
        public ScriptList<DisplayDatum> OutputValues { get; } = new ScriptList<DisplayDatum>(20);
        public ExternalVariableSetup ExternalVariables { get; } = new ExternalVariableSetup();

        public object Graph { get { return GraphAxes; } }
        public object List { get { return ListedData; } }
        public object Scalar { get { return OutputValues; } }
        public object External { get { return ExternalVariables; } }

        public string[] QueryFunctions() { return setup.FunctionNames.ToArray(); }
        public string[] QueryVariables() { return setup.DataNames.Concat(setup.FunctionNames).ToArray(); }

        // A datum listed twice would make two columns of one name.
        public void Inspect()
        {
            CheckUnique(ListedData, "list display");
            CheckUnique(OutputValues, "output values");
        }

        private static void CheckUnique(IEnumerable<DisplayDatum> data, string where)
        {
            HashSet<string> names = new HashSet<string>();
            foreach (DisplayDatum datum in data)
            {
                if (datum.Name.Length > 0 && !names.Add(datum.Name))
                    throw new NlsException("'" + datum.Name + "' is given more than once in the " + where + ".");
            }
        }

        // Shows the first data names (X, then Y) on the graph and in the list, if nothing is shown yet.
        public void ShowDefaults(IList<string> names)
        {
            if (GraphAxes.Count > 0 || names.Count == 0)
                return;
            foreach (string name in names.Take(2))
            {
                GraphAxes.Add(new GraphAxis { Name = name });
                ListedData.Add(new DisplayDatum { Name = name });
            }
        }
    }

    // Names of the optional index and time-stamp data.
    public class OptionalDataSymbolDefinition : IOptionalDataSymbolDefinition
    {
        public string IndexDataSymbol { get; set; } = "Index";
        public bool TimeStampCapable { get; set; } = true;
        public string TimeStampSymbol { get; set; } = "Time";
    }
}
