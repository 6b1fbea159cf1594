using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// External Connector that connects main UI with primitive test setup.
	/// </summary>
	public abstract class PrimitiveTestSetupEditor  : MultiAutoRefHolder, IObjectGuiMediator,IItemizing, IMessaging , INamedEditor
	{
		#region Event Notification
		protected EventHandler onLockSetupRequested;
		protected EventHandler onUnlockSetupRequested;
		/// <summary>
		/// Handle LockSetupRequested events.
		/// </summary>
		/// <remarks>
		/// Inheriting classes should register this event handler to the target object, or to a member
		/// of target object, and notify this event handler when an event happens to the target object.
		/// 
		/// onLockSetupRequested provide callback invocation functionality to enclosing test setup editor.
		/// In other words, a primitive test setup just notifies to callback subscribers (enclosing test setup editor) 
		/// et's just logically interface to callback subscribers and it keeps weak coupling to
		/// callback subscribers. Of course, callback subscribers receive the request
		/// and act upon it.
		/// </remarks>
		public virtual event System.EventHandler LockSetupRequested
		{
			add{
				onLockSetupRequested += value;
			}
			remove{
				onLockSetupRequested -= value;
			}
		}
		/// <summary>
		/// Handle UnlockSetupRequested events. 
		/// </summary>
		/// <remarks>
		/// Inheriting class should relegate the request to onUnlockSetupRequested delegate 
		/// and never call the delegate directly.
		/// </remarks>
		public virtual event System.EventHandler UnlockSetupRequested
		{
			add{
				onUnlockSetupRequested += value;
			}
			remove{
				onUnlockSetupRequested -= value;
			}
		}
		/// <summary>
		/// Handle AnalysisAttachRequested events.
		/// </summary>
		/// <remarks>
		/// onAnalysisAttachRequested provide callback invocation functionality to enclosing test setup editor.
		/// The inheriting class should relegate the request to onAnalysisAttachRequested delegate 
		/// and never call the delegate directly.
		/// </remarks>
		public virtual event System.EventHandler AnalysisAttachRequested
		{
			add{
				onAnalysisAttachRequested += value;
			}
			remove{
				onAnalysisAttachRequested -= value;
			}
		}
		protected EventHandler onAnalysisAttachRequested;
		
		/// <summary>
		/// Handle NameChanged event(s).
		/// </summary>
		/// <remarks>
		/// onNameChanged provide callback invocation functionality to enclosing test setup editor.
		/// A subscriber may receive the values from which NameChanged event originates.
		/// </remarks>
		public event System.EventHandler NameChanged
		{
			add{
				onNameChanged += value;
			}
			remove{
				onNameChanged -= value;
			}
		}
		protected EventHandler onNameChanged;

		public virtual event System.EventHandler FunctionSetupChanged
		{
			add{
				onFunctionSetupChanged += value;
			}
			remove{
				onFunctionSetupChanged -= value;
			}
		}
		protected EventHandler onFunctionSetupChanged;

		public virtual event System.EventHandler AutoAnalysisSetupChanged
		{
			add{
				onAutoAnalysisSetupChanged += value;
			}
			remove{
				onAutoAnalysisSetupChanged -= value;
			}
		}
		protected EventHandler onAutoAnalysisSetupChanged;
		#endregion

		#region Member variable
		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IPrimitiveTestSetup 
			setup;
		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IPrimitiveTestSetupProfile
			profile;
		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IPrimitiveTestProfile
			testProfile;
		private System.Windows.Forms.Control 
			gui;
		protected IItemizer
			itemizer;
		protected IMessenger
			messenger;
		#endregion

		#region Abstract methods

		public abstract object Target{
			get;
		}
		/// <summary>
		/// Form to be used for UI of test setup.
		/// </summary>
		public abstract System.Windows.Forms.Control Gui
		{
			get;
		}

		public abstract string Name
		{
			get;
		}

		public abstract void SetItemizer( IItemizer itemizer );
		public abstract void SetMessenger( IMessenger messenger );
		
		public abstract void LockCurrentSetup();
		public abstract void UnlockCurrentSetup();
		public abstract void UpdateSetupUI();
		public abstract void SetupTitleValidateField();
		protected abstract void ExitPreviousPage();
		protected abstract void RefreshCurrentPage(ISetupPageEditor currentPageEditor);
		protected abstract void RefreshCurrentPage();
		protected abstract void OpenPreviousSetupPage();
		protected abstract void OpenFunctionSetupPage();
		protected abstract bool IsChannelPagePrevious();
		protected abstract void UninstallEventHandlers();
		protected abstract void InstallEventHandlers();

		#endregion

		#region Constructor

		protected PrimitiveTestSetupEditor(Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IPrimitiveTestSetup setup, System.Windows.Forms.Control gui) : base(new object[]{setup})
		{
			// Both arguments are required. The profile, test profile and the marshalling of async
			// results back to the UI all rely on them.
			if(setup==null || gui == null) { throw new System.ArgumentNullException(); }
			this.setup=setup;
			// The setup's profile and its test profile are read once here and cached. The title
			// and test name proxies always read from these cached objects.
			this.AddAutoRef(
				profile = this.setup.Profile);
			this.AddAutoRef(
				testProfile= this.profile.TestProfile);
			this.gui=gui;
			// A default itemizer and a message dialog are created so that Notify calls work before
			// SetItemizer or SetMessenger are called.
			itemizer=new Agilent.B1500.GuiModels.ItemizerBase();
			messenger=new Agilent.B1500.GuiModels.MessageDialog();
			// Each delegate starts with a no-op handler, so it is never null even with no
			// subscribers, and it can be invoked without a null check. Removing every subscriber
			// still leaves Fallback in the chain.
			onNameChanged=new EventHandler(Fallback);
			onLockSetupRequested=new EventHandler(Fallback);
			onUnlockSetupRequested=new EventHandler(Fallback);
			onAnalysisAttachRequested=new EventHandler(Fallback);
			onFunctionSetupChanged = new EventHandler(Fallback);
			onAutoAnalysisSetupChanged = new EventHandler(Fallback);
		}
		#endregion
		
		#region Common code
		/// <summary>
		/// Show the description of the test in a dialog.
		/// </summary>
		public void ShowTestInformation()
		{
			// The dialog is owned by the form that hosts Gui. FindForm returns null while the
			// control is not yet placed on a form.
			DescriptionDialog dialog = new DescriptionDialog( Gui.FindForm() );
			dialog.Title = "About " + testProfile.Name;
			dialog.Description = testProfile.Description;
			dialog.ShowDialog();
			// ShowDialog blocks until the dialog closes, so the Dispose call only runs after the
			// user dismisses it.
			dialog.Dispose();
		}


		/// <summary>
		/// Synchronize all of multiple representations of members between abstraction classes and UI classes.
		/// </summary>
		public void SyncToAbstraction()
		{
			RefreshCurrentPage();
		}


		/// <summary>
		/// Switch page
		/// </summary>
		/// <param name="currentPageEditor"></param>
		protected virtual void SwitchPage( ISetupPageEditor currentPageEditor )
		{
			// Leaving the previous page may throw validation errors. Each exception type decides
			// where the user lands before the message is shown.
			try{
				ExitPreviousPage();
				RefreshCurrentPage( currentPageEditor );
			}
			catch( Agilent.B1500.Test.Methods.ServiceInterface.DuplicateMacroNameException ex ){
				HandleOnPaging( ex );
			}
			catch( Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.DuplicateChannelDataNameException ex ){
				HandleOnPaging( ex );
			}
			catch( Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ChannelDefinitionException ex ){
				HandleOnPaging( ex );
			}
			catch( Agilent.B1500.Nls.NlsException ex ){
				// A channel-page error keeps the user on the requested page. Any other Nls error
				// sends them back to the previous setup page.
				if( IsChannelPagePrevious() ){ // Stay onto ChannelEditor //
					RefreshCurrentPage( currentPageEditor  );
					messenger.Notify( ex );
				}
				else{
					HandleOnPaging( ex );
				}
			}
			catch( Exception ex ){
				// For any other exception the requested page is still shown, and the error is only
				// reported.
				RefreshCurrentPage( currentPageEditor );
				messenger.Notify( ex );
			}
		}


		/// <summary>
		/// Returns false if leaving the current page fails. The error is reported while event
		/// handlers are detached.
		/// </summary>
		protected bool CheckForSwitchPage()
		{
			try{
				ExitPreviousPage();
				return true;
			}
			catch( Exception ex ) {
				// Handlers are detached while the message box is open. This stops the focus and
				// value changes it causes from triggering page logic again.
				UninstallEventHandlers();
				messenger.Notify( ex );
				InstallEventHandlers();
				return false;
			}
		}

		/// <summary>
		/// Actions taken when a paging became impossible.
		/// </summary>
		/// <param name="ex"></param>
		protected virtual void HandleOnPaging( Agilent.B1500.Test.Methods.ServiceInterface.DuplicateMacroNameException ex )
		{
			// A duplicate macro name always returns the user to the function setup page, not to
			// the previous page.
			UninstallEventHandlers();
			OpenFunctionSetupPage();
			messenger.Notify( ex );
			InstallEventHandlers();
		}


		/// <summary>
		/// Actions taken when a paging became impossible.
		/// </summary>
		/// <param name="ex"></param>
		protected virtual void HandleOnPaging( Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.DuplicateChannelDataNameException ex )
		{
			UninstallEventHandlers();
			OpenPreviousSetupPage();
			messenger.Notify( ex );
			InstallEventHandlers();
		}

		/// <summary>
		/// Actions taken when a paging became impossible.
		/// </summary>
		/// <param name="ex"></param>
		protected void HandleOnPaging( Agilent.B1500.Nls.NlsException ex )
		{
			UninstallEventHandlers();
			OpenPreviousSetupPage();
			messenger.Notify( ex );
			InstallEventHandlers();
		}


		protected string GetTestName(){
			return testProfile.Name;
		}

		protected string GetTestTitleValue(){
			return profile.Name;
		}

		protected void SetTestTitleValue( string value ){
			profile.Name = value;
		}


		/// <summary>
		/// Start asynchronous process, while notifying other parts of about lock/unlock and so forth.
		/// </summary>
		/// <param name="waitUI"></param>
		/// <param name="callback"></param>
		protected void StartAsyncProcess( PrimitiveTestSetupEditor.WaitUIProcessDelegate waitUI, AsyncCallback callback )
		{
			// Call an event that notifies "lock" to main editor. //
			onLockSetupRequested(this, EventArgs.Empty );
			// The lock and analysis-attach requests run on the calling thread before the
			// background work starts. Subscribers therefore see the lock before any work begins.
			onAnalysisAttachRequested(this, EventArgs.Empty );

			// Call the method in asynchronous way. //
			waitUI.BeginInvoke( callback, null );
		}


		/// <summary>
		/// Finalize asynchronous process normally.
		/// </summary>
		protected void FinishAsyncProcess( IAsyncResult asyncResult )
		{
			FinishAsyncProcess( asyncResult, null );
		}


		/// <summary>
		/// Finalize asynchronous process normally.
		/// </summary>
		protected void FinishAsyncProcess( IAsyncResult asyncResult, Delegate method )
		{
			try{
				// Release processes on background. //
				PrimitiveTestSetupEditor.WaitUIProcessDelegate waitUI = ( PrimitiveTestSetupEditor.WaitUIProcessDelegate )((System.Runtime.Remoting.Messaging.AsyncResult) asyncResult).AsyncDelegate;
				// EndInvoke rethrows any exception from the background work. The catch clauses
				// below report it on the UI thread before the finally block runs.
				waitUI.EndInvoke( asyncResult );

				// Call the method on UI level, if necessary. //
				if( method != null ){
					// This runs on the callback thread, so UI work must be marshalled through
					// gui.BeginInvoke.
					gui.BeginInvoke( method );
				}
			}
			catch( Agilent.B1500.Nls.NlsException ex ){
				// Handle exceptions that occurred during background processes. //
				gui.BeginInvoke( new PrimitiveTestSetupEditor.NotifyNlsExceptionMethod( this.NotifyResultException ), new object[]{ex} );
			}
			catch( Exception ex ){
				gui.BeginInvoke( new PrimitiveTestSetupEditor.NotifyExceptionMethod( this.NotifyResultException ), new object[]{ex} );
			}
			finally{
				// Notify UI of asynchronous process end. //
				gui.BeginInvoke( new MethodInvoker( this.OnUnlockSetupRequested ) );
			}
		}


		/// <summary>
		/// Notify result exception
		/// </summary>
		private void NotifyResultException( Exception e )
		{
			messenger.Notify( e );
		}


		/// <summary>
		/// Notify UnlockSetupRequested event.
		/// </summary>
		private void OnUnlockSetupRequested()
		{
			onUnlockSetupRequested(this, EventArgs.Empty);
		}


		// Fallback event task //
		private static void Fallback( object sender, EventArgs args )
		{
			;
		}
		#endregion
		
		
		#region Delegates
		protected delegate void NotifyNlsExceptionMethod( Agilent.B1500.Nls.NlsException e );
		protected delegate void WaitUIProcessDelegate();
		private delegate void NotifyExceptionMethod( Exception e );
		#endregion
	}
}
