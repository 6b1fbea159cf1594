/*
 * Recognises versatile test setups and builds a BlankSetupEditor, with a fresh BlankSetupEditorUI,
 * for each one.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class VersatileBlankSetupEditorProvider : PrimitiveTestSetupEditorProvider
    {
        public override bool Test(object target)
        {
            return target is IVersatileTestSetup;
        }



        public override IObjectGuiMediator Create(object target)
        {
            // Any target that is not an IVersatileTestSetup, including null, gets null instead of
            // an editor.
            if (!Test(target))
            {
                return null;
            }
            IVersatileTestSetup setup = target as IVersatileTestSetup;
            return new BlankSetupEditor(setup, new BlankSetupEditorUI());
        }
    }
}
