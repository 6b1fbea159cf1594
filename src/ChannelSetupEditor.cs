/*
 * Connects a CV sweep test setup to its channel setup page. Channel definitions are edited through
 * a ChannelParamCollectionEditController. The time stamp and index symbols of the optional data
 * definition are edited through two string field coordinators. Binding waits for the first
 * Refresh, which installs the string proxies and pushes the current itemizer and messenger; later
 * refreshes only ask the existing proxies to re-read their values. SetItemizer and SetMessenger
 * may be called before or after that first Refresh, and ExitPage hands the edited channels back to
 * the setup through DefineChannels.
 */
using System;

using Agilent.B1500.DataModels.CoreModels;
using Agilent.B1500.DataModels.CoreModels.DataHandles;

using Agilent.B1500.InterOpModels;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

using Agilent.B1500.Test.Methods.ServiceInterface;

using Agilent.B1500.Test.Operation.PrimitiveTest.AlwgEditor;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for ChannelSetupEditor
	/// </summary>
	public class ChannelSetupEditor : MultiAutoRefHolder, ISetupPageEditor
	{
		#region Methods
		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICvSweepTestSetup testSetup;

		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICvSweepChannelDefinition definitions;

		private Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.IOptionalDataSymbolDefinition optionDatas;

		private IChannelSetupUI gui;

		private ChannelParamCollectionEditController channelParamController;

		private IStringTextFieldCoordinator timeStampName;
		private IStringTextFieldCoordinator indexName;

		private IItemizer itemizer;
		private IMessenger messenger;

		/// <summary>
		/// False until the first Refresh has installed the proxies. It decides whether Refresh
		/// binds or only re-reads, and whether SetItemizer and SetMessenger push to the
		/// coordinators at once.
		/// </summary>
		bool refreshed;

		public ChannelSetupEditor(Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface.ICvSweepTestSetup abs, IChannelSetupUI gui)
			:
			base(abs)
		{
			// Both arguments are required; if either is null, construction stops with
			// ArgumentNullException.
			if (abs == null || gui == null) throw new ArgumentNullException();

			testSetup = abs;

			AddAutoRef(definitions = abs.ChannelDefinition);

			AddAutoRef(optionDatas = abs.OptionalDataSymbolDefinition);

			this.gui = gui;

			channelParamController = new ChannelParamCollectionEditController(definitions, gui.ChannelDefinitionSetupUI);

			this.timeStampName = gui.MiscellaneousVarSetupUI.TimeStampNameCoordinator;
			this.indexName = gui.MiscellaneousVarSetupUI.IndexNameCoordinator;



			// These defaults are used until SetItemizer or SetMessenger replaces them; the first
			// Refresh pushes whichever is current at that time.
			this.itemizer = new ItemizerBase();
			this.messenger = new MessageDialog();

			refreshed = false;
		}

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				channelParamController.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion


		#endregion

		#region IPageEditor

		public void Refresh()
		{
			// The page stays hidden while fields are bound or re-read and channel rows are
			// rebuilt, and is shown again at the end of Refresh.
			gui.Visible = false;

			// The first call binds the coordinators to the optional data symbols. Later calls find
			// the proxies already installed, so they only signal a value change, and the fields
			// re-read TimeStampSymbol and IndexDataSymbol.
			if (!refreshed)
			{
				SetProxies();

				SetItemizer();
				SetMessenger();

				refreshed = true;
			}
			else
			{
				((IStringProxyManip)timeStampName.Proxy).AssertValueChange();

				((IStringProxyManip)indexName.Proxy).AssertValueChange();
			}

			// Runs on every call, so the channel rows follow the current channel definition on
			// every refresh, not just the first.
			channelParamController.Refresh();


			gui.Visible = true;
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;

			// Before the first Refresh the itemizer is only stored, and Refresh applies it then,
			// so the order of these calls does not matter; SetMessenger follows the same rule.
			if (refreshed)
			{
				SetItemizer();
			}
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;

			if (refreshed)
			{
				SetMessenger();
			}
		}

		#endregion

		#region ISetupPageEditor

		/// <summary>
		/// Disables both panes so nothing on the page can be edited; UnlockCurrentSetup re-enables
		/// the same two panes.
		/// </summary>
		public void LockCurrentSetup()
		{
			gui.ChannelDefinitionSetupUI.Enabled = false;
			gui.MiscellaneousVarSetupUI.Enabled = false;
		}

		public void UnlockCurrentSetup()
		{
			gui.ChannelDefinitionSetupUI.Enabled = true;
			gui.MiscellaneousVarSetupUI.Enabled = true;
		}

		public void ExitPage()
		{
			//Reflect channel setting to measurement points
			testSetup.DefineChannels();
		}

		#endregion

		#region Methods

		private void GetCoordinators()
		{
		}

		private void SetItemizer()
		{
			timeStampName.Itemizer = itemizer;
			indexName.Itemizer = itemizer;

			channelParamController.SetItemizer(itemizer);
		}

		private void SetMessenger()
		{
			timeStampName.Messenger = messenger;
			indexName.Messenger = messenger;

			channelParamController.SetMessenger(messenger);
		}


		private void SetTimeStampValue(string text)
		{
			optionDatas.TimeStampSymbol = text;
		}

		private string GetTimeStampValue()
		{
			return optionDatas.TimeStampSymbol;
		}

		private string[] GetTimeStampCandidates()
		{
			return null;
		}

		
		private void SetIndexValue(string text)
		{
			optionDatas.IndexDataSymbol = text;
		}

		private string GetIndexValue()
		{
			return optionDatas.IndexDataSymbol;
		}

		private string[] GetIndexCandidates()
		{
			return null;
		}


		private void SetProxies()
		{
			// Each proxy reads and writes the optional data definition directly, so a value set
			// through the field goes straight into the test setup without a separate save step.
			timeStampName.Proxy = new StringProxy(SetTimeStampValue, GetTimeStampValue, null, null, GetTimeStampCandidates);
			indexName.Proxy = new StringProxy(SetIndexValue, GetIndexValue, null, null, GetIndexCandidates);
		}

		#endregion
	}
}
