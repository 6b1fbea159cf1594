/*
 * Binds the monitor script's graph and list display flags to two UI check boxes. Refresh copies
 * the flags into the UI, and the UI's change events copy the check box states back into the
 * script. Lock and unlock only toggle the UI's enabled state.
 */
using	System;
using	System.Windows.Forms;

using	Agilent.B1500.Nls;
using	Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using	Agilent.B1500.DataModels;
using	Agilent.B1500.GuiModels;
using	Agilent.B1500.GuiModels.Composition;
using	Agilent.B1500.GuiModels.Applications;
using	Agilent.B1500.GuiModels.Generic;

using	Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using	Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using	Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

using	Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;
using	Agilent.B1500.InterOpModels;


namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguControlDisplaySetupEditor : SingleAutoRefHolder {
		private ISpguControlMonitorScript abs;
		private ISpguControlDisplaySetupUI gui;

		private	bool refreshed;

		public SpguControlDisplaySetupEditor(ISpguControlMonitorScript abs, ISpguControlDisplaySetupUI gui) : base(abs) {
			Throw.ForNullArgs(abs, gui);

			this.abs = abs;
			this.gui = gui;

			this.gui.OnGraphEnabledChanged += Graph_EnableChanged;
			this.gui.OnListEnabledChanged += List_EnableChanged;
			refreshed = false;
			return;
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}
		
		public void Refresh() {
			if (!refreshed) {
				refreshed = true;
			}		
			// Setting a check box to a new state raises its changed event, so this copy also
			// writes the same value back into the script.
			UpdateFields();
		}

		public void SetItemizer(IItemizer itemizer) {	
		}

		public void SetMessenger(IMessenger messenger) {	
		}

		public void LockCurrentSetup() {
			// Disabling the pane blocks edits but leaves the script flags untouched.
			gui.Enabled = false;
		}

		public void UnlockCurrentSetup() {
			gui.Enabled = true;
		}

		private	void UpdateFields() {
			gui.GraphEnabled = abs.GraphEnabled;
			gui.ListEnabled = abs.ListEnabled;
		}

		private	void Graph_EnableChanged(object sender, EventArgs args){
			abs.GraphEnabled = gui.GraphEnabled;
		}

		private	void List_EnableChanged(object sender, EventArgs args){
			abs.ListEnabled = gui.ListEnabled;
		}
	}
}
