/*
 * Declares the contract for supplying database update steps, each carrying a version number and
 * run against an NHibernate session factory.
 */
using System.Collections.Generic;

namespace Mirivex.NHibernate;

public interface IDBUpdaterMapper
{
    bool UseScriptsUpdates();

    IList<IUpdateItem> GetUpdates();
}

public interface IUpdateItem
{
    int Version { get; }
    void Update(global::NHibernate.ISessionFactory sessionFactory);

}
