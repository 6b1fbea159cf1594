/*
 * Coordinates the primitive test setup screen: the selector coordinator reports a chosen test, the
 * fixture is set up for it, and an editor built by the provider set is attached to the UI in place
 * of the previous one, which is disposed. Editor events are raised again from this object, with
 * this object as sender. Lock, unlock, sync and update calls go to the current editor when one
 * exists. The constructor must install the provider list before any editor is created, because
 * every new provider set reads that shared static list.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using AS = Agilent.B1500.GuiModels.Applications;
using AM = Agilent.B1500.Analysis.Methods.ServiceInterface;
using AN = Agilent.B1500.Analysis.Operation;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class PrimitiveTestSetupCoordinator : SingleAutoRefHolder, IItemizing, IMessaging
	{
		private IPrimitiveTestSetupFixture fixture;
		private IPrimitiveTestSetupUI gui;
		private TestSelectorCoordinator selectorCoord;
		private PrimitiveTestSetupEditor editor;
		/// <summary>
		/// Each public event adds to and removes from a private delegate that starts as a no-op
		/// handler, so raising it never needs a null check.
		/// </summary>
		public event EventHandler TestSetupChanged
		{
			add { this.testSetupChanged += value; }
			remove { this.testSetupChanged -= value; }
		}
		private event EventHandler testSetupChanged;

		public event EventHandler LockSetupRequested
		{
			add { this.lockSetupRequested += value; }
			remove { this.lockSetupRequested -= value; }
		}
		private event EventHandler lockSetupRequested;

		public event EventHandler UnlockSetupRequested
		{
			add { this.unlockSetupRequested += value; }
			remove { this.unlockSetupRequested -= value; }
		}
		private event EventHandler unlockSetupRequested;

		public event EventHandler AnalysisAttachRequested
		{
			add { this.analysisAttachRequested += value; }
			remove { this.analysisAttachRequested -= value; }
		}
		private event EventHandler analysisAttachRequested;

		public event EventHandler FunctionSetupChanged
		{
			add { this.functionSetupChanged += value; }
			remove { this.functionSetupChanged -= value; }
		}
		private event EventHandler functionSetupChanged;

		public event EventHandler AutoAnalysisSetupChanged
		{
			add { this.autoAnalysisSetupChanged += value; }
			remove { this.autoAnalysisSetupChanged -= value; }
		}
		private event EventHandler autoAnalysisSetupChanged;

		/// <summary>
		/// The itemizer and messenger are handed to each newly attached editor, so replacing them
		/// affects only editors attached afterwards.
		/// </summary>
		private IItemizer itemizer;
		private IMessenger messenger;

		public PrimitiveTestSetupCoordinator(IPrimitiveTestSetupFixture fixture, IPrimitiveTestSetupUI gui, IPrimitiveTestOperationConfiguration config) : base(fixture)
		{
			this.fixture = fixture;
			this.gui = gui;
			// Replaces the static provider list shared by every
			// PrimitiveTestSetupEditorProviderSet, so this must run before AttachEditor creates a
			// set.
			PrimitiveTestSetupEditorProviderSet.Shift(config.CreateSetupEditorProviders());
			this.selectorCoord = new TestSelectorCoordinator(fixture.Catalog, gui.SelectorUI);
			selectorCoord.TestSelected += new EventHandler(test_Selected);
			editor = null;
			testSetupChanged = FallBackChangedObserver;
			lockSetupRequested = FallBackChangedObserver;
			unlockSetupRequested = FallBackChangedObserver;
			analysisAttachRequested = FallBackChangedObserver;
			functionSetupChanged = FallBackChangedObserver;
			autoAnalysisSetupChanged = FallBackChangedObserver;
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
		}

		public void SetupTitleValidateField()
		{
			if (this.editor != null)
			{
				this.editor.SetupTitleValidateField();
			}
		}

		public void ShowTestSetupUI()
		{
			AttachEditor(fixture.Setup);
		}

		public void ShowTestInformation()
		{
			if (this.editor != null)
			{
				this.editor.ShowTestInformation();
			}
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}

		/// <summary>
		/// True when the current user account has write access; the editor is not unlocked
		/// otherwise.
		/// </summary>
		private bool hasPrivilege
		{
			get { return Agilent.B1500.Profile.UserAccountControl.WriteAccess; }
		}

		public void LockCurrentSetup()
		{
			this.selectorCoord.FieldEnabled = false;
			if (editor != null)
			{
				editor.LockCurrentSetup();
			}
		}

		/// <summary>
		/// Re-enables the selector even without write access, so a read-only user can still pick
		/// tests while the editor is left as it was.
		/// </summary>
		public void UnlockCurrentSetup()
		{
			this.selectorCoord.FieldEnabled = true;
			if (editor != null && hasPrivilege)
			{
				editor.UnlockCurrentSetup();
			}
		}

		/// <summary>
		/// The operator-mode variants leave the selector's enabled state untouched and act only on
		/// the editor.
		/// </summary>
		public void LockCurrentSetupOperatorMode()
		{
			if (editor != null)
			{
				editor.LockCurrentSetup();
			}
		}

		public void UnlockCurrentSetupOperatorMode()
		{
			if (editor != null && hasPrivilege)
			{
				editor.UnlockCurrentSetup();
			}
		}

		public void SyncCurrentSetup()
		{
			if (editor != null)
			{
				editor.SyncToAbstraction();
			}
		}

		public void UpdateSetupUI()
		{
			if (editor != null)
			{
				editor.UpdateSetupUI();
			}
		}

		/// <summary>
		/// Disposes the selector coordinator and the current editor, clearing the field so later
		/// calls skip the editor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				selectorCoord.Dispose();
				if (editor != null)
				{
					editor.Dispose();
					editor = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Swaps in a new editor for setup; a null setup leaves the current editor in place and
		/// raises nothing.
		/// </summary>
		private void AttachEditor(IPrimitiveTestSetup setup)
		{
			if (setup == null)
			{
				return;
			}
			// Keeps the outgoing editor so the finally block can unhook and dispose it even if
			// building the new UI throws.
			PrimitiveTestSetupEditor editor = this.editor;
			PrimitiveTestSetupEditorProviderSet set = new PrimitiveTestSetupEditorProviderSet();
			this.editor = set.Create(setup) as PrimitiveTestSetupEditor;
			try
			{
				// No provider produced an editor: the user is notified and a placeholder UI is
				// shown, and the null editor field makes the forwarding calls do nothing.
				if (this.editor == null)
				{
                    this.messenger.Notify("No editor is incorporated for " + setup.Profile.TestProfile.Name + ".");
					this.gui.SetTestSetupUI(new PrimitiveTestSetupDefaultUI());
				}
				else
				{
					this.editor.SetItemizer(itemizer);
					this.editor.SetMessenger(this.messenger);
					this.editor.LockSetupRequested += new EventHandler(editor_LockSetupRequested);
					this.editor.UnlockSetupRequested += new EventHandler(editor_UnlockSetupRequested);
					this.editor.AnalysisAttachRequested += new EventHandler(editor_AnalysisAttachRequested);
					this.editor.FunctionSetupChanged += new EventHandler(editor_FunctionSetupChanged);
					this.editor.AutoAnalysisSetupChanged += new EventHandler(editor_AutoAnalysisSetupChanged);
					gui.SetTestSetupUI(this.editor.Gui);
				}
				// Raised in both branches, after the UI has been replaced.
				testSetupChanged(this, EventArgs.Empty);
			}
			finally
			{
				if (editor != null)
				{
					// Removing a new delegate detaches the handler added earlier, because
					// delegates compare equal by method and target.
					editor.LockSetupRequested -= new EventHandler(editor_LockSetupRequested);
					editor.UnlockSetupRequested -= new EventHandler(editor_UnlockSetupRequested);
					editor.AnalysisAttachRequested -= new EventHandler(editor_AnalysisAttachRequested);
					editor.FunctionSetupChanged -= new EventHandler(editor_FunctionSetupChanged);
					editor.AutoAnalysisSetupChanged -= new EventHandler(editor_AutoAnalysisSetupChanged);
					editor.Dispose();
				}
			}
		}

		private void test_Selected(object sender, EventArgs args)
		{
			// Shows a wait cursor while the fixture is set up and the editor swapped, and restores
			// the previous cursor even on failure.
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				fixture.SetUp(selectorCoord.SelectedItem.Target);
				AttachEditor(fixture.Setup);
			}
			finally
			{
				Cursor.Current = cursor;
			}
		}

		/// <summary>
		/// Each handler raises the matching coordinator event again, with this coordinator as
		/// sender and empty args.
		/// </summary>
		private void editor_LockSetupRequested(object sender, EventArgs e)
		{
			lockSetupRequested(this, EventArgs.Empty);
		}

		private void editor_UnlockSetupRequested(object sender, EventArgs e)
		{
			unlockSetupRequested(this, EventArgs.Empty);
		}

		private void editor_AnalysisAttachRequested(object sender, EventArgs e)
		{
			analysisAttachRequested(this, EventArgs.Empty);
		}

		private void editor_FunctionSetupChanged(object sender, EventArgs e)
		{
			functionSetupChanged(this, EventArgs.Empty);
		}

		private void editor_AutoAnalysisSetupChanged(object sender, EventArgs e)
		{
			autoAnalysisSetupChanged(this, EventArgs.Empty);
		}

		private static void FallBackChangedObserver(object sender, EventArgs e) { }
	}
}
