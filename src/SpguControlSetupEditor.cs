/*
 * Top-level setup editor for an SPGU control test. It wires the title pane's test-name and
 * test-title fields to the test setup through string proxies and hosts a SpguControlEditor for the
 * rest of the page. Itemizer, messenger, lock and unlock calls are passed to that editor and to
 * the title field. Edit-menu requests from the UI are raised again through this editor's own
 * EditMenuChangeRequest event. Most of the page-navigation overrides return without doing
 * anything.
 */
using System;
using System.Windows.Forms;
using System.Media;

using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;

using Agilent.B1500.Nls;
using Agilent.B1500.Profile;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Test.Methods;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;
using Agilent.B1500.Test.Operation.Submenu;


namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguControlSetupEditor : PrimitiveTestSetupEditor {
		private ISpguControlTestSetup abs;
		private ISpguControlSetupEditorUI gui;

		private IStringLabelFieldCoordinator testName;
		private IStringTextFieldCoordinator testTitle;
	
		private SpguControlEditor editor;

		public SpguControlSetupEditor(ISpguControlTestSetup abs, ISpguControlSetupEditorUI gui) : base(abs, (Control)gui) {
			this.abs = abs;
			this.gui = gui;
			
			testName = gui.TitlePaneUI.TestNameCoordinator;
			testTitle = gui.TitlePaneUI.TestTitleCoordinator;
			testTitle.ValueChanged += testTitle_ValueChanged;

			gui.TitlePaneUI.InformationButtonClicked += TitlePaneUI_InformationButtonClicked;
			gui.EditMenuChangeRequest += gui_EditMenuChangeRequest;

			// Proxies are attached before the inner editor is built. The final Refresh hands the
			// inner editor's default itemizer and messenger to its sub-editors.
			SetProxies();		
			InstallEventHandlers();
			editor = new SpguControlEditor(abs, gui.ControlUI);
			editor.Refresh();
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				editor.Dispose();
			}
			base.Dispose(disposing);
		}

		/////////////////// interface implementations ///////////////////
		public override object Target {
			get {
				return abs;
			}
		}

		public override Control Gui {
			get {
				return (Control)gui;
			}
		}

		public override string Name {
			get {
				// The name is the text currently in the title field; it is not read from the setup
				// here.
				return testTitle.FieldText;
			}
		}
	
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest { 
			add {editMenuChangeRequest += value;} 
			remove {editMenuChangeRequest -= value;}
		}

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		public override void SetItemizer(IItemizer itemizer) {
			// The inner editor was already refreshed in the constructor, so it passes this
			// itemizer to its sub-editors at once.
			editor.SetItemizer(itemizer); 
			testTitle.Itemizer = itemizer;
			this.itemizer = itemizer; 
			return;
		}

		public override void SetMessenger(IMessenger messenger) {
			// A null messenger is rejected before anything is changed.
			if (messenger == null) throw new ArgumentNullException();
			editor.SetMessenger(messenger);
			testTitle.Messenger = messenger;
			this.messenger = messenger;
			return;
		}
		
		public override void LockCurrentSetup(){
			editor.LockCurrentSetup();
			testTitle.FieldEnabled = false;
		}

		public override void UnlockCurrentSetup() {
			editor.UnlockCurrentSetup();
			testTitle.FieldEnabled = true;
		}

		public override void UpdateSetupUI() {
			return;
		}
		public override void SetupTitleValidateField() {
			if (testTitle != null){
				testTitle.ValidateField();
			}
		}

		protected override void ExitPreviousPage() {
			return;
		}

		private void SetProxies() {
			testName.Proxy = new StringReadProxy(new StringReadProxy.GetValueMethod(GetTestName));
			// The name field is read-only. The title field reads and writes through the inherited
			// title accessors and has no script callbacks.
			testTitle.Proxy = new StringProxy(new StringProxy.SetValueMethod(SetTestTitleValue), new StringProxy.GetValueMethod(GetTestTitleValue), null,null,null);
		}

		private void testTitle_ValueChanged(object sender, EventArgs e) {
			// Any title edit is reported as a name change, which matches Name returning the title
			// text.
			onNameChanged(this, e);
		}

		protected override void RefreshCurrentPage(ISetupPageEditor currentPageEditor) {
			currentPageEditor.Refresh();
		}

		protected override void RefreshCurrentPage() {
			return;
		}

		private void TitlePaneUI_InformationButtonClicked(object sender, EventArgs e) {
			ShowTestInformation();
		}

		///////////////// Support Code ////////////////
		protected override void OpenPreviousSetupPage() {
			return;
		}

		protected override void OpenFunctionSetupPage() {
			return;
		}

		protected override void InstallEventHandlers() {
			return;
		}

		protected override void UninstallEventHandlers() {
			return;
		}

		/// <summary>
		/// Returning false tells the base class that the channel page does not come before this
		/// page.
		/// </summary>
		protected override bool IsChannelPagePrevious() {
			return false;
		}

		/// <summary>
		/// The UI's request is passed on unchanged; if there are no subscribers it is dropped.
		/// </summary>
		private void gui_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest != null) {
				editMenuChangeRequest(list,menu);
			}
		}
	}
}
