/*
 * Edit pane contract that adds read access to its collection of channel setting editors.
 */
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IChannelSettingParamCollectionEditPane : IParamsEditCoordinatorUI
	{
		IChannelSettingParamEditorCollection Editors { get; }
	}
}
