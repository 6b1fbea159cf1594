using System;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>SmuPulsedBias setup editor</summary>
	/// <remarks>A pulse bias editor for current sweep measurement</remarks>
	public class IvListSweepPulsedBiasSetupEditor : SingleAutoRefHolder
    {
        /// <summary>
        /// The same SMU is passed to the base class and to the proxy, so all of them read and write
        /// one pulse setup.
        /// </summary>
        private ISmuIvPulseScript smu= null;
		private IvListSweepPulsedBiasSetupProxy proxy= null;
        private IIvSweepPulsedBiasSetupUI gui= null;
		
        /// <summary>Constructor</summary>
        /// <param name="smu">SMU</param>
        /// <param name="gui">GUI</param>
        public IvListSweepPulsedBiasSetupEditor(ISmuIvPulseScript smu, IIvSweepPulsedBiasSetupUI gui)
        : base(smu) {
            // Checked after the base constructor has already received smu, so the base sees a null
            // smu before this throw.
            if(smu== null || gui== null) throw new ArgumentNullException();

			this.smu= smu;
			this.proxy= new IvListSweepPulsedBiasSetupProxy(this.smu);

			this.gui= gui;
			// Reading each proxy property here creates that proxy. Refresh relies on all four
			// existing.
			gui.UnitCoordinator.Proxy= proxy.UnitProxy;
			gui.PeriodCoordinator.Proxy= proxy.PeriodProxy;
			gui.WidthCoordinator.Proxy= proxy.WidthProxy;
			gui.BaseCoordinator.Proxy= proxy.BaseProxy;
		}
		/// <summary>
		/// Sets an itemizer to the editor.
		/// </summary>
		/// <param name="itemizer">The itemizer to the editor.</param>
		public void SetItemizer(IItemizer itemizer) {
			gui.UnitCoordinator.Itemizer= itemizer;
			gui.PeriodCoordinator.Itemizer= itemizer;
			gui.WidthCoordinator.Itemizer= itemizer;
			gui.BaseCoordinator.Itemizer= itemizer;
		}
		/// <summary>Sets a messenger to the messenger to the editor.</summary>
		/// <param name="messenger">The messenger to the editor.</param>
		public void SetMessenger(IMessenger messenger) {
			gui.UnitCoordinator.Messenger = messenger;
			gui.PeriodCoordinator.Messenger= messenger;
			gui.WidthCoordinator.Messenger= messenger;
			gui.BaseCoordinator.Messenger= messenger;
		}
		/// <summary>Sets a numeric keypad.</summary>
		/// <param name="keypad">The keypad to be set in the kaditor.</param>
		public void SetKeypad(NumericKeyPad keypad) {
			// The unit selector gets no keypad. Only the numeric fields take keypad input.
			gui.PeriodCoordinator.SetKeypad(keypad);
			gui.WidthCoordinator.SetKeypad(keypad);
			gui.BaseCoordinator.SetKeypad(keypad);
		}
		/// <summary>Refreshes the SWEEP PULSET BIAS SETUP user editor.</summary>
		public void Refresh() {
			// Values are pushed only while pulsing is enabled. When it is disabled the pane is
			// just hidden and keeps its last shown values.
			if(smu.Pulse.Enabled) {
				proxy.Refresh();
			}
			gui.Visible = smu.Pulse.Enabled;
		}
	}
}
