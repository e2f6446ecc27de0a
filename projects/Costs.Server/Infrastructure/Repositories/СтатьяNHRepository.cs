/*
 * Collects every place a Статья is referenced, using four independent queries: ПланОплатыЗакупки
 * rows reached through a Закупка's planning, ПланОплатыКонтракта rows reached through its
 * Контракт, ЛимитРасходов rows, and child Статья rows whose ГлавнаяСтатья is the entity. Each
 * helper returns a materialized list of DependencyChain objects labelled by source, and
 * GetDependencies concatenates them in that fixed order. The two Закупка queries include the
 * Закупка alongside the plan row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Лимиты;
using Costs.Domain.ПланыОплат;
using NHibernate.Transform;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.Repositories
{
    public class СтатьяNHRepository : NHRepository<Статья>
    {
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, Статья entity)
        {
            // All four helpers run their queries immediately through ToList while the arguments
            // are evaluated, so every database round trip happens here even if the caller reads
            // only the first chain.
            return GetDependencyChain_ПланыОплатыИзвещения(uow, entity).Concat(

                   GetDependencyChain_ПланыОплатыКонтракта(uow, entity)).Concat(

                   GetDependencyChain_Лимиты(uow, entity)).Concat(

                   GetDependencyChain_Подстатьи(uow, entity));
        }

        private IList<DependencyChain> GetDependencyChain_ПланыОплатыИзвещения(IUnitOfWork uow, Статья entity)
        {
            // Null alias that QueryOver reads only as an expression, letting the Where clause
            // filter on the joined plan row's Статья.
            ПланОплатыЗакупки планОплаты = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver(x=>x.ExplicitSpecifiedПланированиеЗакупки)
                .JoinQueryOver(x=>x.ExplicitSpecifiedПланыОплаты, () => планОплаты)
                .Where(() => планОплаты.Статья == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>().Select(x => new DependencyChain("План оплаты извещения")
                .AddRange(x, this.OriginalTypeProvider, typeof(Закупка), typeof(ПланОплатыЗакупки)))
                .ToList();
        }

        private IList<DependencyChain> GetDependencyChain_ПланыОплатыКонтракта(IUnitOfWork uow, Статья entity)
        {
            ПланОплатыКонтракта планОплаты = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver(x=>x.Контракт)
                .JoinQueryOver(x=>x.ExplicitSpecifiedПланОплаты, () => планОплаты)
                .Where(() => планОплаты.Статья == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>().Select(x => new DependencyChain("План оплаты контракта")
                .AddRange(x, this.OriginalTypeProvider, typeof(Закупка), typeof(ПланОплатыКонтракта)))
                .ToList();
        }

        private IList<DependencyChain> GetDependencyChain_Лимиты(IUnitOfWork uow, Статья entity)
        {
            return NHQuery.Query<ЛимитРасходов>(uow)
                .Where(x => x.Статья == entity).ToList()
                .Select(лимит => new DependencyChain("Лимиты").Add(лимит, OriginalTypeProvider))
                .ToList();
        }

        private IList<DependencyChain> GetDependencyChain_Подстатьи(IUnitOfWork uow, Статья entity)
        {
            return NHQuery.Query<Статья>(uow)
                .Where(x => x.ГлавнаяСтатья == entity).ToList()
                .Select(подстатья => new DependencyChain("Подстатьи").Add(подстатья, OriginalTypeProvider))
                .ToList();
        }
    }
}
