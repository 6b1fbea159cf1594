using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Provider class to create <see cref="IvtSamplingSetupEditor"/> object.
    /// </summary>
    public class IvtSamplingSetupEditorProvider : PrimitiveTestSetupEditorProvider
    {
        private IPrimitiveTestSetupEditorConfiguration configuration;
        private IvtSamplingSetupEditorUI gui;

        /// <summary>Initializes a new instance of the <see cref="IvtSamplingSetupEditorProvider"/> class.</summary>
        public IvtSamplingSetupEditorProvider(IPrimitiveTestSetupEditorConfiguration configuration)
        {
            // The configuration is required; it is passed to every form built by this provider.
            Throw.ForNull(configuration);
            this.configuration = configuration;
            // A form is built up front so the first Create does not have to wait for one.
            gui = new IvtSamplingSetupEditorUI(this.configuration);
        }

        /// <summary>Validates whether the target object is supported by this provider or not.</summary>
        /// <param name="target">The target object for query.</param>
        /// <returns>True if the target object can be adapted by the object created from this provider.</returns>
        public override bool Test(object target)
        {
            return target is IIvtSamplingTestSetup;
        }

        /// <summary>Creates the editor object of target.</summary>
        /// <param name="target">The target object for creation.</param>
        /// <returns>The editor object.</returns>
        public override IObjectGuiMediator Create(object target)
        {
            var testObject = target as IIvtSamplingTestSetup;
            if (testObject == null) { return null; }
            lock (this)
            {
                try
                {
                    // Uses the prebuilt form when there is one, otherwise builds it now; each form
                    // goes to exactly one editor.
                    return new IvtSamplingSetupEditor(testObject, gui ?? (gui = new IvtSamplingSetupEditorUI(configuration)), configuration);
                }
                finally
                {
                    // Runs even if the editor constructor throws: pre-building is asked to begin
                    // for the next form, and the handed-out form is never reused.
                    PresetCharging(gui);
                    gui = null;
                }
            }
        }

        /// <summary>
        /// Pre-builds the next form when none is waiting; the lock keeps this from racing with
        /// Create over the field.
        /// </summary>
        protected override void Charge()
        {
            lock (this)
            {
                if (gui == null)
                {
                    gui = new IvtSamplingSetupEditorUI(configuration);
                }
            }
        }

    }
}
