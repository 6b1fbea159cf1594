/*
 * Edits a primitive test setup whose details cannot be shown, so the only editable field is the
 * test title. The constructor keeps the setup and UI and takes the name and title coordinators
 * from the UI's title pane. It subscribes to the pane's events and then binds proxies. Through
 * them, the name field reads the test profile name, and the title field reads and writes the setup
 * profile name. Title edits raise NameChanged, the information button opens the test description,
 * and edit-menu requests pass straight on to subscribers. The page, refresh and handler overrides
 * do nothing.
 */
using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class BlankSetupEditor : PrimitiveTestSetupEditor
	{
		#region Member variables
		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IPrimitiveTestSetup setup;
		private IBlankSetupEditorUI gui;
		private Agilent.B1500.GuiModels.IStringLabelFieldCoordinator testName;
		private Agilent.B1500.GuiModels.IStringTextFieldCoordinator testTitle;
		#endregion
		#region Constructor
		/// <summary>
		/// The cast runs while the base arguments are evaluated, so gui must be a Control. A null
		/// gui casts to null, and the base constructor then throws ArgumentNullException before
		/// this body runs.
		/// </summary>
		public BlankSetupEditor( Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IPrimitiveTestSetup setup, IBlankSetupEditorUI gui ) : base( setup, (System.Windows.Forms.Control)gui )
		{
			this.setup=setup;
			this.gui=gui;

			// Register UI-related Events //
			testName = gui.TitlePaneUI.TestNameCoordinator;
			testTitle = gui.TitlePaneUI.TestTitleCoordinator;
			// The base constructor set onNameChanged to a no-op fallback, so
			// testTitle_ValueChanged can invoke it without a null check.
			testTitle.ValueChanged +=new EventHandler( testTitle_ValueChanged );
			gui.TitlePaneUI.InformationButtonClicked += new EventHandler( TitlePaneUI_InformationButtonClicked );
			gui.TitlePaneUI.EditMenuChangeRequest += new Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler( TitlePaneUI_EditMenuChangeRequest );

			// Register UI-related Proxies //
			SetProxies();

			// Install Event handlers. //
			InstallEventHandlers();
		}
		#endregion

		#region Properties
		public override object Target{
			get{
				return setup;
			}
		}

		/// <summary>
		/// Form to be used for UI of test setup.
		/// </summary>
		public override System.Windows.Forms.Control Gui{
			get{
				return (System.Windows.Forms.Control)gui;
			}
		}

		public override string Name{
			get{
				// Returns the title field's current text, which the proxy maps to the setup
				// profile name, not the test name.
				return testTitle.FieldText;
			}
		}

		public event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler EditMenuChangeRequest{
			add{
				editMenuChangeRequest+=value;
			}
			remove{
				editMenuChangeRequest-=value;
			}
		}
		/// <summary>
		/// Unlike the base events, this one gets no fallback handler, so it is null until someone
		/// subscribes.
		/// </summary>
		event Agilent.B1500.GuiModels.EditMenuChangeRequestEventHandler editMenuChangeRequest;
		#endregion


		/// <summary>
		/// Set itemizer 
		/// </summary>
		/// <param name="itemizer"></param>
		public override void SetItemizer( IItemizer itemizer )
		{
			// Also stored in the base field so base code uses the same itemizer as the title
			// field.
			testTitle.Itemizer = itemizer;
			this.itemizer = itemizer;
		}

		/// <summary>
		/// Set messenger
		/// </summary>
		/// <param name="messenger"></param>
		public override void SetMessenger( IMessenger messenger )
		{
			// A null messenger throws before either assignment, so the previous messenger stays in
			// place.
			if( messenger == null ){ throw new System.ArgumentNullException(); }
			testTitle.Messenger = messenger;
			this.messenger = messenger;
		}


		public override void LockCurrentSetup()
		{
			// Disabling the title field is enough because it is the only editable control on this
			// page.
			testTitle.FieldEnabled = false;
		}


		public override void UnlockCurrentSetup()
		{
			testTitle.FieldEnabled = true;
		}


		/// <summary>
		/// Only updates "status lights" indicating whether subject(s) are setup or not.
		/// </summary>
		public override void UpdateSetupUI()
		{
			// Nothing do by default. //
		}


		public override void SetupTitleValidateField()
		{
			// Nothing do by default. //
		}


		protected override void ExitPreviousPage()
		{
			// Nothing do by default. //
		}


		protected override void RefreshCurrentPage( ISetupPageEditor currentPageEditor )
		{
			// Nothing do by default. //
		}


		protected override void RefreshCurrentPage()
		{
			// Nothing do by default. //
		}


		protected override void OpenPreviousSetupPage(){
			// Nothing do by default. //
		}


		protected override void OpenFunctionSetupPage(){
			// Nothing do by default. //
		}


		#region Event handlers
		protected override void InstallEventHandlers(){
			// Nothing do by default. //
		}


		protected override void UninstallEventHandlers(){
			// Nothing do by default. //
		}
		#endregion


		protected override bool IsChannelPagePrevious(){
			// False sends an NlsException raised in SwitchPage to HandleOnPaging instead of
			// staying on a channel page.
			return false;
		}


		private void SetProxies(){
			testName.Proxy =
				new Agilent.B1500.GuiModels.StringReadProxy (
				new Agilent.B1500.GuiModels.StringReadProxy.GetValueMethod (
				this.GetTestName ) );

			// Reads and writes go straight to the setup profile's Name, with no copy held in the
			// editor.
			testTitle.Proxy =
				new Agilent.B1500.GuiModels.StringProxy (
				new Agilent.B1500.GuiModels.StringProxy.SetValueMethod(
				this.SetTestTitleValue ),
				new Agilent.B1500.GuiModels.StringProxy.GetValueMethod (
				this.GetTestTitleValue ) );
		}

		private void testTitle_ValueChanged( object sender, EventArgs e )
		{
			onNameChanged( this, e );
		}

		private void TitlePaneUI_InformationButtonClicked(object sender, EventArgs e)
		{
			this.ShowTestInformation();
		}

		private void TitlePaneUI_EditMenuChangeRequest ( int[] list, Agilent.B1500.GuiModels.IEditMenu menu )
		{
			// The null check is needed because editMenuChangeRequest has no fallback subscriber.
			if( this.editMenuChangeRequest != null ){ this.editMenuChangeRequest( list, menu ); }
		}
	}
}
