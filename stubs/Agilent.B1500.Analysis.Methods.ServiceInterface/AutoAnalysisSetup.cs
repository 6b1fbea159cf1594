// Stand-in for the host's Agilent.B1500.Analysis.Methods.ServiceInterface automatic-analysis setup.
namespace Agilent.B1500.Analysis.Methods.ServiceInterface
{
    // The automatic analysis of a test: whether it runs at every secondary (VAR2) sweep step, and for how many steps.
    public interface IAutoAnalysisSetup
    {
        bool Var2StepEnable { get; set; }
        int Var2StepCount { get; set; }
        // The expression for Var2StepCount; null when none is given.
        string Var2StepScript { get; set; }
    }

    // A plain holder of the automatic-analysis values.
    public class AutoAnalysisSetup : IAutoAnalysisSetup
    {
        private int var2StepCount = 1;

        public bool Var2StepEnable { get; set; }

        public int Var2StepCount
        {
            get { return var2StepCount; }
            set
            {
                if (value < 1)
                    throw new System.ArgumentException("The VAR2 step count must be 1 or more.");
                var2StepCount = value;
            }
        }

        public string Var2StepScript { get; set; }
    }
}
