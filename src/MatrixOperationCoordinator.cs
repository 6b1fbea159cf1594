/*
 * Wires the matrix operation form to the matrix manipulation service. It creates the form lazily
 * on first access to Form, subscribes to its control, register and connection panels, and hands
 * the fixture and presets to two child coordinators. Each action that touches the instrument
 * follows one pattern: wait cursor, LockCurrentSetup, one service call, any NlsException shown
 * through the messenger, then UnlockCurrentSetup and cursor restore in finally blocks. The
 * itemizer and messenger are shared with the children. An AsyncEvent watching the effective preset
 * sequence refreshes the list whenever that sequence changes.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using AgModelsInterop = Agilent.B1500.InterOpModels;
using AgtmPrim = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class MatrixOperationCoordinator : AgModelsInterop.SingleAutoRefHolder {
		private static readonly ResourceManager resources = new ResourceManager(typeof(MatrixOperationCoordinator));

		/// <summary>
		/// Service object passed to the base holder and used for every fixture, preset and store
		/// call; it is assigned only in the constructor.
		/// </summary>
		AgtmPrim.IMatrixManipulation abs;

		MatrixOperationForm matrixForm = null;
		IMatrixOperationUI operationUI = null;
		IMatrixOperationControlUI controlUI = null;
		IMatrixOperationRegisterUI registerUI = null;
		IMatrixOperationListSetUI listSetUI = null;
		IMatrixOperationConnectionSetupUI connectionUI = null;

		MatrixOperationListSetCoordinator listCoord = null;
		MatrixOperationConnectionCoordinator connectionCoord = null;
		MatrixOperationOrganizeFormEditor organizationEditor = null;

		/// <summary>
		/// Watches the Changed signal of the effective list's sequence; it is recreated after each
		/// preset group change.
		/// </summary>
		AgModelsInterop.AsyncEvent sequenceChange = null;

		IItemizer itemizer = new ItemizerBase();
		IMessenger messenger = new MessageDialog();

		/// <summary>
		/// Starts false, so until SetOperability(true) is called, UnlockCurrentSetup leaves the
		/// control buttons disabled after any locked operation.
		/// </summary>
		bool operable;

		public MatrixOperationCoordinator(AgtmPrim.IMatrixManipulation abs) : base(abs) {
			this.abs = abs;
		}

		/// <summary>
		/// On NlsException the partly built children and form are disposed and matrixForm is reset
		/// to null, so the next read of Form tries the whole construction again; the exception is
		/// shown and then rethrown to the caller of Form.
		/// </summary>
		private void CreateForm() {
			Cursor saveCursor=Cursor.Current; Cursor.Current=Cursors.WaitCursor;
			try {
				matrixForm = new MatrixOperationForm();
				matrixForm.Activated += new EventHandler(matrixForm_Activated);

				operationUI = matrixForm.OperationUI;

				connectionUI = operationUI.ConnectionUI;
				connectionUI.OnStoreFavorite += new EventHandler(connectionUI_OnStoreFavorite);

				registerUI = operationUI.RegisterUI;
				registerUI.StoreRequested += new System.EventHandler(registerUI_StoreRequested);
				registerUI.RecallRequested += new System.EventHandler(registerUI_RecallRequested);
				
				controlUI = operationUI.ControlUI;
				controlUI.SetMatrix += new System.EventHandler(controlUI_SetMatrix);
				controlUI.UpdateMatrix += new System.EventHandler(controlUI_UpdateMatrix);
				controlUI.DisconnectAll += new System.EventHandler(controlUI_DisconnectAll);
				
				listSetUI = operationUI.ListSetUI;

				connectionCoord = new MatrixOperationConnectionCoordinator(abs.Fixture, operationUI);
				connectionCoord.MatrixConnectionChanged += new EventHandler(MatrixConnectionChanged);

				listCoord = new MatrixOperationListSetCoordinator(abs.Presets, listSetUI);
				listCoord.ItemSelected += new EventHandler(listCoord_ItemSelected);
				listCoord.PresetGroupChanged += new EventHandler(listCoord_PresetGroupChanged);
				listCoord.PresetGroupChangeRequested += new EventHandler(listCoord_PresetGroupChangeRequested);
				listCoord.OrganizationRequested += new EventHandler(OrganizationDialogRequested);
				listCoord.SetItemizer(itemizer);
				// The children receive the itemizer and messenger this coordinator holds now;
				// later SetItemizer or SetMessenger calls forward replacements to them.
				connectionCoord.SetItemizer(itemizer);
				listCoord.SetMessenger(messenger);
				connectionCoord.SetMessenger(messenger);
				
				UpdateSequenceChangeEvent();
			} catch ( NlsException nls ) {
				messenger.Notify(nls);
				if ( listCoord != null ) { listCoord.Dispose(); listCoord = null; }
				if ( connectionCoord != null ) { connectionCoord.Dispose(); connectionCoord = null; }
				if ( matrixForm != null ) { matrixForm.Dispose(); matrixForm = null; }
				throw nls;
			} finally {
				Cursor.Current = saveCursor;
			}
		}

		public Form Form {
			get {
				if ( matrixForm == null ) CreateForm();
				return matrixForm;
			}
		}
		
		/// <summary>
		/// Handlers are detached only when the form exists, because the UI and child coordinator
		/// fields are assigned only inside CreateForm. Close on the form is cancelled by its
		/// Closing handler, which just hides it; Dispose then releases it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if ( disposing ) {
				if ( matrixForm != null ) {
					matrixForm.Activated -= new EventHandler(matrixForm_Activated);
					
					connectionUI.OnStoreFavorite -= new System.EventHandler(connectionUI_OnStoreFavorite);
					registerUI.StoreRequested -= new System.EventHandler(registerUI_StoreRequested);
					registerUI.RecallRequested -= new System.EventHandler(registerUI_RecallRequested);
				
					controlUI.SetMatrix -= new System.EventHandler(controlUI_SetMatrix);
					controlUI.UpdateMatrix -= new System.EventHandler(controlUI_UpdateMatrix);
					controlUI.DisconnectAll -= new System.EventHandler(controlUI_DisconnectAll);

					connectionCoord.MatrixConnectionChanged -= new EventHandler(MatrixConnectionChanged);
					listCoord.ItemSelected -= new EventHandler(listCoord_ItemSelected);
					listCoord.PresetGroupChanged -= new EventHandler(listCoord_PresetGroupChanged);
					listCoord.PresetGroupChangeRequested -= new EventHandler(listCoord_PresetGroupChangeRequested);
					listCoord.OrganizationRequested -= new EventHandler(OrganizationDialogRequested);
				}
				if ( organizationEditor != null ) {
					organizationEditor.Dispose(); organizationEditor = null;
				}
				if ( connectionCoord != null ) {
					connectionCoord.Dispose(); connectionCoord = null;
				}
				if ( listCoord != null ) {
					listCoord.Dispose(); listCoord = null;
				}
				if ( sequenceChange != null ) {
					sequenceChange.Dispose(); sequenceChange = null;
				}
				if ( matrixForm != null ) {
					matrixForm.Close();
					matrixForm.Dispose(); matrixForm = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Can be called before or after the form is created: the value is stored for CreateForm
		/// and forwarded to any child coordinator that already exists.
		/// </summary>
		public void SetItemizer(IItemizer itemizer) {
			this.itemizer = itemizer;
			if ( listCoord != null ) listCoord.SetItemizer(itemizer);
			if ( connectionCoord != null ) connectionCoord.SetItemizer(itemizer);
		}
		public void SetMessenger(IMessenger messenger) {
			this.messenger = messenger;
			if ( listCoord != null ) listCoord.SetMessenger(messenger);
			if ( connectionCoord != null ) connectionCoord.SetMessenger(messenger);
		}

		/// <summary>
		/// Disables everything that could start another operation or close the form while a service
		/// call runs; UnlockCurrentSetup undoes it but re-enables the control panel only when
		/// operable is true.
		/// </summary>
		private void LockCurrentSetup() {
			operationUI.EnableCloseButton = false;
			controlUI.Enabled = false;
			registerUI.Enabled = false;
			connectionCoord.LockCurrentSetup();
			listCoord.LockCurrentSetup();
		}
		private void UnlockCurrentSetup() {
			operationUI.EnableCloseButton = true;
			if ( operable ) controlUI.Enabled = true;
			registerUI.Enabled = true;
			connectionCoord.UnlockCurrentSetup();
			listCoord.UnlockCurrentSetup();
		}

		/// <summary>
		/// Stored for UnlockCurrentSetup and forwarded to the form only if one already exists.
		/// </summary>
		public void SetOperability(bool operable) {
			this.operable = operable;
			if ( matrixForm != null ) matrixForm.SetOperability(this.operable);
		} 

		/// <summary>
		/// Disposes the previous watcher before attaching a new one to the current effective list's
		/// sequence, so at most one RefreshMatrixOperationConnectionGui subscription is active.
		/// </summary>
		private void UpdateSequenceChangeEvent() {
			if ( sequenceChange != null ) {
				sequenceChange.Asserted -= new EventHandler(RefreshMatrixOperationConnectionGui);
				sequenceChange.Dispose();
				sequenceChange = null;
			}

			sequenceChange = new AgModelsInterop.AsyncEvent(abs.Presets.EffectiveList.Sequence.Changed);
			sequenceChange.Asserted += new EventHandler(RefreshMatrixOperationConnectionGui);
		}

		#region Event Listeners

		/// <summary>
		/// Each activation resynchronises the connection view: Renew when the fixture reports
		/// RefreshRequired, Refresh otherwise.
		/// </summary>
		private void matrixForm_Activated(object sender, EventArgs e) {
			if ( abs.Fixture.RefreshRequired ) connectionCoord.Renew();
			else connectionCoord.Refresh();
		}

		private void RefreshMatrixOperationConnectionGui(object sender, System.EventArgs e) {
			listCoord.Refresh();
		}

		/// <summary>
		/// Recall is enabled exactly when at least one item is selected; for example, 0 selected
		/// gives false and 2 selected gives true.
		/// </summary>
		private void listCoord_ItemSelected(object sender, EventArgs e) {
			registerUI.RecallEnabled = (listCoord.GetSelectedItems().Count > 0);
		}

		private void listCoord_PresetGroupChanged(object sender, EventArgs e) {
			UpdateSequenceChangeEvent();
		}

		/// <summary>
		/// Drops the sequence watcher before the group switch; listCoord_PresetGroupChanged
		/// attaches a new one for the new list afterwards.
		/// </summary>
		private void listCoord_PresetGroupChangeRequested(object sender, EventArgs e) {
			if ( sequenceChange != null ) {
				sequenceChange.Dispose();
				sequenceChange = null;
			}
		}
		
		/// <summary>
		/// The editor is created once and then reused, refreshed with the current presets on later
		/// requests. It keeps the itemizer and messenger it was given at creation. The list is
		/// refreshed after ShowForm returns.
		/// </summary>
		private void OrganizationDialogRequested(object sender, EventArgs e) {
			if ( organizationEditor == null ) {
				organizationEditor = new MatrixOperationOrganizeFormEditor(abs.Presets);
				organizationEditor.SetItemizer(itemizer);
				organizationEditor.SetMessenger(messenger);
			} else {
				organizationEditor.Refresh(abs.Presets);
			}
			organizationEditor.ShowForm();
			listCoord.Refresh();
		}
		
		/// <summary>
		/// When AssertUniqueness throws, the user must confirm overwriting with OK. Cancel returns
		/// before locking, yet the outer finally still calls UnlockCurrentSetup and restores the
		/// cursor.
		/// </summary>
		private void registerUI_StoreRequested(object sender, EventArgs e) {
			Cursor saveCursor=Cursor.Current; Cursor.Current=Cursors.WaitCursor;
			try {
				try {
					abs.Presets.EffectiveList.AssertUniqueness(abs.Fixture.Preset.Profile);
				} catch ( NlsException excp ) {
					string text = excp.Message + "\n\n" + resources.GetString("ConfirmationForOverwritingSwitchSetup");
					string caption = resources.GetString("InstructionForOverwritingSwitchSetup");
					if ( MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.OK ) return;
				}
				LockCurrentSetup();
				abs.StoreAsPreset();
			} catch ( NlsException nls ) {
				messenger.Notify(nls);
			} finally {
				UnlockCurrentSetup();
				Cursor.Current = saveCursor;
			}
		}
		
		/// <summary>
		/// Only the first selected item is recalled, and its Tag must be a preset sequence item.
		/// Renew sits in the finally, so the connection view is rebuilt whether or not Recall
		/// threw, and before the setup is unlocked.
		/// </summary>
		private void registerUI_RecallRequested(object sender, EventArgs e) {
			Cursor saveCursor=Cursor.Current; Cursor.Current=Cursors.WaitCursor;
			try {
				MatrixOperationItemCollection selectedItems = listCoord.GetSelectedItems();
				if ( selectedItems.Count == 0 ) return;
				AgtmPrim.IMatrixPresetSequenceItem item = (AgtmPrim.IMatrixPresetSequenceItem) selectedItems[0].Tag;
				try {
					LockCurrentSetup();
					abs.Recall(item);
				} catch ( NlsException nls ) {
					messenger.Notify(nls);
				} finally {
					connectionCoord.Renew();
					UnlockCurrentSetup();
				}
			} finally {
				Cursor.Current = saveCursor;
			}
		}
		
		/// <summary>
		/// With no fixture this only toggles the cursor; otherwise the setup stays locked just for
		/// the duration of ApplySwitchSetup.
		/// </summary>
		private void controlUI_SetMatrix(object sender, System.EventArgs e) {
			Cursor saveCursor=Cursor.Current; Cursor.Current=Cursors.WaitCursor;
			try {
				if ( abs.Fixture != null ) {
					try {
						LockCurrentSetup();
						abs.Fixture.ApplySwitchSetup();
					} catch ( NlsException nls ) {
						messenger.Notify(nls);
					} finally {
						UnlockCurrentSetup();
					}
				}
			} finally {
				Cursor.Current = saveCursor;
			}
		}
		
		/// <summary>
		/// Refresh runs only if ReadSwitchSetup succeeded, since an NlsException jumps straight to
		/// the notification.
		/// </summary>
		private void controlUI_UpdateMatrix(object sender, System.EventArgs e) {
			Cursor saveCursor=Cursor.Current; Cursor.Current=Cursors.WaitCursor;
			try {
				if ( abs.Fixture != null ) {
					try {
						LockCurrentSetup();
						abs.Fixture.ReadSwitchSetup();
						connectionCoord.Refresh();
					} catch ( NlsException nls ) {
						messenger.Notify(nls);
					} finally {
						UnlockCurrentSetup();
					}
				}
			} finally {
				Cursor.Current = saveCursor;
			}
		}
		
		/// <summary>
		/// Same locking pattern as controlUI_SetMatrix, wrapped around OpenAll.
		/// </summary>
		private void controlUI_DisconnectAll(object sender, System.EventArgs e) {
			Cursor saveCursor=Cursor.Current; Cursor.Current=Cursors.WaitCursor;
			try {
				if ( abs.Fixture != null ) {
					try {
						LockCurrentSetup();
						abs.Fixture.OpenAll();
					} catch ( NlsException nls ) {
						messenger.Notify(nls);
					} finally {
						UnlockCurrentSetup();
					}
				}
			} finally {
				Cursor.Current = saveCursor;
			}
		}
		
		/// <summary>
		/// Two checks precede the export. A failed profile check is reported and ends the action,
		/// while a uniqueness failure asks for overwrite confirmation. Either early return still
		/// passes through the finally that calls UnlockCurrentSetup.
		/// </summary>
		private void connectionUI_OnStoreFavorite(object sender, EventArgs e) {
			Cursor saveCursor=Cursor.Current; Cursor.Current=Cursors.WaitCursor;
			try {
				if ( abs != null ) {
					try {
						try {
							abs.AssertProfileValidity();
						} catch ( NlsException nls ) {
							messenger.Notify(nls);
							return;
						}
						try {
							abs.AssertUniqueness();
						} catch ( NlsException excp ) {
							string text = excp.Message + "\n\n" + resources.GetString("ConfirmationForOverwritingSwitchSetup");
							string caption = resources.GetString("InstructionForOverwritingSwitchSetup");
							if ( MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.OK ) return;
						}
						LockCurrentSetup();
						abs.ExportToCurrentMyFavoriteGroup();
					} catch ( NlsException nls ) {
						messenger.Notify(nls);
					} finally {
						UnlockCurrentSetup();
					}
				}
			} finally {
				Cursor.Current = saveCursor;
			}
		}
		
		/// <summary>
		/// Storing is allowed only while the fixture has a preset; a null Preset disables Store.
		/// </summary>
		private void MatrixConnectionChanged(object sender, EventArgs e) {
			if ( abs.Fixture.Preset == null ) registerUI.StoreEnabled = false;
			else registerUI.StoreEnabled = true;
		}
		#endregion
	}
}
