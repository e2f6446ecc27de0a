/*
 * Gives each code-written database update step its version number and runs it in one transaction.
 * The constructor takes the number from the digits that end the name of the source file calling
 * it. Update(ISessionFactory) opens a session, runs the subclass's Update(conn, tx), writes that
 * number into dbversion in the same transaction, commits, and then logs.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NHibernate;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Updates
{
    /// <summary>
    /// Base of the code-written update steps: the version is the number in the name of the file
    /// the step is written in (765.cs, Update_677.cs); the step's work and the version stamp
    /// share one transaction.
    /// </summary>
    public abstract class UpdateByCodeBase : IUpdateItem
    {
        protected readonly ILog logger;

        /// <summary>
        /// CallerFilePath is filled at the call site, which for a subclass is its base call, so
        /// .../Update_677.cs gives 677; a name not ending in digits and .cs throws.
        /// </summary>
        protected UpdateByCodeBase(ILog logger, [CallerFilePath] string sourceFile = "")
        {
            this.logger = logger;
            var fileName = sourceFile.Substring(sourceFile.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            var m = Regex.Match(fileName, @"(\d+)\.cs$");
            if (!m.Success)
            {
                throw new ArgumentException("Номер версии не найден в имени файла " + sourceFile);
            }
            Version = int.Parse(m.Groups[1].Value);
        }

        public int Version { get; }

        /// <summary>
        /// Update logs through the field set by the constructor and does not read this property.
        /// </summary>
        public ILog Logger { get; set; }

        public abstract void Update(IDbConnection conn, IDbTransaction tx);

        public void Update(ISessionFactory sessionFactory)
        {
            using (var session = sessionFactory.OpenSession())
            {
                var conn = session.Connection;
                using (var tx = conn.BeginTransaction())
                {
                    // If the step throws, the transaction is disposed without Commit and the
                    // version is not written.
                    Update(conn, tx);
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.Transaction = tx;
                        cmd.CommandTimeout = 600;
                        cmd.CommandText = "update dbversion set Version = @version";
                        var p = cmd.CreateParameter();
                        p.ParameterName = "@version";
                        p.Value = Version;
                        cmd.Parameters.Add(p);
                        cmd.ExecuteNonQuery();
                    }
                    tx.Commit();
                    logger.Info("Обновление {0} выполнено", Version);
                }
            }
        }
    }
}
