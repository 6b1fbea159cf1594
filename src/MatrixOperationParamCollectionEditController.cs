/*
 * Keeps a matrix preset's input list in step with two parallel editor collections from the
 * connection-setup pane. One is a row editor per input with an all-outputs check box, the other a
 * switch editor per input showing its connected outputs. Row i of both collections and input i of
 * fixture.Preset.Inputs are matched by index throughout. The constructor wires editor events and
 * calls Renew; Renew rebuilds proxies and counts after outside data changes, while Refresh reuses
 * existing proxies. Each user edit goes to the fixture's input set, and then all switches are
 * redrawn from it.
 */
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class MatrixOperationParamCollectionEditController
        : ParamCollectionEditController,
        IItemizing, IMessaging
	{
        private const int SMUs_E5250A = 6;
        private const int Inputs_E5250A = 10;
        private const int SMUs_B220xA = 8;

		private IMatrixPresetFixture fixture;

        private IMatrixOperationConnectionSetupUI uiPane;
        private IMatrixOperationParamEditorCollection uiEditors;
        private IMatrixOperationSwitchEditorCollection uiSwEditors;

        private int outputCount;
        private int inputCount;

        private IMessenger messenger;

		public MatrixOperationParamCollectionEditController(IMatrixPresetFixture abs,
            IMatrixOperationConnectionSetupUI argUIPane)
            : base(abs)
		{
            // Either argument being null throws ArgumentNullException; by then the base
            // constructor has already received abs.
            if (abs == null || argUIPane == null)
            {
                throw new System.ArgumentNullException();
            }

			AddAutoRef(fixture = abs);

            uiPane = argUIPane;
            uiEditors = argUIPane.Editors;
            uiSwEditors = argUIPane.SwEditors;

            // Adding, deleting and reordering rows are disabled; rows are created only from the
            // preset's inputs in Renew and Refresh.
            uiPane.Add_Enabled = false;
            uiPane.Delete_Enabled = false;
            uiPane.Up_Enabled = false;
            uiPane.Down_Enabled = false;

            // Handlers are attached before Renew runs, so editors added during the first Renew are
            // already covered if the collections raise EditorAdded for them.
            uiEditors.Check_All += new ParamEditEventHandler(uiEditors_Check_All);
            uiSwEditors.Item_Clicked += new ParamEditEventHandler(uiSwEditors_Item_Clicked);
            uiSwEditors.EditorAdded += new ParamEditEventHandler(uiSwEditors_EditorAdded);

            // Default messenger, replaced whenever SetMessenger is called.
            messenger = new MessageDialog();

            Renew();
		}

        /// <summary>
        /// データを更新した後の更新
        /// </summary>
        public void Renew()
        {
            fixture.Refresh();

            inputCount = fixture.Preset.Inputs.Count;
            // outputCount must be set before the add loop below, because uiSwEditors_EditorAdded
            // reads it to size each new switch editor.
            outputCount = uiPane.SwitchCount = fixture.Preset.Inputs.OutputCount;
            // An input count equal to Inputs_E5250A selects SMUs_E5250A, and any other count
            // selects SMUs_B220xA; for example, 10 inputs give 6 SMU ports, and 8 or 12 inputs
            // give 8.
            uiEditors.SMUPorts = uiSwEditors.SMUPorts
                = inputCount == Inputs_E5250A ? SMUs_E5250A : SMUs_B220xA;

            // When the input count has changed, editors from index SMUs_E5250A upward are dropped
            // from both collections, going from the end so earlier indices stay valid; the loop
            // below then reuses what remains and appends the rest.
            if (inputCount != uiEditors.Count)
			{
				for (int i = uiEditors.Count - 1; i >= SMUs_E5250A; i --)
				{
					uiEditors.RemoveAt(i);
                    uiSwEditors.RemoveAt(i);
				}
			}

            for (int i = 0; i < inputCount; i ++)
            {
                // A fresh proxy is made for each input on every Renew, so existing rows are
                // rebound to the current preset data.
                MatrixOperationParamProxy proxy
                    = new MatrixOperationParamProxy(fixture.Preset.Inputs[i]);
                if (i < uiEditors.Count)
                {
                    uiEditors[i].Proxy = proxy;
                    uiEditors[i].Selected = false;
                }
                else
                {
                    AddItem(proxy);
                }
            }
            RefreshAllSwitches();
        }

        /// <summary>
        /// 自分で状態を更新した後の更新
        /// </summary>
        public void Refresh()
        {
            // Unlike Renew, this keeps each row's proxy and only asks it to reread its values; the
            // counts are not recomputed, so Renew is the one to call after the input count may
            // have changed.
            fixture.Refresh();

            for (int i = 0; i < inputCount; i ++)
            {
                if (i < uiEditors.Count)
                {
                    uiEditors[i].Proxy.UpdateValues();
                    uiEditors[i].Selected = false;
                }
                else
                {
                    AddItem(new MatrixOperationParamProxy(fixture.Preset.Inputs[i]));
                }
            }
            RefreshAllSwitches();
        }

        public void RefreshAllSwitches()
        {
            IMatrixInputStatusSet inputs = fixture.Preset.Inputs;
            // Iterates the switch editors and indexes inputs with the same i, so there must be no
            // more switch editors than inputs.
            for (int i = 0; i < uiSwEditors.Count; i ++)
            {
                RefreshSwitchEditor(i, inputs[i].Outputs);
            }
        }

        private void RefreshSwitchEditor(int target, int[] outputs)
        {
            uiSwEditors[target].Outputs = outputs;

            // Derives the row check box from the switch state: no outputs gives Unchecked, all
            // outputCount outputs give Checked, and anything else gives Indeterminate; for
            // example, 5 of 12 connected shows Indeterminate.
            if (uiSwEditors[target].Outputs.Length == 0)
            {
                uiEditors[target].CheckAll = CheckState.Unchecked;
            }
            else if (uiSwEditors[target].Outputs.Length == outputCount)
            {
                uiEditors[target].CheckAll = CheckState.Checked;
            }
            else
            {
                uiEditors[target].CheckAll = CheckState.Indeterminate;
            }
        }

        #region Itemizer・Messenger

        public void SetItemizer(IItemizer itemizer)
        {
            uiEditors.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger)
        {
            uiEditors.SetMessenger(messenger);

            this.messenger = messenger;
        }

        #endregion Itemizer・Messenger

        /// <summary>
        /// The same proxy goes into both collections so that each row and its switch editor stay
        /// paired at one index; the row editor's index is returned.
        /// </summary>
        private int AddItem(MatrixOperationParamProxy argProxy)
        {
            int ret = uiEditors.Add(argProxy);
            uiSwEditors.Add(argProxy);
            return ret;
        }

        private void uiEditors_Check_All(object sender, ParamEditEventArgs e)
        {
            int target = uiEditors.IndexOf(e.Target);
            // The three-state box has already advanced when Click fires. Unchecked becomes
            // Checked, which calls CloseAll; Checked becomes Indeterminate and Indeterminate
            // becomes Unchecked, and both of those call OpenAll. RefreshAllSwitches then
            // overwrites the box with the real state.
            if (uiEditors[target].CheckAll == CheckState.Checked)
            {
                fixture.Preset.Inputs.CloseAll(fixture.Preset.Inputs[target]);
            }
            else
            {
                fixture.Preset.Inputs.OpenAll(fixture.Preset.Inputs[target]);
            }

            this.RefreshAllSwitches();
        }

        private void uiSwEditors_Item_Clicked(object sender, ParamEditEventArgs e)
        {
            int target = uiSwEditors.IndexOf(e.Target);
            // Passes the clicked port of this input to SwitchOutput, after which every switch row
            // is redrawn, not only this one.
            fixture.Preset.Inputs.SwitchOutput(fixture.Preset.Inputs[target], uiSwEditors[target].ClickedPort);

            this.RefreshAllSwitches();

            // Marks only the clicked row as selected and then moves focus to it.
            for (int i = 0; i < uiEditors.Count; i ++)
            {
                uiEditors[i].Selected = (i == target ? true : false);
            }
            uiEditors[target].Focus();
        }

        private void uiSwEditors_EditorAdded(object sender, ParamEditEventArgs e)
        {
            int target = uiSwEditors.IndexOf(e.Target);
            // New switch editors take their output count from outputCount, which Renew sets before
            // adding any editors.
            uiSwEditors[target].SwitchCount = this.outputCount;
        }
	}
}
