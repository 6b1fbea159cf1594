/*
 * Keeps the editor providers in one static array shared by all instances and chooses from it for a
 * target. Test and Find use each provider's Test, while Create asks each provider to build an
 * editor and keeps the first non-null result. Shift replaces the array for every instance.
 */
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.AgB2900A.Primitives.ServiceInterface;
using Agilent.B1500.GuiModels;
using P = Agilent.B1500.Test.Operation.PrimitiveTest;
using PS = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class PrimitiveTestSetupEditorProviderSet : IObjectGuiMediatorProviderSet
	{
		private static PrimitiveTestSetupEditorProvider[] providers;

		static PrimitiveTestSetupEditorProviderSet()
		{
			// Empty until Shift installs providers; with no providers, Test returns false and Find
			// and Create return null.
			providers = new PrimitiveTestSetupEditorProvider[] {
			};
		}

		/// <summary>
		/// Reads the static array directly, so an override of Providers does not change this count.
		/// </summary>
		public int Count
		{
			get { return PrimitiveTestSetupEditorProviderSet.providers.Length; }
		}

		public bool Test(object target)
		{
            foreach (PrimitiveTestSetupEditorProvider provider in this.Providers)
            {
                if (provider.Test(target)) { return true; }
            }
			return false;
		}

		public IObjectGuiMediatorProvider Find(object target)
		{
            foreach (PrimitiveTestSetupEditorProvider provider in this.Providers)
            {
                if (provider.Test(target)) { return provider; }
            }
			return null;
		}

		/// <summary>
		/// The first provider in the array that returns a mediator wins, and Test is not consulted
		/// here.
		/// </summary>
		public IObjectGuiMediator Create(object target)
		{
            foreach (PrimitiveTestSetupEditorProvider provider in this.Providers)
            {
                IObjectGuiMediator mediator = provider.Create(target);
                if (mediator != null) { return mediator; }
            }
			return null;
		}

        public virtual PrimitiveTestSetupEditorProvider[] Providers
        {
			get { return PrimitiveTestSetupEditorProviderSet.providers; }
		}

		public static void Shift(PrimitiveTestSetupEditorProvider[] alternatives)
		{
			Throw.ForNullItem(alternatives);
			providers = alternatives;
		}
	}
}
