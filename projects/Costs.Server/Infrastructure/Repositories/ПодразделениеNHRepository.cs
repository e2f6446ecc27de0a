/*
 * Finds what still points at a given department by running one query per kind of record and
 * wrapping each hit in a DependencyChain whose heading names that kind. GetDependencies is the
 * entry point: it calls each GetDependencyChain_ method with the same unit of work and department
 * and joins their lists. Most queries start from a root document and walk inner joins down to the
 * row that holds the department. Each matching row comes back as an object array, which AddRange
 * records with the listed types. Limits and child departments are single-table LINQ queries that
 * add one entity per chain.
 */
using System.Linq;
using NHibernate.Linq;
using System.Collections.Generic;
using Mirivex.Domain;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Лимиты;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.Repositories
{
    /// <summary>
    /// Lists what still refers to a department, so a caller can refuse to delete it or warn before
    /// changing it.
    /// </summary>
    public class ПодразделениеNHRepository: NHRepository<Подразделение>
    {
        /// <summary>
        /// Each kind of dependency produces its own chains and they are joined in a fixed order.
        /// That order sets how the headings appear. The result is lazy, so the queries run only
        /// when it is enumerated. If there are no dependencies, the result is empty.
        /// </summary>
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, Подразделение entity)
        {
            // Concat does not merge results, so the same Закупка can head chains under several
            // headings, for example under both the notice payment plans and the contract
            // specifications.
            return GetDependencyChain_Исполнение(uow, entity)
                .Concat(GetDependencyChain_ПланыОплатыИзвещения(uow, entity))
                .Concat(GetDependencyChain_ПланыОплатыКонтракта(uow, entity))
                .Concat(GetDependencyChain_СпецификацииЗакупки(uow, entity))
                .Concat(GetDependencyChain_СпецификацииКонтракта(uow, entity))
                .Concat(GetDependencyChain_Лимиты(uow, entity))
                .Concat(GetDependencyChain_ПланыОплатыОсобойЗакупкиПГ20(uow, entity))
                .Concat(GetDependencyChain_ПланыОплатыППГ20(uow, entity))
                .Concat(GetDependencyChain_Подразделения(uow, entity));
        }

        /// <summary>
        /// Documents of payment show up only where a purchase has a contract that carries
        /// performance info, payment documents and detail rows, because every JoinQueryOver is an
        /// inner join. A payment document with no detail rows is never listed.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_Исполнение(IUnitOfWork uow, Подразделение entity)
        {
            // These aliases stay null and are never read as values. QueryOver only reads the
            // lambdas that mention them to name the joins.
            ДокументОбОплате оплата = null;
            ИнформацияОбИсполнении исполнение = null;
            // The detail row is joined and aliased so the Where below can filter on it, but
            // ОплатаДетализация is not among the types passed to AddRange.
            ОплатаДетализация деталь = null;
            // A payment document with several detail rows that point at this department gives one
            // row per detail, so the same document can show up more than once.
            return uow.GetSession().QueryOver<Закупка>()
                .JoinQueryOver(x => x.Контракт)
                .JoinQueryOver<ИнформацияОбИсполнении>(x => x.ИнформацияОбИсполнении, () => исполнение)
                .JoinQueryOver<ДокументОбОплате>(x => x.ДокументыОбОплате, () => оплата)
                .JoinQueryOver<ОплатаДетализация>(x => x.Детали, () => деталь)
                .Where(x => x.Подразделение == entity)
                .TransformUsing(NHibernate.Transform.Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("Документы об оплате")
                    .AddRange(entities, OriginalTypeProvider, typeof(Закупка), typeof(ИнформацияОбИсполнении), typeof(ДокументОбОплате)))
                .ToList();
        }
        /// <summary>
        /// Reaches payment plans of special purchases by starting from the schedule. The Where
        /// after the second join filters ПланОплатыОсобойППГ by its own department, not the
        /// schedule.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_ПланыОплатыОсобойЗакупкиПГ20(IUnitOfWork uow, Подразделение entity)
        {
            ПланОплатыОсобойППГ планОплаты = null;
            ОсобаяЗакупкаПланаГрафикаЗакупок особаяЗакупкаПланаГрафикаЗакупок = null;
            // Both joins are inner, so a schedule without special purchases, or a special purchase
            // without payment plans, gives no row.
            return uow.GetSession().QueryOver<ПланГрафикЗакупок>()
                .JoinQueryOver(x => x.ОсобыеЗакупки, () => особаяЗакупкаПланаГрафикаЗакупок)
                .JoinQueryOver<ПланОплатыОсобойППГ>(x => x.ПланыОплаты, () => планОплаты)
                .Where(x => x.Подразделение == entity)
                .TransformUsing(NHibernate.Transform.Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("План оплаты особой закупки плана-графика закупок")
                    .AddRange(entities, OriginalTypeProvider, typeof(ПланГрафикЗакупок), typeof(ОсобаяЗакупкаПланаГрафикаЗакупок), typeof(ПланОплатыОсобойППГ)))
                .ToList();
        }
        /// <summary>
        /// Works like the special-purchase query, but walks the schedule's positions, and the Where
        /// filters ПланОплатыПГ.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_ПланыОплатыППГ20(IUnitOfWork uow, Подразделение entity)
        {
            ПланОплатыПГ планОплаты = null;
            ПозицияПланаГрафикаЗакупок ппг = null;
            // A position with two payment plans for this department yields two rows, so there are
            // two chains that repeat the same schedule and position.
            return uow.GetSession().QueryOver<ПланГрафикЗакупок>()
                .JoinQueryOver(x => x.Позиции, () => ппг)
                .JoinQueryOver<ПланОплатыПГ>(x => x.ПланыОплаты, () => планОплаты)
                .Where(x => x.Подразделение == entity)
                .TransformUsing(NHibernate.Transform.Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("План оплаты позиции плана-графика закупок")
                    .AddRange(entities, OriginalTypeProvider, typeof(ПланГрафикЗакупок), typeof(ПозицияПланаГрафикаЗакупок), typeof(ПланОплатыПГ)))
                .ToList();
        }
        /// <summary>
        /// Filters through the plan alias because the last join's own type would not expose the
        /// plan directly in the Where. The planning entity in between is joined without an alias
        /// and is not named among the chain types.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_ПланыОплатыИзвещения(IUnitOfWork uow, Подразделение entity)
        {
            ПланОплатыЗакупки планОплаты = null;
            return uow.GetSession().QueryOver<Закупка>()
                .JoinQueryOver(x => x.ExplicitSpecifiedПланированиеЗакупки)
                .JoinQueryOver<ПланОплатыЗакупки>(x => x.ExplicitSpecifiedПланыОплаты, () => планОплаты)
                .Where(() => планОплаты.Подразделение == entity)
                .TransformUsing(NHibernate.Transform.Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("План оплаты извещения")
                    .AddRange(entities, OriginalTypeProvider, typeof(Закупка), typeof(ПланОплатыЗакупки)))
                .ToList();
        }
        /// <summary>
        /// The contract is joined only to reach its payment plans. The chain records the purchase
        /// and the plan, so the contract step is not named.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_ПланыОплатыКонтракта(IUnitOfWork uow, Подразделение entity)
        {
            ПланОплатыКонтракта планОплаты = null;
            // A Закупка without a Контракт is dropped by the inner join and never appears here.
            return uow.GetSession().QueryOver<Закупка>()
                .JoinQueryOver(x => x.Контракт)
                .JoinQueryOver<ПланОплатыКонтракта>(x => x.ExplicitSpecifiedПланОплаты, () => планОплаты)
                .Where(() => планОплаты.Подразделение == entity)
                .TransformUsing(NHibernate.Transform.Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("План оплаты контракта")
                    .AddRange(entities, OriginalTypeProvider, typeof(Закупка), typeof(ПланОплатыКонтракта)))
                .ToList();
        }
        /// <summary>
        /// Gives one chain per limit whose department is this one. ToList runs the query before
        /// Select, so the DependencyChain objects are built in memory and are not translated to
        /// SQL.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_Лимиты(IUnitOfWork uow, Подразделение entity)
        {
            // Limits and subordinate departments go through the LINQ provider and are each added
            // as one chain with a single entity. No join and no column-order rule applies here.
            return uow.Query<ЛимитРасходов>()
                .Where(x => x.Подразделение == entity)
                .ToList()
                .Select(лимит => new DependencyChain("Лимиты")
                    .Add(лимит, OriginalTypeProvider))
                .ToList();
        }
        /// <summary>
        /// Specifications of the purchase are reached through its planning part and filtered by the
        /// specification's own department, not the purchase's.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_СпецификацииЗакупки(IUnitOfWork uow, Подразделение entity)
        {
            СпецификацияЗакупки спецификацияЗакупки = null;
            return uow.GetSession().QueryOver<Закупка>()
                .JoinQueryOver(x => x.ExplicitSpecifiedПланированиеЗакупки)
                .JoinQueryOver<СпецификацияЗакупки>(x => x.Спецификации, () => спецификацияЗакупки)
                .Where(() => спецификацияЗакупки.Подразделение == entity)
                .TransformUsing(NHibernate.Transform.Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("Спецификация закупки")
                    .AddRange(entities, OriginalTypeProvider, typeof(Закупка), typeof(СпецификацияЗакупки)))
                .ToList();
        }
        /// <summary>
        /// Contract specifications are reached through the purchase's Контракт. A purchase without
        /// a contract yields nothing here, though its planning specifications can still be listed
        /// by the query above.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_СпецификацииКонтракта(IUnitOfWork uow, Подразделение entity)
        {
            СпецификацияКонтракта спецификацияКонтракта = null;
            return uow.GetSession().QueryOver<Закупка>()
                .JoinQueryOver(x => x.Контракт)
                .JoinQueryOver<СпецификацияКонтракта>(x => x.Спецификации, () => спецификацияКонтракта)
                .Where(() => спецификацияКонтракта.Подразделение == entity)
                .TransformUsing(NHibernate.Transform.Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("Спецификация контракта")
                    .AddRange(entities, OriginalTypeProvider, typeof(Закупка), typeof(СпецификацияКонтракта)))
                .ToList();
        }
        /// <summary>
        /// Only direct children are found. If A is the main department of B and B of C, checking A
        /// lists B but not C.
        /// </summary>
        public IList<DependencyChain> GetDependencyChain_Подразделения(IUnitOfWork uow, Подразделение entity)
        {
            // ToList ends the database query here, so building the chains runs in memory, as in
            // the limits query.
            return uow.Query<Подразделение>()
                .Where(x => x.ГлавноеПодразделение == entity)
                .ToList()
                .Select(x => new DependencyChain("Подразделения")
                    .Add(x, OriginalTypeProvider))
                .ToList();
        }
    }
}
