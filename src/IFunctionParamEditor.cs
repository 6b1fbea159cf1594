using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFunctionParamEditor</code> methods and attributes
    /// </summary>
    public interface IFunctionParamEditor : IFunctionParamEditorManipulator, IParamEditorUIManipulator, IFunctionParamEditorEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// sets the value <code>FunctionParamProxy</code> of proxy class
        /// </summary>
        /// <param name="proxy"><code>FunctionParamProxy</code> class</param>
        void SetProxy(FunctionParamProxy proxy);

        /// <summary>
        /// sets the value <code>NumericKeyPad</code> of keypad class
        /// </summary>
        /// <param name="keypad"><code>NumericKeyPad</code> object</param>
        void SetKeypad(NumericKeyPad keypad);

        /// <summary>
        /// Gets the value <code>FieldLocations</code> of location 
        /// </summary>
        FieldLocations FieldLocations 
        { 
            // FieldLocations is get-only and supplied by the editor itself.
            get; 
        }
    }
}
