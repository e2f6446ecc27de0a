/*
 * NHibernate repository for СпособЗакупки that lists the purchases using a method as its
 * dependants, refuses to delete permanent methods, and passes every selected entity through
 * СпособЗакупки.Enrich.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain;
using Mirivex.NHibernate;
using NHibernate.Criterion;

namespace Costs.Server.Repositories
{
    public class СпособЗакупкиNHRepository : NHRepository<СпособЗакупки>, IСпособЗакупкиRepository
    {
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, СпособЗакупки entity)
		{
			// ToList runs the query before Select, so one DependencyChain per matching Закупка is
			// built in memory.
			return NHQuery.Query<Закупка>(uow)
                .Where(x => x.СпособЗакупки == entity)
                .ToList()
                .Select(x => new DependencyChain("Закупки").Add(x, OriginalTypeProvider));
		}

        public override void Delete(IUnitOfWork uow, СпособЗакупки entity)
        {
            // Permanent methods throw ArgumentException before the base delete is reached.
            if (entity.Перманентный)
            {
                throw new ArgumentException($"Нельзя удалить предустановленный способ закупки {entity}");
            }
            base.Delete(uow, entity);
        }

        protected override IList<СпособЗакупки> PostSelectAll(IList<СпособЗакупки> entities)
        {
            // A copy of the list is passed to Enrich, and Enrich's result is returned in place of
            // the loaded list.
            return СпособЗакупки.Enrich(entities.ToList());
        }

        protected override СпособЗакупки PostSelect(СпособЗакупки entity)
        {
            return СпособЗакупки.Enrich(entity);
        }
    }
}
