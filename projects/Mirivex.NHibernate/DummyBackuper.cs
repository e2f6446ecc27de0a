/*
 * Backup strategy that does nothing, for when no database backup is wanted.
 */
using NHibernate;
using Mirivex.Clr;

namespace Mirivex.NHibernate
{
    public class DummyBackuper : IBackuper
    {
        public void DoBackup(ISessionFactory sessionFactory)
        {

        }
    }
}
