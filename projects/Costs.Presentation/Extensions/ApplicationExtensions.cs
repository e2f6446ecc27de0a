/*
 * Asks WinForms to exit. If Application.Exit throws InvalidOperationException, the process is
 * killed at once with exit code 0.
 */
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Extensions
{
    public static class ApplicationExtensions
    {
        public static void ExitOrTerminate()
        {
            try
            {
                Application.Exit();
            }
            catch (InvalidOperationException)
            {
                Environment.Exit(0);
            }
        }
    }
}
