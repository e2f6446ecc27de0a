/*
 * Pairs a file found on disk with the archive folder it is written under.
 */
using System.IO;

namespace Costs.EedUtil.Scripts
{
    public class FileForWritingToArchive
    {
        public string DirectoryName { get; set; }
        public FileInfo FileName { get; set; }
    }
}
