/*
 * Declares the bias editing contracts. A pane exposes a collection of bias rows that can be
 * cleared and given a keypad. Both the rows and the collection declare Unit_ValueChanged besides
 * the base editor events.
 */
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IBiasParamEditor : IBiasParamEditorManipulator,
		IParamEditorUIManipulator,
		IItemizing,
		IMessaging,
		IBiasParamEditorEvent
	{
		BiasParamProxy Proxy{ get; set; }
	}

	public interface IBiasParamEditorCollection : IParamEditorCollectionUI,
		System.Collections.IEnumerable,
		IBiasParamEditorEvent,
		IParamEditorUIEvent,
		IItemizing,
		IMessaging
	{
		// new for return BiasParamEditor
		IBiasParamEditor this[ int index ] { get;}
		void Clear();

		void SetKeypad( NumericKeyPad keypad );
	}

	public interface IBiasParamEditorEvent : IParamEditorUIEvent
	{
		/// <summary>
		/// IBiasParamEditor also derives from this interface, so a subscriber can attach to a
		/// single row or to the whole collection.
		/// </summary>
		event ParamEditEventHandler Unit_ValueChanged;
	}

	public interface IBiasParamCollectionEditPane : IParamsEditCoordinatorUI
	{
		//new for return BiasParamEditorCollection
		IBiasParamEditorCollection Editors { get; }
	}

	public interface IBiasParamEditorManipulator : IParamEditorUIManipulator,
		IItemizing,
		IMessaging
	{
		string Unit { get; set; }
		string VName { get; set; }
		string IName { get; set; }
		string	Mode { get; set; }
		string	Source { get; set; }
		string	Compliance { get; set; }

		bool Enabled { get; set; }
		void SetReadOnly( bool value );

		FieldLocations FieldLocations { get; }
	}

}
