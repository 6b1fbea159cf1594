/*
 * Declares the editing contracts for A/D converter parameters. An edit pane exposes an editor
 * collection, which can be enumerated and returns each editor by index. Each editor carries a
 * proxy plus a read-only Unit and Name and a settable Adc string.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IADConverterParamEditor : IADConverterParamEditorManip,
		IParamEditorUIManipulator,
		IItemizing,
		IMessaging
		
	{
		ADConverterParamProxy Proxy{ get; set; }
	}

	public interface IADConverterParamEditorCollection : IParamEditorCollectionUI,
		System.Collections.IEnumerable,
		IItemizing,
		IMessaging
		
	{
		IADConverterParamEditor this[ int index ] { get;}
	}

	public interface IADConverterParamCollectionEditPane : IParamsEditCoordinatorUI
	{
		IADConverterParamEditorCollection Editors { get; }
	}

	public interface IADConverterParamEditorManip : IParamEditorUIManipulator,
		IItemizing,
		IMessaging
	{
			 string Unit { get; }
			 string Name { get; }
			 string	Adc { get; set; }
	}

}
