/*
 * Supplies VersatileSetupEditor instances for targets that implement IVersatileTestSetup, keeping
 * one UI built in advance. Create hands that UI to the new editor, building one only if the field
 * is empty, and then passes it to PresetCharging and clears the field. Charge builds a new UI
 * whenever the field is empty. Both lock on the provider, so each pre-built UI goes to a single
 * editor.
 */
namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

    public class VersatileSetupEditorProvider : PrimitiveTestSetupEditorProvider 
    {
        VersatileSetupEditorUI gui;

        public VersatileSetupEditorProvider()
        {
            this.gui = new VersatileSetupEditorUI();
        }

        public override bool Test(object target)
        {
            return target is IVersatileTestSetup;
        }

        public override IObjectGuiMediator Create(object target)
        {
            IVersatileTestSetup setup = target as IVersatileTestSetup;

            // Non-matching targets yield null instead of an exception, which matches Test
            // returning false for them.
            if (setup == null)
            { return null; }

            lock (this)
            {
                try
                {
                    return new VersatileSetupEditor(
                        setup, (gui == null) ? gui = new VersatileSetupEditorUI() : gui);
                }
                finally
                {
                    // This runs in finally, so the field is cleared even if the editor constructor
                    // throws. PresetCharging receives the UI that was just handed out.
                    PresetCharging(gui);
                    gui = null;
                }
            }
        }

        protected override void Charge()
        {
            lock (this)
            {
                if (gui == null)
                {
                    gui = new VersatileSetupEditorUI();
                }
            }
        }
    }
}
