using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>IFreqParamEditor</code> methods and attributes
    /// </summary>
    public interface IFreqParamEditor : IFreqParamEditorManipulator, IParamEditorUIManipulator, IFreqParamEditorEvent, IParamEditorUIEvent, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets or sets the value <code>Proxy</code> of proxy class
        /// </summary>
        FreqParamProxy Proxy
        { 
            // The frequency editor both manipulates a proxy and raises events, unlike the
            // channel-setting editor, which only manipulates.
            get; 
            set; 
        }

        /// <summary>
        /// sets the value <code>NumericKeyPad</code> of keypad class
        /// </summary>
        /// <param name="keypad"><code>NumericKeyPad</code> object</param>
        void SetKeypad(NumericKeyPad keypad);
    }
}
