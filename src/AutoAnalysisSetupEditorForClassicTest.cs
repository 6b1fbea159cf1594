/*
 * Adapts an auto-analysis setup and its UI panel to the setup page editor contract. The
 * constructor only stores the two. The working AutoAnalysisSetupEditor is created by Refresh and
 * released by Dispose. Messenger and itemizer go straight to the UI, and locking or unlocking the
 * setup toggles the UI's Enabled flag.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Timers;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using Agilent.B1500.Analysis.Operation;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Spa = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Intrinsics = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

#endregion

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class AutoAnalysisSetupEditorForClassicTest : SingleAutoRefHolder, ISetupPageEditor, IMessaging, IItemizing, IDisposable
	{
		#region Private Fields
		private IAutoAnalysisSetup setup;
		private AutoAnalysisSetupUI gui;
		private AutoAnalysisSetupEditor autoAnalysisEditor;
		#endregion

		#region Constructor
		public AutoAnalysisSetupEditorForClassicTest
			(IAutoAnalysisSetup setup, AutoAnalysisSetupUI gui) : base(setup)
		{
			if (setup == null)
				throw new ArgumentNullException();
			this.setup = setup;
			this.gui = gui;

			// Stays null until Refresh builds the editor, so Dispose must tolerate a page that was
			// never refreshed.
			this.autoAnalysisEditor = null;
		}
		#endregion

		#region Destructor
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != this.autoAnalysisEditor)
				{
					this.autoAnalysisEditor.Dispose();
					this.autoAnalysisEditor = null;
				}
			}					
			// The base class is disposed only after the inner editor it does not know about has
			// been released.
			base.Dispose (disposing);
		}
		#endregion

		#region Public Methods
		public void SetItemizer(IItemizer itemizer)
		{
			this.gui.SetItemizer(itemizer);
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.gui.SetMessenger(messenger);
		}

		public void Refresh()
		{
			// Builds a new editor over the stored setup and UI on every call.
			this.autoAnalysisEditor = new AutoAnalysisSetupEditor(setup, gui);
		}

		public void LockCurrentSetup()
		{
			this.gui.Enabled = false;
		}

		public void UnlockCurrentSetup()
		{
			this.gui.Enabled = true;
		}
		
		public void ExitPage()
		{
			// There Is Nothing To Do here
		}
		#endregion
	}
}
