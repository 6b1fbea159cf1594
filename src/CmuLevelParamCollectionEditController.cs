/*
 * Keeps a pane of CMU level editor rows in step with the monitor setup sequence of a multi-channel
 * CMU monitor script. Refresh walks the sequence and builds one CmuLevelParamProxy per entry. Each
 * proxy either rebinds an existing row or goes into a new appended row, and surplus rows are
 * dropped afterwards. The itemizer and messenger are passed straight to the editor collection.
 */
using System;

using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives;


using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for CmuLevelParamCollectionEditController.
	/// </summary>
	public class CmuLevelParamCollectionEditController
		:
		ParamCollectionEditController, IItemizing, IMessaging
	{
		#region Fields
		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelCmuMonitorScript setup;

		private Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.IMonitorSetupSequence sequence;

		private ICmuLevelSetupEditPane uiPane;

		private ICmuLevelParamEditorCollection uiEditors;

		private IMessenger messenger;
		#endregion

		#region Methods
		public CmuLevelParamCollectionEditController(Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IMultiChannelCmuMonitorScript argParams, ICmuLevelSetupEditPane argUIPane)
			:
			base(argParams)
		{
			this.setup = argParams;

			sequence = setup.Sequence;

			AddAutoRef(sequence);

			uiPane = argUIPane;
			uiEditors = argUIPane.Editors;
		}

		public void Refresh()
		{
			UpdateParamEditors();
		}

		public void SetItemizer(IItemizer itemizer)
		{
			uiEditors.SetItemizer(itemizer);
		}

		public void SetMessenger(IMessenger messenger)
		{
			uiEditors.SetMessenger(messenger);
			this.messenger = messenger;
		}

		private void AddItem(CmuLevelParamProxy argProxy)
		{
			uiEditors.Add(argProxy);
		}

		private void RemoveItem(int argIndex)
		{
			uiEditors.RemoveAt(argIndex);
		}

		/// <summary>
		/// Rows are reused by position. With 2 sequence entries and 4 rows, rows 0 and 1 get fresh
		/// proxies and rows 3 then 2 are removed. With 3 entries and 1 row, row 0 is rebound and
		/// two rows are appended.
		/// </summary>
		private void UpdateParamEditors()
		{
			var count = sequence.Count;

			for (int i = 0; i < count; i++)
			{
				// Every sequence entry must be an ICmuCMonitorScript, or the cast throws
				// InvalidCastException. A new proxy is made on each refresh, carrying the entry's
				// position.
				var proxy = new CmuLevelParamProxy(i, (Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICmuCMonitorScript)sequence[i]);

				if (i < uiEditors.Count)
				{
					uiEditors[i].Proxy = proxy;
				}
				else
				{
					AddItem(proxy);
				}
			}


			if (count < uiEditors.Count)
			{
				// Removing from the end keeps the indices of the rows still to be removed valid.
				for (int i = uiEditors.Count - 1; i >= count; i--)
				{
					RemoveItem(i);
				}
			}
		}

		#endregion
	}
}
