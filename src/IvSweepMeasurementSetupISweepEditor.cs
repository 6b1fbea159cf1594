/*
 * Configures the shared var1 sweep editor for a current sweep. The base class wires the script to
 * the GUI coordinators, and this subclass only supplies unit strings for the numeric proxies:
 * current for start, stop and step, and voltage for compliance. The base class rejects null
 * arguments.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Methods = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class IvSweepMeasurementSetupISweepEditor : IvSweepMeasurementSetupSweepEditorBase {
		/// <summary>
		/// A null script is rejected by the base constructor with ArgumentNullException.
		/// </summary>
		public IvSweepMeasurementSetupISweepEditor(Methods::ISmuPrimaryISweepScript abs, IIvSweepVar1SetupUI gui, int MainFrameType) : base(abs, gui, MainFrameType) { }
		protected override string GetVar1StartUnit() { return PhysicalUnit.Current.ToString(); }
		protected override string GetVar1StopUnit() { return PhysicalUnit.Current.ToString(); }
		protected override string GetVar1StepUnit() { return PhysicalUnit.Current.ToString(); }
		protected override string GetVar1ComplianceUnit() { return PhysicalUnit.Voltage.ToString(); }
	}
}
