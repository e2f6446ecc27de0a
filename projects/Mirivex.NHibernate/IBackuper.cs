/*
 * Contract for taking a backup of the database behind a session factory.
 */
using NHibernate;

namespace Mirivex.NHibernate
{
    public interface IBackuper
    {
        void DoBackup(ISessionFactory sessionFactory);
    }
}
