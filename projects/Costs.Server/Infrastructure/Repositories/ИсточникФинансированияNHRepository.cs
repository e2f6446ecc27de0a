/*
 * Collects every record that still refers to a funding source, grouped into labelled dependency
 * chains. The override concatenates four lookups: payment details under contract execution,
 * purchase payment plans, contract payment plans and spending limits. The first three start at
 * Закупка and walk down through joins to the row holding the reference, and each result row
 * becomes one chain. The limit lookup needs no join and wraps each limit in its own chain.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Лимиты;
using Costs.Domain.ПланыОплат;
using NHibernate.Transform;
using Mirivex.Domain;
using Mirivex.NHibernate;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Infrastructure.Repositories
{
    public class ИсточникФинансированияNHRepository : NHRepository<ИсточникФинансирования>
    {
        /// <summary>
        /// Each helper is called here and runs its query at once against the session of the given
        /// unit of work. Only then are the results concatenated. A source with no references yields
        /// an empty sequence.
        /// </summary>
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, ИсточникФинансирования entity)
        {
            return GetDependencyChain_Исполнение(uow, entity)
                .Concat(GetDependencyChain_ПланыОплатыИзвещения(uow, entity))
                .Concat(GetDependencyChain_ПланыОплатыКонтракта(uow, entity))
                .Concat(GetDependencyChain_Лимиты(uow, entity));
        }

        public IList<DependencyChain> GetDependencyChain_Исполнение(IUnitOfWork uow, ИсточникФинансирования entity)
        {
            // These locals stay null. They exist only to name the joined entities inside the
            // QueryOver expressions.
            ИнформацияОбИсполнении исполнение = null;
            ДокументОбОплате оплата = null;
            ОплатаДетализация деталь = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver<Контракт>(x => x.Контракт)
                .JoinQueryOver<ИнформацияОбИсполнении>(x => x.ИнформацияОбИсполнении, () => исполнение)
                .JoinQueryOver<ДокументОбОплате>(x => x.ДокументыОбОплате, () => оплата)
                .JoinQueryOver<ОплатаДетализация>(x => x.Детали, () => деталь)
                .Where(x => x.ИФ == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("Документы об оплате").AddRange(entities, OriginalTypeProvider
                    , typeof(Закупка)
                    , typeof(ИнформацияОбИсполнении)
                    , typeof(ДокументОбОплате)))
                .ToList();
        }

        public IList<DependencyChain> GetDependencyChain_ПланыОплатыИзвещения(IUnitOfWork uow, ИсточникФинансирования entity)
        {
            ПланОплатыЗакупки планОплаты = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver<ПланированиеЗакупки>(x => x.ExplicitSpecifiedПланированиеЗакупки)
                .JoinQueryOver<ПланОплатыЗакупки>(x => x.ExplicitSpecifiedПланыОплаты, () => планОплаты)
                .Where(() => планОплаты.ИсточникФинансирования == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("План оплаты извещения").AddRange(entities, OriginalTypeProvider
                    , typeof(Закупка)
                    , typeof(ПланОплатыЗакупки)))
                .ToList();
        }

        public IList<DependencyChain> GetDependencyChain_ПланыОплатыКонтракта(IUnitOfWork uow, ИсточникФинансирования entity)
        {
            ПланОплатыКонтракта планОплаты = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver<Контракт>(x => x.Контракт)
                .JoinQueryOver<ПланОплатыКонтракта>(x => x.ExplicitSpecifiedПланОплаты, () => планОплаты)
                .Where(() => планОплаты.ИсточникФинансирования == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>()
                .Select(entities => new DependencyChain("План оплаты контракта").AddRange(entities, OriginalTypeProvider
                    , typeof(Закупка)
                    , typeof(ПланОплатыКонтракта)))
                .ToList();
        }

        public IList<DependencyChain> GetDependencyChain_Лимиты(IUnitOfWork uow, ИсточникФинансирования entity)
        {
            // Limits reference the source directly, so a plain LINQ query is enough. ToList runs
            // it before each limit is wrapped in its own one-entry chain.
            return NHQuery.Query<ЛимитРасходов>(uow)
                .Where(x => x.ИсточникФинансирования == entity)
                .ToList()
                .Select(лимит => new DependencyChain("Лимиты").Add(лимит, OriginalTypeProvider))
                .ToList();
        }
    }
}
