/*
 * Static entry points for database maintenance: setting up the server connection configuration,
 * printing the schema changes NHibernate would make, applying the versioned updates up to the
 * expected version, and writing the initial database script to a file. UpdateDatabase wires the
 * script reader into the smart updater, with a factory that turns each script into a
 * CostsScriptUpdateItem.
 */
using System;
using System.IO;
using Costs.DbConnectivity;
using Costs.DbUpdater;
using Costs.NH;
using Costs.Server;
using DBUpdater;
using NHibernate.Tool.hbm2ddl;
using Mirivex.Clr;
using Mirivex.NHibernate;
using Updates;

namespace Updates
{
    public static class UpdateTools
    {
        public static void CreateServerConfigs(ILog log)
        {
            CostsDbConnectivityConfiguration.Init("Database=costs; Data Source=localhost; Port = 3306; MinimumPoolSize = 1",log);
        }

        public static void ScriptDatabaseUpdate(ILog log)
        {
            var su = new SchemaUpdate(UnitOfWorkFactoryBuilder.BuildNHConfiguration(log));

            // With doUpdate false, the DDL is only written to standard output and the database is
            // not changed.
            su.Execute(useStdOut: true, doUpdate: false);

            for (var i = 0; i < su.Exceptions.Count; i++)
            {
                log.Error("Exception: {0}", su.Exceptions[i]);
            }

            if (su.Exceptions.Count > 0)
            {
                // All exceptions are logged one by one first, then raised together.
                throw new AggregateException(su.Exceptions);
            }
        }

        public static void UpdateDatabase(ILog log)
        {
            log.Debug("Trying to update database");

            var cfg = UnitOfWorkFactoryBuilder.BuildNHConfiguration(log);

            var sessionFactory = cfg.BuildSessionFactory();

            if (sessionFactory == null)
            {
                throw new Exception("no sessionFactory");
            }

            log.Debug("sessionFactory ok");

            try
            {
                var reader = new CostsScriptReader((s, v) => new CostsScriptUpdateItem(log, s, v), log);

                var scripts = reader.GetScripts();

                var updater = new CostsSmartUpdater(log);

                // 779 is the version the server expects; the run fails unless the database ends
                // exactly there.
                updater.RunSmartUpdate(sessionFactory, scripts, 779);
            }
            catch (Exception e)
            {
                log.Error("UpdateDatabase {0}", e);
                // throw; rethrows with the original stack trace after logging.
                throw;
            }
        }

        public static void InitDatabase(string dbname, string file, ILog log)
        {
            // Null arguments fall back to init.sql in the current directory and the database name
            // costs.
            file = file ?? "init.sql";
            dbname = dbname ?? "costs";
            var script = CostsScriptReader.GetInitScript(dbname);

            File.WriteAllText(file, script);
            log.Info("Записан файл {0}", new FileInfo(file).FullName);
        }
    }
}
