/*
 * Runs one versioned SQL update script against the database in a single transaction, then records
 * the script's version in the dbversion table. The caller builds the item with the script text and
 * target version and later calls Update with a session factory. Nothing is committed unless every
 * statement and the version write succeed.
 */
using System;
using NHibernate;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Costs.DbUpdater
{
    public class CostsScriptUpdateItem : IUpdateItem
    {
        private readonly ILog logger;

        public CostsScriptUpdateItem(ILog logger, string script, int version)
        {
            this.logger = logger;
            Script = script;
            Version = version;
        }

        public int Version { get; set; }

        public string Script { get; set; }

        public void Update(ISessionFactory sessionFactory)
        {
            RunScript(sessionFactory);
        }

        public ILog Logger { get; set; }

        /// <summary>
        /// Command timeout applied to every query, in seconds as NHibernate's SetTimeout takes it.
        /// </summary>
        public int Timeout { get; set; } = 600;

        private void RunScript(ISessionFactory sessionFactory)
        {
            // Statements are split at each semicolon. Empty pieces are dropped here, and
            // whitespace-only pieces are skipped in the loop.
            var queries = Script.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            using (var session = sessionFactory.OpenSession())
            {
                using (var trn = session.BeginTransaction())
                {
                    foreach (var q in queries)
                    {
                        if (string.IsNullOrEmpty(q.Trim()))
                        {
                            continue;
                        }

                        logger.Info("executing query {0}", q);

                        var sql = session.CreateSQLQuery(q);
                        sql.SetTimeout(Timeout);
                        sql.UniqueResult();
                    }

                    var ver = string.Format("update dbversion set Version = {0}", Version);

                    var vq = session.CreateSQLQuery(ver);

                    vq.SetTimeout(Timeout);
                    
                    vq.UniqueResult();

                    trn.Commit();
logger.Info("commited");
                }
            }
        }
    }
}
