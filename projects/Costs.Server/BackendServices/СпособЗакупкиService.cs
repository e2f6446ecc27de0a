/*
 * Provides CRUD and lookup for procurement methods (СпособЗакупки) over a repository. Each
 * operation opens its own unit of work and transaction: reads use TransactionMode.Ubiquitous, and
 * writes use the default mode. Before the first public operation on an instance, Init loads every
 * method and adds any transient ones to the database. The Find overloads filter a freshly loaded
 * full list through InnerFind, matching all classification fields and accepting permanent entries
 * only. Two predicates decide whether a method exports a price formula and whether it can be
 * uploaded to ЕИС.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Server.Repositories;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.BackendServices
{
    public class СпособЗакупкиService : IСпособЗакупкиService
    {
        private IСпособЗакупкиRepository способЗакупкиRepository;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        /// <summary>
        /// This flag belongs to the instance, so the database preparation in Init runs at most once
        /// per service object, not once per process.
        /// </summary>
        private bool initFlag = false;

        public СпособЗакупкиService(IСпособЗакупкиRepository способЗакупкиRepository, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.способЗакупкиRepository = способЗакупкиRepository;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// The Id is read after the commit, so the result carries whatever Id the entity holds once
        /// the repository has added it. ignoreWarnings is not consulted.
        /// </summary>
        public EntityActionResult Add(СпособЗакупки entity, bool ignoreWarnings)
        {
            Init();

            using (IUnitOfWork uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction())
            {
                способЗакупкиRepository.Add(uow, entity);
                transaction.Commit();
            }

            return new EntityActionResult { Id = entity.Id };
        }

        public void Delete(int id)
        {
            Init();

            using (IUnitOfWork uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction())
            {
                // Loads the entity inside the same unit of work before deleting it, because the
                // repository's Delete takes an entity rather than an id.
                var строка = способЗакупкиRepository.Get(uow, id);
                способЗакупкиRepository.Delete(uow, строка);

                transaction.Commit();
            }
        }

        /// <summary>
        /// Each Find overload passes СлучайРазмещения.Нет and/or a non-electronic flag as defaults,
        /// and always passes false for поСтатье111.
        /// </summary>
        public СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения)
        {
            Init();

            return InnerFind(закон, типРазмещения, подтипРазмещения, СлучайРазмещения.Нет, false, false);
        }

        public СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, СлучайРазмещения случайРазмещения)
        {
            Init();

            return InnerFind(закон, типРазмещения, подтипРазмещения, случайРазмещения, false, false);
        }

        public СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, bool электронный)
        {
            Init();

            return InnerFind(закон, типРазмещения, подтипРазмещения, СлучайРазмещения.Нет, электронный, false);
        }

        public СпособЗакупки Get(int id)
        {
            Init();

            using (IUnitOfWork uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction(TransactionMode.Ubiquitous))
            {
                var строка = способЗакупкиRepository.Get(uow, id);
                transaction.Commit();
                return строка;
            }
        }

        public System.Collections.Generic.IList<СпособЗакупки> GetAll()
        {
            Init();

            using (IUnitOfWork uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction(TransactionMode.Ubiquitous))
            {
                var строки = способЗакупкиRepository.GetAll(uow);
                transaction.Commit();
                return строки;
            }
        }

        public System.Collections.Generic.IList<DependencyChain> GetDependencies(СпособЗакупки entity)
        {
            Init();

            System.Collections.Generic.List<DependencyChain> list;

            using (IUnitOfWork uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction(TransactionMode.Ubiquitous))
            {
                // ToList materialises the dependencies while the unit of work is still open, so
                // the returned list does not depend on it after disposal.
                list = способЗакупкиRepository.GetDependencies(uow, entity).ToList();
                transaction.Commit();
            }

            return list;
        }

        public EntityActionResult Update(СпособЗакупки entity, bool ignoreWarnings)
        {
            Init();

            using (IUnitOfWork uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction())
            {
                // SaveOrUpdateDetached is used here rather than Add, so an entity that is not
                // attached to this unit of work can be saved.
                способЗакупкиRepository.SaveOrUpdateDetached(uow, entity);
                transaction.Commit();
            }

            return new EntityActionResult { Id = entity.Id };
        }

        /// <summary>
        /// Returns true only for a permanent, electronic 44-FZ open Конкурс with no subtype and no
        /// special case. Any other field value gives false.
        /// </summary>
        public bool ВыгружаетсяФормулаЦены(СпособЗакупки способЗакупки)
        {
            return способЗакупки.Закон == Закон.ФЗ_44
                && способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Нет
                && способЗакупки.СлучайРазмещения == СлучайРазмещения.Нет
                && способЗакупки.ВЭлектроннойФорме
                && способЗакупки.Перманентный;
        }

        public bool ПоддерживаетсяВыгрузкаВЕИС(СпособЗакупки способЗакупки)
        {
            // Membership is an exact match on all five components, the last being the
            // electronic-form flag. ЕдинственныйПоставщик is listed for both values of that flag,
            // so it is supported in either form.
            var supported = new System.Collections.Generic.HashSet<(Закон, ТипРазмещения, ПодтипРазмещения, СлучайРазмещения, bool)>
            {
                (Закон.ФЗ_44, ТипРазмещения.ВнесениеИзменений, ПодтипРазмещения.ВыбораПоставщика, СлучайРазмещения.Нет, true),
                (Закон.ФЗ_44, ТипРазмещения.ВнесениеИзменений, ПодтипРазмещения.Аукцион, СлучайРазмещения.Нет, true),
                (Закон.ФЗ_44, ТипРазмещения.ВнесениеИзменений, ПодтипРазмещения.Запрос, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.ВнесениеИзменений, ПодтипРазмещения.ЗапросКотировок, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.ВнесениеИзменений, ПодтипРазмещения.Конкурс, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.ВнесениеИзменений, ПодтипРазмещения.КонкурсОткрытый, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Нет, СлучайРазмещения.Нет, true),
                (Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Аукцион, СлучайРазмещения.Нет, true),
                (Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Конкурс, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.ЕдинственныйПоставщик, ПодтипРазмещения.Нет, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.ЕдинственныйПоставщик, ПодтипРазмещения.Нет, СлучайРазмещения.Нет, true),
                (Закон.ФЗ_44, ТипРазмещения.Магазин, ПодтипРазмещения.Нет, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.Магазин, ПодтипРазмещения.Нет, СлучайРазмещения.МагазинОпт, false),
                (Закон.ФЗ_44, ТипРазмещения.МагазинДО250, ПодтипРазмещения.Нет, СлучайРазмещения.Нет, false),
                (Закон.ФЗ_44, ТипРазмещения.МагазинДО250, ПодтипРазмещения.Нет, СлучайРазмещения.ТранспортУслуги, true),
            };

            // For example, 44-FZ Конкурс/Нет/Нет with ВЭлектроннойФорме = true is in the set and
            // returns true. The same method with false is not listed and returns false.
            return supported.Contains((способЗакупки.Закон, способЗакупки.ТипРазмещения, способЗакупки.ПодтипРазмещения, способЗакупки.СлучайРазмещения, способЗакупки.ВЭлектроннойФорме));
        }

        /// <summary>
        /// Skipped once initFlag is set. If loading or adding throws, the flag stays false and the
        /// next call tries again.
        /// </summary>
        private void Init()
        {
            if (initFlag)
                return;

            // Calls GetAll_ rather than GetAll. GetAll itself calls Init, and while initFlag is
            // still false that would re-enter Init without end.
            var all = GetAll_();
            PrepareDb(all);

            initFlag = true;
        }

        private void PrepareDb(System.Collections.Generic.IList<СпособЗакупки> all)
        {
            // Only entities still reported as transient are added, so entries already stored are
            // left unchanged. If none are transient, no write transaction is opened.
            var newValues = all.Where(x => x.IsTransient()).ToList();
            if (!newValues.Any())
                return;

            using (var uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction())
            {
                foreach (var item in newValues)
                    способЗакупкиRepository.Add(uow, item);

                transaction.Commit();
            }
        }

        /// <summary>
        /// Reloads the whole list through GetAll on every call and returns the first entry matching
        /// all six criteria that is also Перманентный. It returns null when nothing matches.
        /// </summary>
        private СпособЗакупки InnerFind(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, СлучайРазмещения случайРазмещения, bool электронный, bool поСтатье111)
        {
            return GetAll()
                .FirstOrDefault(x => x.Закон == закон
                                     && x.ТипРазмещения == типРазмещения
                                     && x.ПодтипРазмещения == подтипРазмещения
                                     && x.СлучайРазмещения == случайРазмещения
                                     && x.ВЭлектроннойФорме == электронный
                                     && x.ПоСтатье111 == поСтатье111
                                     && x.Перманентный);
        }

        /// <summary>
        /// Loads every method without calling Init; Init relies on this.
        /// </summary>
        private System.Collections.Generic.IList<СпособЗакупки> GetAll_()
        {
            using (var uow = unitOfWorkFactory.Create())
            using (var transaction = uow.BeginTransaction(TransactionMode.Ubiquitous))
            {
                var all = способЗакупкиRepository.GetAll(uow);
                transaction.Commit();
                return all;
            }
        }

        /// <summary>
        /// Performs no checks and returns Success for every entity.
        /// </summary>
        public EntityActionResult Validate(СпособЗакупки entity) => EntityActionResult.Success();
    }
}
