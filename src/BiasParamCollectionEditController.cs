/*
 * Keeps the editor rows of a UI pane in step with the mutable channels of a multi-channel bias
 * script. Refresh walks the script's sequence and wraps each usable channel in a proxy holding its
 * sequence index. It reuses existing rows in order, appends rows when more are needed and trims
 * the surplus. A message dialog is the messenger until SetMessenger replaces it.
 */
#region Using Directives
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Intrinsics = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
#endregion

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class BiasParamCollectionEditController : ParamCollectionEditController
		, IItemizing, IMessaging 
	{
		#region Private Fields
		private IMultiChannelBiasScript setup;
		private IBiasScriptSequence biasSetupSeq;
		
		private IBiasParamCollectionEditPane uiPane;
		private IBiasParamEditorCollection uiEditors;

		private IMessenger messenger;
		#endregion

		#region Constructor
		public BiasParamCollectionEditController
			(IMultiChannelBiasScript argParams, IBiasParamCollectionEditPane argUIPane)
			: base(argParams)
		{
			this.setup = argParams;
			this.biasSetupSeq = argParams.Sequence;
			this.AddAutoRef(argParams.Sequence);
			
			this.uiPane = argUIPane;
			this.uiEditors = argUIPane.Editors;
			this.messenger = new MessageDialog();
		}
		#endregion

		#region Public Methods
		public void Refresh()
		{
			this.UpdateParamEditors();
		}
		#endregion

		#region IItemizing Implementation
		public void SetItemizer(IItemizer itemizer)
		{
			this.uiEditors.SetItemizer(itemizer);
		}
		#endregion

		#region IMessaging Implementation
		public void SetMessenger(IMessenger messenger)
		{
			this.uiEditors.SetMessenger(messenger);
			// Kept locally as well, so this controller reports through the same messenger its
			// editors use.
			this.messenger = messenger;
		}
		#endregion
		public void SetKeypad(NumericKeyPad keypad)
		{
			uiEditors.SetKeypad(keypad);
		}

		#region Private Methods
		private void AddItem(BiasParamProxy argProxy)
		{
			this.uiEditors.Add(argProxy);
		}

		private void RemoveItem(int argIndex)
		{
			this.uiEditors.RemoveAt(argIndex);
		}

		private void UpdateParamEditors()
		{
			// cur counts the rows filled, which lags idx when channels are skipped. For example,
			// with four channels where index 1 is immutable, rows 0 to 2 get proxies for indices
			// 0, 2 and 3.
			int cur = 0;
			for (int idx = 0, count = this.biasSetupSeq.Count; idx < count; idx++)
			{
				ISmuIvBiasScript ivBiasSetup = this.biasSetupSeq[idx];
				if (ivBiasSetup == null ||
					ivBiasSetup.Mutable == false) continue;

				BiasParamProxy proxy = new BiasParamProxy(idx, ivBiasSetup);
				if (cur < this.uiEditors.Count)
				{
					this.uiEditors[cur].Proxy = proxy;
				}
				else
				{
					this.AddItem(proxy);
				}
				cur++;
			}
			
			if (cur < this.uiEditors.Count)
			{
				// Removes from the end backwards so the remaining indices stay valid. With 5 rows
				// and cur at 3, row 4 and then row 3 are removed.
				for (int idx = this.uiEditors.Count - 1; idx >= cur; idx--)
				{
					this.RemoveItem(idx);
				}
			}
		}
		#endregion

		#region Event Handlers
		private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e)
		{
			// A target that is not among the rows gives -1, and the button states are then left
			// unchanged.
			int selectedIndex = this.uiEditors.IndexOf(e.Target);
			if (selectedIndex >= 0)
			{
				// A dependent channel cannot be deleted.
				this.uiPane.Delete_Enabled = uiEditors[selectedIndex].Proxy.Setup.Dependent == false;
				// Counts every channel in the sequence, including those without an editor row.
				this.uiPane.Up_Enabled = this.setup.Sequence.Count >= 2;
				this.uiPane.Down_Enabled = this.setup.Sequence.Count >= 2;
			}
		}
		#endregion
	}
}
