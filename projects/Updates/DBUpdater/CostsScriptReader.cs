/*
 * Collects the database update steps keyed by the version each one produces, and supplies the
 * embedded initial schema script. GetScripts asks an update mapper whether script updates are
 * enabled. If they are, embedded .sql resources become update items through the injected factory.
 * The mapper's own updates then fill only the versions still missing, so a resource script wins
 * over a mapper update for the same version. The smart updater walks the resulting dictionary one
 * version at a time.
 */
namespace DBUpdater
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Mirivex.Clr;
    using Mirivex.NHibernate;
    using NHibernate;
    using Updates;

    public class CostsScriptReader
    {
        private readonly ILog log;

        private const string dbnamePlaceholder = "$DBNAMEPLACEHOLDER$";

        private const string initdbresourcename = "Updates.Resources.costs.sql";

        /// <summary>
        /// Reads the embedded initial script and substitutes the database name for every occurrence
        /// of the placeholder.
        /// </summary>
        public static string GetInitScript(string dbname = "costs")
        {
            {
                using (var s = Assembly.GetExecutingAssembly().GetManifestResourceStream(initdbresourcename))
                using (var sr = new StreamReader(s))
                {
                    var initsql = sr.ReadToEnd();
                    return initsql.Replace(dbnamePlaceholder, dbname);
                }
            }
        }

        public Func<string, int, IUpdateItem> UpdateItemFactory { get; set; }

        public CostsScriptReader(Func<string, int, IUpdateItem> updateItemFactory, ILog log)
        {
            this.UpdateItemFactory = updateItemFactory;
            this.log = log;
        }

        public Dictionary<int, IUpdateItem> GetScripts()
        {
            var scripts = new Dictionary<int, IUpdateItem>();
            var dbMapper = this.CreateDBMapper();

            if (dbMapper.UseScriptsUpdates())
            {
                this.LoadScriptsFromResources(scripts);
            }

            this.LoadUpdaters(dbMapper, scripts);

            return scripts;
        }

        private IDBUpdaterMapper CreateDBMapper()
        {
            return new UpdateMapper(log);
        }

        private void LoadUpdaters(IDBUpdaterMapper dbMapper, Dictionary<int, IUpdateItem> scripts)
        {
            foreach (var u in dbMapper.GetUpdates())
            {
                // Skipping versions already taken keeps Add from throwing and leaves resource
                // scripts in place.
                if (!scripts.ContainsKey(u.Version))
                {
                    scripts.Add(u.Version, u);
                }
            }
        }

        private void LoadScriptsFromResources(Dictionary<int, IUpdateItem> scripts)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var names = assembly.GetManifestResourceNames().Where(
                x => x.StartsWith("Updates.Updates.") && x.EndsWith(".sql")).ToArray();
            // The version is the number directly before .sql, so a resource ending in .765.sql
            // yields 765. A name without such a number makes int.Parse throw.
            var rgx = new Regex(@"\.(\d+)\.sql");

            foreach (var name in names)
            {
                var m = rgx.Match(name);
                var v = int.Parse(m.Groups[1].Value);

                using (var s = assembly.GetManifestResourceStream(name))
                using (var sr = new StreamReader(s))
                {
                    var sql = sr.ReadToEnd();

                    // Add throws if two resources parse to the same version.
                    scripts.Add(v, UpdateItemFactory(sql, v));
                }
            }
        }
    }
}
