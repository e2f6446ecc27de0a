/*
 * Metadata stored as JSON in the ".info" entry of each package: BackupCreator fills it, and
 * BackupReader reads it back. For non-package files, BackupReader returns an instance with only
 * plainSql set. The lowercase property names are the JSON keys.
 */
using System;
using ApplicationsConstants;

namespace Costs.BackupManager.Core
{
    public class BackupInfo
    {
        public bool plainSql { get; set; }
        public DateTime createdAt { get; set; }
        public bool docsIncluded { get; set; }
        public string comment { get; set; }

        public int productExpectedDBVersion { get; set; }
        public int? actualDBVersion { get; set; }
        public string programVersion { get; set; }
        public string mysqlConfiguredVersion { get; set; }
        public string commit { get; set; }
    }
}
