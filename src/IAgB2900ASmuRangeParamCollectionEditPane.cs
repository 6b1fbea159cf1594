/*
 * Edit pane contract that adds read access to its collection of AgB2900A SMU range row editors.
 */
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IAgB2900ASmuRangeParamCollectionEditPane : IParamsEditCoordinatorUI
	{
		IAgB2900ASmuRangeParamEditorCollection Editors{ get;}
	}
}
