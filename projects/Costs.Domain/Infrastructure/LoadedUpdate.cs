/*
 * Holds one loaded update as plain properties: a version string, a hash of the file body, a save
 * date and a change log.
 */
using System;

namespace Costs.Infrastructure
{
    /// <summary>
    /// Загруженное обновление ДО
    /// </summary>
    public class LoadedUpdate
    {
        public virtual string Version { get; set; }
        public virtual string FileBodyHash { get; set; }
        public virtual DateTime SaveDate { get; set; }

        public virtual string ChangeLog { get; set; }
    }
}
