/*
 * Builds and coordinates the three sub-editors of the SPGU control page: channel definitions, SPGU
 * setup and display setup, each paired with its part of the UI. Refresh, lock, unlock, itemizer
 * and messenger calls are passed on to all three. An itemizer or messenger set before the first
 * Refresh is only stored. The first Refresh pushes both to the sub-editors, and after that each
 * new one is pushed at once.
 */
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguControlEditor : MultiAutoRefHolder, ISetupPageEditor {
		private ISpguControlTestSetup testSetup;
		private ISpguControlChannelDefinition definitions;
		private ISpguControlUI gui;

		private SpguControlChannelParamCollectionEditController channelParamController;
		private SpguControlSpguSetupEditor spguSetupEditor;
		private SpguControlDisplaySetupEditor displaySetupEditor;

		private IItemizer itemizer;
		private IMessenger messenger;

		private bool refreshed;

		public SpguControlEditor(ISpguControlTestSetup abs, ISpguControlUI gui) : base(abs) {
			Throw.ForNullArgs(abs, gui);
			testSetup = abs;
			this.gui = gui;

			// The channel definition is registered as an auto reference of this holder before the
			// controller that edits it is built.
			base.AddAutoRef(definitions=abs.ChannelDefinition);
			
			channelParamController = new SpguControlChannelParamCollectionEditController(definitions, gui.ChannelDefinitionSetupUI);
			spguSetupEditor = new SpguControlSpguSetupEditor(testSetup, gui.SpguSetupUI); 
			displaySetupEditor = new SpguControlDisplaySetupEditor(testSetup.Function.Monitor, gui.DisplaySetupUI);

			// These defaults are used until SetItemizer or SetMessenger supplies replacements.
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();

			refreshed = false;
			return;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				channelParamController.Dispose();
				spguSetupEditor.Dispose();
			}
			base.Dispose(disposing);
		}

		public void Refresh() {
			// Only the first call hands out the itemizer and messenger; later calls just refresh
			// the sub-editors.
			if (!refreshed) {
				SetItemizer();
				SetMessenger();
				refreshed = true;
			}

			channelParamController.Refresh();
			spguSetupEditor.Refresh();
			displaySetupEditor.Refresh();
		}

		public void SetItemizer(IItemizer itemizer) {
			this.itemizer = itemizer;
			if (refreshed) SetItemizer();
		}

		public void SetMessenger(IMessenger messenger) {
			this.messenger = messenger;
			if (refreshed) SetMessenger();
		}

		public void LockCurrentSetup() {
			// The channel definition UI is disabled directly, while the other two are locked
			// through their editors.
			gui.ChannelDefinitionSetupUI.Enabled = false;
			spguSetupEditor.LockCurrentSetup();
			displaySetupEditor.LockCurrentSetup();
		}

		public void UnlockCurrentSetup() {
			gui.ChannelDefinitionSetupUI.Enabled = true;
			spguSetupEditor.UnlockCurrentSetup();
			displaySetupEditor.UnlockCurrentSetup();
		}

		public void ExitPage() {
			return;
		}

		private void SetItemizer() {
			channelParamController.SetItemizer(itemizer);
			spguSetupEditor.SetItemizer(itemizer);
			displaySetupEditor.SetItemizer(itemizer);
		}

		private void SetMessenger() {
			channelParamController.SetMessenger(messenger);
			spguSetupEditor.SetMessenger(messenger);
			displaySetupEditor.SetMessenger(messenger);
		}
	}
}
