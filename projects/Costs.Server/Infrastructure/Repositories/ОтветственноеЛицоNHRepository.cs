/*
 * Repository for ОтветственноеЛицо whose GetDependencies lists what still refers to a person. This
 * covers each Закупка naming it as ОтветственноеЛицо and each ПланГрафикЗакупок it approved as
 * Утвердил.
 */
using Mirivex.NHibernate;
using Costs.Domain.Справочники;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Mirivex.Domain;
using System.Collections.Generic;
using System.Linq;


namespace Costs.Infrastructure.Repositories
{
	public class ОтветственноеЛицоNHRepository : Mirivex.NHibernate.NHRepository<Costs.Domain.Справочники.ОтветственноеЛицо>
	{


		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, ОтветственноеЛицо entity)
		{
			var закупки = NHQuery.Query<Закупка>(uow)
				.Where(закупка => закупка.ОтветственноеЛицо == entity)
				.ToList()
				.Select(закупка => new DependencyChain("Закупки")
					.Add(закупка, OriginalTypeProvider));

			var пг = NHQuery.Query<ПланГрафикЗакупок>(uow)
				.Where(пг => пг.Утвердил == entity)
				.ToList()
				.Select(пг => new DependencyChain("План-график закупок")
					.Add(пг, OriginalTypeProvider));
			
			// Both queries have already run at this point. The chains are built lazily and come
			// back with purchases before plans.
			return закупки.Concat(пг);

		}


	}
}
