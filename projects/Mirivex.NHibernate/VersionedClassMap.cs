using FluentNHibernate.Mapping;
using Mirivex.Domain;

namespace Mirivex.NHibernate
{
    /// <summary>
    /// Mapping of an entity with a version number: maps its Id and its Version, which NHibernate
    /// checks on update and delete (optimistic locking), so a stale copy fails with
    /// StaleStateException. Subclasses map the remaining properties.
    /// </summary>
    public abstract class VersionedClassMap<T> : ClassMap<T> where T : IVersionedEntity
    {
        protected VersionedClassMap()
        {
            Id(x => x.Id);
            Version(x => x.Version);
        }
    }
}
