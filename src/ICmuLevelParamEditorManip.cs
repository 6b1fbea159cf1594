using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods used for <code>ICmuLevelParamEditorManip</code> manipulation
    /// </summary>
    public interface ICmuLevelParamEditorManip : IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the type of Unit
        /// </summary>
        string Unit
        {
            // All three values are strings and read-only, so any parsing into numbers happens
            // outside this interface.
            get;
        }

        /// <summary>
        /// Gets the type of ACLevel
        /// </summary>
        string ACLevel
        {
            get;
        }

        /// <summary>
        /// Gets the type of DCBias
        /// </summary>
        string DCBias
        {
            get;
        }
    }
}
