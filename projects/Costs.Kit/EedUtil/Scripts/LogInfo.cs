/*
 * Describes one place to collect files from, and the archive folder name its files go under.
 */
using System.Collections.Generic;

namespace Costs.EedUtil.Scripts
{
    public class LogInfo
    {
        public string OutputDirName { get; set; }
        public string SearchPath { get; set; }
        public string SearchPattern { get; set; }
        public bool FilterByDate { get; set; }

        public override string ToString() => OutputDirName;

        /// <summary>
        /// Defaults to empty, so nothing is excluded unless patterns are given.
        /// </summary>
        public IList<string> ExcludeSearchPatterns { get; set; } = new string[] { };
    }
}
