/*
 * Keeps a collection of VAR1 parameter editors in step with a list-sweep script sequence, with one
 * editor for each sequence item. It re-raises a power compliance change from any editor as
 * PowerComplianceChanged. Refresh gives every item a fresh proxy, reusing existing editor slots,
 * adding editors for new items and removing surplus editors from the end. The itemizer, messenger
 * and keypad are passed straight to the editor collection.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class IvListSweepVar1ParamCollectionEditController : SingleAutoRefHolder, IItemizing, IMessaging
	{
		ISmuIvListSweepScriptSequence sequence;
		IIvListSweepVar1CollectionSetupUI gui;
		IIvListSweepVar1ParamEditorCollection uiEditors;
		private event EventHandler onPwrCompChanged;
		bool bPowCompEnabled;

		public IvListSweepVar1ParamCollectionEditController(ISmuIvListSweepScriptSequence sequence, IIvListSweepVar1CollectionSetupUI gui, int iMainFrameType)
			: base(sequence)
		{
			if (sequence == null || gui == null)
				throw new ArgumentNullException();

			this.sequence = sequence;
			this.gui = gui;
			this.uiEditors = gui.Editors;
			// The no-op Fallback handler keeps the event delegate non-null, so the handler at the
			// end of the class can invoke it without a subscriber check.
			this.onPwrCompChanged = new EventHandler(this.Fallback);

			// With the B1511H_BAND frame type, power compliance is disabled; it is applied only to
			// editors added later, in UpdateParamEditors.
			if(iMainFrameType==(int)MainFrameType.B1511H_BAND)
				this.bPowCompEnabled = false;
			else
				this.bPowCompEnabled = true;
		}

		public event EventHandler PowerComplianceChanged
		{
			add { this.onPwrCompChanged += value; }
			remove { this.onPwrCompChanged -= value; }
		}

		public void Refresh()
		{
			this.UpdateParamEditors();
		}
		#region IItemizing メンバ

		public void SetItemizer(IItemizer itemizer)
		{
			this.uiEditors.SetItemizer(itemizer);
		}

		#endregion

		#region IMessaging メンバ

		public void SetMessenger(IMessenger messenger)
		{
			this.uiEditors.SetMessenger(messenger);
		}

		public void SetKeypad(NumericKeyPad keypad)
		{
			this.uiEditors.SetKeypad(keypad);
		}
		#endregion

		private void AddItem(IvListSweepVar1ParamProxy proxy)
		{
			this.uiEditors.Add(proxy);
		}

		private void RemoveItem(int index)
		{
			this.uiEditors.RemoveAt(index);
		}

		private void UpdateParamEditors()
		{
			int iNumEdit = this.sequence.Count;
			for (int i = 0; i < iNumEdit; i++)
			{
				IvListSweepVar1ParamProxy var1 = new IvListSweepVar1ParamProxy(this.sequence[i]);
				var1.PowerComplianceProxy.ValueChanged += new EventHandler(this.PowerComplianceProxy_ValueChanged);
				
				// A reused slot only swaps its proxy and keeps its existing PwrCompEnabled
				// setting.
				if (i < this.uiEditors.Count)
				{
					this.uiEditors[i].Proxy = var1;
				}
				else
				{
					this.AddItem(var1);
					this.uiEditors[i].PwrCompEnabled = bPowCompEnabled;
				}
			}

			if (iNumEdit < this.uiEditors.Count)
			{
				// Removes from the end backwards so the remaining indices stay valid. For example,
				// 5 editors and 3 items remove index 4 and then index 3, each after its handler is
				// detached.
				for (int i = this.uiEditors.Count - 1; i >= iNumEdit; i--)
				{
					this.uiEditors[i].Proxy.PowerComplianceProxy.ValueChanged -= new EventHandler(this.PowerComplianceProxy_ValueChanged);
					this.RemoveItem(i);
				}
			}
		}

		private void PowerComplianceProxy_ValueChanged(object sender, EventArgs args)
		{
			this.onPwrCompChanged(this, EventArgs.Empty);
		}

		private void Fallback(object sender, EventArgs args)
		{
		}
	}
}
