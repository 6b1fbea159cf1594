/*
 * Binds Alwg data to a text field that supports a keypad. The proxy gets and sets the data and its
 * script and raises ValueChanged. The manip interface lets callers assert value or candidate
 * changes.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public interface IAlwgDataProxyManip
	{
		void AssertValueChange();
		void AssertCandidatesChange();
	}

	public interface IAlwgDataProxy
	{
		void SetValue( IAlwgData data );
		IAlwgData GetValue();

		void SetScript( string script );
		string GetScript();

		event EventHandler ValueChanged;
	}

	public interface IAlwgDataFieldCoordinator : ITextFieldCoordinator,
		IKeypadCoordinator
	{
		IAlwgDataProxy Proxy{ get; set; }
	}
}
