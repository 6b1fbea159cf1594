/*
 * Exposes one SPGU control channel assignment (unit, variable name and mode) to the GUI as
 * descriptor and string proxies that read and write the setup through private callbacks. Each
 * proxy is created on first access of its property and then cached in a field. Setting a mode
 * through ModeProxy writes the setup and then notifies all three proxies that their candidates and
 * values may have changed. That notice goes through the cached fields, so UnitProxy and VNameProxy
 * must have been requested before any mode change arrives.
 */
using System;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {

	public class SpguControlChannelParamProxy : ParamProxy {
		private ISpguControlChannelAssignment setup;
		private DescriptorProxy unitProxy;
		private StringProxy vNameProxy;
		private DescriptorProxy modeProxy;

		public SpguControlChannelParamProxy(ISpguControlChannelAssignment setup) : base(setup) {
			this.setup = setup;
			unitProxy = null;
			vNameProxy = null;
			modeProxy = null;
		}

		public IDescriptorProxy UnitProxy {
			get {
				// Unit is the only proxy given script get and set callbacks in addition to value
				// access and candidate enumeration.
				return (unitProxy != null) ? unitProxy : (unitProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetUnitValue), new DescriptorProxy.GetValueMethod(GetUnitValue),new DescriptorProxy.SetScriptMethod(SetUnitScript),new DescriptorProxy.GetScriptMethod(GetUnitScript),new DescriptorProxy.EnumeratingMethod(EnumerateUnits)));
			}
		}

		public bool VNameEnabled {
			get {
				// True when the assigned variable name is non-empty; for example "V1" gives true
				// and "" gives false.
				return (GetVNameValue().Length > 0);
			}
		}

		public IStringProxy VNameProxy {
			get {
				return (vNameProxy != null) ? vNameProxy : (vNameProxy = new StringProxy(new StringProxy.SetValueMethod(SetVNameValue), new StringProxy.GetValueMethod(GetVNameValue), null, null, null));
			}
		}

		public IDescriptorProxy ModeProxy {
			get {
				return (modeProxy != null) ? modeProxy : (modeProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetModeValue), new DescriptorProxy.GetValueMethod(GetModeValue),null,null,new DescriptorProxy.EnumeratingMethod(EnumerateModes)));
			}
		}

		private void SetUnitValue(IDescriptor value){
			IResourceDescriptorSet unitTable = setup.Units;
			// A value that is not found in setup.Units is ignored, so the unit stays unchanged. A
			// value that is found is replaced by the table's own entry at that index.
			int index = unitTable.IndexOf(value);
			if (index < 0) {
				return;
			}
			setup.Unit = unitTable[index];
			return;
		}

		private IDescriptor GetUnitValue() {
			return setup.Unit;
		}

		private void SetUnitScript(string value) {
			setup.UnitScript = value;
		}

		private string GetUnitScript(){
			return setup.UnitScript;
		}

		private IDescriptorSet EnumerateUnits() {
			return setup.Units;
		}

		private void SetVNameValue(string value) {
			setup.VName = value;
		}

		private string GetVNameValue() {
			return setup.VName;
		}

		private void SetModeValue(IDescriptor value) {
			setup.Mode = value;
			UpdateValues();
		}

		private IDescriptor GetModeValue() {
			return setup.Mode;
		}

		private IDescriptorSet EnumerateModes() {
			return setup.Modes;
		}

		/// <summary>
		/// Unit and mode get both candidate and value notices. The name gets only a value notice
		/// because its proxy has no candidate list.
		/// </summary>
		private void UpdateValues() {
			((IDescriptorProxyManip)unitProxy).AssertCandidatesChange();
			((IDescriptorProxyManip)unitProxy).AssertValueChange();

			((IStringProxyManip)vNameProxy).AssertValueChange();

			((IDescriptorProxyManip)modeProxy).AssertCandidatesChange();
			((IDescriptorProxyManip)modeProxy).AssertValueChange();
		}
	}
}
