using System.Collections;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IIvListSweepVar1ParamEditorCollection</code> methods and attributes
    /// </summary>
    public interface IIvListSweepVar1ParamEditorCollection : IParamEditorCollectionUI, IEnumerable, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the <code>IvListSweepVar1ParamEditor </code> object to the instance given by index
        /// </summary>
        /// <param name="index">
        /// index of element collection</param>
        /// <returns>Returns the corresponding <code>IvListSweepVar1ParamEditor </code> instance</returns>
        IvListSweepVar1ParamEditor this[int index] { get; }

        /// <summary>
        /// sets the value <code>NumericKeyPad</code> of keypad class
        /// </summary>
        /// <param name="keypad"><code>NumericKeyPad</code> object</param>
        void SetKeypad(NumericKeyPad keypad);
    }
}
