// Stand-in for the host's Agilent.B1500.Test.Methods.ServiceInterface measurement setup and duplicate-macro error.
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
    // The measurement setup object of a test; the project only names the type.
    public class MeasurementSetup
    {
    }

    // Thrown when two user functions of a test share a name.
    public class DuplicateMacroNameException : NlsException
    {
        public DuplicateMacroNameException(string name)
            : base("The function name '" + name + "' is defined more than once.")
        {
            Name = name;
        }

        // The duplicated function name.
        public string Name { get; private set; }
    }
}
