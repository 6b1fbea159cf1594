using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the <code>ICmuRangeParamEditor</code> methods and attributes
    /// </summary>
    public interface ICmuRangeParamEditor : ICmuRangeParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets or sets the value <code>Proxy</code> of proxy class
        /// </summary>
        CmuRangeParamProxy Proxy
        { 
            // The proxy can be reassigned, so one editor instance can be reused for a different
            // CMU range record.
            get; 
            set; 
        }
    }
}
