// Stands in for the missing NS_DocHelper library: whether the current Windows user is in the
// Administrators group.
using System.Security.Principal;

namespace NS_DocHelper
{
    public static class AdminChecker
    {
        public static bool IsCurrentUserAdmin
        {
            get
            {
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                    return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
