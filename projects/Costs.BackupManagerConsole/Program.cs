/*
 * Process entry point that forwards command-line arguments to ConsoleProgram.ConsoleMain and
 * returns its result as the exit code.
 */
using Costs.BackupManager.Core.ConsoleProgram;

namespace Costs.BackupManager.Console
{
    class Program
    {
        static int Main(string[] args)
        {
            return ConsoleProgram.ConsoleMain(args);
        }
    }
}
