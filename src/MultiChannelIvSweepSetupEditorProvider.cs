/*
 * Creates MultiChannelIvSweepSetupEditor instances for IMultiChannelIvSweepTestSetup targets and
 * keeps one prebuilt UI ready for the next editor. Create hands the cached UI, or a fresh one if
 * the cache is empty, to the new editor. It then passes that UI to PresetCharging and clears the
 * cache, and Charge refills the cache only when it is empty. Both lock the provider, so each UI
 * instance goes to at most one editor.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public class MultiChannelIvSweepSetupEditorProvider : PrimitiveTestSetupEditorProvider
    {
        private IPrimitiveTestSetupEditorConfiguration configuration;
        private MultiChannelIvSweepSetupEditorUI gui;

        public MultiChannelIvSweepSetupEditorProvider(
            IPrimitiveTestSetupEditorConfiguration configuration
            )
        {
            // Every UI built later uses the configuration, so a null one is rejected up front.
            Throw.ForNull(configuration);

            this.configuration = configuration;
            this.gui = new MultiChannelIvSweepSetupEditorUI(this.configuration);
        }

        #region IObjectGuiMediatorProvider メンバ

        public override bool Test(object target)
        {
            return (target is IMultiChannelIvSweepTestSetup);
        }

        public override IObjectGuiMediator Create(object target)
        {
            IMultiChannelIvSweepTestSetup abs = target as IMultiChannelIvSweepTestSetup;
            // Targets of any other type yield null rather than an exception, consistent with Test.
            if (abs == null) { return null; }

            lock (this)
            {
                try
                {
                    return new MultiChannelIvSweepSetupEditor(
                        abs,
                        this.gui ?? (this.gui = new MultiChannelIvSweepSetupEditorUI(this.configuration)),
                        this.configuration);
                }
                finally
                {
                    // This runs even if the editor constructor throws, so the handed-out UI is
                    // never cached again and the next Create or Charge starts from an empty cache.
                    PresetCharging(this.gui);
                    this.gui = null;
                }

            }
        }

        #endregion

        /// <summary>
        /// Only an empty cache is refilled, so repeated Charge calls build at most one UI between
        /// Creates.
        /// </summary>
        protected override void Charge()
        {
            lock (this)
            {
                if (this.gui == null)
                {
                    this.gui = new MultiChannelIvSweepSetupEditorUI(this.configuration);
                }
            }
        }
    }
}
