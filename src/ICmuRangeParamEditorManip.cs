using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods used for <code>ICmuRangeParamEditorManip</code> manipulation
    /// </summary>
    public interface ICmuRangeParamEditorManip : IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the type of Unit
        /// </summary>
        string Unit
        {
            // Unit and Name are read-only, while Mode and Range below have setters, so only the
            // latter two can be changed through this interface.
            get;
        }

        /// <summary>
        /// Gets the type of Name
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Gets or sets the type of Mode
        /// </summary>
        string Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of Range
        /// </summary>
        string Range
        {
            get;
            set;
        }
    }
}
