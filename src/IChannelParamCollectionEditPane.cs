using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for ChannelParamCollectionEdit: coordination of user interface for ChannelParam collection edit.
	/// </summary>
	public interface IChannelParamCollectionEditPane : IParamsEditCoordinatorUI
	{
		/// <summary>
		/// Raised when the pane asks for the edit menu to change, for example after the selection
		/// changes.
		/// </summary>
		event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

		/// <summary>
		/// Typed collection of channel editors shown by this pane.
		/// </summary>
		IChannelParamEditorCollection Editors { get; }
	}
}
