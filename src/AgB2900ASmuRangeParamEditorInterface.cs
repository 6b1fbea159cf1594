/*
 * Declares the AgB2900A SMU range editing contracts. The collection gives indexed, enumerable
 * rows, raises row clicks and accepts a numeric keypad. Each row holds a range proxy and edits
 * Mode, Range, Rule and Rate as strings beside a read-only Unit and Name.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IAgB2900ASmuRangeParamEditor : IAgB2900ASmuRangeParamEditorManip,
		IParamEditorUIManipulator,
		IItemizing,
		IMessaging
		
	{
		AgB2900ASmuRangeParamProxy Proxy{ get; set; }
	}

	public interface IAgB2900ASmuRangeParamEditorCollection : IParamEditorCollectionUI,
		System.Collections.IEnumerable,
		IAgB2900ASmuRangeParamEditorEvent,
		IParamEditorUIEvent,
		IItemizing,
		IMessaging
		
	{
		IAgB2900ASmuRangeParamEditor this[ int index ] { get;}

		void SetKeypad( NumericKeyPad keypad );
	}

	/// <summary>
	/// Click event of the range rows, re-raised by the collection with the clicked row as target.
	/// </summary>
	public interface IAgB2900ASmuRangeParamEditorEvent : IParamEditorUIEvent
	{
		/// <summary>
		/// The new modifier hides the same-named event inherited from IParamEditorUIEvent for
		/// callers that hold this interface.
		/// </summary>
		new event ParamEditEventHandler Item_Clicked;
	}

	public interface IAgB2900ASmuRangeParamEditorManip : IParamEditorUIManipulator,
		IItemizing,
		IMessaging
	{
			 string Unit { get; }
			 string Name { get; }
		     string	Mode { get; set; }
			 string	Range { get; set; }
			 string	Rule { get; set; }
			 string	Rate { get; set; }
	}

}
