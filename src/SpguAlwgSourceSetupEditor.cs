/*
 * Connects the panel's ALWG source field to the script's waveform through an AlwgDataProxy built
 * from four delegates on this class. The first Refresh creates the proxy, and every Refresh
 * assigns it to the field's coordinator. The itemizer and messenger go straight to that
 * coordinator without being stored here.
 */
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class SpguAlwgSourceSetupEditor : MultiAutoRefHolder
	{
		private IMultiChannelSpguAlwgScript abs;
		private IAlwgData waveform;

		private ISpguAlwgSourceSetupUI gui;
		private IAlwgDataProxy alwgProxy;
		
		private bool refreshed;

		public SpguAlwgSourceSetupEditor(IMultiChannelSpguAlwgScript abs, ISpguAlwgSourceSetupUI gui) : base(abs)
		{
			Throw.ForNullArgs(abs,gui);
		
			this.abs = abs;
			// The waveform present at construction is kept and registered with AddAutoRef;
			// GetAlwgDataValue returns this kept object rather than reading abs.Waveform.
			AddAutoRef(waveform = abs.Waveform);
			
			this.gui = gui;

			alwgProxy = null;
			
			refreshed = false;

		}
		
		public void Refresh()
		{
			if( !refreshed ) 
			{
				CreateProxies();
				refreshed = true;
			}
			// Runs on every Refresh, reassigning the same proxy object created on the first call.
			SetProxies();
		}

		public void SetItemizer (IItemizer itemizer)
		{
			gui.AlwgDataCoordinator.Itemizer=  itemizer;
		}
		public void SetMessenger(IMessenger  messenger)
		{
			gui.AlwgDataCoordinator.Messenger = messenger;
		}

		private void CreateProxies ()
		{
			alwgProxy = new AlwgDataProxy(new AlwgDataProxy.SetValueMethod(SetAlwgDataValue),
						     new AlwgDataProxy.GetValueMethod(GetAlwgDataValue),
						     new AlwgDataProxy.SetScriptMethod(SetAlwgDataScript),
						     new AlwgDataProxy.GetScriptMethod(GetAlwgDataScript)
						     );
		} 		
		
		private void SetAlwgDataValue(IAlwgData value)
		{
			abs.Waveform = value;
		}
		
		private IAlwgData GetAlwgDataValue()
		{
			return waveform;
		}

		/// <summary>
		/// The waveform script text is read and written directly on abs, with nothing cached here.
		/// </summary>
		private void SetAlwgDataScript(string value)
		{
			abs.WaveformScript = value;
		}

		private string GetAlwgDataScript()
		{
			return abs.WaveformScript;
		}

		private void SetProxies()
		{
			gui.AlwgDataCoordinator.Proxy = alwgProxy;
		}
	}
}
