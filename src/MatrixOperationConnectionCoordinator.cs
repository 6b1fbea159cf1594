/*
 * Binds a matrix preset fixture to the matrix operation UI. The constructor hooks the title field,
 * the output pane and a parameter edit controller to the fixture's preset, and subscribes to the
 * title, clear-all and port-name events. The title reads and writes the preset profile name
 * through a StringProxy, and the output ports are rebuilt from the preset's output count and
 * names. Renew rebinds after the preset may have been replaced, while Refresh only pushes current
 * values into the existing views; both then raise MatrixConnectionChanged. The itemizer and
 * messenger held here are passed to the title field, the parameter controller and the output-name
 * dialog.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using System.Windows.Forms;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MatrixOperationConnectionCoordinator
        : MultiAutoRefHolder, IMessaging, IItemizing
    {
        public event EventHandler MatrixConnectionChanged;

        protected IMatrixPresetFixture fixture;
        private IMatrixOperationUI gui;
        private IMatrixOperationConnectionSetupUI connectionUI;
        private IMatrixOperationOutputPane outputUI;
        /// <summary>
        /// Number of ports the last buildOutput bound. updateOutput loops over this count, so only
        /// buildOutput should change it, or the loop and the pane's ports fall out of step.
        /// </summary>
        private int outputCount;
        private MatrixOperationParamCollectionEditController paramController;
        private IStringTextFieldCoordinator connectionTitle;

        private IItemizer itemizer;
        private IMessenger messenger;

        public MatrixOperationConnectionCoordinator(IMatrixPresetFixture argParam, IMatrixOperationUI argGui)
            :base(argParam)
        {
            // The fixture field is assigned inside the condition, so it is set before the null
            // test. Either argument being null throws, without a parameter name.
            if ((this.fixture = argParam) == null || argGui == null)
            {
                throw new ArgumentNullException();
            }

            this.AddAutoRef(this.fixture);
            this.gui = argGui;
            this.connectionUI = argGui.ConnectionUI;
            this.outputUI = argGui.ConnectionUI.OutputPane;
            // An empty handler is installed so Renew and Refresh can raise the event without a
            // null check. Handlers added later are combined with it.
            MatrixConnectionChanged = Fallback;
            paramController = new MatrixOperationParamCollectionEditController(fixture, argGui.ConnectionUI);
            connectionTitle = gui.ConnectionUI.ConnectionTitle.ConnectionTitleCoordinator;
            connectionTitle.ValueChanged += connectionTitle_ValueChanged;
            connectionUI.OnClearAll += connectionUI_OnClearAll;
            outputUI.OnPortName += outputUI_OnPortName;
            this.itemizer = new ItemizerBase();
            this.messenger = new MessageDialog();
            // paramController and connectionTitle must already exist here, because SetItemizer and
            // SetMessenger push the current values into both.
            this.SetProxy();
            this.SetItemizer();
            this.SetMessenger();

            buildOutput();
           
        }

        /// <summary>
        /// paramController is disposed only on an explicit dispose, before the base class runs its
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                paramController.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Rebinds everything: a fresh title proxy, output ports rebuilt to the preset's current
        /// count, and a renewed parameter controller. Listeners are told last.
        /// </summary>
        public void Renew()
        {
            this.SetProxy();
            buildOutput();
            paramController.Renew();
            MatrixConnectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps the current bindings and port count. It asks the title and each bound port to
        /// reread their values, then refreshes the parameter controller.
        /// </summary>
        public void Refresh()
        {
            updateTitle();
            updateOutput();
            paramController.Refresh();
            MatrixConnectionChanged(this, EventArgs.Empty);
        }

        private void updateTitle()
        {
            ((IStringProxyManip)this.connectionTitle.Proxy).AssertCandidatesChange();
            ((IStringProxyManip)this.connectionTitle.Proxy).AssertValueChange();
        }

        private void buildOutput()
        {
            // Existing ports are reused and only the surplus is added or removed. With 3 outputs
            // and 5 ports, ports 0 to 2 get new proxies and ports 4 and 3 are removed. With 0
            // outputs, every port is removed.
            outputCount = fixture.Preset.Inputs.OutputCount;
            for (int portIndex = 0; portIndex < outputCount; portIndex++)
            {
                MatrixOperationOutputProxy proxy = new MatrixOperationOutputProxy(fixture.Preset.OutputNames, portIndex);
                if (portIndex < outputUI.Count)
                {
                    outputUI[portIndex].Proxy = proxy;
                }
                else
                {
                    outputUI.AddPort(proxy);
                }
            }
            if(outputCount < outputUI.Count)
            {
                // Removing from the highest index down keeps the lower indices valid while the
                // pane shrinks.
                for(int portIndex = outputUI.Count - 1; portIndex >= outputCount; portIndex--)
                {
                    outputUI.RemoveAt(portIndex);
                }
            }
        }

        private void updateOutput()
        {
            for(int portIndex = 0; portIndex < outputCount; portIndex++)
            {
                outputUI[portIndex].Proxy.UpdateValue();
            }
        }

        /// <summary>
        /// Locks the setup controls.
        /// </summary>
        public void LockCurrentSetup()
        {
            connectionUI.LockCurrentSetup();
        }

        /// <summary>
        /// Unlocks the setup controls.
        /// </summary>
        public void UnlockCurrentSetup()
        {
            connectionUI.UnlockCurrentSetup();
        }

        /// <summary>
        /// Replaces the itemizer and pushes it at once to the title field and the parameter
        /// controller. Output-name dialogs opened later also use it.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            this.SetItemizer();
        }

        private void SetItemizer()
        {
            connectionTitle.Itemizer = itemizer;
            paramController.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            this.SetMessenger();
        }

        private void SetMessenger()
        {
            connectionTitle.Messenger = messenger;
            paramController.SetMessenger(messenger);
        }

        #region proxy

        private void SetTitleValue(string text)
        {
            fixture.Preset.Profile.Name = text;
        }

        private string GetTitleValue()
        {
            return fixture.Preset.Profile.Name;
        }

        private string[] GetTitleCandidates()
        {
            return null;
        }

        private void SetProxy()
        {           
            // The getter and setter delegates read fixture.Preset.Profile when they are called, so
            // the title follows whatever preset the fixture holds at that moment.
            this.connectionTitle.Proxy = new StringProxy(this.SetTitleValue, this.GetTitleValue, null, null, this.GetTitleCandidates);
        }

        #endregion proxy


        #region event handler

        #region connection name

        private void connectionTitle_ValueChanged(object sender, EventArgs e)
        {
        }

        #endregion connection name

        #region output event

        /// <summary>
        /// The dialog receives the port's PortNo unchanged, but on OK the name is written to pane
        /// entry PortNo - 1. For example, PortNo 1 updates outputUI[0].
        /// </summary>
        private void outputUI_OnPortName(object sender, EventArgs e)
        {
            if (sender is IMatrixOperationOutputPort)
            {
                // defines pin index for outputNames array from the sending port
                int outputNameIndex = ((IMatrixOperationOutputPort)sender).PortNo;

                // call output pin name edit form
                MatrixOperationOutputNameForm form = new MatrixOperationOutputNameForm(fixture.Preset.OutputNames, outputNameIndex);
                // The dialog shares this coordinator's itemizer and messenger.
                form.SetItemizer(itemizer);
                form.SetMessenger(messenger);

                // updates UI with name that is set in modal form
                form.ShowDialog();
                if (form.OkEntered)
                {
                    outputUI[outputNameIndex - 1].PortName = form.PortName;
                }
            }
        }

        #endregion output event

        #region clear all

        private void connectionUI_OnClearAll(object sender, EventArgs e)
        {
            // open all switches & clear parameters state
            fixture.Preset.Inputs.OpenAll();
            // Runs after OpenAll so the switch editors redraw from the already opened state.
            paramController.RefreshAllSwitches();
        }

        #endregion clear all

        /// <summary>
        /// Default target for MatrixConnectionChanged.
        /// </summary>
        private static void Fallback(object sender, EventArgs e) { }

        #endregion event handler

    }
}
