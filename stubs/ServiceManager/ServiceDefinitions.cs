// Part of the stand-in for the Windows service control manager: reads services.cfg, the list of services it knows.
using System;
using System.Collections.Generic;
using System.IO;

namespace ServiceManager
{
    internal class ServiceDefinition
    {
        public string Name;
        public string Start;
        public string Stop;
        public string Status;
        public string Folder;
    }

    internal static class ServiceDefinitions
    {
        public static string ConfigPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("SERVICE_MANAGER_CONFIG");
                if (!string.IsNullOrWhiteSpace(path))
                {
                    return Path.GetFullPath(path);
                }
                var folder = Path.GetDirectoryName(typeof(ServiceDefinitions).Assembly.Location);
                return Path.Combine(folder, "services.cfg");
            }
        }

        /// <summary>The named service (names compare as on Windows, ignoring case), or null.</summary>
        public static ServiceDefinition Find(string name)
        {
            var path = ConfigPath;
            if (!File.Exists(path))
            {
                return null;
            }
            ServiceDefinition found = null;
            ServiceDefinition current = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new ServiceDefinition { Name = line.Substring(1, line.Length - 2).Trim(), Folder = Path.GetDirectoryName(path) };
                    if (string.Equals(current.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        // If a name heads more than one section, the last of them is returned
                        // here; Windows never holds two services with one name, because
                        // CreateService refuses a name already in use.
                        found = current;
                    }
                    continue;
                }
                var eq = line.IndexOf('=');
                if (current == null || eq < 0)
                {
                    continue;
                }
                var key = line.Substring(0, eq).Trim().ToLowerInvariant();
                var value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "start": current.Start = value; break;
                    case "stop": current.Stop = value; break;
                    case "status": current.Status = value; break;
                }
            }
            return found;
        }
    }
}
