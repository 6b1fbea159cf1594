/*
 * Connects a set of matrix preset lists (groups) to a UI. Edits to single items in the current
 * group pass unchanged to an inner list coordinator. This class handles selecting, adding,
 * renaming, duplicating and deleting groups itself. The UI's group chooser works through a
 * descriptor proxy: its getter returns the effective list, its setter switches to another list,
 * and its enumerator rebuilds the list of choices. Handlers that can replace the effective list
 * raise PresetGroupChangeRequested first and PresetGroupChanged afterwards, then point the list
 * coordinator at the new effective list.
 */
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {

	using System;
	using Agilent.B1500.DataModels;
	using Agilent.B1500.Nls;
	using Agilent.B1500.GuiModels;
	using Agilent.B1500.InterOpModels;
	using System.Resources;
	using System.Windows.Forms;
	using Form = System.Windows.Forms.Form;
	using Point = System.Drawing.Point;

	public class MatrixOperationListSetCoordinator : SingleAutoRefHolder, IItemizing, IMessaging {

		public MatrixOperationListSetCoordinator( IMatrixPresetListSet abs, IMatrixOperationListSetUI gui ) : base( abs ) {
			this.abs = abs;
			candidates = null;
			this.gui = gui;
			// Each private event field starts as the no-op Fallback. This lets the handlers call
			// Invoke directly with no null check, even when nothing has subscribed.
			onOrganization = new EventHandler(Fallback);
			onItemSelected = new EventHandler(Fallback);
			onGroupChangeRequested = new EventHandler(Fallback);
			onGroupChanged = new EventHandler(Fallback);
			// The inner coordinator starts on the current effective list. Its selection changes
			// are raised again from this object as ItemSelected.
			listCoordinator = new MatrixOperationListCoordinator(abs.EffectiveList, gui.SetupListUI);
			listCoordinator.SelectChanged += new EventHandler(listCoordinator_SelectChanged);
			this.gui.RenameRequested += new EventHandler(RequestRename);
			this.gui.DuplicateRequested += new EventHandler(RequestDuplicate);
			this.gui.DeleteRequested += new EventHandler(RequestDelete);
			this.gui.DeleteAllRequested += new EventHandler(RequestDeleteAll);
			this.gui.OrganizationRequested += new EventHandler(RequestOrganization);
			this.gui.DeleteGroupRequested += new EventHandler(RequestDeleteGroup);
			this.gui.AddGroupRequested += new EventHandler(RequestAddGroup);
			this.gui.RenameGroupRequested += new EventHandler(RequestRenameGroup);
			this.gui.DuplicateGroupRequested += new EventHandler(RequestDuplicateGroup);
			// The group chooser gets the selected value, sets it and lists the choices through the
			// three methods below.
			this.gui.GroupCoordinator.Proxy = 
				new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetGroupListValue), 
									new DescriptorProxy.GetValueMethod(GetGroupListValue), 
									null, 
									null, 
									new DescriptorProxy.EnumeratingMethod(GetGroupListCandidates));
			// These defaults are used until SetItemizer or SetMessenger replaces them. They are
			// also passed to every name input form opened here.
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
		}

        /// <summary>
        /// The accessors add to and remove from the private delegate, so the Fallback handler stays
        /// in place whatever subscribers come and go.
        /// </summary>
        public event EventHandler OrganizationRequested {
            add    { onOrganization += value; }
            remove { onOrganization -= value; }
		}
		public event EventHandler ItemSelected {
			add    { onItemSelected += value; }
			remove { onItemSelected -= value; }
		}
		public event EventHandler PresetGroupChangeRequested {
			add    { onGroupChangeRequested += value; }
			remove { onGroupChangeRequested -= value; }
		}
		public event EventHandler PresetGroupChanged {
			add    { onGroupChanged += value; }
			remove { onGroupChanged -= value; }
		}

		/// <summary>
		/// Releases the inner coordinator and the AutoRef wrappers from the most recent candidate
		/// enumeration before the base class releases the list set.
		/// </summary>
		protected override void Dispose ( bool disposing ) {
			if ( disposing ) {
				listCoordinator.Dispose();
				if ( candidates != null ) {
					foreach ( AutoRef arf in candidates ) {
						arf.Dispose();
					}
				}
			}
			base.Dispose( disposing );
		}
		
		public MatrixOperationItemCollection GetSelectedItems() {
			return listCoordinator.GetSelectedItems();
		}
		/// <summary>
		/// Makes the group chooser read its choices and current value again, then points the list
		/// coordinator at the effective list.
		/// </summary>
		public void Refresh() {
			( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertCandidatesChange();
			( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertValueChange();
			listCoordinator.SetMatrixOperationList(abs.EffectiveList);
		}
		/// <summary>
		/// The same itemizer goes to the group chooser and, through this field, to the name forms.
		/// </summary>
		public void SetItemizer( IItemizer itemizer ) {
			gui.GroupCoordinator.Itemizer = itemizer;
			this.itemizer = itemizer;
		}
		/// <summary>
		/// The messenger goes to three places: the group chooser, the list coordinator and later
		/// name forms.
		/// </summary>
		public void SetMessenger( IMessenger messenger ) {
			gui.GroupCoordinator.Messenger = messenger;
			listCoordinator.SetMessenger( messenger );
			this.messenger = messenger;
		}

		public void LockCurrentSetup() {
		}
		public void UnlockCurrentSetup() {
		}

		private void RequestOrganization( object sender, EventArgs args ) {
			onOrganization.Invoke( this, args );
		}
		private void RequestDuplicate( object sender, EventArgs e ) {
			listCoordinator.DuplicateMatrixOperationItem();
		}
		private void RequestRename( object sender, EventArgs e ) {
			listCoordinator.RenameMatrixOperationItem();
		}
		private void RequestDelete( object sender, EventArgs args ) {
			listCoordinator.DeleteMatrixOperationItem();
		}
		private void RequestDeleteAll( object sender, EventArgs args ) {
			listCoordinator.DeleteAllMatrixOperationItem();
		}
		private void RequestDeleteGroup(object sender, EventArgs e) {
			// Nothing changes, and no event is raised, unless the user confirms with OK.
			if (ConfirmDeletingPresetGroup(abs.EffectiveList.Name)) {
				onGroupChangeRequested.Invoke( this, EventArgs.Empty);
				
				// After the removal, the effective list is read again, whichever list the set now
				// reports as effective.
				abs.Remove(abs.EffectiveList);
				
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertCandidatesChange();
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertValueChange();
				listCoordinator.SetMatrixOperationList(abs.EffectiveList);
				onGroupChanged.Invoke( this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Both events are raised even when the dialog is cancelled. Listeners therefore always see
		/// a request followed by a change.
		/// </summary>
		private void RequestAddGroup(object sender, EventArgs e) {
			onGroupChangeRequested.Invoke( this, EventArgs.Empty);
			
			MatrixOperationNameInputForm form = new MatrixOperationNameInputForm( abs );
			form.SetItemizer( itemizer );
			form.SetMessenger( messenger );

			Point pos = gui.PointToScreen( new Point( 0, 0 ) );
			// Places the form's right edge 22 pixels to the left of the UI and 40 pixels above it.
			// For example, with the UI at screen (500, 300) and a form 400 wide, the form opens at
			// (78, 260).
			form.Location = new Point( pos.X - form.Width - 22, pos.Y - 40 );
			form.ShowDialog();
			// Only on OK does the newly created list become the effective one and get shown.
			if ( form.OkEntered ) {
				abs.EffectiveList = form.MatrixOperationList;
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertCandidatesChange();
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertValueChange();
				listCoordinator.SetMatrixOperationList(abs.EffectiveList);
			}
			onGroupChanged.Invoke( this, EventArgs.Empty);
		}
		/// <summary>
		/// The effective list is not reassigned here, so no group events are raised. Only the
		/// chooser is refreshed so it shows the new name.
		/// </summary>
		private void RequestRenameGroup(object sender, EventArgs e) {
			MatrixOperationNameInputForm form = new MatrixOperationNameInputForm( abs, abs.EffectiveList, false );
			form.SetItemizer(itemizer);
			form.SetMessenger(messenger);

			Point pos = gui.PointToScreen(new Point(0, 0));
			form.Location = new Point(pos.X - form.Width - 22, pos.Y - 40);
			form.ShowDialog();
			if ( form.OkEntered ) {
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertCandidatesChange();
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertValueChange();
			}
		}
		private void RequestDuplicateGroup(object sender, EventArgs e) {
			onGroupChangeRequested.Invoke( this, EventArgs.Empty );
			
			MatrixOperationNameInputForm form = new MatrixOperationNameInputForm(abs, abs.EffectiveList, true);
			form.SetItemizer(itemizer);
			form.SetMessenger(messenger);

			Point pos = gui.PointToScreen(new Point(0, 0));
			form.Location = new Point(pos.X - form.Width - 22, pos.Y - 40);
			form.ShowDialog();
			if ( form.OkEntered ) {
				// On OK the duplicate, not the source, becomes the effective list.
				abs.EffectiveList = form.MatrixOperationList;
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertCandidatesChange();
				( (IDescriptorProxyManip)gui.GroupCoordinator.Proxy ).AssertValueChange();
				listCoordinator.SetMatrixOperationList(abs.EffectiveList);
			}
			onGroupChanged.Invoke( this, EventArgs.Empty);
		}
		private bool ConfirmDeletingPresetGroup(string group) {
			string instruction = resources.GetString( "InstructionForDeletingPresetGroup" );
			string message = resources.GetString("ConfirmationForDeletingPresetGroup");
			// The confirmation text from resources is formatted with the group's name.
			return Confirm( instruction, string.Format( message, group ) );
		}
		private bool Confirm( string instruction, string message ) {
			// Cancel is the default button, so pressing Enter does not delete. The method returns
			// true only for OK.
			DialogResult result = MessageBox.Show( message, instruction, 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 );
			return result == DialogResult.OK;
		}

		private void listCoordinator_SelectChanged(object sender, EventArgs args) {
			onItemSelected.Invoke(this, args);
		}
		/// <summary>
		/// The group chooser calls this when the user picks a group. The cast requires the chosen
		/// descriptor to be an IMatrixPresetList.
		/// </summary>
		private void SetGroupListValue( IDescriptor item ) {
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try {
				onGroupChangeRequested.Invoke( this, EventArgs.Empty);
				abs.EffectiveList = (IMatrixPresetList)item;
				listCoordinator.SetMatrixOperationList(abs.EffectiveList);
				onGroupChanged.Invoke( this, EventArgs.Empty);
			}
			finally {
				// The wait cursor is restored even if a listener or the list switch throws.
				Cursor.Current = current;
			}
		}
		private IDescriptor GetGroupListValue() {
			return abs.EffectiveList;
		}
		/// <summary>
		/// Supplies the group chooser's choices, in enumeration order.
		/// </summary>
		private IDescriptorSet GetGroupListCandidates() {
			IMatrixPresetList[] lists = abs.Enumerate();
			AutoRef[] previous = candidates;
			// The new AutoRef array is built before the old one is disposed. Lists that appear in
			// both enumerations therefore stay wrapped the whole time.
			candidates = AutoRef.CreateArray( lists );
			if ( previous != null ) {
				foreach ( AutoRef arf in previous ) {
					arf.Dispose();
				}
			}
			DescriptorSet set = new DescriptorSet();
			for ( int i = 0, x = lists.Length; i < x; i++ ) {
				set.ForceAdd( lists[i] );
			}
			return set;
		}

		private static void Fallback ( object sender, EventArgs args ) {			
		}		

		private static readonly ResourceManager resources = new ResourceManager(typeof(MatrixOperationListSetCoordinator));

		private IMatrixPresetListSet abs;
		/// <summary>
		/// Stays null until the chooser first asks for candidates. Dispose checks for that.
		/// </summary>
		private AutoRef[] candidates;
		private IMatrixOperationListSetUI gui;
		private MatrixOperationListCoordinator listCoordinator;

		private EventHandler onItemSelected;
		private EventHandler onGroupChangeRequested;
		private EventHandler onGroupChanged;
		private EventHandler onOrganization;

		private IItemizer itemizer;
		private IMessenger messenger;
	}
}
