/*
 * Keeps a pane's list of pulse parameter editors in step with a script's pulse sequence and
 * handles reordering. Refresh builds a proxy for each sequence entry, reusing existing editors and
 * adding or removing editors to match the count. Clicking an item sets Up/Down enablement, and a
 * sort request moves both the selected editor and its sequence entry by one place.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguPulseParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
	{
		private IMultiChannelSpguPulseScript script;
		private ISpguPulseScriptSequence sequence;
		private ISpguPulseParamCollectionEditPane uiPane;
		private ISpguPulseParamEditorCollection uiEditors;
		private INumericProxy periodProxy;
		private IMessenger messenger;

		public SpguPulseParamCollectionEditController(IMultiChannelSpguPulseScript script, ISpguPulseParamCollectionEditPane uiPane)
			: base(script)
		{
			Throw.ForNullArgs(script, uiPane);

			this.script = script;
			// The sequence is read once here; every later Refresh uses this same object.
			this.AddAutoRef(this.sequence = script.Sequence);
			this.uiPane = uiPane;
			this.uiEditors = uiPane.Editors;
			this.periodProxy = new NumericProxy();

			uiPane.SortItem += new ParamEditSortEventHandler(uiPane_SortItem);
			uiEditors.Item_Clicked += new ParamEditEventHandler(uiEditors_Item_Clicked);
		}

		public void SetPeriodProxy(INumericProxy proxy)
		{
			this.periodProxy = proxy;
		}

		public void Refresh()
		{
			UpdateParamEditors();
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
            this.messenger = messenger;
		}

		#endregion

		public void SetKeypad(NumericKeyPad keypad)
		{
			this.uiEditors.SetKeypad(keypad);
		}

		private void UpdateParamEditors()
		{
			int targetCount = sequence.Count;

			for (int i = 0; i < targetCount; i++)
			{
				// The proxy gets a delegate to GetPeriodProxy rather than the current proxy, so it
				// queries this controller's periodProxy field through it.
				SpguPulseParamProxy proxy = new SpguPulseParamProxy(i, sequence[i], new SpguPulseParamProxy.PeriodProxyQuery( this.GetPeriodProxy));

				// E.g. 3 entries and 5 editors: editors 0 to 2 get new proxies, then editors 4 and
				// 3 are removed.
				if (i < uiEditors.Count)
				{
					uiEditors[i].Proxy = proxy;
				}
				else
				{
					AddItem(proxy);
				}
			}

			if (targetCount < uiEditors.Count)
			{
				// Removing from the end keeps the lower indexes valid during the loop.
				for (int i = uiEditors.Count - 1; targetCount <= i; i--)
				{
					RemoveItem(i);
				}
			}

			// After a rebuild both buttons are disabled until an item is clicked.
			uiPane.Up_Enabled = false;
			uiPane.Down_Enabled = false;
		}

		private void AddItem(SpguPulseParamProxy proxy)
		{
			this.uiEditors.Add(proxy);
		}

		private void RemoveItem(int index)
		{
			this.uiEditors.RemoveAt(index);
		}

		/// <summary>
		/// E.g. with 3 editors, target 0 enables only Down and target 2 enables only Up; a negative
		/// target disables both.
		/// </summary>
		private void UpdateButtonEnabled(int target)
		{
			uiPane.Up_Enabled = 1 <= target
				&& uiEditors.Count >= 2;

			uiPane.Down_Enabled = 0 <= target
				&& target < (uiEditors.Count - 1)
				&& uiEditors.Count >= 2;
		}

		private INumericProxy GetPeriodProxy()
		{
			return periodProxy;
		}

		private void uiEditors_Item_Clicked(object sender, ParamEditEventArgs e)
		{
			UpdateButtonEnabled(uiEditors.IndexOf(e.Target));
		}

		private void uiPane_SortItem(object sender, ParamEditSortEventArgs e)
		{
			int[] selIndices = uiEditors.SelectedIndices;

			if (selIndices.Length < 1)
			{
				return;
			}

			// Only the first selected editor is moved.
			int targetIndex = selIndices[0];

			if (e.Direction == ParamEditSortEventArgs.SortDirection.Up)
			{
				// Editor and sequence entry move the same way, so editor i keeps showing entry i;
				// this handler itself does not check the bounds, which the Up/Down enablement
				// sets.
				uiEditors.MoveTo(targetIndex, targetIndex - 1);
				sequence.Move(sequence[targetIndex], -1);
				UpdateButtonEnabled(targetIndex - 1);
			}
			if (e.Direction == ParamEditSortEventArgs.SortDirection.Down)
			{
				uiEditors.MoveTo(targetIndex, targetIndex + 1);
				sequence.Move(sequence[targetIndex], +1);
				UpdateButtonEnabled(targetIndex + 1);
			}
		}
	}
}
