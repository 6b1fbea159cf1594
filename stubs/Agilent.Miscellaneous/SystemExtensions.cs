// Stand-in for Agilent.Miscellaneous.SystemExtensions, named by an alias directive in src/ and otherwise unused.
namespace Agilent.Miscellaneous
{
    public static class SystemExtensions
    {
    }
}
