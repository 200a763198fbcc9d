/*
 * Reports whether the current Windows user is in the built-in Administrators role, and returns
 * false if the identity lookup or role check throws.
 */
using System.Security.Principal;

namespace GTPSLauncher
{
    public static class Admin
    {
        public static bool IsAdministrator()
        {
            try
            {
                using WindowsIdentity id = WindowsIdentity.GetCurrent();
                return new WindowsPrincipal(id).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }
    }
}
