/*
 * Creates setup editors for SPGU control test setups and keeps one prebuilt UI ready, so Create
 * can use it instead of building a new one.
 */
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguControlSetupEditorProvider : PrimitiveTestSetupEditorProvider {
		private SpguControlSetupEditorUI gui;

		public SpguControlSetupEditorProvider() {
			gui = new SpguControlSetupEditorUI();
			return;
		}

		public override bool Test(object target) {
			return target is ISpguControlTestSetup;
		}

		public override IObjectGuiMediator Create(object target) {
			ISpguControlTestSetup testSetup = target as ISpguControlTestSetup;
			if (testSetup == null) return null;
			lock(this) {
				try {
					return new SpguControlSetupEditor(testSetup, (gui != null)? gui : gui = new SpguControlSetupEditorUI());
				}
				finally {
					// This runs once the editor is built, or if building throws. The reference is
					// then dropped so each UI goes to only one editor, and Charge builds the next
					// one.
					PresetCharging(gui);
					gui = null;
				}
			}
		}

		protected override void Charge() {
			lock (this) {
				gui = (gui != null)? gui : new SpguControlSetupEditorUI();
			}
			return;
		}
	}
}
