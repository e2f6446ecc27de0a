/*
 * Holds the names used to find an installed program's executable.
 */
namespace ToolLauncher
{
    internal class ProgramInfo
    {
        public string ProgramName { get; set; }

        public string ExeName { get; set; }

        public bool FindExeInAnyUninstallEntry { get; set; }
    }
}
