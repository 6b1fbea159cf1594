// Stand-in for the host's Agilent.B1500.Profile user account control (the signed-in user's privileges).
namespace Agilent.B1500.Profile
{
    public static class UserAccountControl
    {
        // Whether the signed-in user may change setups; without it the editors open their option dialogs read-only.
        // True unless the shell (or a test) sets otherwise.
        public static bool WriteAccess { get; set; } = true;
    }
}
