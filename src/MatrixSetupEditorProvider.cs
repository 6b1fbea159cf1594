/*
 * Supplies a matrix setup editor, with a new form, only for targets that implement
 * IMatrixTestSetup.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Operation.PrimitiveTest;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Matrixセットアップエディタファクトリを生成します。
    /// </summary>
    public class MatrixSetupEditorProvider : PrimitiveTestSetupEditorProvider
    {
        public override bool Test(object target)
        {
            return target is IMatrixTestSetup;
        }

        public override IObjectGuiMediator Create(object target)
        {
            // Any other target yields null rather than an exception, so callers must check the
            // result or call Test first.
            if (!Test(target)) return null;
            return new MatrixSetupEditor((IMatrixTestSetup)target, new MatrixSetupEditorUI());
        }
    }
}
