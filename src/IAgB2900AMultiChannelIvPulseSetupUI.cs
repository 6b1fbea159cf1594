/*
 * Groups three read-only sub-panes of a multi-channel IV pulse setup: shared pulse parameters,
 * integration time and pulse parameters.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IAgB2900AMultiChannelIvPulseSetupUI
	{
		MultiChannelIvPulseSharedParamSetupUI PulseSharedParamSetupUI
		{
			get;
		}

		AgB2900AIntegrationTimeSetupUI IntegrationTimeSetupUI
		{
			get;
		}

		MultiChannelIvPulseParamSetupUI PulseParamSetupUI
		{
			get;
		}
	}
}
