// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: exceptions.
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // The channel definition is not valid.
    public class ChannelDefinitionException : NlsException
    {
        public ChannelDefinitionException(string message) : base(message) { }
    }

    // Two channels use the same data name; Name is the duplicated name.
    public class DuplicateChannelDataNameException : NlsException
    {
        public DuplicateChannelDataNameException(string name) : base("Duplicate channel data name: " + name)
        {
            Name = name;
        }
        public string Name { get; private set; }
    }

    // An observable of a versatile test is not valid.
    public class ObservableDefinitionException : NlsException
    {
        public ObservableDefinitionException(string message) : base(message) { }
    }
}
