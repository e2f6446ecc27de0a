/*
 * Pairs a tool's download settings with its installation lookup data.
 */
namespace ToolLauncher
{
    internal class HelpToolInfo
    {
        public SiteInfo SiteInfo { get; set; }

        public ProgramInfo ProgramInfo { get; set; }
    }
}
