/*
 * Finds what still refers to an expense category: contract specifications and purchase
 * specifications, each reached from their Закупка through joins, and categories whose
 * СтаршаяКатегория is this one. Each match becomes one labelled dependency chain, and the three
 * groups are concatenated in that order.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using NHibernate.Transform;
using Mirivex.Domain;
using Mirivex.NHibernate;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Infrastructure.Repositories
{
    public class КатегорияРасходовNHRepository : NHRepository<КатегорияРасходов>
    {
        /// <summary>
        /// Each helper runs its query when called. The chain objects are only created as the
        /// concatenated sequence is enumerated, because these helpers return the Select without
        /// ToList.
        /// </summary>
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, КатегорияРасходов entity)
        {
            return GetDependencies_СпецификацииКонтракта(uow, entity)
                .Concat(GetDependencies_СпецификацииЗакупки(uow, entity))
                .Concat(GetDependencies_КатегорииРасходов(uow, entity));
        }

        private IEnumerable<DependencyChain> GetDependencies_СпецификацииКонтракта(IUnitOfWork uow, КатегорияРасходов entity)
        {
            // This alias stays null and only names the joined specification inside the QueryOver
            // expressions.
            СпецификацияКонтракта спецификацияКонтракта = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver<Контракт>(x => x.Контракт)
                .JoinQueryOver<СпецификацияКонтракта>(x => x.Спецификации, () => спецификацияКонтракта)
                .Where(x => x.КатегорияРасходов == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("Спецификации контракта").AddRange(entities, OriginalTypeProvider
                    , typeof(Закупка)
                    , typeof(СпецификацияКонтракта)));
        }

        private IEnumerable<DependencyChain> GetDependencies_СпецификацииЗакупки(IUnitOfWork uow, КатегорияРасходов entity)
        {
            СпецификацияЗакупки спецификацияЗакупки = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver<ПланированиеЗакупки>(x => x.ExplicitSpecifiedПланированиеЗакупки)
                .JoinQueryOver<СпецификацияЗакупки>(x => x.Спецификации, () => спецификацияЗакупки)
                .Where(x => x.КатегорияРасходов == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("Спецификации закупки").AddRange(entities, OriginalTypeProvider
                    , typeof(Закупка)
                    , typeof(СпецификацияЗакупки)));
        }

        private IEnumerable<DependencyChain> GetDependencies_КатегорииРасходов(IUnitOfWork uow, КатегорияРасходов entity)
        {
            return NHQuery.Query<КатегорияРасходов>(uow)
                .Where(x => x.СтаршаяКатегория == entity)
                .ToList()
                .Select(категорияРасходов => new DependencyChain("Категории расходов").Add(категорияРасходов, OriginalTypeProvider));
        }
    }
}
