using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines <code>IFunctionParamEditorGuiModels</code> name, unit and definition proxies for GuiModels
    /// </summary>
    public interface IFunctionParamEditorGuiModels
    {
        /// <summary>
        /// Gets or sets the value <code>StringProxy</code> NAME of proxy class
        /// </summary>
        IStringProxy NameProxy 
        { 
            // All three proxies are settable, so the name, unit and definition can each be rebound
            // on their own.
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the value <code>DescriptorProxy</code> UNIT of proxy class
        /// </summary>
        IDescriptorProxy UnitProxy 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the value <code>StringProxy</code> DEFINITION of proxy class
        /// </summary>
        IStringProxy DefinitionProxy 
        { 
            get; 
            set; 
        }
    }
}
