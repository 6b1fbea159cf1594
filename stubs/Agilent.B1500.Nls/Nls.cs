// Stand-in for the Agilent.B1500.Nls localisation layer (its exception type, key panel and resource namespace).
using System;

namespace Agilent.B1500.Nls
{
    // A localised model error; callers only read Message.
    public class NlsException : Exception
    {
        public NlsException(string message) : base(message) { }
    }

    // Named only by an alias directive in the project.
    public interface IKeyPanel { }
}

// A namespace, not a type: a type here would make `new ResourceManager(...)` ambiguous with System.Resources.
namespace Agilent.B1500.Nls.ResourceManager
{
    internal static class NamespaceMarker { }
}
