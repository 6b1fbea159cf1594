/*
 * Adapts an IMatrixInputStatus for the editors. Count, InputName, Label and Outputs read through
 * to it on each access. InputProxy and LabelProxy are created on first use as StringReadProxy
 * objects that call back into GetInputValue and GetLabelValue. UpdateValues asks both proxies to
 * announce a value change so bound readers fetch the current text again.
 */
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
  /// <summary>
  /// Summary description for MatrixOperationParamProxy.
  /// </summary>
  public class MatrixOperationParamProxy : ParamProxy
  {
    private IMatrixInputStatus setup;

    protected StringReadProxy inputProxy;
    protected StringReadProxy.GetValueMethod inputGetValueMethod;
    protected StringReadProxy labelProxy;
    protected StringReadProxy.GetValueMethod labelGetValueMethod;

    /// <summary>
    /// The setup is also passed to the base constructor as its only argument.
    /// </summary>
    public MatrixOperationParamProxy( IMatrixInputStatus argSetup ) : base ( new object[] { argSetup })
    {
      this.setup = argSetup;
    }

    public IMatrixInputStatus Setup
    {
      get { return setup; }
    }

    public int Count
    {
      get { return setup.Count; }
    }

    public string InputName
    {
      get { return setup.InputName; }
    }

    public string Label
    {
      get { return setup.Label; }
    }

    public int[] Outputs
    {
      get { return setup.Outputs; }
    }

    /// <summary>
    /// InputProxy and LabelProxy must both have been read before this call, since the fields they
    /// fill stay null until then.
    /// </summary>
    public void UpdateValues()
    {
      UpdateInputValues();
      UpdateLabelValues();
    }

    private void UpdateInputValues()
    {
      ((IStringReadProxyManip)inputProxy).AssertValueChange();
    }

    private void UpdateLabelValues()
    {
      ((IStringReadProxyManip)labelProxy).AssertValueChange();
    }



    protected string GetInputValue()
    {
      return InputName;
    }

    public IStringReadProxy InputProxy
    {
      get
      {
        if (inputProxy == null)
        {
          // The proxy reads the value from the setup each time it asks, rather than keeping a copy
          // made here.
          inputGetValueMethod = new StringReadProxy.GetValueMethod(GetInputValue);
          inputProxy = new StringReadProxy( inputGetValueMethod );
        }

        return inputProxy;
      }
    }

    protected string GetLabelValue()
    {
      return Label;
    }

    public IStringReadProxy LabelProxy
    {
      get
      {
        if (labelProxy == null)
        {
          labelGetValueMethod = new StringReadProxy.GetValueMethod(GetLabelValue);
          labelProxy = new StringReadProxy( labelGetValueMethod );
        }

        return labelProxy;
      }
    }
  }
}
