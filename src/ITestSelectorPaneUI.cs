/*
 * Declares the view contract the selector coordinator drives: fill it once with AddRange, listen
 * for ItemClicked, then read the chosen entry with GetSelectedItem.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{	
	#region ITestSelectorPaneUI
	public interface ITestSelectorPaneUI
	{
		event EventHandler ItemClicked;
		event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
		
		int Count { get; }
		bool Enabled { get; set; }
		bool Visible { get; set; }
		
		void Dispose();
		void AddRange(TestSetupItemCollection types);
		TestSetupItem GetSelectedItem();
	}
	#endregion //ITestSelectorPaneUI
}
