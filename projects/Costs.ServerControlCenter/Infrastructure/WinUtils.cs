/*
 * Helpers for checking administrator rights and relaunching the current executable elevated.
 */
using System.Diagnostics;
using System.Security.Principal;
using Mirivex.Clr;

namespace Costs.ServerControlCenter.Infrastructure
{
    class WinUtils
    {
        public static bool IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static Process StartAsAdmin(string parameters, ILog log)
        {
            try
            {
                // The "runas" verb asks Windows to start the same executable with elevation,
                // passing parameters such as the "/startService" pairs that Program.Main handles.
                var startInfo = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName)
                {
                    Verb = "runas",
                    Arguments = parameters
                };
                var result = Process.Start(startInfo);
                return result;
            }
            catch (System.Exception ex)
            {
                // If starting fails, for example when the elevation prompt is declined, the error
                // is logged and null returned.
                log.Error("StartAsAdmin failed: {0}", ex);
                return null;
            }
        }
    }
}
