/*
 * Records a database version without other changes: Update opens its own session and transaction,
 * writes the version given at construction into every row of the dbversion table, and commits.
 */
using NHibernate;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Updates
{
    public class EmptyUpdate : IUpdateItem
    {
        private readonly int _version;

        public int Version
        {
            get { return _version; }
        }

        public ILog Logger
        {
            get;
            set;
        }

        public EmptyUpdate(int version)
        {
            _version = version;
        }

        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            {
                using (var tran = session.BeginTransaction())
                {
                    Update_DBVersion(session, _version);

                    // Only after this commit is the version change saved; an exception before it
                    // leaves the change uncommitted.
                    tran.Commit();
                }
            }
        }

        private void Update_DBVersion(ISession session, int version)
        {
            var q = CreateQuery(session, "update dbversion set version = :version;");
            q.SetParameter("version", version);
            q.ExecuteUpdate();
        }

        private static ISQLQuery CreateQuery(ISession session, string sql)
        {
            var q = session.CreateSQLQuery(sql);
            // Lets the statement run up to 600 seconds before timing out.
            q.SetTimeout(600);
            return q;
        }
    }
}
