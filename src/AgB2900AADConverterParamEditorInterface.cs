/*
 * Declares the A/D converter editing contracts for the AgB2900A. A pane exposes an indexed,
 * enumerable editor collection. Each editor holds an AgB2900A proxy and shows a read-only Unit and
 * Name with a settable Adc string.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IAgB2900AADConverterParamEditor : IAgB2900AADConverterParamEditorManip,
		IParamEditorUIManipulator,
		IItemizing,
		IMessaging
		
	{
		AgB2900AADConverterParamProxy Proxy{ get; set; }
	}

	public interface IAgB2900AADConverterParamEditorCollection : IParamEditorCollectionUI,
		System.Collections.IEnumerable,
		IItemizing,
		IMessaging
		
	{
		/// <summary>
		/// Returns the typed row editor, so its Proxy can be reached without a cast.
		/// </summary>
		IAgB2900AADConverterParamEditor this[ int index ] { get;}
	}

	public interface IAgB2900AADConverterParamCollectionEditPane : IParamsEditCoordinatorUI
	{
		IAgB2900AADConverterParamEditorCollection Editors { get; }
	}

	public interface IAgB2900AADConverterParamEditorManip : IParamEditorUIManipulator,
		IItemizing,
		IMessaging
	{
			 string Unit { get; }
			 string Name { get; }
		     string	Adc { get; set; }
	}

}
