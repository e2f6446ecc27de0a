/*
 * Stores small per-feature values as files in the directory given by CostsPaths.ServerVarsPath,
 * either as raw text or as indented JSON through Newtonsoft.Json. Every read and write first
 * checks that the name is a bare file name, then combines it with that directory. Reads turn a
 * missing, unreadable or malformed file into null or the type's default rather than an exception,
 * and the typed helpers build on ReadVar to pull out a single field.
 */
using ApplicationsConstants;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;

namespace Costs.Server.Core
{
    internal static class ServerVarsUtils
    {
        public static void WriteVar<T>(T settings, string fileName)
        {
            string contents = JsonConvert.SerializeObject(settings, Formatting.Indented);
            WriteString(contents, fileName);
        }

        public static void WriteString(string settings, string fileName)
        {
            CheckFileName(fileName);
            string path = Path.Combine(CostsPaths.ServerVarsPath, fileName);
            string directoryName = Path.GetDirectoryName(path);
            // Creates the directory on first write so File.WriteAllText does not fail on a missing
            // folder.
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            File.WriteAllText(path, settings);
        }

        private static void CheckFileName(string fileName)
        {
            // Rejects any name with a directory part: for example "sub/x.json" gives "x.json", the
            // two differ and the call throws, so files stay directly inside the server variables
            // directory.
            if (fileName != Path.GetFileName(fileName))
            {
                throw new InvalidOperationException();
            }
        }

        public static T ReadVar<T>(string fileName)
        {
            string str = ReadString(fileName);
            try
            {
                // A file holding only JSON null also comes back as default.
                return ((str == null) ? default(T) : JsonConvert.DeserializeObject<T>(str));
            }
            catch
            {
                return default(T);
            }
        }

        public static string ReadString(string fileName)
        {
            CheckFileName(fileName);
            string path = Path.Combine(CostsPaths.ServerVarsPath, fileName);
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                return File.ReadAllText(path);
            }
            catch
            {
                return null;
            }
        }

        internal static DateTime? ReadDateTime<T>(string configFileName, Func<T, string> field) where T: class
        {
            T local = ReadVar<T>(configFileName);
            if (local == null)
            {
                return null;
            }
            string str = field(local);
            if (str == null)
            {
                return null;
            }
            DateTime result = new DateTime();
            // RoundtripKind keeps the kind written by the "O" format, so a trailing Z parses as
            // Utc; unparseable text gives null.
            return (DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out result) ? ((DateTime?) result) : null);
        }

        internal static bool? ReadBool<T>(string configFileName, Func<T, bool> field) where T: class
        {
            T local = ReadVar<T>(configFileName);
            return ((local == null) ? ((bool?) null) : new bool?(field(local)));
        }

        internal static string ReadStr<T>(string configFileName, Func<T, string> field) where T: class
        {
            T local = ReadVar<T>(configFileName);
            return ((local == null) ? null : field(local));
        }
    }
}
