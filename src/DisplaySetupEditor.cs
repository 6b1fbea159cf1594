/*
 * Connects a primitive test setup's output section to a display setup UI. The constructor creates
 * edit controllers for the UI's XY graph, list and scalar output panes, and gives the graph
 * controller a keypad that reads functions and variables from the setup. Refresh loads
 * Output.Graph, List and Scalar into those controllers and sets the graph pane's docking from the
 * parent form's title. That docking decides whether the external variable handler shows its form.
 * The datum assignment editor behind that handler is created on the first click and refreshed on
 * later clicks. The current itemizer is kept so an editor created later still receives it.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class DisplaySetupEditor : SingleAutoRefHolder, ISetupPageEditor
    {
        /// <summary>
        /// Every pane's data, the keypad lists and the external variables are read through this
        /// setup's Output on each call, so nothing is cached from it.
        /// </summary>
        private IPrimitiveTestSetup abs;
        private IDisplaySetupUI gui;
        private IXYGraphParamsEditCoordinatorUI xyGraphGui;
        private IListDisplayParamsEditCoordinatorUI listDispGui;
        private IOutputParamsEditCoordinatorUI outParamGui;
        private XYGraphParamCollectionEditController xyGraphController;
        private ListDisplayParamCollectionEditController listDispController;
        private OutputParamCollectionEditController outputController;
        /// <summary>
        /// Null until the first external variable click creates it, so SetItemizer and the click
        /// handler both test for null.
        /// </summary>
        private DatumAssignmentSetupFormEditor datumFormEditor;
        /// <summary>
        /// Kept so a datum editor created after SetItemizer still gets the most recent itemizer.
        /// </summary>
        private IItemizer itemizer;
        private IMessenger messenger;

        public DisplaySetupEditor(IPrimitiveTestSetup abs, IDisplaySetupUI gui)
            :base(abs)
        {
            // A null in either argument throws before any field is stored or any event is hooked.
            if (abs == null || gui == null) throw new ArgumentNullException();
            this.abs = abs;
            this.gui = gui;
            // Create Plain Controller
            this.xyGraphGui = gui.XyGraphParamSetupUI;
            this.listDispGui = gui.ListDisplayParamSetupUI;
            this.outParamGui = gui.OutputParamSetupUI;
            this.xyGraphController = new XYGraphParamCollectionEditController(this.xyGraphGui);
            this.listDispController = new ListDisplayParamCollectionEditController(this.listDispGui);
            this.outputController = new OutputParamCollectionEditController(this.outParamGui);
            // Both the button's Click and the UI's ButtonClick (raised by DisplaySetupUI from
            // IEditMenu.Select) run the same handler, so either path opens the external variable
            // form.
            gui.ExternalVarButtonUI.Click += new EventHandler(ExternalVarButtonUI_Click);
            gui.ButtonClick += new EventHandler(ExternalVarButtonUI_Click);
            // These defaults are used until SetItemizer and SetMessenger replace them; a datum
            // editor created before SetItemizer receives this ItemizerBase.
            this.itemizer = new ItemizerBase(); // Dummy
            this.messenger = new MessageDialog(); // Dummy
            // The keypad callbacks query abs.Output on each use, so the lists match the current
            // setup; only the XY graph controller receives the keypad.
            NumericKeyPad pad = new NumericKeyPad();
            pad.SetFunctionsQuery(new NumericKeyPad.FunctionsQuery(QueryFunctions));
            pad.SetVariablesQuery(new NumericKeyPad.VariablesQuery(QueryVariables));
            xyGraphController.SetKeypad(pad);
        }
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.outputController.Dispose();
                this.listDispController.Dispose();
                this.xyGraphController.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ISetupPageEditor ÉÅÉìÉo

        /// <summary>
        /// Refreshes the GUI
        /// </summary>
        public void Refresh()
        {
            try
            {
                // The UI is hidden while the three panes reload, and the finally block shows it
                // again even if a refresh throws.
                this.gui.Visible = false;
                this.xyGraphController.Refresh(this.abs.Output.Graph);
                this.listDispController.Refresh(this.abs.Output.List);
                this.outputController.Refresh(this.abs.Output.Scalar);
                // Fill when the parent form's title contains the given text, otherwise None.
                // Setting it raises DockChanged in DisplaySetupUI, which disables the datum button
                // under Fill. This line needs a non-null ParentForm.
                this.gui.XyGraphParamSetupUI.Dock = this.gui.ParentForm.Text.Contains("Keysight EasyEXPERT") ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None;
            }
            finally
            {
                this.gui.Visible = true;
            }
        }

        /// <summary>
        /// Sets the itemizer
        /// </summary>
        /// <param name="itemizer"></param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.xyGraphController.SetItemizer( itemizer );
            this.listDispController.SetItemizer( itemizer );
            this.outputController.SetItemizer( itemizer );
            // If the editor does not exist yet, it picks up this itemizer from the field when the
            // click handler creates it.
            if( datumFormEditor != null )
                datumFormEditor.SetItemizer( itemizer );
            this.itemizer = itemizer;
        }

        /// <summary>
        /// Sets the messenger
        /// </summary>
        /// <param name="messenger"></param>
        public void SetMessenger(IMessenger messenger)
        {
            this.xyGraphController.SetMessenger( messenger );
            this.listDispController.SetMessenger( messenger );
            this.outputController.SetMessenger( messenger );
            this.messenger = messenger;
        }

        public void LockCurrentSetup()
        {
            // Only the three panes are disabled; the datum assignment button keeps its state.
            this.xyGraphGui.Enabled = false;
            this.listDispGui.Enabled = false;
            this.outParamGui.Enabled = false;
        }

        public void UnlockCurrentSetup()
        {
            this.xyGraphGui.Enabled = true;
            this.listDispGui.Enabled = true;
            this.outParamGui.Enabled = true;
        }

        #endregion

        #region ISetupPageEditor ÉÅÉìÉo

        public void ExitPage()
        {
            // Leaving the page runs Inspect on the output section.
            this.abs.Output.Inspect();
        }
        #endregion

        #region private

        private string[] QueryFunctions()
        {
            return this.abs.Output.QueryFunctions();
        }

        private string[] QueryVariables()
        {
            return this.abs.Output.QueryVariables();
        }

        private void ExternalVarButtonUI_Click(object sender,EventArgs e)
        {
            // The first click builds the editor from Output.External, owned by the parent form.
            // Later clicks reload it with the current External object.
            if( this.datumFormEditor == null )
            {
                datumFormEditor = new DatumAssignmentSetupFormEditor(this.abs.Output.External,this.gui.ParentForm);
                datumFormEditor.SetItemizer(this.itemizer);
            }
            else
                datumFormEditor.Refresh(this.abs.Output.External);

            // The form is shown only when the graph pane is not filled. Under Fill, the editor is
            // still created or refreshed but stays hidden.
            if (this.gui.XyGraphParamSetupUI.Dock == System.Windows.Forms.DockStyle.None)
            {
                datumFormEditor.ShowForm();
            }
        }

        #endregion
    }
}
