/*
 * Keeps a pane's list of A/D converter parameter editors in step with the monitor script's channel
 * sequence, one editor per mutable channel. Refresh drives UpdateParamEditors, which walks the
 * sequence and wraps each mutable channel in a proxy that records its sequence index. It then
 * reuses, appends or removes editors so that the editor count ends equal to the mutable channel
 * count. Itemizer and messenger calls are passed on to the editor collection.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	//--------------------------------------------------------------------------------
	/// <summary>
	/// Summary description for ADConverterParamCollectionEditController.
	/// </summary>
	public class ADConverterParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
	{
		private IMultiChannelSmuMonitorScript	setup;
		private IMonitorSetupSequence		monitorSetupSeq;
		private IADConverterParamCollectionEditPane		uiPane;
		private IADConverterParamEditorCollection			uiEditors;
		private IMessenger					messenger;
	//--------------------------------------------------------------------------------
		public ADConverterParamCollectionEditController(IMultiChannelSmuMonitorScript argParams, IADConverterParamCollectionEditPane	argUIPane)
											: base(argParams)
		{
			setup			= argParams;
			// The sequence reference is read once here, so later Refresh calls see changes made
			// inside this same sequence object.
			this.monitorSetupSeq		= argParams.Sequence;
			base.AddAutoRef(this.monitorSetupSeq);
			uiPane			= argUIPane;
			uiEditors		= argUIPane.Editors;
		}
	//--------------------------------------------------------------------------------
		public void Refresh()
		{
			this.UpdateParamEditors();
		}
	//--------------------------------------------------------------------------------
		public void SetItemizer(IItemizer itemizer)
		{
			this.uiEditors.SetItemizer(itemizer);
		}
	//--------------------------------------------------------------------------------
		public void SetMessenger(IMessenger messenger)
		{
			this.uiEditors.SetMessenger(messenger);
			this.messenger = messenger;
		}
	//--------------------------------------------------------------------------------
		private void AddItem(ADConverterParamProxy argProxy)
		{
			uiEditors.Add(argProxy);
		}
	//--------------------------------------------------------------------------------
		private void RemoveItem(int argIndex)
		{
			uiEditors.RemoveAt(argIndex);
		}
	//--------------------------------------------------------------------------------
		private void UpdateParamEditors()
		{
			int	count = monitorSetupSeq.Count;

				// Counts the mutable channels seen so far, and is also the index of the next
				// editor to fill.
				int	activeECount = 0;

			for(int i = 0; i < count; i++)
			{
				// Every sequence item is cast to ISmuIvMonitorScript, so an item of any other type
				// throws InvalidCastException.
				ISmuIvMonitorScript item = (ISmuIvMonitorScript)monitorSetupSeq[i];

					if(item.Mutable)
					{
						// The proxy keeps the sequence index i, not the editor position. Example:
						// with 4 channels where only 1 and 3 are mutable, editor 0 gets index 1
						// and editor 1 gets index 3.
						ADConverterParamProxy	proxy = new ADConverterParamProxy(i,item);

						// Existing editors are reused by swapping their proxy, and new ones are
						// appended only after all existing editors are filled.
						if(activeECount < uiEditors.Count)
						{
							uiEditors[activeECount].Proxy = proxy;
						}
						else
						{
							AddItem(proxy);
						}

						activeECount++;
					}
			}

			if (activeECount < uiEditors.Count)
			{
				// Surplus editors are removed from the end backward so that each RemoveAt index
				// stays valid. Example: with 2 mutable channels and 3 editors, only index 2 is
				// removed.
				for(int i = uiEditors.Count-1; i >= activeECount; i--)
				{
					RemoveItem(i);
				}
			}
		}
	//--------------------------------------------------------------------------------
	}
	//--------------------------------------------------------------------------------
}
