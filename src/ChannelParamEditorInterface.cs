using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Channel editor row. FieldLocations exposes where its fields sit on the screen.
	/// </summary>
	public interface IChannelParamEditor : IChannelParamEditorManip,
		IParamEditorUIManipulator, IItemizing, IMessaging
	{
		ChannelParamProxy Proxy { get; set; }
		FieldLocations FieldLocations { get; }
	}

	/// <summary>
	/// Typed channel row collection that raises editor events. Clear removes all rows.
	/// </summary>
	public interface IChannelParamEditorCollection : IParamEditorCollectionUI,
		System.Collections.IEnumerable, IChannelParamEditorEvent,
		IParamEditorUIEvent, IItemizing, IMessaging
	{
		IChannelParamEditor this[ int index ] { get;}
		void Clear();
	}

	/// <summary>
	/// Click event of the channel rows, re-raised by the collection with the clicked row as target.
	/// </summary>
	public interface IChannelParamEditorEvent : IParamEditorUIEvent
	{
		new event ParamEditEventHandler Item_Clicked;
	}

	/// <summary>
	/// Channel row: selection, itemizer and messenger of the row.
	/// </summary>
	public interface IChannelParamEditorManip : IParamEditorUIManipulator, IItemizing, IMessaging
	{
	}
}
