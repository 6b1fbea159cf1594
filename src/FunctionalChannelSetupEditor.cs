/*
 * Drives the functional channel setup page of an IV sweep test setup. It binds the channel
 * definition pane through a FuncChannelParamCollectionEditController, and it binds the time stamp
 * and index name fields to the setup's optional data symbols through string proxies. Binding waits
 * for the first Refresh, which creates the proxies and pushes the current itemizer and messenger
 * into the fields and the controller. Later Refresh calls only make the existing proxies assert
 * their values again. ExitPage calls DefineChannels on the test setup, and LockCurrentSetup and
 * UnlockCurrentSetup switch both panes off and on.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class FunctionalChannelSetupEditor : MultiAutoRefHolder , ISetupPageEditor, 
		IMessaging, IItemizing
	{
		private IIvSweepTestSetup testSetup;
		private IIvSweepChannelDefinition definitions;
		private IOptionalDataSymbolDefinition optionDatas;
		private IFunctionalChannelSetupUI gui;

		private FuncChannelParamCollectionEditController channelParamController;

		private IStringTextFieldCoordinator timeStampName;
		private IStringTextFieldCoordinator indexName;

		private IItemizer itemizer;
		private IMessenger messenger;

		/// <summary>
		/// Stays false until the first Refresh. It decides whether Refresh builds the proxies, and
		/// whether SetItemizer and SetMessenger push their argument at once or only store it.
		/// </summary>
		private bool refreshed;

		public FunctionalChannelSetupEditor(IIvSweepTestSetup abs,IFunctionalChannelSetupUI gui) : base( new object[]{abs} )
		{
			if(abs == null || gui == null)
			{
				throw new ArgumentNullException();
			}

			this.testSetup = abs;

			// The channel definition and the optional data symbol definition are read once here
			// and used for the life of the editor.
			definitions = abs.ChannelDefinition;
			optionDatas = abs.OptionalDataSymbolDefinition;

			this.AddAutoRef( definitions );
			this.AddAutoRef( optionDatas );

			this.gui = gui;
			this.channelParamController = new FuncChannelParamCollectionEditController(
				this.definitions,gui.ChannelDefinitionSetupUI
				);

			timeStampName = gui.MiscellaneousVarSetupUI.TimeStampNameCoordinator;
			indexName = gui.MiscellaneousVarSetupUI.IndexNameCoordinator;

			// These defaults stay in use until SetItemizer or SetMessenger supplies others.
			itemizer = new ItemizerBase();
			messenger = new MessageDialog();

			refreshed = false;

			// When the setup reports no time stamp capability, the time stamp field starts
			// disabled.
			DisableTimeStampName();
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				channelParamController.Dispose();
			}
			base.Dispose (disposing);
		}

		public void Refresh()
		{
			// The page stays hidden while it is rebuilt and is shown again at the end.
			gui.Visible = false;

			// The proxies must exist before a later call can cast them to IStringProxyManip. So
			// the first call creates them and then pushes the itemizer and messenger, and each
			// later call only re-asserts the two name values.
			if(refreshed == false)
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

			// The channel controller is refreshed on every call, whether or not it is the first.
			channelParamController.Refresh();


			gui.Visible = true;
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
			if(refreshed == true)
			{
				SetItemizer();
			}
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
			if(refreshed == true)
			{
				SetMessenger();
			}
		}

		public void LockCurrentSetup()
		{
			this.gui.ChannelDefinitionSetupUI.Enabled = false;
			this.gui.MiscellaneousVarSetupUI.Enabled = false;
		}

		public void UnlockCurrentSetup()
		{
			this.gui.ChannelDefinitionSetupUI.Enabled = true;
			this.gui.MiscellaneousVarSetupUI.Enabled = true;

			// The capability check runs again after the pane is enabled, so a setup without time
			// stamp capability has its time stamp field disabled again.
			DisableTimeStampName();
		}

		public void ExitPage()
		{
			this.testSetup.DefineChannels();
		}

		private void SetItemizer()
		{
			// Copies the stored itemizer into both name fields and the channel controller; it is
			// called only once refreshed is true.
			this.timeStampName.Itemizer = this.itemizer;
			this.indexName.Itemizer = this.itemizer;
			this.channelParamController.SetItemizer(this.itemizer);
		}

		private void SetMessenger()
		{
			this.timeStampName.Messenger = this.messenger;
			this.indexName.Messenger = this.messenger;
			this.channelParamController.SetMessenger(this.messenger);
		}

		private void DisableTimeStampName()
		{
			if(this.optionDatas.TimeStampCapable == false)
			{
				this.gui.MiscellaneousVarSetupUI.DisableTimeStampName();
			}
		}

		private void SetTimeStampValue(string text)
		{
			this.optionDatas.TimeStampSymbol = text;
		}

		private string GetTimeStampValue()
		{
			return this.optionDatas.TimeStampSymbol;
		}

		private string[] GetTimeStampCandidates()
		{
			// No candidate list is offered for the time stamp symbol, and GetIndexCandidates does
			// the same for the index symbol.
			return null;
		}

		private void SetIndexValue(string text)
		{
			this.optionDatas.IndexDataSymbol = text;
		}

		private string GetIndexValue()
		{
			return this.optionDatas.IndexDataSymbol;
		}

		private string[] GetIndexCandidates()
		{
			return null;
		}

		private void SetProxies()
		{
			// Each field's proxy reads and writes the matching symbol on the optional data
			// definition through the private methods above, and it has no script accessors.
			timeStampName.Proxy = new StringProxy(
				new StringProxy.SetValueMethod( this.SetTimeStampValue ),
				new StringProxy.GetValueMethod( this.GetTimeStampValue ),
				null,
				null,
				new StringProxy.EnumeratingMethod( GetTimeStampCandidates )
				);

			indexName.Proxy = new StringProxy(
				new StringProxy.SetValueMethod( this.SetIndexValue ),
				new StringProxy.GetValueMethod( this.GetIndexValue ),
				null,
				null,
				new StringProxy.EnumeratingMethod( GetIndexCandidates )
				);
		}
	}
}
