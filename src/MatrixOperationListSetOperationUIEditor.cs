/*
 * Connects a preset list set to a group-list operation UI. It fills the UI with group names taken
 * from Enumerate. On a button click it opens a name input form or asks to confirm a deletion. If
 * the user completes the action, it reloads the names and raises PresetGroupChanged. The selected
 * row index is used as an index into a fresh Enumerate call, so the set must list its groups in
 * the order they were shown at the last Refresh. The set's effective list is never read or changed
 * here.
 */
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	using System;
	using System.Resources;
	using System.Windows.Forms;

	using Agilent.B1500.DataModels;
	using Agilent.B1500.InterOpModels;
	using Agilent.B1500.Nls;
	using Agilent.B1500.GuiModels;
	using Form = System.Windows.Forms.Form;
	using Point = System.Drawing.Point;

	public class MatrixOperationListSetOperationUIEditor : SingleAutoRefHolder, IItemizing, IMessaging {

		public MatrixOperationListSetOperationUIEditor( IMatrixPresetListSet listSet,
			IMatrixOperationListSetOperationUI gui ) : base( listSet ) {
			// The base constructor has already received listSet by the time this check runs. The
			// gui argument is not checked.
			if ( listSet == null ) {
				throw new ArgumentNullException();
			}
			this.listSet = listSet;
			this.gui = gui;
			// Starting with Fallback lets the handlers call Invoke with no null check.
			presetGroupChanged = new EventHandler(Fallback);
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
			this.gui.AddClicked += new EventHandler(gui_AddClicked);
			this.gui.RenameClicked += new EventHandler(gui_RenameClicked);
			this.gui.DuplicateClicked += new EventHandler(gui_DuplicateClicked);
			this.gui.DeleteClicked += new EventHandler(gui_DeleteClicked);
			// Fills the UI once at construction so the list is not empty before the first change.
			Refresh( listSet );
		}

		public event EventHandler PresetGroupChanged {
			add    { presetGroupChanged += value; }
			remove { presetGroupChanged -= value; }
		}
		public void Refresh(IMatrixPresetListSet listSet) {
			// Stores the given set, which may differ from the current one, and renews the base
			// class's reference to it before reading names.
			RenewAutoRef( this.listSet = listSet );
			IMatrixPresetList[] lists = listSet.Enumerate();
			string[] groups = new string[ lists.Length ];
			// Names keep the enumeration order, so row i in the UI matches lists[i].
			for ( int i = 0; i < lists.Length; i++ ) {
				groups[i] = lists[i].Name;
			}
			gui.Refresh( groups );
		}
		private bool ConfirmDeletingPresetGroup(string group) {
			string instruction = resources.GetString( "InstructionForDeletingPresetGroup" );
			string message = resources.GetString("ConfirmationForDeletingPresetGroup");
			return Confirm( instruction, string.Format( message, group ) );
		}
		private bool Confirm( string instruction, string message ) {
			DialogResult result = MessageBox.Show( message, instruction, 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 );
			return result == DialogResult.OK;
		}

		/// <summary>
		/// This only takes effect for forms opened later. The UI itself gets no itemizer or
		/// messenger.
		/// </summary>
		public void SetItemizer(IItemizer itemizer) {
			this.itemizer = itemizer;
		}
		public void SetMessenger(IMessenger messenger) {
			this.messenger = messenger;
		}

		private void gui_AddClicked(object sender, EventArgs e) {
			MatrixOperationNameInputForm form = new MatrixOperationNameInputForm( listSet );
			form.SetItemizer( itemizer );
			form.SetMessenger( messenger );
			// The form opens at the UI's top-left corner on screen.
			form.Location = gui.PointToScreen( new Point( 0, 0 ) );
			form.ShowDialog();
			// If the dialog is cancelled, there is no refresh and no event.
			if ( form.OkEntered ) {
				Refresh( listSet );
				presetGroupChanged.Invoke( this, EventArgs.Empty );
			}
		}
		private void gui_RenameClicked(object sender, EventArgs e) {
			int id = gui.GetSelectedIndex();
			// GetSelectedIndex returns -1 when no row is selected, so the action is skipped.
			if ( 0 <= id ) {
				// The set is enumerated again and indexed with the UI row, which relies on the
				// order being unchanged since the last Refresh.
				IMatrixPresetList[] lists = listSet.Enumerate();
				MatrixOperationNameInputForm form = new MatrixOperationNameInputForm( listSet, lists[id], false );
				form.SetItemizer( itemizer );
				form.SetMessenger( messenger );
				form.Location = gui.PointToScreen( new Point( 0, 0 ) );
				form.ShowDialog();
				if ( form.OkEntered ) {
					Refresh( listSet );
					presetGroupChanged.Invoke( this, EventArgs.Empty );
				}
			}
		}
		private void gui_DuplicateClicked(object sender, EventArgs e) {
			int id = gui.GetSelectedIndex();
			if ( 0 <= id ) {
				IMatrixPresetList[] lists = listSet.Enumerate();
				MatrixOperationNameInputForm form = new MatrixOperationNameInputForm( listSet, lists[id], true );
				form.SetItemizer( itemizer );
				form.SetMessenger( messenger );
				form.Location = gui.PointToScreen( new Point( 0, 0 ) );
				form.ShowDialog();
				if ( form.OkEntered ) {
					Refresh( listSet );
					presetGroupChanged.Invoke( this, EventArgs.Empty );
				}
			}
		}
		private void gui_DeleteClicked(object sender, EventArgs e) {
			int id = gui.GetSelectedIndex();
			if ( 0 <= id ) {
				IMatrixPresetList[] lists = listSet.Enumerate();

				// The group's name from the current enumeration is shown in the confirmation.
				// Cancel leaves the set unchanged.
				if (ConfirmDeletingPresetGroup(lists[id].Name)) {
					listSet.Remove( lists[id] );
					Refresh( listSet );
					presetGroupChanged.Invoke( this, EventArgs.Empty );
				}
			}
		}

		private static void Fallback ( object sender, EventArgs args ) {			
		}		

		private static readonly ResourceManager resources = 
			new ResourceManager(typeof(MatrixOperationListSetOperationUIEditor));

		private IMatrixPresetListSet		listSet;
		private IMatrixOperationListSetOperationUI		gui;
		private IItemizer					itemizer;
		private IMessenger					messenger;
		private EventHandler				presetGroupChanged;
	}
}
