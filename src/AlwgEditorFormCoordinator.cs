/*
 * Opens a modal editor dialog for waveform data and relays the dialog's import/export requests to
 * whoever subscribes to this coordinator's events. OpenDialog first merges any pattern library
 * into the data. It then builds the form, wires the form's four file-operation events to private
 * relays and attaches a controller that binds the data to the form's editor UI. Finally it blocks
 * in ShowDialog. The form is held in ui only while OpenDialog runs, so handlers of the relayed
 * events can call GetData, GetPatternList, GetSelectedPatternForExport, ConfirmOverwritePattern
 * and GetChannelMapping to work with the open dialog. Outside that window these return null or
 * false.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class AlwgEditorFormCoordinator : MultiAutoRefHolder, IItemizing, IMessaging
	{
		/// <summary>
		/// Merged into the pattern list of every data object passed to OpenDialog; null means
		/// nothing is merged.
		/// </summary>
		private IAlwgPatternList  patternLibrary    = null;
		/// <summary>
		/// Defaults to the user's Personal (documents) folder and is copied to each new form when a
		/// dialog opens.
		/// </summary>
		private string            initialDirectory  = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		private System.Windows.Forms.Form parentForm = null;
		/// <summary>
		/// Non-null only between creating the form in OpenDialog and the reset after it closes; the
		/// query methods below depend on this.
		/// </summary>
		private AlwgEditorForm    ui                = null;

		/// <summary>
		/// Write-only; the new library is also handed to RenewAutoRefs of the base holder.
		/// </summary>
		public IAlwgPatternList PatternLibrary {
			set {
				patternLibrary = value;
				RenewAutoRefs(new object[] {patternLibrary});
			}
		}

		public System.Windows.Forms.Form ParentForm {
			get { return parentForm; }
			set { parentForm = value; }
		}

		public string InitialDirectory {
			get { return initialDirectory; }
			set { initialDirectory = value; }
		}

		/// <summary>
		/// Returns the form's DataModified flag after the dialog closes. argData is changed in
		/// place by the merge and by the editor, so callers read results from argData itself.
		/// </summary>
		public bool OpenDialog(IAlwgData argData)
		{
			bool result = false;
			// The AutoRef wraps argData for the whole call and is disposed when OpenDialog
			// returns.
			using (AutoRef dataRef = new AutoRef(argData)) {
				// Set the pattern library.
				if (patternLibrary != null) {
					// The merge goes into argData's own pattern list, so library patterns become
					// part of the edited data.
					argData.PatternList.Merge(patternLibrary);
				}

				// Generate the wrapper form.
				using (ui = new AlwgEditorForm(parentForm)) {
					// Set properties and event handlers.
					ui.InitialDirectory = initialDirectory;
					// Handlers are attached to a freshly created form on each call and that form
					// is disposed afterwards, so nothing is detached explicitly.
					ui.ImportAlwgPatternRequested += new Agilent.B1500.GuiModels.Applications.
						FileOp.EventHandler(ui_ImportAlwgPatternRequested);
					ui.ExportAlwgPatternRequested += new Agilent.B1500.GuiModels.Applications.
						FileOp.EventHandler(ui_ExportAlwgPatternRequested);
					ui.ImportAlwgDataRequested    += new Agilent.B1500.GuiModels.Applications.
						FileOp.EventHandler(ui_ImportAlwgDataRequested);
					ui.ExportAlwgDataRequested    += new Agilent.B1500.GuiModels.Applications.
						FileOp.EventHandler(ui_ExportAlwgDataRequested);
					// The itemizer and messenger in effect at this moment are used; changing them
					// during the dialog does not affect it.
					ui.SetMessenger(messenger);

					// The controller links argData to the form's editor UI for as long as the
					// modal dialog runs; it is disposed before the result is read.
					using (AlwgEditor.AlwgEditor controller = new AlwgEditor.AlwgEditor(argData, ui.EditorUI)) {
						controller.SetItemizer(itemizer);
						controller.SetMessenger(messenger);

						// Open a dialog.
						ui.ShowDialog();
					}

					// Obtain a result.
					result = ui.DataModified;
				}
				// Cleared so that calls arriving after the dialog closes get null or false instead
				// of reaching a disposed form.
				ui = null;
			}

			// Return a result.
			return result;
		}

		/// <summary>
		/// Meant for use from handlers of the relayed events while the dialog is open; returns null
		/// otherwise.
		/// </summary>
		public IAlwgPattern GetSelectedPatternForExport()
		{
			if (ui != null) {
				return ui.GetSelectedPatternForExport();
			}

			return null;
		}

		public IAlwgData GetData()
		{
			if (ui != null) {
				return ui.GetData();
			}

			return null;
		}

		public IAlwgPatternList GetPatternList()
		{
			if (ui != null) {
				return ui.GetPatternList();
			}

			return null;
		}

		/// <summary>
		/// Returns false when no dialog is open, which the caller sees the same as a refusal.
		/// </summary>
		public bool ConfirmOverwritePattern(string patternName)
		{
			if (ui != null) {
				return ui.ConfirmOverwritePattern(patternName);
			}

			return false;
		}

		/// <summary>
		/// Opens a channel mapping edit dialog, queries for names of the mapping targets and returns these.
		/// </summary>
		/// <param name="importedData">The imported alwg data that include wave generating settings to be mapped.</param>
		/// <returns>Names of the target mapping destinations.</returns>
		public string[] GetChannelMapping(IAlwgData importedData)
		{
			// Compares the sequence list currently in the open dialog with the imported one. The
			// names are returned only if the mapping dialog reports confirmation; cancellation and
			// no open dialog both give null.
			if (ui != null) {
				IAlwgPatternSequenceList current  = ui.GetData().PatternSequenceList;
				IAlwgPatternSequenceList imported = importedData.PatternSequenceList;
				using (ChannelMappingEditController controller = new ChannelMappingEditController(current, imported, ui.ChannelMappingEditUI)) {
					if (controller.OpenDialog()) {
						return controller.AssignedChannelNames;
					}
				}
			}
			return null;
		}

		#region Relaying of events from the sub-form.

		/// <summary>
		/// Passes the event.
		/// </summary>
		private void ui_ImportAlwgPatternRequested(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args)
		{
			// The sender passed on is the form, not this coordinator.
			importAlwgPatternRequested(sender, args);
		}

		/// <summary>
		/// Passes the event.
		/// </summary>
		private void ui_ExportAlwgPatternRequested(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args)
		{
			exportAlwgPatternRequested(sender, args);
		}

		/// <summary>
		/// Passes the event.
		/// </summary>
		private void ui_ImportAlwgDataRequested(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args)
		{
			importAlwgDataRequested(sender, args);
		}
		
		/// <summary>
		/// Passes the event.
		/// </summary>
		private void ui_ExportAlwgDataRequested(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args)
		{
			exportAlwgDataRequested(sender, args);
		}

		#endregion


		#region Events

		/// <summary>
		/// The backing delegate starts with Fallback, and Fallback is private so outside code
		/// cannot remove it; the relays therefore invoke it without a null check.
		/// </summary>
		private event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler importAlwgPatternRequested;
		public event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler ImportAlwgPatternRequested {
			add {
				importAlwgPatternRequested += value;
			}
			remove {
				importAlwgPatternRequested -= value;
			}
		}
		
		private event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler exportAlwgPatternRequested;
		public event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler ExportAlwgPatternRequested {
			add {
				exportAlwgPatternRequested += value;
			}
			remove {
				exportAlwgPatternRequested -= value;
			}
		}

		private event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler importAlwgDataRequested;
		public event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler ImportAlwgDataRequested {
			add {
				importAlwgDataRequested += value;
			}
			remove {
				importAlwgDataRequested -= value;
			}
		}
		
		private event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler exportAlwgDataRequested;
		public event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler ExportAlwgDataRequested {
			add {
				exportAlwgDataRequested += value;
			}
			remove {
				exportAlwgDataRequested -= value;
			}
		}
		
		/// <summary>
		/// Empty handler installed by the constructor in each of the four events.
		/// </summary>
		private void Fallback(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args) { }
		
		#endregion

		#region Singleton

		/// <summary>
		/// Created on first access. The constructor is public, so other instances can still exist
		/// alongside this one.
		/// </summary>
		public static AlwgEditorFormCoordinator Instance {
			get {
				if (instance == null) {
					instance = new AlwgEditorFormCoordinator();
				}
				return instance;
			}
		}
		private static AlwgEditorFormCoordinator instance = null;

		public AlwgEditorFormCoordinator()
		{
			// Default itemizer and messenger, replaceable through SetItemizer and SetMessenger
			// before OpenDialog is called.
			itemizer  = new ItemizerBase();
			messenger = new MessageDialog();
			importAlwgPatternRequested = new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(Fallback);
			exportAlwgPatternRequested = new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(Fallback);
			importAlwgDataRequested    = new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(Fallback);
			exportAlwgDataRequested    = new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(Fallback);
		}

		#endregion

		#region IItemizing メンバ

		public void SetItemizer(IItemizer argItemizer) { itemizer = argItemizer; }
		private IItemizer itemizer = null;

		#endregion

		#region IMessaging メンバ

		public void SetMessenger(IMessenger argMessenger) { messenger = argMessenger; }
		private IMessenger messenger = null;
		#endregion
	}
}
