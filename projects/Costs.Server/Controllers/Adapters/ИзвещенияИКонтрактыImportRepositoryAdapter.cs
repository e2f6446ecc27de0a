/*
 * Imports a batch of purchases into the database through the NHibernate session behind a unit of
 * work. Before any transaction, each purchase whose procurement method is still transient gets an
 * existing equivalent method, or its own method is saved. A first transaction hands the reference
 * data collected by the analyser to the importer facade, then denormalizes, flushes and clears,
 * and adds every purchase. A second transaction reconciles the contract suppliers captured before
 * the import with the stored suppliers. A third fills customer payment details, and its failures
 * are only logged. An empty batch returns at once, and the session must use Commit or Never flush
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;
using Costs.Domain.Security;
using NHibernate;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Server.Security;
using Costs.Server.BackendServices;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Infrastructure.Tools;
using MoreLinq;

namespace Costs.Server.Controllers.Adapters
{
    public class ИзвещенияИКонтрактыImportRepositoryAdapter
    {
        private readonly IЗакупкаRepository закупкаRepository;
        private readonly IRepository<Поставщик> поставщикRepository;
        private readonly IЗаказчикRepository заказчикRepository;
        private readonly IПлатежныеРеквизитыЗаказчикаFillService _платежныеРеквизитыЗаказчикаFillService;
        private readonly ILog _log;
        private readonly IEqualityComparer<Поставщик> поставщикComparer;
        private readonly ICostsSecurityManager costsSecurityManager;
        private readonly IEntityImporterFacade entityImporterFacade;
        private readonly IЛекарственныйПрепаратExternalService лекарственныйПрепаратExternalService;

        public ИзвещенияИКонтрактыImportRepositoryAdapter(ICostsSecurityManager costsSecurityManager,
            IEntityImporterFacade entityImporterFacade,
            IЛекарственныйПрепаратExternalService лекарственныйПрепаратExternalService,
            IЗакупкаRepository закупкаRepository,
            IRepository<Поставщик> поставщикRepository,
            IЗаказчикRepository заказчикRepository,
            IПлатежныеРеквизитыЗаказчикаFillService платежныеРеквизитыЗаказчикаFillService,
            ILog log,
            IEqualityComparer<Поставщик> поставщикComparer = null)
        {
            this.costsSecurityManager = costsSecurityManager;
            this.entityImporterFacade = entityImporterFacade;
            this.лекарственныйПрепаратExternalService = лекарственныйПрепаратExternalService;
            this.закупкаRepository = закупкаRepository;
            this.поставщикRepository = поставщикRepository;
            this.заказчикRepository = заказчикRepository;
            _платежныеРеквизитыЗаказчикаFillService = платежныеРеквизитыЗаказчикаFillService;
            _log = log;
            // A null comparer argument falls back to the facade's default supplier comparer, so
            // the field is never null when the constructor gets no comparer.
            this.поставщикComparer = поставщикComparer ?? EntityImporterFacade.DefaultПоставщикComparer;
        }

        public void Import(IUnitOfWork uow, IList<Закупка> закупки, ISecurityUser user)
        {
            // An empty batch returns before the permission check, so an empty import never calls
            // CheckUpdate and opens no transaction.
            if (закупки.Count == 0)
                return;

            ISession session = NHQuery.GetSession(uow);

            // The analyser is built from the batch before anything changes and later supplies the
            // КБК, articles, suppliers, auction organizers and funding sources passed to the
            // facade.
            var analyser = new ЗакупкиTransientObjectsAnalyser(закупки);

            costsSecurityManager.CheckUpdate<Закупка>(user);

            // Any flush mode other than Commit or Never throws before the method lookups and saves
            // below run.
            if (session.FlushMode != FlushMode.Commit && session.FlushMode != FlushMode.Never)
            {
                throw new InvalidOperationException("bad FlushMode");
            }

            ///храним все старые объекты поставщиков из контрактов
            var oldPostavshiki = закупки.Select(x => x.Контракт)
                .Where(x => x != null)
                .SelectMany(x => x.Поставщики)
                .DistinctBy(x => x.ИНН)
                .ToList();

            // This list holds the purchases, not the methods, whose procurement method is
            // transient, so the loop can replace the method on the purchase itself.
            var transientSpravochniki = закупки.Where(x => x.СпособЗакупки.IsTransient()).ToList();

            // All stored methods are loaded once, and each newly saved method is appended to this
            // list, so a later purchase in the same batch with an equivalent transient method
            // reuses the first one saved instead of saving another.
            var oldSpravochniki = session.Query<СпособЗакупки>().ToList();
            foreach (var transientSpravochnik in transientSpravochniki)
            {
                var source = transientSpravochnik.СпособЗакупки;
                // Among equivalent methods, permanent ones sort first (key 0 before 1). If an
                // equivalent non-permanent method is listed before a permanent one, the permanent
                // one is still chosen.
                var spravochnik = oldSpravochniki
                    .Where(x => СпособЗакупки.AreEquivalent(x, source))
                    .OrderBy(x => x.Перманентный ? 0 : 1)
                    .FirstOrDefault();

                if (spravochnik != null)
                {
                    transientSpravochnik.СпособЗакупки = spravochnik;
                }
                else
                {
                    session.Save(transientSpravochnik.СпособЗакупки);
                    oldSpravochniki.Add(transientSpravochnik.СпособЗакупки);
                }
            }

            using (IGenericTransaction tran = uow.BeginTransaction())
            {
                try
                {
                    // Reference data goes to the facade before any purchase is denormalized or
                    // saved, and supplier and funding source updates also get the security manager
                    // and user.
                    entityImporterFacade.UpdateКБК(uow, analyser.Кбк);
                    entityImporterFacade.UpdateСтатьи(uow, analyser.Статьи);

                    entityImporterFacade.UpdateПоставщики(uow, analyser.Поставщики, costsSecurityManager, user, поставщикComparer);
                    entityImporterFacade.UpdateОрганизаторыТоргов(uow, analyser.ОрганизаторыТоргов);
                    entityImporterFacade.UpdateИсточникиФинансирования(uow, analyser.ИсточникиФинансирования, costsSecurityManager, user);

                    foreach (Закупка контракт in закупки)
                    {
                        контракт.DenormalizeAndCache();
                    }

                    // Pending changes are written and the session is cleared between
                    // denormalization and the AddNew loop.
                    uow.FlushAndClear();

                    //наконец все проверили и привели в порядок; пора сохранять.
                    foreach (Закупка закупка in закупки)
                    {
                        закупкаRepository.AddNew(uow, закупка);
                    }

                    uow.Flush();
                    tran.Commit();
                }
                catch (StaleObjectStateException ex)
                {
                    // An optimistic concurrency conflict is rethrown as EntityIsOldException. The
                    // identifier is unboxed as an int, and the first transaction is not committed
                    // because Commit is never reached.
                    throw new EntityIsOldException(ex.EntityName, (int)ex.Identifier, ex);
                }
            }

            // Suppliers captured before the import hold one entry per ИНН, the first seen in batch
            // order. Each is looked up by both ИНН and name. With no match, a copy is added
            // through the repository. With matches, only those whose largest-taxpayer КПП is blank
            // get the captured value trimmed: a captured "  7701 " fills a blank КПП with "7701",
            // and a match that already has a value keeps it.
            using (IGenericTransaction tran = uow.BeginTransaction())
            {
                foreach (var oldPostavshik in oldPostavshiki)
                {
                    IList<Поставщик> result = поставщикRepository.GetAll(uow, x => x.ИНН == oldPostavshik.ИНН && x.Наименование == oldPostavshik.Наименование);
                    if (!result.Any())
                    {
                        Поставщик p = new Поставщик();
                        oldPostavshik.CopyWithoutIdTo(p);
                        поставщикRepository.Add(uow, p);
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(oldPostavshik.КппКрупнейшегоНалогоплательщика))
                        {
                            foreach (Поставщик p in result.Where(x => string.IsNullOrWhiteSpace(x.КппКрупнейшегоНалогоплательщика)))
                            {
                                p.КппКрупнейшегоНалогоплательщика = oldPostavshik.КппКрупнейшегоНалогоплательщика.Trim();
                            }
                        }
                    }
                }

                uow.Flush();
                tran.Commit();
            }

            // Payment details are filled in their own transaction after the two committed ones,
            // and any exception is logged without being rethrown, so a failure here leaves the
            // imported purchases and suppliers in place.
            try
            {
                using (IGenericTransaction tran = uow.BeginTransaction())
                {
                    _платежныеРеквизитыЗаказчикаFillService.AddNewFromЗакупки(uow, закупки);
                    uow.Flush();
                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                _log.Error("_платежныеРеквизитыЗаказчикаFillService.AddNewFromЗакупки {0}", ex);
            }
        }
    }
}
