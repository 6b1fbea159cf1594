// Stand-in for the host's Agilent.B1500.Analysis.Operation automatic-analysis setup editor.
using System;
using Agilent.B1500.Analysis.Methods.ServiceInterface;

namespace Agilent.B1500.Analysis.Operation
{
    // Binds an automatic-analysis setup to its panel: shows the setup's values and writes the user's edits back.
    public class AutoAnalysisSetupEditor : IDisposable
    {
        private IAutoAnalysisSetup setup;
        private AutoAnalysisSetupUI ui;

        public AutoAnalysisSetupEditor(IAutoAnalysisSetup setup, AutoAnalysisSetupUI ui)
        {
            if (setup == null || ui == null)
                throw new ArgumentNullException(setup == null ? "setup" : "ui");
            this.setup = setup;
            this.ui = ui;
            ui.ValuesEdited += Ui_ValuesEdited;
            ShowSetup();
        }

        // Detaches from the panel; the panel keeps showing the last values.
        public void Dispose()
        {
            if (ui != null)
            {
                ui.ValuesEdited -= Ui_ValuesEdited;
                ui = null;
                setup = null;
            }
        }

        private void ShowSetup()
        {
            ui.ShowValues(setup.Var2StepEnable, setup.Var2StepCount, setup.Var2StepScript);
        }

        private void Ui_ValuesEdited(object sender, EventArgs e)
        {
            try
            {
                setup.Var2StepEnable = ui.Var2StepEnable;
                if (ui.Var2StepEnable)
                {
                    int count;
                    if (!int.TryParse(ui.Var2StepCountText, out count))
                        throw new FormatException("The VAR2 step count must be a whole number.");
                    setup.Var2StepCount = count;
                    setup.Var2StepScript = ui.Var2StepScript;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
            {
                ui.Notify(ex);
            }
            // Show what the setup holds now, including any value it refused or adjusted.
            ShowSetup();
        }
    }
}
