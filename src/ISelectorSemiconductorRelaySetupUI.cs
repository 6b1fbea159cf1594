/*
 * Declares the view of the selector semiconductor relay panel: an enable flag plus descriptor
 * coordinators for the Channel1 and Channel3 choice fields.
 */
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using MultiCh = Agilent.B1500.Test.Methods.ServiceInterface;
using ViewSM = Agilent.B1500.Test.Methods.ServiceInterface.Primitives;
using AutAn = Agilent.B1500.Analysis.Operation;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public interface ISelectorSemiconductorRelaySetupUI
    {
        bool Enabled { get; set; }
        IDescriptorFieldCoordinator Channel1Coordinator { get; }
        IDescriptorFieldCoordinator Channel3Coordinator { get; }
    }
}
