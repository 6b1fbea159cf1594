/*
 * Specializes the shared sweep editor for a primary voltage sweep. Start, stop and step are given
 * in voltage units and compliance in current units. The script, UI and mainframe type go unchanged
 * to the base constructor.
 */
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvSweepMeasurementSetupVSweepEditor : IvSweepMeasurementSetupSweepEditorBase
    {
        public IvSweepMeasurementSetupVSweepEditor(
                    ISmuPrimaryVSweepScript abs,
                    IIvSweepVar1SetupUI gui, int MainFrameType) : base(abs, gui, MainFrameType)
        {
        }

        /// <summary>
        /// Each unit override returns a PhysicalUnit member name through ToString, so the unit text
        /// is exactly that enum name.
        /// </summary>
        protected override string GetVar1StartUnit()
        {
            return DataModels.PhysicalUnit.Voltage.ToString();
        }

        protected override string GetVar1StopUnit()
        {
            return DataModels.PhysicalUnit.Voltage.ToString();
        }

        protected override string GetVar1StepUnit()
        {
            return DataModels.PhysicalUnit.Voltage.ToString();
        }

        protected override string GetVar1ComplianceUnit()
        {
            return DataModels.PhysicalUnit.Current.ToString();
        }
    }
}
