/*
 * Declares the view contract for the miscellaneous variable panel: an enable flag, string field
 * coordinators for the time stamp and index names, and an event the panel raises to ask its host
 * for an edit menu change.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.MeasurementEx;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using Agilent.B1500.Analysis.Methods.ServiceInterface.Primitives;

using AgG = Agilent.B1500.GuiModels;
using AgI = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.MeasurementEx;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public interface IMiscellaneousVarSetupUI
    {
        /// <summary>
        /// Uses the same EditMenuChangeRequestEventHandler delegate as the setup editor views in
        /// this namespace.
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        bool Enabled { get; set; }

        // time stamp name field coordinator
        AgG.IStringTextFieldCoordinator TimeStampNameCoordinator { get; }

        // index name field coordinator
        AgG.IStringTextFieldCoordinator IndexNameCoordinator { get; }

        /// <summary>
        /// Acts on the time stamp name alone, apart from the panel-wide Enabled flag.
        /// </summary>
        void DisableTimeStampName();
    }
}
