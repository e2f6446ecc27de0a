/*
 * Saves only the transient entities that have no match, by the supplied comparer, among the rows
 * already in the repository, and returns the ones it saved. A matching entity instead takes the
 * stored row's Id and Version and replaces it in the working list. The stored instance is evicted
 * from the session so that the incoming instance can stand in for it.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.Tools
{
    public class BatchEntityImporter<T> where T : class, IVersionedEntity
    {
        private readonly IRepository<T> repository;
        private readonly IEqualityComparer<T> comparison;
        public BatchEntityImporter(IRepository<T> repository, IEqualityComparer<T> comparison)
        {
            this.repository = repository;
            this.comparison = comparison;
        }

        public List<T> SaveNewEntities(IEnumerable<T> entities, IUnitOfWork uow)
        {
            var insertedEntities = new List<T>();

            var уже = repository.GetAll(uow).ToList();
            // Nulls and persisted entities are skipped, and a repeated instance is handled once; a
            // distinct but equal instance is still checked and then matches the earlier one
            // already added to уже.
            var новыеСущности = entities.Where(x => x != null).Where(x => x.IsTransient()).Distinct(new ReferenceEqualer<T>());

            var session = NHQuery.GetSession(uow);
            foreach (var entity in новыеСущности)
            {
                var существующая = уже.FirstOrDefault(x => comparison.GetHashCode(x) == comparison.GetHashCode(entity) &&
                                                           comparison.Equals(x, entity));
                if (существующая == null)
                {
                    uow.SaveOrUpdate(entity);
                    уже.Add(entity);
                    insertedEntities.Add(entity);
                }
                else
                {
                    entity.Id = существующая.Id;
                    entity.Version = существующая.Version;
                    if (session.Contains(существующая))
                    {
                        try
                        {
                            session.Evict(существующая);
                        }
                        catch
                        {
                            //ignored
                        }
                    }
                    // Swapping the entry keeps уже holding the instance that now carries the Id,
                    // so any later equal entity copies its Id and Version from this one.
                    уже.Remove(существующая);
                    уже.Add(entity);
                }
            }

            return insertedEntities;
        }
    }
}
