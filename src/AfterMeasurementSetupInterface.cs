/*
 * Declares UI contracts for settings applied after measurement. Both carry an Enabled flag and a
 * bias-hold coordinator, and the first also adds an output-value coordinator.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IAfterMeasurementSetupUI
	{
		bool Enabled{ get; set; }
		IDescriptorFieldCoordinator BiasHoldCoordinator{ get; }
		IDescriptorFieldCoordinator OutputValueCoordinator{ get; }
	}

	public interface IAfterMeasurementBiasHoldSetupUI
	{
		bool Enabled{ get; set; }
		IDescriptorFieldCoordinator BiasHoldCoordinator{ get; }
	}
}
