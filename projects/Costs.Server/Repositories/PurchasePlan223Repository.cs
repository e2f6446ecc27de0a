/*
 * Loads purchase plans (ПланЗакупок223) by id, reporting year and customer, or returns only their
 * ids. Most methods that return plans first build a filtered query and hand it to
 * FetchPurchasePlan. That method warms the session with reference tables and several fetch
 * queries, then runs the query itself. GetId, GetIds, Exists and GetByЗаказчик skip that step.
 * Every method needs an open unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Exceptions;
using Costs.Domain.Interfaces;
using Costs.Domain.Security;
using Costs.Domain.ПЗ223;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Transform;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server.Repositories
{
    public class PurchasePlan223Repository : NHRepository<ПланЗакупок223>, IPurchasePlan223Repository
    {
        /// <summary>
        /// Always returns an empty sequence, so no plan reports any dependency chain.
        /// </summary>
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, ПланЗакупок223 entity)
        {
            return Enumerable.Empty<DependencyChain>();
        }

        /// <summary>
        ///     Получить план закупок соответствующий заказчику и году
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="uow"></param>
        public IList<ПланЗакупок223> Get(АналитикаГодЗаказчикFilter filter, IUnitOfWork uow)
        {
            var query = NHQuery.Query<ПланЗакупок223>(uow);

            // Both filter parts are optional, and with neither set every plan is loaded.
            if (filter.Year.HasValue)
            {
                query = query.Where(x => x.ОтчетныйГод == filter.Year);
            }

            if (filter.CustomerId.HasValue)
            {
                query = query.Where(x => x.Заказчик.Id == filter.CustomerId);
            }

            return FetchPurchasePlan(uow, query);
        }

        public IList<ПланЗакупок223> GetСПланамиОплатЗаУказанныйГод(АналитикаГодЗаказчикFilter filter, IUnitOfWork uow)
        {
            // QueryOver uses this null variable only inside lambda expressions to name the joined
            // position rows; it is never dereferenced.
            ПозицияПланаЗакупок223 позиция = null;

            var query = QueryOver<ПланЗакупок223>(uow);

            if (filter.CustomerId.HasValue)
            {
                query = query.Where(x => x.Заказчик.Id == filter.CustomerId.Value);
            }

            if (filter.Year.HasValue)
            {
                ПланОплатыПЗ223 планОплаты = null;

                // Left joins keep plans that have no positions or payment plans. A plan matches if
                // its reporting year equals the filter year or any payment plan falls in it, so a
                // 2023 plan with a 2024 payment matches Year = 2024.
                query = query.Left.JoinAlias(x => x.Позиции, () => позиция).Left.JoinAlias(x => позиция.ПланыОплат, () => планОплаты)
                    .Where(x => (планОплаты.Год == filter.Year.Value) || x.ОтчетныйГод == filter.Year.Value);
            }
            // The joins can repeat a plan's Id once per payment-plan row. Reloading by an Id list
            // with Contains then yields each plan once and fully fetched.
            var ids = query.Select(x => x.Id)
                .TransformUsing(Transformers.DistinctRootEntity)
                .List<int>();
            return FetchPurchasePlan(uow, NHQuery.Query<ПланЗакупок223>(uow).Where(x => ids.Contains(x.Id)));
        }

        /// <summary>
        ///     Получить план закупок соответствующий организации и году
        /// </summary>
        /// <param name="финансовыйГод"></param>
        /// <param name="заказчикId"></param>
        /// <param name="uow"></param>
        public int? GetId(int финансовыйГод, int заказчикId, IUnitOfWork uow)
        {
            // Take(1) limits the query to one id. The cast to int? makes FirstOrDefault return
            // null when no plan exists, rather than 0.
            var ids = NHQuery.Query<ПланЗакупок223>(uow).Where(x => ((x.ОтчетныйГод == финансовыйГод && x.Заказчик.Id == заказчикId))).Select(x => x.Id).Take(1).ToList();
            return ids.Cast<int?>().FirstOrDefault();
        }

        /// <summary>
        ///     Получить план закупок соответствующий организации и году
        /// </summary>
        /// <param name="финансовыйГод"></param>
        /// <param name="заказчикId"></param>
        /// <param name="uow"></param>
        public IList<int?> GetIds(int финансовыйГод, int заказчикId, IUnitOfWork uow)
        {
            // Returns every matching id, so more than one plan for the same year and customer
            // shows up here.
            return NHQuery.Query<ПланЗакупок223>(uow)
                .Where(x => ((x.ОтчетныйГод == финансовыйГод && x.Заказчик.Id == заказчикId)))
                .Select(x => x.Id)
                .Cast<int?>()
                .ToList();
        }


        public IList<int?> GetIds(int заказчикId, IUnitOfWork uow)
        {
            return NHQuery.Query<ПланЗакупок223>(uow)
                .Where(x => ((x.Заказчик.Id == заказчикId)))
                .Select(x => x.Id)
                .Cast<int?>()
                .ToList();
        }


        /// <summary>
        ///     Загружает план закупок сгранулированный до строки вида (позиция план закупок,источник финаннсирования)
        ///     соответствующий организации и году
        /// </summary>
        /// <param name="год">Плановый год</param>
        /// <param name="заказчик">Заказчик</param>
        /// <param name="uow">Сессия</param>
        public ПланЗакупок223 Get(int год, int заказчик, IUnitOfWork uow)
        {
            // If several plans match, only the first loaded one is returned; null if none.
            var query = NHQuery.Query<ПланЗакупок223>(uow).Where(x => x.ОтчетныйГод == год && x.Заказчик.Id == заказчик);
            var reult = this.FetchPurchasePlan(uow, query);
            return reult.FirstOrDefault();
        }

        public IList<ПланЗакупок223> GetList(int год, int заказчик, IUnitOfWork uow)
        {
            var query = NHQuery.Query<ПланЗакупок223>(uow).Where(x => x.ОтчетныйГод == год && x.Заказчик.Id == заказчик);
            var results = FetchPurchasePlan(uow, query);
            return results.ToList();
        }

        public bool Exists(int год, int заказчик, IUnitOfWork uow)
        {
            return NHQuery.Query<ПланЗакупок223>(uow).Any(x => (x.Заказчик.Id == заказчик && x.ОтчетныйГод == год));
        }

        public override ПланЗакупок223 Get(IUnitOfWork uow, int id)
        {
            var query = NHQuery.Query<ПланЗакупок223>(uow).Where(x => x.Id == id);
            var result = FetchPurchasePlan(uow, query);
            return result.FirstOrDefault();
        }

        private List<ПланЗакупок223> FetchPurchasePlan(IUnitOfWork uow, IQueryable<ПланЗакупок223> query)
        {
            // Loads every КБК, funding source and article into the session, so later references to
            // them resolve without a query per row.
            NHQuery.Query<КБК>(uow).ToList();
            NHQuery.Query<ИсточникФинансирования>(uow).ToList();
            NHQuery.Query<Статья>(uow).ToList();


            // Each fetch runs as its own query and its list is discarded. The session maps the
            // rows onto the same plan instances, which avoids one large cartesian join.
            query.Fetch(x => x.Заказчик)
                .ThenFetchMany(x=>x.Бюджеты)
                .ToList();

            query.Fetch(x => x.Заказчик)
                .ThenFetchMany(x => x.ОбъемыЗакупокНаГод)
                .ToList();

            // Positions come first; their specifications and payment plans are then fetched in
            // separate queries for the same reason.
            query.FetchMany(x => x.Позиции).ToList();
            query.FetchMany(x => x.Позиции).ThenFetch(x => x.Спецификации).ToList();
            query.FetchMany(x => x.Позиции).ThenFetch(x => x.ПланыОплат).ToList();
            return query.ToList();
        }

        public IEnumerable<ПланЗакупок223> GetByЗаказчик(IUnitOfWork uow, Заказчик entity)
        {
            // Returns an unexecuted query without fetches, which runs only when enumerated and so
            // needs the unit of work still open.
            return NHQuery.Query<ПланЗакупок223>(uow).Where(x => x.Заказчик == entity);
        }
    }
}
