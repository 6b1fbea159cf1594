/*
 * Matches IIvSweepTestSetup targets and builds an IvSweepSetupEditor for each one, keeping one
 * editor UI ready in advance. Create hands over the ready UI, or builds one if none is waiting,
 * and then clears the field so the next editor gets a new UI; Charge refills it. Both take a lock
 * on the provider, so the UI field is read and replaced under that lock.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class IvSweepSetupEditorProvider : PrimitiveTestSetupEditorProvider
    {
        readonly IPrimitiveTestSetupEditorConfiguration configuration;
        /// <summary>
        /// Holds the UI prepared for the next editor; it is null after Create until Charge runs.
        /// </summary>
        IvSweepSetupEditorUI gui;

        public IvSweepSetupEditorProvider( IPrimitiveTestSetupEditorConfiguration configuration )
            : base( )
        {
            Throw.ForNull( configuration );

            this.configuration = configuration;
            this.gui = new IvSweepSetupEditorUI( this.configuration );
        }

        #region IPrimitiveTestSetupEditorProvider

        public override bool Test( object target )
        {
            // Pure type check; Create applies the same check and returns null when it fails.
            return target is IIvSweepTestSetup;
        }

        public override IObjectGuiMediator Create( object target )
        {
            IIvSweepTestSetup setup = target as IIvSweepTestSetup;
            if( setup == null )
            {
                return null;
            }

            IObjectGuiMediator sessionEditor;
            lock( this )
            {
                try
                {
                    // If no UI is waiting, one is built here and assigned to the field so that the
                    // finally block sees it.
                    IvSweepSetupEditorUI sessionGui = this.gui == null ? this.gui = new IvSweepSetupEditorUI( this.configuration ) : this.gui;
                    sessionEditor = new IvSweepSetupEditor( setup, sessionGui, this.configuration );
                }
                finally
                {
                    // Runs even when the editor constructor throws; the UI just handed out is
                    // passed on, then the field is cleared so no two editors share one UI.
                    PresetCharging( this.gui );
                    this.gui = null;
                }
            }

            return sessionEditor;
        }

        #endregion

        #region Primitive Test setup editor properties

        /// <summary>
        /// Charges a new gui.
        /// </summary>
        protected override void Charge( )
        {
            lock( this )
            {
                // Builds a UI only when the field is empty, so repeated Charge calls keep a single
                // waiting UI.
                if( this.gui == null )
                {
                    this.gui = new IvSweepSetupEditorUI( this.configuration );
                }
            }
        }

        #endregion
    }
}
