using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
  /// <summary>
  /// For accessing MatrixConnection
  /// </summary>
  public class MatrixConnectionParamProxy : ParamProxy
  {
    #region Private fields
    /// <summary>
    /// The matrix connection parameter
    /// </summary>
    IMatrixInstruction inst;

    /// <summary>
    /// The matrix instruction definition
    /// </summary>
    IMatrixInstructionDefinition definition;

    /// <summary>
    /// Whether the input of the instruction is available
    /// </summary>
    bool bInput;

    /// <summary>
    /// Whether the output 1 of the instruction is to be accessed (automatically handled)
    /// </summary>
    bool bOutput1;
    /// <summary>
    /// Whether the output 2 of the instruction is to be accessed (automatically handled)
    /// </summary>
    bool bOutput2;
    /// <summary>
    /// Whether the output 3 of the instruction is to be accessed (automatically handled)
    /// </summary>
    bool bOutput3;
    /// <summary>
    /// Whether the output 4 of the instruction is to be accessed (automatically handled)
    /// </summary>
    bool bOutput4;

    /// <summary>
    /// Whether the rule of the definition is available
    /// </summary>
    bool bRule;

    /// <summary>
    /// Whether the instruction definition has multiple outputs
    /// </summary>
    bool def_MultiOutputs;

    /// <summary>
    /// Whether the instruction definition has a through output
    /// </summary>
    bool def_ThroughOutput;

    #endregion
    #region Construction

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="argInst">Matrix instruction (IMatrixInstruction).</param>
    public MatrixConnectionParamProxy(IMatrixInstruction argInst) : base(argInst)
    {
      // The definition is read once here, so every flag below and every typed view of it reflect
      // the definition the instruction had at construction.
      inst = argInst;

      // AddAutoRef adds indirectly accessed descriptor sets so that the GUI can detect changes in them.
      // Here, the definition of the instruction is being added.
      AddAutoRef(definition = argInst.Definition);

      // A definition may implement several of these interfaces at once; each flag is tested on its
      // own.
      def_MultiOutputs = definition is IMatrixMultiOutputsParameter;
      def_ThroughOutput = definition is IMatrixThroughOutputParameter;

      // Outputs 1 and 2 exist for both multi-output and through-output definitions: slots 0 and 1
      // in the first case, From and To in the second.
      bOutput1 = bOutput2 = def_MultiOutputs || def_ThroughOutput;
      // Outputs 3 and 4 exist only for multi-output definitions; a through-output definition has
      // just two.
      bOutput3 = bOutput4 = def_MultiOutputs;

      // Input and rule availability are independent of the outputs, so a definition can have an
      // input with no outputs or the reverse.
      bInput = definition is IMatrixInputParameter;
      bRule = definition is IMatrixConnectionRuleParameter;
    }

    #endregion

    #region Operation-specific member properties

    /// <summary>
    /// Gets the matrix instruction.
    /// </summary>
    public IMatrixInstruction Inst
    {
      get
      {
        return inst;
      }
    }

    /// <summary>
    /// Gets or sets the matrix instruction joint descriptor.
    /// </summary>
    public IMatrixInstructionDescriptor Instruction
    {
      get
      {
        return inst.Instruction;
      }
      set
      {
        inst.Instruction = value;
      }
    }

    /// <summary>
    /// Gets the candidates of the Instruction.
    /// </summary>
    public IMatrixInstructionDescriptorSet Instructions
    {
      get
      {
        // The setter is empty, so the candidate set can only be read through this property.
        return inst.InstructionCandidates;
      }
      set
      {
      }
    }

    /// <summary>
    /// Gets the definition of the matrix instruction.
    /// </summary>
    public IMatrixInstructionDefinition Definition
    {
      get
      {
        return definition;
      }
      // The setter is empty; the definition is fixed for the life of this object.
      set
      {
      }
    }

    /// <summary>
    /// Gets the input parameter of the instruction definition.
    /// </summary>
    public IMatrixInputParameter InputParam
    {
      get
      {
        // Null when the definition has no input, so Input, InputScript and Inputs throw in that
        // case; callers check bInput through InputProxy first.
        return definition as IMatrixInputParameter;
      }
    }

    /// <summary>
    /// Gets or sets the input to the instruction.
    /// </summary>
    public ISwmInputDescriptor Input
    {
      get
      {
        return InputParam.Input;
      }
      set
      {
        InputParam.Input = value;
      }
    }

    /// <summary>
    /// Gets or sets the script of the input.
    /// </summary>
    public string InputScript
    {
      get
      {
        return InputParam.InputScript;
      }
      set
      {
        InputParam.InputScript = value;
      }
    }

    /// <summary>
    /// Gets the candidates of the Input.
    /// </summary>
    public ISwmInputDescriptorSet Inputs
    {
      get
      {
        return InputParam.Inputs;
      }
    }

    #endregion // Operation-specific member properties

    #region Accessing output 1

    /// <summary>
    /// Gets the parameter for output 1.
    /// </summary>
    public IMatrixOutputParameter Output1Param
    {
      get
      {
        // Multi-output definitions are tested first, so a definition that is both multi-output and
        // through-output maps output 1 to slot 0, not to From.
        if (def_MultiOutputs)
          return ((IMatrixMultiOutputsParameter)definition)[0];
        if (def_ThroughOutput)
          return ((IMatrixThroughOutputParameter)definition).From;
        // Null when neither output kind applies; the Output1 value and script accessors then
        // throw, which is why Output1Proxy is only built when bOutput1 is set.
        return null;
      }
    }

    /// <summary>
    /// Gets or sets the value of the output 1 output parameter of the instruction definition.
    /// </summary>
    public IQualifiedDouble Output1Value
    {
      get
      {
        return Output1Param.Value;
      }
      set
      {
        Output1Param.Value = value;
      }
    }

    /// <summary>
    /// Gets or sets the script for the output 1 output parameter of the instruction definition.
    /// </summary>
    public string Output1Script
    {
      get
      {
        return Output1Param.Script;
      }
      set
      {
        Output1Param.Script = value;
      }
    }

    #endregion

    #region Accessing output 2

    /// <summary>
    /// Gets the parameter for output 2.
    /// </summary>
    public IMatrixOutputParameter Output2Param
    {
      get
      {
        // Same precedence as output 1: slot 1 wins over To when both interfaces are present.
        if (def_MultiOutputs)
          return ((IMatrixMultiOutputsParameter)definition)[1];
        if (def_ThroughOutput)
          return ((IMatrixThroughOutputParameter)definition).To;
        return null;
      }
    }

    /// <summary>
    /// Gets or sets the value of the output 2 output parameter of the instruction definition.
    /// </summary>
    public IQualifiedDouble Output2Value
    {
      get
      {
        return Output2Param.Value;
      }
      set
      {
        Output2Param.Value = value;
      }
    }

    /// <summary>
    /// Gets or sets the script for the output 2 output parameter of the instruction definition.
    /// </summary>
    public string Output2Script
    {
      get
      {
        return Output2Param.Script;
      }
      set
      {
        Output2Param.Script = value;
      }
    }

    #endregion

    #region Accessing output 3

    /// <summary>
    /// Gets the parameter for output 3.
    /// </summary>
    public IMatrixOutputParameter Output3Param
    {
      get
      {
        // Slots 2 and 3 are read only from multi-output definitions.
        if (!def_MultiOutputs)
          return null;
        return ((IMatrixMultiOutputsParameter)definition)[2];
      }
    }

    /// <summary>
    /// Gets or sets the value of the output 3 output parameter of the instruction definition.
    /// </summary>
    public IQualifiedDouble Output3Value
    {
      get
      {
        return Output3Param.Value;
      }
      set
      {
        Output3Param.Value = value;
      }
    }

    /// <summary>
    /// Gets or sets the script for the output 3 output parameter of the instruction definition.
    /// </summary>
    public string Output3Script
    {
      get
      {
        return Output3Param.Script;
      }
      set
      {
        Output3Param.Script = value;
      }
    }

    #endregion

    #region Accessing output 4

    /// <summary>
    /// Gets the parameter for output 4.
    /// </summary>
    public IMatrixOutputParameter Output4Param
    {
      get
      {
        if (!def_MultiOutputs)
          return null;
        return ((IMatrixMultiOutputsParameter)definition)[3];
      }
    }

    /// <summary>
    /// Gets or sets the value of the output 4 output parameter of the instruction definition.
    /// </summary>
    public IQualifiedDouble Output4Value
    {
      get
      {
        return Output4Param.Value;
      }
      set
      {
        Output4Param.Value = value;
      }
    }

    /// <summary>
    /// Gets or sets the script for the output 4 output parameter of the instruction definition.
    /// </summary>
    public string Output4Script
    {
      get
      {
        return Output4Param.Script;
      }
      set
      {
        Output4Param.Script = value;
      }
    }

    #endregion

    #region Operation-specific member properties for the rule

    /// <summary>
    /// Gets the matrix connection instruction definition as an IMatrixConnectionRuleParameter, which has a Rules.
    /// </summary>
    public IMatrixConnectionRuleParameter RuleParam
    {
      get
      {
        // Null when the definition has no rule; Rule and Rules then throw, so RuleProxy is only
        // built when bRule is set.
        return definition as IMatrixConnectionRuleParameter;
      }
    }

    /// <summary>
    /// Gets or sets the connection rule.
    /// </summary>
    public IDescriptor Rule
    {
      get
      {
        return RuleParam.Rule;
      }
      set
      {
        RuleParam.Rule = value;
      }
    }

    /// <summary>
    /// Gets the candidates of the connection rule.
    /// </summary>
    public IDescriptorSet Rules
    {
      get
      {
        return RuleParam.Rules;
      }
    }

    #endregion // Operation-specific member properties

    #region Updating

    /// <summary>
    /// Updates this object.
    /// </summary>
    public void UpdateValues()
    {
      ((IDescriptorProxyManip)instructionProxy).AssertCandidatesChange();
      ((IDescriptorProxyManip)instructionProxy).AssertValueChange();
      // Inputs and Outputs can be NULL if the definition does not have any inputs and outputs.
      if (inputProxy != null)
        ((IDescriptorProxyManip)inputProxy).AssertCandidatesChange();
      // Candidates are asserted before the value for the input and the rule, so the list is
      // refreshed before the current choice is reported.
      if (inputProxy != null)
        ((IDescriptorProxyManip)inputProxy).AssertValueChange();
      // Output proxies have no candidate list, so only a value change is raised for them.
      if (output1Proxy != null)
        ((INumericProxyManip)output1Proxy).AssertValueChange();
      if (output2Proxy != null)
        ((INumericProxyManip)output2Proxy).AssertValueChange();
      if (output3Proxy != null)
        ((INumericProxyManip)output3Proxy).AssertValueChange();
      if (output4Proxy != null)
        ((INumericProxyManip)output4Proxy).AssertValueChange();
      // Proxies that were never requested, or that the definition does not support, stay null and
      // are skipped.
      if (ruleProxy != null)
        ((IDescriptorProxyManip)ruleProxy).AssertCandidatesChange();
      if (ruleProxy != null)
        ((IDescriptorProxyManip)ruleProxy).AssertValueChange();
    }

    #endregion // Updating

    #region For Proxies - for Instruction

    /// <summary>
    /// The cast throws if the descriptor is not an IMatrixInstructionDescriptor.
    /// </summary>
    protected void SetInstructionValue(IDescriptor dsc)
    {
      Instruction = (IMatrixInstructionDescriptor)dsc;
    }

    protected IDescriptor GetInstructionValue()
    {
      return Instruction;
    }

    protected IDescriptorSet EnumInstruction()
    {
      return Instructions;
    }

    public IDescriptorProxy InstructionProxy
    {
      get
      {
        if (instructionProxy == null)
        {
          instructionSetValueMethod = new DescriptorProxy.SetValueMethod(SetInstructionValue);
          instructionGetValueMethod = new DescriptorProxy.GetValueMethod(GetInstructionValue);
          instructionEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumInstruction);
          // Built on first read and reused; the delegates are kept in fields so the proxy's
          // callbacks stay tied to this object.
          instructionProxy = new DescriptorProxy(instructionSetValueMethod, instructionGetValueMethod, null, null, instructionEnumMethod);
        }
        return instructionProxy;
      }
    }

    #endregion

    #region For Proxies - for Input

    protected void SetInputValue(IDescriptor dsc)
    {
      // The candidate found by IndexOf(dsc) is used for Input instead of dsc itself,
      // because dsc may be obsolete.
      ISwmInputDescriptorSet inputs = Inputs;
      // The exception may happen at IndexOf
      try
      {
        // If the lookup throws ArgumentOutOfRangeException, the exception is swallowed below and
        // Input keeps its previous value.
        Input = inputs[((IDescriptorSet)inputs).IndexOf(dsc)];
      }
      catch (System.ArgumentOutOfRangeException) // IndexOf()
      {
        // Just for making sure the exception is handled
      }
    }

    protected IDescriptor GetInputValue()
    {
      return Input;
    }

    protected void SetInputScript(string text)
    {
      InputScript = text;
    }

    protected string GetInputScript()
    {
      return InputScript;
    }

    protected IDescriptorSet EnumInput()
    {
      return Inputs;
    }

    public IDescriptorProxy InputProxy
    {
      get
      {
        // Make sure the instruction has an input
        if (bInput && (inputProxy == null))
        {
          // Built only once and only when the definition has an input; otherwise this property
          // returns null on every read.
          inputSetValueMethod = new DescriptorProxy.SetValueMethod(SetInputValue);
          inputGetValueMethod = new DescriptorProxy.GetValueMethod(GetInputValue);
          inputSetScriptMethod = new DescriptorProxy.SetScriptMethod(SetInputScript);
          inputGetScriptMethod = new DescriptorProxy.GetScriptMethod(GetInputScript);
          inputEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumInput);
          inputProxy = new DescriptorProxy(inputSetValueMethod, inputGetValueMethod, inputSetScriptMethod, inputGetScriptMethod, inputEnumMethod);
        }
        return inputProxy;
      }
    }

    #endregion

    #region For Proxies - for output 1

    protected void SetOutput1Value(IQualifiedDouble dsc)
    {
      ((QualifiedDoubleBase)out1).Value = dsc.Value;
      // Only the numeric Value of dsc is copied; the same out1 object is handed to the output
      // parameter on every set, so any other qualifier in dsc is not carried over.
      Output1Value = out1;
    }

    protected IQualifiedDouble GetOutput1Value()
    {
      ((QualifiedDoubleBase)out1).Value = Output1Value.Value;
      // The same out1 object is returned on every call and is overwritten by the next read or
      // write, so callers holding it will see later values.
      return out1;
    }

    protected void SetOutput1Script(string text)
    {
      Output1Script = text;
    }

    protected string GetOutput1Script()
    {
      return Output1Script;
    }

    /// <summary>
    /// Shared buffer for output 1 used by both the getter and setter above.
    /// </summary>
    IntegralQualifiedDouble out1 = new IntegralQualifiedDouble(0);

    public Agilent.B1500.GuiModels.INumericProxy Output1Proxy
    {
      get
      {
        // Make sure the instruction has an output
        if (bOutput1 && (output1Proxy == null))
        {
          // Built only when output 1 exists; for a definition with no outputs this property
          // returns null on every read.
          output1SetValueMethod = new NumericProxy.SetValueMethod(SetOutput1Value);
          output1GetValueMethod = new NumericProxy.GetValueMethod(GetOutput1Value);
          output1SetScriptMethod = new NumericProxy.SetScriptMethod(SetOutput1Script);
          output1GetScriptMethod = new NumericProxy.GetScriptMethod(GetOutput1Script);
          // The last two callbacks are null, so this numeric proxy has no further hooks beyond
          // value and script.
          output1Proxy = new NumericProxy(output1SetValueMethod, output1GetValueMethod, output1SetScriptMethod, output1GetScriptMethod, null, null);
        }
        return output1Proxy;
      }
    }

    #endregion

    #region For Proxies - for output 2

    protected void SetOutput2Value(IQualifiedDouble dsc)
    {
      ((QualifiedDoubleBase)out2).Value = dsc.Value;
      // Same rule as output 1: only Value is copied and the shared out2 object is passed on.
      Output2Value = out2;
    }

    protected IQualifiedDouble GetOutput2Value()
    {
      ((QualifiedDoubleBase)out2).Value = Output2Value.Value;
      // Returns the shared out2 object, overwritten on each read.
      return out2;
    }

    protected void SetOutput2Script(string text)
    {
      Output2Script = text;
    }

    protected string GetOutput2Script()
    {
      return Output2Script;
    }

    IntegralQualifiedDouble out2 = new IntegralQualifiedDouble(0);

    public Agilent.B1500.GuiModels.INumericProxy Output2Proxy
    {
      get
      {
        // Make sure the instruction has an output
        if (bOutput2 && (output2Proxy == null))
        {
          // Built only when output 2 exists.
          output2SetValueMethod = new NumericProxy.SetValueMethod(SetOutput2Value);
          output2GetValueMethod = new NumericProxy.GetValueMethod(GetOutput2Value);
          output2SetScriptMethod = new NumericProxy.SetScriptMethod(SetOutput2Script);
          output2GetScriptMethod = new NumericProxy.GetScriptMethod(GetOutput2Script);
          output2Proxy = new NumericProxy(output2SetValueMethod, output2GetValueMethod, output2SetScriptMethod, output2GetScriptMethod, null, null);
        }
        return output2Proxy;
      }
    }

    #endregion

    #region For Proxies - for output 3

    protected void SetOutput3Value(IQualifiedDouble dsc)
    {
      ((QualifiedDoubleBase)out3).Value = dsc.Value;
      // Same rule as output 1: only Value is copied and the shared out3 object is passed on.
      Output3Value = out3;
    }

    protected IQualifiedDouble GetOutput3Value()
    {
      ((QualifiedDoubleBase)out3).Value = Output3Value.Value;
      // Returns the shared out3 object, overwritten on each read.
      return out3;
    }

    protected void SetOutput3Script(string text)
    {
      Output3Script = text;
    }

    protected string GetOutput3Script()
    {
      return Output3Script;
    }

    IntegralQualifiedDouble out3 = new IntegralQualifiedDouble(0);

    public Agilent.B1500.GuiModels.INumericProxy Output3Proxy
    {
      get
      {
        // Make sure the instruction has an output
        if (bOutput3 && (output3Proxy == null))
        {
          // Built only for multi-output definitions.
          output3SetValueMethod = new NumericProxy.SetValueMethod(SetOutput3Value);
          output3GetValueMethod = new NumericProxy.GetValueMethod(GetOutput3Value);
          output3SetScriptMethod = new NumericProxy.SetScriptMethod(SetOutput3Script);
          output3GetScriptMethod = new NumericProxy.GetScriptMethod(GetOutput3Script);
          output3Proxy = new NumericProxy(output3SetValueMethod, output3GetValueMethod, output3SetScriptMethod, output3GetScriptMethod, null, null);
        }
        return output3Proxy;
      }
    }

    #endregion

    #region For Proxies - for output 4

    protected void SetOutput4Value(IQualifiedDouble dsc)
    {
      ((QualifiedDoubleBase)out4).Value = dsc.Value;
      // Same rule as output 1: only Value is copied and the shared out4 object is passed on.
      Output4Value = out4;
    }

    protected IQualifiedDouble GetOutput4Value()
    {
      ((QualifiedDoubleBase)out4).Value = Output4Value.Value;
      // Returns the shared out4 object, overwritten on each read.
      return out4;
    }

    protected void SetOutput4Script(string text)
    {
      Output4Script = text;
    }

    protected string GetOutput4Script()
    {
      return Output4Script;
    }

    IntegralQualifiedDouble out4 = new IntegralQualifiedDouble(0);

    public Agilent.B1500.GuiModels.INumericProxy Output4Proxy
    {
      get
      {
        // Make sure the instruction has an output
        if (bOutput4 && (output4Proxy == null))
        {
          // Built only for multi-output definitions.
          output4SetValueMethod = new NumericProxy.SetValueMethod(SetOutput4Value);
          output4GetValueMethod = new NumericProxy.GetValueMethod(GetOutput4Value);
          output4SetScriptMethod = new NumericProxy.SetScriptMethod(SetOutput4Script);
          output4GetScriptMethod = new NumericProxy.GetScriptMethod(GetOutput4Script);
          output4Proxy = new NumericProxy(output4SetValueMethod, output4GetValueMethod, output4SetScriptMethod, output4GetScriptMethod, null, null);
        }
        return output4Proxy;
      }
    }

    #endregion

    #region For Proxies - for Rule

    protected void SetRuleValue(IDescriptor dsc)
    {
      // Unlike the input, the descriptor is stored as given, without mapping it to a current
      // candidate.
      Rule = dsc;
    }

    protected IDescriptor GetRuleValue()
    {
      return Rule;
    }

    protected IDescriptorSet EnumRule()
    {
      return Rules;
    }

    public IDescriptorProxy RuleProxy
    {
      get
      {
        // Make sure the instruction has a rule
        if (bRule && (ruleProxy == null))
        {
          // Built only when the definition has a rule; no script callbacks are supplied because
          // the rule has no script.
          ruleSetValueMethod = new DescriptorProxy.SetValueMethod(SetRuleValue);
          ruleGetValueMethod = new DescriptorProxy.GetValueMethod(GetRuleValue);
          ruleEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumRule);
          ruleProxy = new DescriptorProxy(ruleSetValueMethod, ruleGetValueMethod, null, null, ruleEnumMethod);
        }
        return ruleProxy;
      }
    }

    #endregion

    #region Fields and Properties

    #region For Proxies - for Instruction

    /// <summary>
    /// Null until InstructionProxy is first read.
    /// </summary>
    protected DescriptorProxy instructionProxy;
    protected DescriptorProxy.SetValueMethod instructionSetValueMethod;
    protected DescriptorProxy.GetValueMethod instructionGetValueMethod;
    protected DescriptorProxy.EnumeratingMethod instructionEnumMethod;

    #endregion

    #region For Proxies - for Input

    /// <summary>
    /// Null until InputProxy is first read, and stays null when the definition has no input.
    /// </summary>
    protected DescriptorProxy inputProxy;
    protected DescriptorProxy.SetValueMethod inputSetValueMethod;
    protected DescriptorProxy.GetValueMethod inputGetValueMethod;
    protected DescriptorProxy.SetScriptMethod inputSetScriptMethod;
    protected DescriptorProxy.GetScriptMethod inputGetScriptMethod;
    protected DescriptorProxy.EnumeratingMethod inputEnumMethod;

    #endregion

    #region For Proxies - for output 1

    /// <summary>
    /// Null until Output1Proxy is first read, and stays null when bOutput1 is false.
    /// </summary>
    protected NumericProxy output1Proxy;
    protected NumericProxy.SetValueMethod output1SetValueMethod;
    protected NumericProxy.GetValueMethod output1GetValueMethod;
    protected NumericProxy.SetScriptMethod output1SetScriptMethod;
    protected NumericProxy.GetScriptMethod output1GetScriptMethod;

    #endregion

    #region For Proxies - for output 2

    protected NumericProxy output2Proxy;
    protected NumericProxy.SetValueMethod output2SetValueMethod;
    protected NumericProxy.GetValueMethod output2GetValueMethod;
    protected NumericProxy.SetScriptMethod output2SetScriptMethod;
    protected NumericProxy.GetScriptMethod output2GetScriptMethod;

    #endregion

    #region For Proxies - for output 3

    protected NumericProxy output3Proxy;
    protected NumericProxy.SetValueMethod output3SetValueMethod;
    protected NumericProxy.GetValueMethod output3GetValueMethod;
    protected NumericProxy.SetScriptMethod output3SetScriptMethod;
    protected NumericProxy.GetScriptMethod output3GetScriptMethod;

    #endregion

    #region For Proxies - for output 4

    protected NumericProxy output4Proxy;
    protected NumericProxy.SetValueMethod output4SetValueMethod;
    protected NumericProxy.GetValueMethod output4GetValueMethod;
    protected NumericProxy.SetScriptMethod output4SetScriptMethod;
    protected NumericProxy.GetScriptMethod output4GetScriptMethod;

    #endregion

    #region For Proxies - for Rule

    /// <summary>
    /// Null until RuleProxy is first read, and stays null when the definition has no rule.
    /// </summary>
    protected DescriptorProxy ruleProxy;
    protected DescriptorProxy.SetValueMethod ruleSetValueMethod;
    protected DescriptorProxy.GetValueMethod ruleGetValueMethod;
    protected DescriptorProxy.EnumeratingMethod ruleEnumMethod;

    #endregion

    #endregion
  }
}
