using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Defines the methods used for <code>IChannelSettingParamEditorManip</code> manipulation
    /// </summary>
    public interface IChannelSettingParamEditorManip : IParamEditorUIManipulator, IItemizing, IMessaging
    {
        /// <summary>
        /// Gets the type of Unit
        /// </summary>
        string Unit
        {
            // These values are read-only here and can only be read, not edited, through this
            // interface.
            get;
        }

        /// <summary>
        /// Gets the type of VName
        /// </summary>
        string VName
        {
            get;
        }

        /// <summary>
        /// Gets the type of IName
        /// </summary>
        string IName
        {
            get;
        }

        /// <summary>
        /// Gets or sets the type of Resister
        /// </summary>
        string Resister
        {
            // Resister and SmuFilter are the only writable fields on this editor, so they are the
            // only channel settings a controller can push back through it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of SmuFilter
        /// </summary>
        string SmuFilter
        {
            get;
            set;
        }
    }
}
