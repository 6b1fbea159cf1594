/*
 * Binds the operation and analysis macro definition sets of a primitive test setup to two
 * parameter-collection edit controllers, one for each half of the function setup UI. The
 * constructor registers both sets as auto refs with the base holder. It then builds the two
 * controllers around one shared keypad and installs a default itemizer and messenger. Later calls
 * fan out to both controllers, and leaving the page asks the setup to define its data process.
 */
using System;

using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.B1500.Analysis.Methods.ServiceInterface;
using Agilent.B1500.Analysis.Operation;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class FunctionSetupEditor : MultiAutoRefHolder, ISetupPageEditor
	{
		private readonly IPrimitiveTestSetup abs;
	    private readonly IMacroDefinitionSet operationDefinitions;
        private readonly IMacroDefinitionSet analysisDefinitions;

        private readonly IFunctionSetupUI gui;

	    private readonly IFunctionSetupBaseUI userGui;
	    private readonly IFunctionSetupBaseUI analysisGui;

		private readonly UserFuncParamCollectionEditController userFuncController;
		private readonly UserFuncParamCollectionEditController analysisFuncController;

	    private IItemizer itemizer;
	    private IMessenger messenger;

		private readonly NumericKeyPad keypad;

		public FunctionSetupEditor(IPrimitiveTestSetup abs, IFunctionSetupUI gui)
			: base(abs)
		{
			if (abs == null || gui == null)
				throw new ArgumentNullException();

			this.abs = abs;
            // Each set is stored in its field and registered with the base holder in one
            // expression, so the field and the auto ref are the same object.
            base.AddAutoRef(operationDefinitions = abs.DataProcessDefinition.OperationMacros);
            base.AddAutoRef(analysisDefinitions = abs.DataProcessDefinition.AnalysisMacros);

			this.gui = gui;
			userGui = gui.UserSetupUI;
			analysisGui = gui.AnalysisSetupUI;

            // The user and analysis controllers are given the same keypad instance.
            keypad = new NumericKeyPad();
            userFuncController = new UserFuncParamCollectionEditController(operationDefinitions, userGui);
			userFuncController.SetKeypad(keypad);
            analysisFuncController = new UserFuncParamCollectionEditController(analysisDefinitions, analysisGui);
			analysisFuncController.SetKeypad(keypad);

            // These setters forward to both controllers, so they can only run after both
            // controllers exist; callers may replace the defaults later.
            SetItemizer(new ItemizerBase());
            SetMessenger(new MessageDialog());
		}

		/// <summary>
		/// Only the two controllers are disposed here, the analysis one first, before the base
		/// holder releases its references.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				analysisFuncController.Dispose();
				userFuncController.Dispose();
			}
			base.Dispose(disposing);
		}

		public void Refresh()
		{
            // The whole page is hidden while both controllers resynchronize with the current
            // definition sets, then shown again.
            gui.Visible= false;
            userFuncController.Synchronize(operationDefinitions);
            analysisFuncController.Synchronize(analysisDefinitions);
            gui.Visible= true;
        }

		public void SetItemizer(IItemizer itemizer)
		{
			userFuncController.SetItemizer(itemizer);
			analysisFuncController.SetItemizer(itemizer);
			// The itemizer and messenger are also kept in fields, but no shown code reads them
			// back.
			this.itemizer= itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			userFuncController.SetMessenger(messenger);
			analysisFuncController.SetMessenger(messenger);
			this.messenger= messenger;
		}

		/// <summary>
		/// Locking and unlocking always act on both controllers, the user one first.
		/// </summary>
		public void LockCurrentSetup()
		{
			userFuncController.LockCurrentSetup();
			analysisFuncController.LockCurrentSetup();
		}

		public void UnlockCurrentSetup()
		{
			userFuncController.UnlockCurrentSetup();
			analysisFuncController.UnlockCurrentSetup();
		}

		public void ExitPage()
		{
			// Leaving the page only calls DefineDataProcess on the setup; no other state is saved
			// here.
			abs.DefineDataProcess();
		}
	}
}
